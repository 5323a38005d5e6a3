using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    #region Compuesto
    /// <summary>
    /// Stores a raw material or service used in the process [SQL type "longtext" in MySql].
    /// </summary>
    [Table("ECOINVENT_COMPUESTO")]
    [PrimaryKey(nameof(Id))]
    public class Compuesto
    {
        #region Main

        /// <summary>
        /// identifier, consecutive
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public ulong Id { get; set; }

        /// <summary>
        /// id of the dataset that uses this raw material or service, belongs to the end of the table "ECOINVENT" (many-1 linked with "ECOINVENT" table)
        /// </summary>
        [Column("id_dataset")]
        [Required]
        public ulong IdDataset { get; set; }

        /// <summary>
        /// id of the Material or service of this dataset, searching it within other ids of the table
        /// </summary>
        [Column("id_compuesto")]
        [Required]
        public uint IdCompuesto { get; set; }

        /// <summary>
        /// amount of this compound
        /// </summary>
        [Column("cantidad")]
        [Required]
        public decimal Cantidad { get; set; }

        /// <summary>
        /// unit of this compound (and the cost), from the enum "Unidad"
        /// </summary>
        [Column("idu_cantidad")]
        public short IdU_Cantidad { get; set; }
        #endregion


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(IdDataset))]
        [InverseProperty(nameof(EcoinventId.Compuesto_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region Correspondencia
    /// <summary>
    /// Correspondence table
    /// </summary>
    [PrimaryKey(nameof(IdAntigua))]
    public class Correspondencia
    {
        #region Main

        /// <summary>
        /// old (ecoinvent current) identifier
        /// </summary>
        [Column("id_antigua")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong IdAntigua { get; set; }

        /// <summary>
        /// new identifier
        /// </summary>
        [Column("id_nueva")]
        [Required]
        public ulong IdNueva { get; set; }

        /// <summary>
        /// conversion factor needed from the old dataset id and it unit (difference) to the new, comparing "Para_antiguo" and "Para_nuevo"
        /// </summary>
        [Column("factor")]
        [Required]
        public decimal Factor { get; set; }
        #endregion
    }
    #endregion


    #region Coste
    /// <summary>
    /// Stores 3 possible costs of a Dataset and a note on the table "ECOINVENT_COSTE".
    /// Almacena 3 costes posibles de un Dataset y una nota (no se usan, salen de salaryEUR cuyo exceso de decimales se pierde (usar con redondeo?)) en la tabla "ECOINVENT_COSTE".
    /// </summary>
    [Table("ECOINVENT_COSTE")]
    [PrimaryKey(nameof(Id))]
    public class Coste : ICoste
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.Coste_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region EF31
    /// <summary>
    /// Stores Impacts (EF v3.1), on the table "ECOINVENT_EF31".
    /// </summary>
    [Table("ECOINVENT_EF31")]
    [PrimaryKey(nameof(Id))]
    public class EF31 : IEF31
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.EF31_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region EF31_EN15804
    /// <summary>
    /// Stores Impacts (indicator "EN15804+A1 Method 2014 (EF v3.1 with CO2 fossil...)", method "EF v3.1 (EN15804 indicators)"), on the table "ECOINVENT_EF31_EN15804".
    /// </summary>
    [Table("ECOINVENT_EF31_EN15804")]
    [PrimaryKey(nameof(Id))]
    public class EF31_EN15804 : IILCD_EN15804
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.EF31_EN15804_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region EPD_EN15804
    /// <summary>
    /// Stores Impacts (EN15804+A1 ECO v1.0), on the table "ECOINVENT_EPD_EN15804_ECO".
    /// </summary>
    [Table("ECOINVENT_EPD_EN15804_ECO")]
    [PrimaryKey(nameof(Id))]
    public class EPD_EN15804eco : IEPD_EN15804eco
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.EPD_EN15804eco_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region ILCD
    /// <summary>
    /// Stores Impacts (EN15804+A1 Method 2014 ECO v1.0, ILCD v1.3), on the table "ECOINVENT_ILCD".
    /// </summary>
    [Table("ECOINVENT_ILCD")]
    [PrimaryKey(nameof(Id))]
    public class ILCD : IILCD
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.ILCD_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion


    #region ILCD_EN15804
    /// <summary>
    /// Stores Impacts (EN15804+A1 Method 2014 ECO v1.0, ILCD v1.3), on the table "ECOINVENT_ILCD_EN15804".
    /// </summary>
    [Table("ECOINVENT_ILCD_EN15804")]
    [PrimaryKey(nameof(Id))]
    public class ILCD_EN15804 : IILCD_EN15804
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


        #region navigation properties
        /// <summary>
        /// navigation property that relates the identifier with the main table
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.ILCD_EN15804_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
        #endregion
    }
    #endregion
}
