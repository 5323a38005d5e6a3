/*
 * Base mapping for one flow line of a parent dataset: its direction, the amount with its unit
 * codes, a quality value and optional ids of what the line points to.
 */
using GEnums;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Fuentes_Comunes
{
	/// <summary>
	/// Composite key: Id is unique only within one parent, so parents 7 and 9 may each have a line
	/// with Id 1.
	/// </summary>
	[PrimaryKey(nameof(IdPadre), nameof(Id))]
	public abstract class UPR
	{
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Column("id")]
		[Required]
		public uint Id { get; set; }

		[Column("id_dataset_padre")]
		[Required]
		public uint IdPadre { get; set; }

		[Column("tipo")]
		[Required]
		public TipoFlujo Tipo { get; set; }

		/// <summary>
		/// All target ids are nullable and typed differently (ushort, uint, ulong); nothing here
		/// limits how many are set on one line.
		/// </summary>
		[Column("id_compuesto")]
		public uint? IdCompuesto { get; set; }

		[Column("id_fantasma")]
		public ushort? IdFantasma {  get; set; }

		[Column("id_dataset")]
		public uint? IdDataset { get; set; }

		[Column("id_ecoinvent")]
		public ulong? IdEcoinvent {  get; set; }

		[Column("id_sytalia")]
		public uint? IdSytaLia { get; set; }

		[Column("cantidad")]
		[Required]
		public double Cantidad { get; set; }

		[Column("idu_cantidad")]
		[Required]
		public short IduCantidad { get; set; }

		[Column("idu_cantidad2")]
		public short? IduCantidad2 {  get; set; }

		[Column("calidad")]
		[Required]
		public ushort Calidad { get; set; }
	}
}
