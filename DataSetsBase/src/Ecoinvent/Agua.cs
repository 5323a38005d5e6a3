/*
 * Maps one ECOINVENT_AGUA row, keyed by an application-assigned id that also links it to an
 * EcoinventId row.
 */
using DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent
{
	[Table("ECOINVENT_AGUA")]
	[PrimaryKey(nameof(Id))]
	public class Agua: IAgua
	{
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Column("id")]
		[Required]
		public ulong Id { get; set; }

		/// <summary>
		/// Because the primary key is also the foreign key, each EcoinventId can have at most one
		/// of these rows.
		/// </summary>
		[ForeignKey("Id")]
		[InverseProperty("Agua_FK")]
		public virtual EcoinventId EcoinventIdNav {  get; set; }
	}
}
