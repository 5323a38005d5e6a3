/*
 * EF Core entity for ECOINVENT_UBICACION, a lookup of locations referenced by
 * Ecoinvent.IdUbicacion. Each has a caller-assigned ushort Id and a name of up to 70 characters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase3_17_3_2.Ecoinvent
{
    [Table("ECOINVENT_UBICACION")]
    [PrimaryKey(nameof(Id))]
    public class Ubicacion
    {
        #region PROPIEDADES

        /// <summary>
        /// Ver "id"
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Column("id"), Required]
        public ushort Id { get; set; }

        /// <summary>
        /// Ver "nombre"
        /// </summary>
        [Column("nombre"), Required, MaxLength(70)]
        public string Nombre { get; set; }

        #endregion PROPIEDADES

        #region NAVEGACIÓN

        /// <summary>
        /// Has no initializer, so it stays null until EF Core fills it or code assigns a
        /// collection. It lists the Ecoinvent rows whose IdUbicacion equals this Id.
        /// </summary>
        [InverseProperty(nameof(Ecoinvent.UbicacionNav))]
        public ICollection<Ecoinvent> EcoinventFK { get; set; }

        #endregion NAVEGACIÓN
    }
}
