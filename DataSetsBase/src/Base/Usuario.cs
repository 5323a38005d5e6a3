/*
 * Maps USUARIO rows: a caller-assigned ushort id, a Login of at most 20 characters, a Password of
 * up to 255, a TipoUsuario and an optional Idioma byte.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Base
{
    [Table("USUARIO")]
    [PrimaryKey(nameof(Id))]
    [Index(nameof(Login), Name = "IX_USUARIO_login", IsUnique = true)]
    public class Usuario
    {
        /// <summary>
        /// Not generated by the database: each new Usuario must be given an unused Id, or the
        /// insert collides on the key.
        /// </summary>
        [Required]
        [Column("id_usuario")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ushort Id { get; set; }
        [Required]
        [Column("login")]
        [StringLength(20)]
        public string Login { get; set; }
        [Required]
        [Column("password")]
        [StringLength(255)]
        public string Password { get; set; }
        /// <summary>
        /// New instances default to TipoUsuario.Normal unless set otherwise.
        /// </summary>
        [Required]
        [Column("tipo")]
        public TipoUsuario Tipo { get; set; } = TipoUsuario.Normal;
        [Column("idioma")]
        public byte? Idioma { get; set; }
    }
}
