/*
 * Configures Entity Framework relationships that tie each per-method factor entity to the dataset
 * entity type chosen by the caller. Every factor row shares its primary key with one dataset row,
 * so a dataset has at most one row per method. Factor rows cannot exist without that dataset, and
 * deleting the dataset deletes them. The generic method must run while the model is being built,
 * with the same TDataset the context maps.
 */
using DataSetsBase.Comunes;
using GEnums;
using Microsoft.EntityFrameworkCore;
using System;

namespace DataSetsBase.Fuentes_Comunes
{
	public class MetodosModeloFK : IModeloForeignKey
	{

		/// <summary>
		/// Marked obsolete at error level, so any direct call fails to compile; the generic
		/// overload is the usable one.
		/// </summary>
		[Obsolete("Usar el método genérico", true)]
		public static void CrearModeloFK(ModelBuilder modelBuilder)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// TDataset is the principal in every relationship below; it must be an entity in the same
		/// model or model building fails.
		/// </summary>
		public static void CrearModeloFK<TDataset>(ModelBuilder modelBuilder)
			where TDataset : class
		{
			// WithOne() without a navigation adds no property on TDataset, and the key is the
			// dependent's own Id: a DatasetAgua with Id 5 needs a TDataset with key 5. IsRequired
			// forbids orphan rows; Cascade removes the row when its dataset is deleted.
			modelBuilder.Entity<DatasetAgua>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetAgua>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			// The type argument on HasForeignKey marks which side holds the key; in a one-to-one
			// relationship EF cannot infer it otherwise.
			modelBuilder.Entity<DatasetCML>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetCML>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetCoste>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetCoste>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetEF31>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetEF31>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetEF31_EN15804>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetEF31_EN15804>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetEPD_EN15804eco>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetEPD_EN15804eco>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetILCD>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetILCD>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetILCD_EN15804>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetILCD_EN15804>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCC2001>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCC2001>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCC2007>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCC2007>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCC2013>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCC2013>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCC2013cf>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCC2013cf>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCCeco>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCCeco>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCC2021>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCC2021>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetIPCCoecc>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetIPCCoecc>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			// Each ReCiPe endpoint variant is a separate entity with its own relationship, so one
			// dataset can hold a row in every variant table at once.
			modelBuilder.Entity<DatasetReCiPe_ep>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe_ep_ea>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep_ea>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe_ep_em>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep_em>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe_ep_et>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep_et>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe_ep_r>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep_r>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			modelBuilder.Entity<DatasetReCiPe_ep_s>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetReCiPe_ep_s>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);

			// The blocks configure distinct entities, so their order does not matter; a factor
			// entity without such a block gets no link or cascade from this method.
			modelBuilder.Entity<DatasetTRACI>()
				.HasOne<TDataset>()
				.WithOne()
				.HasForeignKey<DatasetTRACI>(x => x.Id)
				.IsRequired(true)
				.OnDelete(DeleteBehavior.Cascade);
		}
	}
}
