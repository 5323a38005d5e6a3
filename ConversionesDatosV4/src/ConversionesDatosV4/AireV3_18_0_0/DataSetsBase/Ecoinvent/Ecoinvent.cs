using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using Microsoft.EntityFrameworkCore;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    #region Principal
    /// <summary>
    /// Stores id, nombre, descripción and basic params of a Dataset as well as id_categoria and id_ubicacion (the later as nav properties).
    /// </summary>
    [Table("ECOINVENT")]
    [Index("IdCategoria", Name = "IX_ECOINVENT_id_categoria")]
    [Index("IdUbicacion", Name = "IX_ECOINVENT_id_ubicacion")]
    [PrimaryKey(nameof(Id))]
    public class Ecoinvent
    {
        #region Main

        /// <summary>
        /// identifier (new number consecutive from ecoinvent's)
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public ulong Id { get; set; }

        /// <summary>
        /// category identifier
        /// </summary>
        [Column("id_categoria")]
        [Required]
        public uint IdCategoria { get; set; }

        /// <summary>
        /// identifier name (dataset's name)
        /// </summary>
        [Column("nombre")]
        [Required]
        [MaxLength(255)]
        public string Nombre { get; set; }

        /// <summary>
        /// "Otros nombres" + "Nombres antiguos" concatenados de la hoja "NombresING_tituloEvitarAqui" [SQL tipo "longtext" en MySql].
        /// </summary>
        [Column("sinonimos")]
        public string Sinonimos { get; set; }

        /// <summary>
        /// Identifier description.
        /// </summary>
        [Column("descripcion")]
        [Required]
        public string Descripcion { get; set; }

        /// <summary>
        /// Source
        /// </summary>
        [Column("fuente")]
        [Required]
        public TipoModelo Fuente { get; set; }

        /// <summary>
        /// location (of the dataset, "world" por "Global"?) qui apunta a ubicaciones, que es el antiguo "geography"
        /// </summary>
        [Column("id_ubicacion")]
        [Required]
        public ushort IdUbicacion { get; set; }

        /// <summary>
        /// nombre del bien/servicio que es el Dataset
        /// </summary>
        [Column("producto_referencia")]
        [Required]
        [MaxLength(255)]
        public string ProductoReferencia { get; set; }

        /// <summary>
        /// unit of the main product
        /// </summary>
        [Column("idu_para")]
        [Required]
        public short IdUnidadPara { get; set; }

        /// <summary>
        /// unit of the main product (2nd) (multifunction)
        /// </summary>
        [Column("idu_para2")]
        public short? IdUnidadPara2 { get; set; }

        /// <summary>
        /// amount of the main product (make the electricity Dataset in Europe less than 1 TWh, and the bread more than 1g)
        /// </summary>
        [Column("valor_referencia")]
        [Required]
        public double ValorReferencia { get; set; }

        /// <summary>
        /// confidence level of the dataset (1.0 excellent, 5.0 poor) (AverageDataQualityRating)
        /// </summary>
        [Column("dqr")]
        [Required]
        public double DQR { get; set; }

        #endregion


        #region FechaInicio/FechaFin

        /// <summary>
        /// Cache for the two dates parsed from Descripcion: index 0 is the start, index 1 the end.
        /// It stays null until first read, and once filled it is never rebuilt, so changing
        /// Descripcion afterwards does not change FechaInicio or FechaFin.
        /// </summary>
        private DateTime?[] _fechas;
        /// <summary>
        /// Not mapped to a column. Returns null when Descripcion is null, without filling the
        /// cache, so a later read after Descripcion is set will still parse it.
        /// </summary>
        [NotMapped]
        public DateTime? FechaInicio { get { if (Descripcion != null) { GetFechas(); return _fechas[0]; } else return null; } }
        /// <summary>
        /// Not mapped to a column. It shares the cache with FechaInicio, so whichever of the two is
        /// read first parses both dates.
        /// </summary>
        [NotMapped]
        public DateTime? FechaFin { get { if (Descripcion != null) { GetFechas(); return _fechas[1]; } else return null; } }
        /// <summary>
        /// Fills _fechas the first time only. A description without a period line leaves both
        /// entries null, and so does any date text that fails to parse. Nothing is thrown to the
        /// caller.
        /// </summary>
        private void GetFechas()
        {
            // Checked before allocating, so the description is scanned once per instance. Even a
            // failed or absent period leaves a non-null array with null entries.
            if (_fechas == null)
            {
                // Allocated before parsing, so a parse failure still leaves the array in place and
                // the description is not scanned again.
                _fechas = new DateTime?[2];
                // The marker needs a blank line right before "Period: ". A period on the first
                // line, or one with "\r\n" line endings, is not found, and both dates stay null.
                if (Descripcion.Contains("\n\nPeriod: "))
                {
                    // 10 is the length of "\n\nPeriod: " (two newlines plus the eight characters
                    // "Period: "), so cad starts right after the marker. For example
                    // "...\n\nPeriod: 2020-01-01/2020-12-31\nMore" gives
                    // "2020-01-01/2020-12-31\nMore". The first occurrence is used.
                    string cad = Descripcion.Substring(Descripcion.IndexOf("\n\nPeriod: ") + 10);
                    // Cuts at the end of the period line so the following text does not reach the
                    // split. When the period is the last line there is no newline and the rest of
                    // the string is kept whole.
                    int finLinea = cad.IndexOf('\n');
                    if (finLinea >= 0)
                        cad = cad.Substring(0, finLinea);
                    // Start and end are separated by '/'. A slash inside a date, such as
                    // "01/02/2020", would split that date into pieces, so the text is expected in
                    // a form without slashes, like "2020-01-01".
                    string[] fechas = cad.Split('/');
                    // A part of zero or one character, such as an empty start in "/2020-12-31", is
                    // skipped and FechaInicio stays null. The length is measured before trimming,
                    // so a lone space also counts as too short.
                    if (fechas[0].Length > 1)
                    {
                        try
                        {
                            // The invariant culture keeps parsing the same on every machine
                            // whatever its regional settings. Text that does not parse is
                            // swallowed below and leaves the entry null.
                            _fechas[0] = DateTime.Parse(fechas[0].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch { }
                    }
                    // A period with no '/' gives a single part, so only the start can be set and
                    // FechaFin stays null. Any parts after the second are ignored.
                    if (fechas.Length > 1 && fechas[1].Length > 1)
                    {
                        try
                        {
                            // Parsed on its own, so a bad end date does not discard a good start
                            // date, and the other way round.
                            _fechas[1] = DateTime.Parse(fechas[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch { }
                    }
                }
            }
        }
        #endregion


        #region navigation properties
        /// <summary>
        /// navigation property for the category of the Dataset.
        /// </summary>
        [ForeignKey(nameof(IdCategoria))]
        [InverseProperty(nameof(Categoria.EcoinventFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Categoria CategoriaNav { get; set; }

        /// <summary>
        /// navigation property for the location of the Dataset.
        /// </summary>
        [ForeignKey(nameof(IdUbicacion))]
        [InverseProperty(nameof(Ubicacion.EcoinventFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Ubicacion UbicacionNav { get; set; }
        #endregion
    }
    #endregion


    #region EcoinventId (FK id)
    /// <summary>
    /// Stores the id and every relation with the measurements of the different methods that use the same id.
    /// </summary>
    [Table("ECOINVENT_ID")]
    [PrimaryKey(nameof(Id))]
    public class EcoinventId
    {
        #region Main
        /// <summary>
        /// identifier (the same as the one in the Principal table)
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public ulong Id { get; set; }
        #endregion


        #region navigation properties
        #region FK from Static-Lives tables [methods]

        /// <summary>
        /// foreign key of the inputs and outputs of materials
        /// </summary>
        [InverseProperty(nameof(Compuesto.EcoinventIdNav))]
        public virtual ICollection<Compuesto> Compuesto_FK { get; set; }

        /// <summary>
        /// foreign key of the allocation percentage of every unit process
        /// </summary>
        [InverseProperty(nameof(UPR.EcoinventIdNav))]
        public virtual ICollection<UPR> UPR_FK { get; set; }
        #endregion


        #region FK from Alone tables [methods]

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(Agua.EcoinventIdNav))]
        public virtual Agua Agua_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(CML.EcoinventIdNav))]
        public virtual CML CML_FK { get; set; }

        /// <summary>
        /// foreign key of the costs of the Dataset
        /// </summary>
        [InverseProperty(nameof(Coste.EcoinventIdNav))]
        public virtual Coste Coste_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(EPD_EN15804eco.EcoinventIdNav))]
        public virtual EPD_EN15804eco EPD_EN15804eco_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ILCD.EcoinventIdNav))]
        public virtual ILCD ILCD_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ILCD_EN15804.EcoinventIdNav))]
        public virtual ILCD_EN15804 ILCD_EN15804_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(EF31.EcoinventIdNav))]
        public virtual EF31 EF31_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(EF31_EN15804.EcoinventIdNav))]
        public virtual EF31_EN15804 EF31_EN15804_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCC2001.EcoinventIdNav))]
        public virtual IPCC2001 IPCC2001_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCC2007.EcoinventIdNav))]
        public virtual IPCC2007 IPCC2007_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCC2013.EcoinventIdNav))]
        public virtual IPCC2013 IPCC2013_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCC2013cf.EcoinventIdNav))]
        public virtual IPCC2013cf IPCC2013cf_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCCeco.EcoinventIdNav))]
        public virtual IPCCeco IPCCeco_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCC2021.EcoinventIdNav))]
        public virtual IPCC2021 IPCC2021_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(IPCCoecc.EcoinventIdNav))]
        public virtual IPCCoecc IPCCoecc_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe.EcoinventIdNav))]
        public virtual ReCiPe ReCiPe_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep.EcoinventIdNav))]
        public virtual ReCiPe_ep ReCiPe_ep_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep_ea.EcoinventIdNav))]
        public virtual ReCiPe_ep_ea ReCiPe_ep_ea_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep_em.EcoinventIdNav))]
        public virtual ReCiPe_ep_em ReCiPe_ep_em_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep_et.EcoinventIdNav))]
        public virtual ReCiPe_ep_et ReCiPe_ep_et_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep_r.EcoinventIdNav))]
        public virtual ReCiPe_ep_r ReCiPe_ep_r_FK { get; set; }
        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(ReCiPe_ep_s.EcoinventIdNav))]
        public virtual ReCiPe_ep_s ReCiPe_ep_s_FK { get; set; }

        /// <summary>
        /// foreign key of the de affected category
        /// </summary>
        [InverseProperty(nameof(TRACI.EcoinventIdNav))]
        public virtual TRACI TRACI_FK { get; set; }

        #endregion
        #endregion
    }
    #endregion
}
