namespace DataSetsBase.Fuentes_Comunes;

/// <summary>
/// Id column shared by the ghost-flow id table and the ghost flows that point to it; the id is
/// given by the code, never by the database.
/// </summary>
public abstract class IFlujoFantasmaId
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Required]
    [Column("id")]
    public ushort Id { get; set; }
}
