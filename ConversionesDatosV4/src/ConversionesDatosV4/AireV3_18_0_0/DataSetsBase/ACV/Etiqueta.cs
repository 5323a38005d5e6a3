/*
 * Entity Framework Core maps this class to ACV_ETIQUETAS, a global list of named tags linked to
 * entornos through Entorno2Etiqueta.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
	[Table("ACV_ETIQUETAS")]
	[PrimaryKey(nameof(Id))]
	public class Etiqueta : IActualizarItem, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The database does not generate this id, so the caller must assign a unique one across
		/// all tags.
		/// </summary>
		[Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None)] [Required] public ushort Id { get; set; }

		/// <summary>
		/// The name limit of 100 is shorter than the 255 used for other names.
		/// </summary>
		[Column("nombre"), StringLength(100)] [Required]
		public string Nombre { get; set; }

		[JsonIgnore]
		[InverseProperty("EtiquetaNav")]
		public virtual ICollection<Entorno2Etiqueta> EntornoACVEtiquetaFK { get; set; }

		#region Interfaces
		/// <summary>
		/// As in Etapa, this is the only path that notifies listeners, and it reports only Nombre.
		/// </summary>
		public void ActualizarItem()
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
		}
		#endregion
	}
}
