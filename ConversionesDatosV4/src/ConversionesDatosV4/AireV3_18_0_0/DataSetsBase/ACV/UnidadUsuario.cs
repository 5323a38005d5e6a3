/*
 * EF Core entity for a user-defined unit scoped to an Entorno, keyed by (IdEntorno, Id). Id is a
 * byte the database does not generate, so callers assign it and an entorno can hold at most 256
 * distinct ids. Property setters raise no events; change notification happens only when
 * ActualizarItem is called.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
    [Table("ACV_UNIDADESUSARIO")]
    [PrimaryKey(nameof(IdEntorno), nameof(Id))]
    public class UnidadUsuario : IActualizarItem, INotifyPropertyChanged
    {
        #region PROPIEDADES

        /// <summary>
        /// PK Ver "id_entorno"
        /// </summary>
        [Required, Column("id_entorno")] public ushort IdEntorno { get; set; }

        /// <summary>
        /// PK Ver "id"
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Required,
         Column("id")]
        public byte Id { get; set; }

        /// <summary>
        /// Ver "nombre"
        /// </summary>
        [Required, Column("nombre"), StringLength(255)]
        public string Nombre { get; set; }

        /// <summary>
        /// Ver "descripcion"
        /// </summary>
        [Column("descripcion"), StringLength(255)]
        public string Descripcion { get; set; }

        #endregion PROPIEDADES

        #region IMPLEMENTACIÓN

        /// <summary>
        /// Null until a listener subscribes; the invocations below use ?. so calling ActualizarItem
        /// with no subscribers does nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invocar tras cambiar las propiedades PK u otras propiedades invisibles para la UI.
        /// </summary>
        public void ActualizarItem()
        {
            // Raises change notices for the two displayed columns even when only the key changed,
            // so a bound view re-reads Nombre and Descripcion.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Descripcion)));
        }

        #endregion IMPLEMENTACIÓN

        #region NAVEGACIÓN

        /// <summary>
        /// Cascade removes the units when their Entorno is deleted.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno))]
        [InverseProperty(nameof(Entorno.UnidadUsuarioFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual Entorno EntornoNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
