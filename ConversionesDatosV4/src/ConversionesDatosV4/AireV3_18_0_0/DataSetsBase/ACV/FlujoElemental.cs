/*
 * Maps elementary flows to table ACV_FLUJOS_ELEMENTALES as an EF Core entity keyed by the
 * composite (IdEntorno, IdElemento, Id) inherited from ISeccionElemento. Navigations to Elemento
 * cascade on delete, while the four Calculo links (quantity, allocated-unit quantity, allocation,
 * cost) restrict deletion, each sharing IdEntorno with its own idt column. The base class's
 * second-quantity fields are redeclared here as unmapped and marked obsolete as errors, so any
 * code using them on this type fails to compile. IdFlujoElemental defaults to 7725. Its foreign
 * key is added separately through CrearModeloFK.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Tabla ACV_FLUJOS_ELEMENTALES
/// </summary>
[Table("ACV_FLUJOS_ELEMENTALES")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
[Index(nameof(IdFlujoElemental), Name = "IX_ACV_FLUJOS_ELEMENTALES_id_flujoelemental")]
[Index(nameof(IdEntorno), nameof(IdtAsignacion), Name = "IX_ACV_FLUJOS_ELEMENTALES_id_entorno_idt_asignacion")]
[Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_FLUJOS_ELEMENTALES_id_entorno_idt_cantidad")]
[Index(nameof(IdEntorno), nameof(IdtCantidadUA), Name = "IX_ACV_FLUJOS_ELEMENTALES_id_entorno_idt_cantidad_ua")]
[Index(nameof(IdEntorno), nameof(IdtCoste), Name = "IX_ACV_FLUJOS_ELEMENTALES_id_entorno_idt_coste")]
public class FlujoElemental : ISeccionElemento, IModeloForeignKey
{
    /// <summary>
    /// ID identificativo interno de flujoelemental res
    /// </summary>
    [Required]
    [Column("id_flujoelemental")]
    public uint IdFlujoElemental { get; set; } = 7725;
    /// <summary>
    /// Cantidad 2 del recurso
    /// </summary>
    [NotMapped]
    [Obsolete("No usar", true)]
    public double? Cantidad2 { get; set; }
    /// <summary>
    /// ID identificativo interno del cálculo de la cantidad 2 del recurso
    /// </summary>
    [NotMapped]
    [Obsolete("No usar", true)]
    public ushort? IdtCantidad2 { get; set; }
    /// <summary>
    /// ID identificativo de la unidad de la propiedad cantidad 2
    /// </summary>
    [NotMapped]
    [Obsolete("No usar", true)]
    public short? IduCantidad2 { get; set; }
    /// <summary>
    /// FK Elemento
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
    [InverseProperty("FlujoElementalFK")]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    public virtual Elemento? ElementoNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
    [InverseProperty("FlujoElementalIdtCantidadFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidadUA))]
    [InverseProperty("FlujoElementalIdtCantidadUAFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadUANav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtAsignacion))]
    [InverseProperty("FlujoElementalIdtAsignacionFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoAsignacionNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCoste))]
    [InverseProperty("FlujoElementalIdtCosteFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCosteNav { get; set; }

    /// <summary>
    /// Adds the link from IdFlujoElemental to FlujoElementalId through the fluent API, without
    /// navigation properties: HasOne&lt;FlujoElementalId&gt;() and WithMany() are called with no
    /// arguments, so neither side exposes the relation.
    /// </summary>
    public static void CrearModeloFK(ModelBuilder modelBuilder)
    {
        // IsRequired keeps the key non-nullable, and Restrict blocks deleting a FlujoElementalId
        // row that flows still reference. Because the property defaults to 7725, a new flow saved
        // without setting it points at row 7725, and that row must exist or the insert fails.
        modelBuilder.Entity<FlujoElemental>()
            .HasOne<FlujoElementalId>()
            .WithMany()
            .HasForeignKey(x => x.IdFlujoElemental)
            .IsRequired()
            .OnDelete(DeleteBehavior.Restrict);
    }
}
