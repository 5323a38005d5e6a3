/*
 * Maps ELCD process-unit rows. It indexes their ghost-flow, parent and compound keys, hides
 * inherited keys this table does not use, and declares its foreign keys through CrearModeloFK.
 */
using DataSetsBase.Comunes;
using DataSetsBase.Fuentes_Comunes;

using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BDFuentes.BDEnMemoria.ELCD.Modelo
{
	[Table("ELCD_UPR")]
	[Index(nameof(IdFantasma), Name = "IX_ELCD_UPR_id_fantasma")]
	[Index(nameof(IdPadre), Name = "IX_ELCD_UPR_id_padre")]
	[Index(nameof(IdCompuesto), Name = "IX_ELCD_UPR_id_compuesto")]
	public class ELCD_UPR : UPR, IModeloForeignKey
	{
		/// <summary>
		/// ELCD process units reference ghost flows rather than other datasets, so the dataset,
		/// ecoinvent and SytaLia keys are hidden and unmapped.
		/// </summary>
		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_dataset")]
		public new uint? IdDataset { get; set; }

		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_ecoinvent")]
		public new ulong? IdEcoinvent { get; set; }

		[System.Obsolete("No usar", true)]
		[NotMapped]
		[Column("id_sytalia")]
		public new uint? IdSytaLia { get; set; }

		/// <summary>
		/// Must be called from OnModelCreating, as DBContext does before the base call. Only the
		/// parent link is marked required. Deleting an ELCD row cascades to its units, while ghost
		/// flows and elemental flows cannot be deleted while units still point at them. None of the
		/// three relations has navigation properties, so joins must be written by key.
		/// </summary>
		public static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			modelBuilder
				.Entity<ELCD_UPR>()
				.HasOne<Fantasma>()
				.WithMany()
				.HasForeignKey(x => x.IdFantasma)
				.OnDelete(DeleteBehavior.Restrict);

			modelBuilder
				.Entity<ELCD_UPR>()
				.HasOne<Modelo.ELCD>()
				.WithMany()
				.HasForeignKey(x => x.IdPadre)
				.IsRequired()
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder
				.Entity<ELCD_UPR>()
				.HasOne<FlujoElementalId>()
				.WithMany()
				.HasForeignKey(x => x.IdCompuesto)
				.OnDelete(DeleteBehavior.Restrict);
		}
	}
}
