/*
 * Declares one abstract base per impact method. Each takes its columns from a method interface and
 * adds a uint Id key. Because these classes are abstract, only derived types can be instantiated
 * and stored.
 */
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes_Comunes;

namespace DataSetsBase.ECO3_AEVF;

// Method columns of a source dataset: each class keys the method's impact columns on the dataset
// id (assigned by the caller, never by the database), as TRACI does in Fuentes_Comunes. The
// DATASETS_* tables in Instancias bind them to their tables.

[PrimaryKey(nameof(Id))]
public abstract class Agua : IAgua, IId
{
    /// <summary>
    /// With DatabaseGeneratedOption.None the value is sent as it stands. A new row whose Id was
    /// never assigned is inserted with 0, and a second such row clashes on the key.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class CML : ICML, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class Coste : ICoste, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class EF31 : IEF31, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

/// <summary>
/// EF31_EN15804 takes the IILCD_EN15804 column set, the same one ILCD_EN15804 uses, so the two
/// classes carry identical columns.
/// </summary>
[PrimaryKey(nameof(Id))]
public abstract class EF31_EN15804 : IILCD_EN15804, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class EPD_EN15804eco : IEPD_EN15804eco, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ILCD : IILCD, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ILCD_EN15804 : IILCD_EN15804, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

/// <summary>
/// ReCiPe and the six ReCiPe_ep variants that follow each implement their own interface, with the
/// same caller-assigned Id key.
/// </summary>
[PrimaryKey(nameof(Id))]
public abstract class ReCiPe : IReCiPe, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep : IReCiPe_ep, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep_ea : IReCiPe_ep_ea, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep_em : IReCiPe_ep_em, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep_et : IReCiPe_ep_et, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep_r : IReCiPe_ep_r, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}

/// <summary>
/// This is the last ReCiPe_ep variant. As in the others, its Id must be set before the row is
/// saved.
/// </summary>
[PrimaryKey(nameof(Id))]
public abstract class ReCiPe_ep_s : IReCiPe_ep_s, IId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("id")]
    [Required]
    public uint Id { get; set; }
}
