/*
 * EF Core entity for table ECOINVENT: one catalogue entry per Id, with required category and
 * location references plus a name, description, reference product and numeric reference fields. Id
 * is a ulong the database does not generate, so rows arrive with their ids already set. Each row
 * points at a Categoria and a Ubicacion through non-nullable keys, and the two indexes back those
 * foreign keys.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase3_17_3_2.Ecoinvent
{
    [Table("ECOINVENT")]
    [PrimaryKey(nameof(Id))]
    [Index(nameof(IdCategoria), Name = "IX_ECOINVENT_id_categoria")]
    [Index(nameof(IdUbicacion), Name = "IX_ECOINVENT_id_ubicacion")]
    public class Ecoinvent
    {
        #region PROPIEDADES

        /// <summary>
        /// Ver "id"
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Column("id"), Required]
        public ulong Id { get; set; }

        /// <summary>
        /// Ver "id_categoria"
        /// </summary>
        [Column("id_categoria"), Required] public uint IdCategoria { get; set; }

        /// <summary>
        /// Ver "nombre"
        /// </summary>
        [Column("nombre"), Required, MaxLength(255)]
        public string Nombre { get; set; }

        /// <summary>
        /// Ver "sinonimos"
        /// </summary>
        [Column("sinonimos")] public string Sinonimos { get; set; }

        /// <summary>
        /// Ver "descripcion"
        /// </summary>
        [Column("descripcion"), Required] public string Descripcion { get; set; }

        /// <summary>
        /// Ver "fuente"
        /// </summary>
        [Column("fuente"), Required] public byte Fuente { get; set; }

        /// <summary>
        /// Ver "id_ubicacion"
        /// </summary>
        [Column("id_ubicacion"), Required] public ushort IdUbicacion { get; set; }

        /// <summary>
        /// Ver "producto_referencia"
        /// </summary>
        [Column("producto_referencia"), Required, MaxLength(255)]
        public string ProductoReferencia { get; set; }

        /// <summary>
        /// Ver "idu_para"
        /// </summary>
        [Column("idu_para"), Required] public short IdU_para { get; set; }

        /// <summary>
        /// Ver "idu_para2"
        /// </summary>
        [Column("idu_para2")] public short? IdU_para2 { get; set; }

        /// <summary>
        /// Ver "valor_referencia"
        /// </summary>
        [Column("valor_referencia"), Required] public double ValorReferencia { get; set; }

        /// <summary>
        /// Ver "dqr"
        /// </summary>
        [Column("dqr"), Required] public double DQR { get; set; }

        #endregion PROPIEDADES

        #region NAVEGACIÓN

        /// <summary>
        /// IdCategoria is a non-nullable uint, so the relation is required. Restrict refuses to
        /// delete a Categoria that still has Ecoinvent rows instead of cascading.
        /// </summary>
        [ForeignKey(nameof(IdCategoria))]
        [InverseProperty(nameof(Categoria.EcoinventFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public Categoria CategoriaNav { get; set; }

        /// <summary>
        /// Same rule for Ubicacion: its EcoinventFK collection is the other side, and a location in
        /// use is not removed by cascade. Unlike the ACV entities, these navigations are not
        /// virtual and have no JsonIgnore, so they are serialized whenever they are loaded.
        /// </summary>
        [ForeignKey(nameof(IdUbicacion))]
        [InverseProperty(nameof(Ubicacion.EcoinventFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public Ubicacion UbicacionNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
