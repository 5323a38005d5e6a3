/*
 * Abstract base for category entities. Each has a caller-assigned ushort Id and a required name of
 * at most 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    //Clase para el categorias de todos los tipos de datasets
    public abstract class ICategoria
    {
        /// <summary>
        /// Named Id, so EF Core's convention takes it as the key.
        /// </summary>
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        public ushort Id { get; set; }

        [Required]
        [Column("nombre")]
        [StringLength(255)]
        public virtual string Nombre { get; set; }

    }
}
