/*
 * Maps the ACV_CALCULOS table: calculations that belong to one entorno, identified by (IdEntorno,
 * Id), each with a description, a formula text and its computed Total. Id is not generated by the
 * database, so the caller must assign a value that is unused within the entorno before saving. The
 * rest of the class is inverse navigation: each quantity, allocation, cost or similar slot in
 * another table that points at a calculation appears here as a collection. Every navigation
 * carries JsonIgnore, so serializing a Calculo writes only its own columns.
 */
namespace DataSetsBase.ACV;

/// <summary>
/// Información de los cálculos intermedios entre variables de elementos.
/// </summary>
[Table("ACV_CALCULOS")]
[PrimaryKey(nameof(IdEntorno), nameof(Id))]
public class Calculo
{
	/// <summary>
	/// PK
	/// </summary>
	[Required]
	[Column("id_entorno")]
	public ushort IdEntorno { get; set; }
	/// <summary>
	/// PK
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("id")]
	public ushort Id { get; set; }
	/// <summary>
	/// Descripción textual del cálculo
	/// </summary>
	[Column("descripcion")]
	[StringLength(255)]
	public string? Descripcion { get; set; }
	/// <summary>
	/// Fórmula de cálculo
	/// </summary>
	[Column("formula")]
	[StringLength(255)]
	public string? Formula { get; set; }
	/// <summary>
	/// Total calculado
	/// </summary>
	[Required]
	[Column("total")]
	public double Total { get; set; }


	/// <summary>
	/// Required parent link: deleting the Entorno cascades to its Calculo rows. The other side,
	/// Entorno.CalculoFK, is also JsonIgnore, so neither direction is serialized.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(Entorno.CalculoFK))]
	public virtual Entorno EntornoNav { get; set; }

	/// <summary>
	/// Normalizacion and Ponderacion rows that point at this calculation through their CalculoNav.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(Normalizacion.CalculoNav))]
	public virtual ICollection<Normalizacion>? NormalizacionFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(Ponderacion.CalculoNav))]
	public virtual ICollection<Ponderacion>? PonderacionFK { get; set; }
	/// <summary>
	/// Elemento refers to a Calculo through two separate navigations, one for allocation and one
	/// for repetitions. Each InverseProperty ties one collection to one of them, so EF Core does
	/// not have to pair them on its own.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(Elemento.CalculoAsignacionNav))]
	public virtual ICollection<Elemento>? ElementoIdtAsignacionFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(Elemento.CalculoRepeticionesNav))]
	public virtual ICollection<Elemento>? ElementoIdtRepeticionesFK { get; set; }
	/// <summary>
	/// FlujoDataset has five links to Calculo, each keyed on (IdEntorno, Idt…). Because IdEntorno
	/// is part of every key, a flow can only reference a calculation of its own entorno. Restrict
	/// blocks deleting a Calculo while a flow still uses it.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(FlujoDataset.CalculoCantidadNav))]
	public virtual ICollection<FlujoDataset>? FlujoDatasetIdtCantidadFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoDataset.CalculoCantidad2Nav))]
	public virtual ICollection<FlujoDataset>? FlujoDatasetIdtCantidad2FK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoDataset.CalculoCantidadUANav))]
	public virtual ICollection<FlujoDataset>? FlujoDatasetIdtCantidadUAFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoDataset.CalculoAsignacionNav))]
	public virtual ICollection<FlujoDataset>? FlujoDatasetIdtAsignacionFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoDataset.CalculoCosteNav))]
	public virtual ICollection<FlujoDataset>? FlujoDatasetIdtCosteFK { get; set; }
	/// <summary>
	/// FlujoElemental has four of these links and no second-quantity one.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(FlujoElemental.CalculoCantidadNav))]
	public virtual ICollection<FlujoElemental>? FlujoElementalIdtCantidadFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoElemental.CalculoCantidadUANav))]
	public virtual ICollection<FlujoElemental>? FlujoElementalIdtCantidadUAFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoElemental.CalculoAsignacionNav))]
	public virtual ICollection<FlujoElemental>? FlujoElementalIdtAsignacionFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoElemental.CalculoCosteNav))]
	public virtual ICollection<FlujoElemental>? FlujoElementalIdtCosteFK { get; set; }
	/// <summary>
	/// FlujoEcoinvent mirrors FlujoDataset, with the same five composite keys and the same Restrict
	/// rule.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.CalculoCantidadNav))]
	public virtual ICollection<FlujoEcoinvent>? FlujoEcoinventIdtCantidadFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.CalculoCantidad2Nav))]
	public virtual ICollection<FlujoEcoinvent>? FlujoEcoinventIdtCantidad2FK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.CalculoCantidadUANav))]
	public virtual ICollection<FlujoEcoinvent>? FlujoEcoinventIdtCantidadUAFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.CalculoAsignacionNav))]
	public virtual ICollection<FlujoEcoinvent>? FlujoEcoinventIdtAsignacionFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.CalculoCosteNav))]
	public virtual ICollection<FlujoEcoinvent>? FlujoEcoinventIdtCosteFK { get; set; }
	/// <summary>
	/// FlujoEcoinventAgregado has four links and no cost one.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinventAgregado.CalculoCantidadNav))]
	public virtual ICollection<FlujoEcoinventAgregado>? FlujoEcoinventAgregadoIdtCantidadFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinventAgregado.CalculoCantidad2Nav))]
	public virtual ICollection<FlujoEcoinventAgregado>? FlujoEcoinventAgregadoIdtCantidad2FK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinventAgregado.CalculoCantidadUANav))]
	public virtual ICollection<FlujoEcoinventAgregado>? FlujoEcoinventAgregadoIdtCantidadUAFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinventAgregado.CalculoAsignacionNav))]
	public virtual ICollection<FlujoEcoinventAgregado>? FlujoEcoinventAgregadoIdtAsignacionFK { get; set; }
	/// <summary>
	/// Vehiculo links for the fuel quantity and the number of trips.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(Vehiculo.CalculoCantidadCombustibleNav))]
	public virtual ICollection<Vehiculo>? VehiculoIdtCantidadCombustibleFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(Vehiculo.CalculoViajesNav))]
	public virtual ICollection<Vehiculo>? VehiculoIdtViajesFK { get; set; }
	/// <summary>
	/// Subentorno links for the functional unit of the entorno and the functional unit of the
	/// subentorno.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(Subentorno.CalculoUFEntornoNav))]
	public virtual ICollection<Subentorno>? SubentornoIdtUFEntornoFK { get; set; }
	[JsonIgnore]
	[InverseProperty(nameof(Subentorno.CalculoUFSubentornoNav))]
	public virtual ICollection<Subentorno>? SubentornoIdtUFSubentornoFK { get; set; }
}
