using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Tabla ACV_FLUJOS_ECOINVENT
/// </summary>
[Table("ACV_FLUJOS_ECOINVENT")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
[Index(nameof(IdEcoinvent), Name = "IX_ACV_FLUJOS_ECOINVENT_id_ecoinvent")]
[Index(nameof(IdEntorno), nameof(IdtAsignacion), Name = "IX_ACV_FLUJOS_ECOINVENT_id_entorno_idt_asignacion")]
[Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_FLUJOS_ECOINVENT_id_entorno_idt_cantidad")]
[Index(nameof(IdEntorno), nameof(IdtCantidad2), Name = "IX_ACV_FLUJOS_ECOINVENT_id_entorno_idt_cantidad2")]
[Index(nameof(IdEntorno), nameof(IdtCantidadUA), Name = "IX_ACV_FLUJOS_ECOINVENT_id_entorno_idt_cantidad_ua")]
[Index(nameof(IdEntorno), nameof(IdtCoste), Name = "IX_ACV_FLUJOS_ECOINVENT_id_entorno_idt_coste")]
public class FlujoEcoinvent : IFlujoElectricidad
{
    /// <summary>
    /// ID identificativo interno de ecoinvent
    /// </summary>
    [Required]
    [Column("id_ecoinvent")]
    public ulong IdEcoinvent { get; set; }
    /// <summary>
    /// FK Elemento
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
    [InverseProperty("FlujoEcoinventFK")]
    [DeleteBehavior(DeleteBehavior.Cascade)]
    public virtual Elemento? ElementoNav { get; set; }
    /// <summary>
    /// FK ID de Ecoinvent
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEcoinvent))]
    [InverseProperty("FlujoEcoinventFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual EcoinventId? EcoinventIdNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
    [InverseProperty("FlujoEcoinventIdtCantidadFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad2))]
    [InverseProperty("FlujoEcoinventIdtCantidad2FK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidad2Nav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidadUA))]
    [InverseProperty("FlujoEcoinventIdtCantidadUAFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCantidadUANav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtAsignacion))]
    [InverseProperty("FlujoEcoinventIdtAsignacionFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoAsignacionNav { get; set; }
    /// <summary>
    /// FK Calculo
    /// </summary>
    [JsonIgnore]
    [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCoste))]
    [InverseProperty("FlujoEcoinventIdtCosteFK")]
    [DeleteBehavior(DeleteBehavior.Restrict)]
    public virtual Calculo? CalculoCosteNav { get; set; }
}
