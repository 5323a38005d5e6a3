/*
 * Maps ACV_NORMALIZACIONES. Its key of environment, method and impact allows one normalization
 * factor per impact of a method in each environment.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV
{
    [Table("ACV_NORMALIZACIONES")]
    [PrimaryKey(nameof(IdEntorno), nameof(Metodo), nameof(Impacto))]
    [Index(nameof(IdEntorno), nameof(IdtCantidad), Name = "IX_ACV_NORMALIZACIONES_id_entorno_idt_cantidad")]
    public class Normalizacion : INormalizacion
    {
        #region NAVEGACIÓN

        /// <summary>
        /// No DeleteBehavior is given, so EF's convention for a required key applies and deleting
        /// the Entorno cascades to these rows.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno))]
        [InverseProperty(nameof(Entorno.NormalizacionFK))]
        public virtual Entorno EntornoNav { get; set; }

        /// <summary>
        /// Restrict stops a Calculo in use from being deleted. A null IdtCantidad leaves CalculoNav
        /// empty.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidad))]
        [InverseProperty(nameof(Calculo.NormalizacionFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo? CalculoNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
