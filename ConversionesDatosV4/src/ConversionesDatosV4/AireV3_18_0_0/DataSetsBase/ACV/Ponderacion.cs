/*
 * Same shape as Normalizacion but mapped to ACV_PONDERACIONES. The key is the Entorno, method and
 * impact triple from INormalizacion, with navigations to the Entorno and to an optional Calculo.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
    [Table("ACV_PONDERACIONES")]
    [PrimaryKey(nameof(IdEntorno), nameof(Metodo), nameof(Impacto))]
    [Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_PONDERACIONES_id_entorno_idt_cantidad")]
    public class Ponderacion : INormalizacion
    {
        #region NAVEGACIÓN

        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno))]
        [InverseProperty(nameof(Entorno.PonderacionFK))]
        public virtual Entorno EntornoNav { get; set; }

        /// <summary>
        /// The Calculo is found by the pair (IdEntorno, IdtCantidad), so it belongs to the same
        /// Entorno; Restrict keeps its deletion from removing these rows.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
        [InverseProperty(nameof(Calculo.PonderacionFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo CalculoNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
