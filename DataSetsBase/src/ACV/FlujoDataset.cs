using DataSetsBase.Base;
using DataSetsBase.Comunes;
using GEnums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV;

/// <summary>
/// Tabla ACV_FLUJOS_DATASET
/// </summary>
[Table("ACV_FLUJOS_DATASET")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
[Index(nameof(IdDataset), Name = "IX_ACV_FLUJOS_DATASET_id_dataset")]
[Index(nameof(IdSytaLia), Name = "IX_ACV_FLUJOS_DATASET_id_sytalia")]
[Index(nameof(IdEntorno), nameof(IdtAsignacion), Name = "IX_ACV_FLUJOS_DATASET_id_entorno_idt_asignacion")]
[Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_FLUJOS_DATASET_id_entorno_idt_cantidad")]
[Index(nameof(IdEntorno), nameof(IdtCantidad2), Name = "IX_ACV_FLUJOS_DATASET_id_entorno_idt_cantidad2")]
[Index(nameof(IdEntorno), nameof(IdtCantidadUA), Name = "IX_ACV_FLUJOS_DATASET_id_entorno_idt_cantidad_ua")]
[Index(nameof(IdEntorno), nameof(IdtCoste), Name = "IX_ACV_FLUJOS_DATASET_id_entorno_idt_coste")]
public class FlujoDataset : ISeccionElemento
{
    /// <summary>
    /// Tipo de sección
    /// </summary>
    [Required]
    [Column("tipo")]
    public TipoSeccion Tipo { get; set; }
    /// <summary>
    /// ID identificativo interno del dataset
    /// </summary>
    [Column("id_dataset")]
    public uint? IdDataset { get; set; }
    /// <summary>
    /// ID identificativo interno de grupo sytalia
    /// </summary>
    [Column("id_sytalia")]
    public uint? IdSytaLia { get; set; }
    /// <summary>
    /// ID identificativo interno de la unidad 2 para cantidad
    /// </summary>
    [Column("idu2_cantidad")]
    public short? Idu2Cantidad { get; set; }
    /// <summary>
    /// FK Elemento
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
    [InverseProperty("FlujoDatasetFK")]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    public virtual Elemento? ElementoNav { get; set; }
    /// <summary>
    /// FK ID sytalia
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdSytaLia))]
    [InverseProperty("FlujoDatasetFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual SytaLiaId? SytaLiaIdNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
    [InverseProperty("FlujoDatasetIdtCantidadFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad2))]
    [InverseProperty("FlujoDatasetIdtCantidad2FK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidad2Nav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidadUA))]
    [InverseProperty("FlujoDatasetIdtCantidadUAFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadUANav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtAsignacion))]
    [InverseProperty("FlujoDatasetIdtAsignacionFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoAsignacionNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCoste))]
    [InverseProperty("FlujoDatasetIdtCosteFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCosteNav { get; set; }
    // RelationInverse
    /// <summary>
    /// FK Almacen, Relación inversa FlujoDatasetNav
    /// </summary>
    [InverseProperty("FlujoDatasetNav")]
    public virtual Almacen? AlmacenFK { get; set; }
    /// <summary>
    /// FK Combustible, Relación inversa FlujoDatasetNav
    /// </summary>
    [InverseProperty("FlujoDatasetNav")]
    public virtual Combustible? CombustibleFK { get; set; }
    /// <summary>
    /// FK Energia, Relación inversa FlujoDatasetNav
    /// </summary>
    [InverseProperty("FlujoDatasetNav")]
    public virtual Energia? EnergiaFK { get; set; }
    /// <summary>
    /// FK Vehiculo, Relación inversa FlujoDatasetNav
    /// </summary>
    [InverseProperty("FlujoDatasetNav")]
    public virtual Vehiculo? VehiculoFK { get; set; }
}
