/*
 * Two abstract EF Core contexts divide the SytaLia tables. One holds dataset descriptions
 * (datasets, categories, translations and vehicle links), the other holds process units, compounds
 * and per-method result tables keyed to the id-only dataset entity. Neither overrides
 * OnConfiguring, so the provider and connection must come from derived classes or from passed
 * options. Each context registers entity relationships through the CrearModeloFK helpers before
 * calling base.OnModelCreating.
 */
using BDFuentes.BDEnMemoria.SytaLia.Modelo;

using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace BDFuentes.BDEnMemoria.SytaLia
{
	public abstract class TablasDBContextC : DbContext
	{
		public DbSet<Dataset> Datasets { get; set; }

		public DbSet<Categoria> DatasetsCategorias { get; set; }

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Modelo.Dataset>
			 (entity =>
			 {
				 // A Dqr left at its CLR default is omitted on insert, so the database stores 2.
				 // Obsoleto defaults to false, matching its CLR default.
				 entity.Property(e => e.Dqr).HasDefaultValue(2);
				 entity.Property(e => e.Obsoleto).HasDefaultValue(false);
			 });

			// Translation and category mappings both need the full Dataset, which is why they live
			// in this context.
			DatasetTraduccion.CrearModeloFK(modelBuilder);

			DatasetCategoria.CrearModeloFK(modelBuilder);

			DatasetVehiculo.CrearModeloFK<Dataset>(modelBuilder, bdSytalia: true);

			base.OnModelCreating(modelBuilder);
		}
	}

	public abstract class TablasDBContext : DbContext
	{
		public DbSet<DatasetCompuesto> DatasetsCompuestos { get; set; }

		public DbSet<Modelo.DatasetUPR> DatasetsUPRs { get; set; }
		public DbSet<DatasetAgua> DatasetsAguas { get; set; }
		public DbSet<DatasetCML> DatasetsCMLs { get; set; }
		public DbSet<DatasetCoste> DatasetsCostes { get; set; }
		public DbSet<DatasetEF31> DatasetsEF31s { get; set; }
		public DbSet<DatasetEF31_EN15804> DatasetsEF31EN15804s { get; set; }
		public DbSet<DatasetEPD_EN15804eco> DatasetsEPDEN15804ecos { get; set; }
		public DbSet<DatasetILCD> DatasetsILCDs { get; set; }
		public DbSet<DatasetILCD_EN15804> DatasetsILCDEN15804s { get; set; }
		public DbSet<DatasetIPCC2001> DatasetsIPCC2001s { get; set; }
		public DbSet<DatasetIPCC2007> DatasetsIPCC2007s { get; set; }
		public DbSet<DatasetIPCC2013> DatasetsIPCC2013s { get; set; }
		public DbSet<DatasetIPCC2013cf> DatasetsIPCC2013cfs { get; set; }
		public DbSet<DatasetIPCC2021> DatasetsIPCC2021s { get; set; }
		public DbSet<DatasetIPCCeco> DatasetsIPCCecos { get; set; }
		public DbSet<DatasetIPCCoecc> DatasetsIPCCoeccs { get; set; }
		public DbSet<DatasetReCiPe> DatasetsReCiPes { get; set; }
		public DbSet<DatasetReCiPe_ep> DatasetsReCiPe_eps { get; set; }
		public DbSet<DatasetReCiPe_ep_ea> DatasetsReCiPe_ep_eas { get; set; }
		public DbSet<DatasetReCiPe_ep_em> DatasetsReCiPe_ep_ems { get; set; }
		public DbSet<DatasetReCiPe_ep_et> DatasetsReCiPe_ep_ets { get; set; }
		public DbSet<DatasetReCiPe_ep_r> DatasetsReCiPe_ep_rs { get; set; }
		public DbSet<DatasetReCiPe_ep_s> DatasetsReCiPe_ep_ss { get; set; }
		public DbSet<DatasetTRACI> DatasetsTRACIs { get; set; }

		public DbSet<DataSetsBase.Comunes.FlujoElementalId> FlujoElementalIds { get; set; }

		/// <summary>
		/// Uses DatasetSoloId rather than Dataset as the principal, so this context can relate its
		/// rows to datasets without mapping the descriptive columns.
		/// </summary>
		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			Modelo.DatasetUPR.CrearModeloFK(modelBuilder);
			DatasetCompuesto.CrearModeloFK<DatasetSoloId>(modelBuilder);

			MetodosModeloFK.CrearModeloFK<DatasetSoloId>(modelBuilder);

			base.OnModelCreating(modelBuilder);
		}
	}
}
