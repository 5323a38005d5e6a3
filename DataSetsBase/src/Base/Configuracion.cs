/*
 * Maps the CONFIGURACION table: a required database name of at most 50 characters plus optional
 * ext_ connection settings (server, port, user, password), each nullable so a row can leave them
 * unset.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Base
{
    [Table("CONFIGURACION")]
    [PrimaryKey(nameof(Idx))]
    public class Configuracion
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None the caller must set Idx before inserting; an Idx left
        /// unset is stored as 0.
        /// </summary>
        [Required]
        [Column("idx")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short Idx { get; set; }
        [Required]
        [Column("basedatos")]
        [StringLength(50)]
        public string BaseDatos { get; set; }

        [Column("ext_servidor")]
        [StringLength(100)] 
        public string? ExtServidor { get; set; }
        [Column("ext_puerto")]
        public ushort? ExtPuerto { get; set; }
        [Column("ext_usuario")]
        [StringLength(100)]
        public string? ExtUsuario { get; set; }
        [Column("ext_password")]
        [StringLength(50)]
        public string? ExtContraseña { get; set; }
    }
}
