/*
 * Entity Framework Core maps this class to ACV_ETAPAS, the named stages of an entorno that
 * elements refer to. It raises change notifications only when ActualizarItem is called.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
	[Table("ACV_ETAPAS")]
	[PrimaryKey(nameof(IdEntorno), nameof(Id))]
	public class Etapa : IActualizarItem, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		[Column("id_entorno")] [Required]
		public ushort IdEntorno { get; set; }

		/// <summary>
		/// Id is a byte assigned by the caller, so an entorno can hold at most 256 distinct stage
		/// ids.
		/// </summary>
		[Column("id"),DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Required]
		public byte Id { get; set; }

		[Column("nombre"), StringLength(255)] [Required]
		public string Nombre { get; set; }

		[JsonIgnore]
		[ForeignKey("IdEntorno")]
		[DeleteBehavior(DeleteBehavior.Cascade)]
		[InverseProperty("EtapaFK")]
		public virtual Entorno EntornoNav { get; set; }

		/// <summary>
		/// These are the elements whose EtapaNav points at this stage.
		/// </summary>
		[JsonIgnore]
		[InverseProperty("EtapaNav")]
		public virtual ICollection<Elemento> ElementoFK { get; set; }

		#region Interfaces
		/// <summary>
		/// The property setters raise no events. Bound views see a new Nombre only after this is
		/// called, and this method reports only Nombre.
		/// </summary>
		public void ActualizarItem()
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
		}
		#endregion
	}
}
