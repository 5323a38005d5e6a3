/*
 * EF Core entity for ACV_SUBENTORNOS that attaches sub-environment data to one Elemento; the key
 * (IdEntorno, IdElemento) allows one row per element. A row can point at another Entorno through
 * IdEntornoApuntado. It carries two required amounts, UFEntorno and UFSubentorno, each with an
 * optional Calculo link in the same entorno. Deleting the element removes the row, while the
 * pointed-to Entorno and the Calculos are protected with Restrict.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
    /// <summary>
    /// The three indexes back the foreign-key columns that the primary key does not lead with: the
    /// pointed-to entorno, and each calculation id paired with the entorno.
    /// </summary>
    [Table("ACV_SUBENTORNOS")]
    [PrimaryKey(nameof(IdEntorno), nameof(IdElemento))]
    [Index(nameof(IdEntornoApuntado), Name = "IX_ACV_SUBENTORNOS_id_entorno_apuntado")]
    [Index(nameof(IdEntorno), nameof(IdtUFEntorno), Name = "IX_ACV_SUBENTORNOS_id_entorno_idt_uf_entorno")]
    [Index(nameof(IdEntorno), nameof(IdtUFSubentorno), Name = "IX_ACV_SUBENTORNOS_id_entorno_idt_uf_subentorno")]
    public class Subentorno
    {
        #region PROPIEDADES

        /// <summary>
        /// PK Ver "id_entorno"
        /// </summary>
        [Required, Column("id_entorno")] public ushort IdEntorno { get; set; }

        /// <summary>
        /// PK Ver "id_elemento"
        /// </summary>
        [Required, Column("id_elemento")] public ushort IdElemento { get; set; }

        /// <summary>
        /// Ver "id_entorno_apuntado"
        /// </summary>
        [Column("id_entorno_apuntado")] public ushort? IdEntornoApuntado { get; set; }

        /// <summary>
        /// Ver "interno"
        /// </summary>
        [Required, Column("interno")] public bool Interno { get; set; }

        /// <summary>
        /// Ver "uf_entorno"
        /// </summary>
        [Required, Column("uf_entorno")] public double UFEntorno { get; set; }

        /// <summary>
        /// Ver "idt_uf_entorno"
        /// </summary>
        [Column("idt_uf_entorno")] public ushort? IdtUFEntorno { get; set; }

        /// <summary>
        /// Ver "uf_subentorno"
        /// </summary>
        [Required, Column("uf_subentorno")] public double UFSubentorno { get; set; }

        /// <summary>
        /// Ver "idt_uf_subentorno"
        /// </summary>
        [Column("idt_uf_subentorno")] public ushort? IdtUFSubentorno { get; set; }

        #endregion PROPIEDADES

        #region NAVEGACIÓN

        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
        [InverseProperty(nameof(Elemento.SubentornoFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual Elemento ElementoNav { get; set; }

        /// <summary>
        /// Unlike the other links, IdEntornoApuntado is a single-column key to Entorno, so the
        /// target need not share IdEntorno, and null means the row points at no entorno. An Entorno
        /// still pointed at by a Subentorno is not deleted by cascade.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntornoApuntado))]
        [InverseProperty(nameof(Entorno.SubentornoFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Entorno EntornoApuntadoNav { get; set; }

        /// <summary>
        /// A null IdtUFEntorno leaves this link empty; otherwise the Calculo is found by
        /// (IdEntorno, IdtUFEntorno), and likewise below for IdtUFSubentorno.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtUFEntorno))]
        [InverseProperty(nameof(Calculo.SubentornoIdtUFEntornoFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo CalculoUFEntornoNav { get; set; }

        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtUFSubentorno))]
        [InverseProperty(nameof(Calculo.SubentornoIdtUFSubentornoFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo CalculoUFSubentornoNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
