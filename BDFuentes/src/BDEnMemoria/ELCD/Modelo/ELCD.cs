
/*
 * Entity for the ELCD table. It adds the required uuid and categoria columns to FuenteBase. Every
 * other property here is NotMapped, so it is never read from or written to the table, and those
 * marked Obsolete with error set to true fail compilation if referenced.
 */
using DataSetsBase.Fuentes_Comunes;


using GEnums;

using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BDFuentes.BDEnMemoria.ELCD.Modelo
{
	[Table("ELCD")]
	public class ELCD : FuenteBase
	{
		[Column("uuid")]
		[MaxLength(36)]
		[Required]
		public string Uuid { get; set; }

		[Column("categoria")]
		[MaxLength(255)]
		[Required]
		public string Categoria { get; set; }

		/// <summary>
		/// Tipo is excluded from the model despite its Column name, so it is set only in code.
		/// </summary>
		[Column("tipo")]
		[NotMapped]
		public TipoFuente Tipo { get; set; }

		[Column("dqr")]
		[Obsolete("No usar", true)]
		[NotMapped]
		public double Dqr { get; set; } = 3;

		[Column("fecha_inicio")]
		[Obsolete("No usar", true)]
		[NotMapped]
		public DateTime? FechaInicio { get; set; }

		[Column("fecha_fin")]
		[Obsolete("No usar", true)]
		[NotMapped]
		public DateTime? FechaFin { get; set; }

		[Column("ubicacion")]
		[Obsolete("No usar", true)]
		[StringLength(255)]
		[NotMapped]
		public string? Ubicacion { get; set; }

		[Obsolete("No usar", true)]
		[NotMapped]
		public virtual DatasetVehiculo Vehiculo_FK { get; set; }
	}
}
