using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Tabla ACV_FLUJOS_AGREGADOS
/// </summary>
[Table("ACV_FLUJOS_AGREGADOS")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
[Index(nameof(IdEcoinventBase), Name = "IX_ACV_FLUJOS_AGREGADOS_id_ecoinvent_base")]
[Index(nameof(IdEntorno), nameof(IdtAsignacion), Name = "IX_ACV_FLUJOS_AGREGADOS_id_entorno_idt_asignacion")]
[Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_FLUJOS_AGREGADOS_id_entorno_idt_cantidad")]
[Index(nameof(IdEntorno), nameof(IdtCantidad2), Name = "IX_ACV_FLUJOS_AGREGADOS_id_entorno_idt_cantidad2")]
[Index(nameof(IdEntorno), nameof(IdtCantidadUA), Name = "IX_ACV_FLUJOS_AGREGADOS_id_entorno_idt_cantidad_ua")]
public class FlujoEcoinventAgregado : IFlujoElectricidad, IModeloForeignKey
{
    /// <summary>
    /// ID identificativo interno de elemento agregado
    /// </summary>
    [Required]
    [Column("id_elemento_agregado")]
    public ushort IdElementoAgregado { get; set; }
    /// <summary>
    /// IDU identificativo interno de elemento agregado
    /// </summary>
    [Required]
    [Column("idu_elemento_agregado")]
    public short IduElementoAgregado { get; set; }
    /// <summary>
    /// IDU2 identificativo interno de elemento agregado
    /// </summary>
    [Column("idu_elemento_agregado2")]
    public short? IduElementoAgregado2 { get; set; }
    /// <summary>
    /// ID identificativo interno de ecoinvent base
    /// </summary>
    [Column("id_ecoinvent_base")]
    public ulong? IdEcoinventBase { get; set; }
    /// <summary>
    /// nombre del ecoinvent agregado
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [Obsolete("Propiedad no usable", true)]
    [Column("nombre")]
    public string Nombre { get; set; }
    /// <summary>
    /// descripcion del ecoinvent agregado
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [Obsolete("Propiedad no usable", true)]
    [Column("descripcion")]
    public string? Descripcion { get; set; }
    /// <summary>
    /// coste del ecoinvent agregado
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [Obsolete("Propiedad no usable", true)]
    [Column("coste")]
    public double Coste { get; set; }
    /// <summary>
    /// idu coste del ecoinvent agregado
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [Obsolete("Propiedad no usable", true)]
    [Column("idu_coste")]
    public short IduCoste { get; set; }
    /// <summary>
    /// idt coste del ecoinvent agregado
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [Obsolete("Propiedad no usable", true)]
    [Column("idt_coste")]
    public ushort? IdtCoste { get; set; }
    /// <summary>
    /// FK Elemento
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
    [InverseProperty("FlujoEcoinventAgregadoFK")]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    public virtual Elemento? ElementoNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
    [InverseProperty("FlujoEcoinventAgregadoIdtCantidadFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad2))]
    [InverseProperty("FlujoEcoinventAgregadoIdtCantidad2FK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidad2Nav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidadUA))]
    [InverseProperty("FlujoEcoinventAgregadoIdtCantidadUAFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadUANav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtAsignacion))]
    [InverseProperty("FlujoEcoinventAgregadoIdtAsignacionFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoAsignacionNav { get; set; }

    /// <summary>
    /// Called with the model builder to add the link from IdEcoinventBase to EcoinventId in fluent
    /// form, because this class has no navigation property for that key. Both sides are declared
    /// with no navigation (HasOne&lt;EcoinventId&gt;() and WithMany()), so the relation exists only
    /// in the model and the database schema. Code must follow it by querying on IdEcoinventBase.
    /// </summary>
    public static void CrearModeloFK(ModelBuilder modelBuilder)
    {
        // IdEcoinventBase is nullable and IsRequired is not called, so an aggregated flow may
        // exist with no base process. Restrict blocks deleting an EcoinventId row while any
        // aggregated flow still points at it. Rows that are null are not affected. The obsolete
        // Nombre, Descripcion, Coste, IduCoste and IdtCoste members here are NotMapped and hidden
        // from JSON, and using them is a compile error, so this table has no cost columns and no
        // IdtCoste index.
        modelBuilder.Entity<FlujoEcoinventAgregado>()
            .HasOne<EcoinventId>()
            .WithMany()
            .HasForeignKey(x => x.IdEcoinventBase)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
