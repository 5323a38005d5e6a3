using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    #region IPCC
    /// <summary>
    /// Stores Impacts (indicator "IPCC AR4 ", method "IPCC 2001 GWP 100a"), on the table "ECOINVENT_IPCC2001".
    /// </summary>
    public abstract class IIIPCC2001 : IIPCC2001, IClimaDirectasIndirectas
    {
        #region Main
        /// <summary>
        /// identifier equal to the one of the Dataset, it's unique (1-a-1 relation with the table "ECOINVENT")
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { get; set; }
        #endregion


        #region IClimaDirectasIndirectas
        /// <summary>
        /// Maps to the same column name in each table of the derived entities (ECOINVENT_IPCC2001,
        /// ECOINVENT_IPCC2007, ECOINVENT_IPCC2021). Renaming it changes all three tables at once.
        /// </summary>
        [Column("clima_directas")]
        public decimal? ClimaDirectas { get; set; }
        /// <summary>
        /// Nullable like the base values passed through Set and Get, so a missing result is stored
        /// as NULL rather than zero.
        /// </summary>
        [Column("clima_indirectas")]
        public decimal? ClimaIndirectas { get; set; }

        /// <summary>
        /// Adds the two climate entries to the dispatch inherited from IIPCC2001. Every other
        /// TipoImpacto goes to the base, so a new climate member needs a case here and in Get, or
        /// it falls through to the base.
        /// </summary>
        public override void Set(TipoImpacto impacto, decimal? d)
        {
            // Only clima_directas and clima_indirectas are handled at this level. What the base
            // does with any other value depends on IIPCC2001.
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: ClimaDirectas = d; break;
                case TipoImpacto.clima_indirectas: ClimaIndirectas = d; break;
                #endregion
                // Calling the base keeps the indicators defined there reachable through the same
                // Set call.
                default: base.Set(impacto, d); break;
            }
        }
        /// <summary>
        /// Mirror of Set. Both switches must list the same cases, or a value written through one
        /// key would be read back from a different place.
        /// </summary>
        public override decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: return ClimaDirectas;
                case TipoImpacto.clima_indirectas: return ClimaIndirectas;
                #endregion
                // Anything that is not a direct or indirect climate value is answered by
                // IIPCC2001.
                default: return base.Get(impacto);
            }
        }
        #endregion
    }



    /// <summary>
    /// Stores Impacts (indicator "IPCC AR4 ", method "IPCC 2001 GWP 100a"), on the table "ECOINVENT_IPCC2001".
    /// </summary>
    [Table("ECOINVENT_IPCC2001")]
    [PrimaryKey(nameof(Id))]
    public class IPCC2001 : IIIPCC2001
    {
        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCC2001_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }


    /// <summary>
    /// Stores Impacts (indicator "IPCC AR4 ", method "IPCC 2007 GWP 100a"), on the table "ECOINVENT_IPCC2007".
    /// </summary>
    [Table("ECOINVENT_IPCC2007")]
    [PrimaryKey(nameof(Id))]
    public class IPCC2007 : IIIPCC2001
    {
        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCC2007_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }


    /// <summary>
    /// Stores Impacts (indicator "IPCC AR5 ", method "IPCC 2013 GWP 100a"), on the table "ECOINVENT_IPCC2013".
    /// </summary>
    public abstract class IIIPCC2013 : IIPCC2013, IClimaDirectasIndirectas
    {
        #region Main
        /// <summary>
        /// identifier equal to the one of the Dataset, it's unique (1-a-1 relation with the table "ECOINVENT")
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { get; set; }
        #endregion


        #region IClimaDirectasIndirectas
        /// <summary>
        /// Shared by IPCC2013 and IPCC2013cf, so both tables get the clima_directas column. It has
        /// the same name as the IPCC2001 family, but it is declared separately because the base
        /// type is different.
        /// </summary>
        [Column("clima_directas")]
        public decimal? ClimaDirectas { get; set; }
        [Column("clima_indirectas")]
        public decimal? ClimaIndirectas { get; set; }

        /// <summary>
        /// Same dispatch as the IPCC2001 family, placed on top of IIPCC2013. The climate cases have
        /// to be kept in step across all four copies (IIIPCC2001, IIIPCC2013, IPCCeco, IPCCoecc).
        /// </summary>
        public override void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: ClimaDirectas = d; break;
                case TipoImpacto.clima_indirectas: ClimaIndirectas = d; break;
                #endregion
                // Keys that are not climate values go to IIPCC2013, whose own cases decide whether
                // they are stored.
                default: base.Set(impacto, d); break;
            }
        }
        /// <summary>
        /// Must list the same cases as Set above, so each key reads back the value it wrote.
        /// </summary>
        public override decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: return ClimaDirectas;
                case TipoImpacto.clima_indirectas: return ClimaIndirectas;
                #endregion
                default: return base.Get(impacto);
            }
        }
        #endregion
    }

    /// <summary>
    /// Stores Impacts (indicator "IPCC AR5 ", method "IPCC 2013 GWP 100a"), on the table "ECOINVENT_IPCC2013".
    /// </summary>
    [Table("ECOINVENT_IPCC2013")]
    [PrimaryKey(nameof(Id))]
    public class IPCC2013 : IIIPCC2013
    {
        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCC2013_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }


    /// <summary>
    /// Stores Impacts (indicator "IPCC AR5 ", method "IPCC 2013 GWP 100a CO2-fossil"), on the table "ECOINVENT_IPCC2013_CF".
    /// </summary>
    [Table("ECOINVENT_IPCC2013_CF")]
    [PrimaryKey(nameof(Id))]
    public class IPCC2013cf : IIIPCC2013
    {
        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCC2013cf_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }


    /// <summary>
    /// Stores Impacts (indicator "IPCC AR6 ", method "IPCC 2021 GWP 100a"), on the table "ECOINVENT_IPCC2021".
    /// </summary>
    [Table("ECOINVENT_IPCC2021")]
    [PrimaryKey(nameof(Id))]
    public class IPCC2021 : IIIPCC2001
    {
        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCC2021_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }


    /// <summary>
    /// Stores Impacts (indicator "IPCC AR4 (Primary energy demand (LHV)", method "IPCC method v2.04 ECO (cc) 100a"), on the table "ECOINVENT_IPCC_ECO".
    /// </summary>
    [Table("ECOINVENT_IPCC_ECO")]
    [PrimaryKey(nameof(Id))]
    public class IPCCeco : IIPCC_ECO, IClimaDirectasIndirectas
    {
        #region Main

        /// <summary>
        /// identifier equal to the one of the Dataset, it's unique (1-a-1 relation with the table "ECOINVENT")
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { get; set; }
        #endregion


        #region IClimaDirectasIndirectas
        /// <summary>
        /// IPCCeco is a table on its own and does not derive from IIIPCC2001, so it repeats the
        /// climate columns and the dispatch itself.
        /// </summary>
        [Column("clima_directas")]
        public decimal? ClimaDirectas { get; set; }
        [Column("clima_indirectas")]
        public decimal? ClimaIndirectas { get; set; }

        /// <summary>
        /// Its behaviour matches the other climate overrides; only the base type, IIPCC_ECO,
        /// differs.
        /// </summary>
        public override void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: ClimaDirectas = d; break;
                case TipoImpacto.clima_indirectas: ClimaIndirectas = d; break;
                #endregion
                default: base.Set(impacto, d); break;
            }
        }
        public override decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: return ClimaDirectas;
                case TipoImpacto.clima_indirectas: return ClimaIndirectas;
                #endregion
                default: return base.Get(impacto);
            }
        }
        #endregion

        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCCeco_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }

    /// <summary>
    /// Stores Impacts (indicator "IPCC AR4 (cada vez menos)", method "IPCC method v2.04 ECO/OECC (cc) 100a"), on the table "ECOINVENT_IPCC_OECC".
    /// </summary>
    [Table("ECOINVENT_IPCC_OECC")]
    [PrimaryKey(nameof(Id))]
    public class IPCCoecc : IIPCC_OECC, IClimaDirectasIndirectas
    {
        #region Main

        /// <summary>
        /// identifier equal to the one of the Dataset, it's unique (1-a-1 relation with the table "ECOINVENT")
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { get; set; }
        #endregion


        #region IClimaDirectasIndirectas
        /// <summary>
        /// IPCCoecc has its own copy of the climate columns, just like IPCCeco, but on top of
        /// IIPCC_OECC.
        /// </summary>
        [Column("clima_directas")]
        public decimal? ClimaDirectas { get; set; }
        [Column("clima_indirectas")]
        public decimal? ClimaIndirectas { get; set; }

        /// <summary>
        /// Like the other copies, only the two climate keys are handled here and every other key
        /// goes to IIPCC_OECC.
        /// </summary>
        public override void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: ClimaDirectas = d; break;
                case TipoImpacto.clima_indirectas: ClimaIndirectas = d; break;
                #endregion
                default: base.Set(impacto, d); break;
            }
        }
        public override decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                #region climas
                case TipoImpacto.clima_directas: return ClimaDirectas;
                case TipoImpacto.clima_indirectas: return ClimaIndirectas;
                #endregion
                default: return base.Get(impacto);
            }
        }
        #endregion

        #region navigation properties
        #region complementary tables
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.IPCCoecc_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
        #endregion
    }
    #endregion
}
