/*
 * EF Core entity for ACV_RELACIONES: a named, described link from one Elemento to another inside
 * the same Entorno. The key (IdEntorno, IdOrigen, IdDestino) allows at most one relation per
 * ordered origin and destination pair in an entorno. The key's own ordering leads with entorno and
 * origin, and the extra index covers entorno and destination.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
    [Table("ACV_RELACIONES")]
    [PrimaryKey(nameof(IdEntorno), nameof(IdOrigen), nameof(IdDestino))]
    [Index(nameof(IdEntorno), nameof(IdDestino), Name = "IX_ACV_RELACIONES_id_entorno_id_destino")]
    public class Relacion
    {
        #region PROPIEDADES

        /// <summary>
        /// PK Ver "id_entorno"
        /// </summary>
        [Required, Column("id_entorno")] public ushort IdEntorno { get; set; }

        /// <summary>
        /// PK Ver "id_origen"
        /// </summary>
        [Required, Column("id_origen")] public ushort IdOrigen { get; set; }

        /// <summary>
        /// PK Ver "id_destino"
        /// </summary>
        [Required, Column("id_destino")] public ushort IdDestino { get; set; }

        /// <summary>
        /// Ver "nombre"
        /// </summary>
        [Column("nombre"), MaxLength(50)] public string Nombre { get; set; }

        /// <summary>
        /// Ver "descripcion"
        /// </summary>
        [Column("descripcion", TypeName = "TEXT")]
        [MaxLength(65535)]
        public string Descripcion { get; set; }

        #endregion PROPIEDADES

        #region NAVEGACIÓN

        /// <summary>
        /// All three navigations cascade, so deleting the Entorno or either Elemento deletes the
        /// relation.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno))]
        [InverseProperty(nameof(Entorno.RelacionFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual Entorno EntornoNav { get; set; }

        /// <summary>
        /// Both Elemento foreign keys reuse IdEntorno, so the origin and destination are always
        /// elements of the relation's own entorno.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdOrigen))]
        [InverseProperty(nameof(Elemento.RelacionIdOrigenFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual Elemento ElementoIdOrigenNav { get; set; }

        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdDestino))]
        [InverseProperty(nameof(Elemento.RelacionIdDestinoFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual Elemento ElementoIdDestinoNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
