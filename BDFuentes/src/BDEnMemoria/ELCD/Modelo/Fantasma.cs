/*
 * Ghost-flow rows from FLUJOSFANTASMA. Each has a required name, a category and a required target
 * short key, plus an optional second target.
 */
using DataSetsBase.Fuentes_Comunes;


using Microsoft.EntityFrameworkCore;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BDFuentes.BDEnMemoria.ELCD.Modelo
{
	[Table("FLUJOSFANTASMA")]
	public class Fantasma : IFlujoFantasmaId
	{
		[Column("nombre")]
		[MaxLength(255)]
		[Required]
		public string Nombre { get; set; }

		[Column("categoria")]
		[MaxLength(255)]
		[Required]
		public string Categoria { get; set; }

		/// <summary>
		/// Required on a non-nullable short only restates that the column cannot be null.
		/// </summary>
		[Column("idu_para")]
		[DefaultValue(-3)]
		[Required]
		public short IdU_para { get; set; }

		[Column("idu_para2")]
		public short? IdU_para2 { get; set; }
	}
}
