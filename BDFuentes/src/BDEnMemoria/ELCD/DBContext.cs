/*
 * Opens a read-only SQLite file at .\dbdata\<name>.db and copies its ELCD rows, their process-unit
 * rows and its ghost flows into caller-supplied containers. Every query runs without change
 * tracking, and decimals are stored as double.
 */
using System.Data;

using BDFuentes.BDEnMemoria.ELCD.Modelo;

using DataSetsBase.Comunes;
using DataSetsBase.Fuentes_Comunes;


using GEnums;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace BDFuentes.BDEnMemoria.ELCD
{
	internal class DBContext : DbContext
	{
		private readonly string strConn;

		public DbSet<Modelo.ELCD> ELCDs { get; set; }

		public DbSet<ELCD_UPR> ELCD_UPRs { get; set; }

		public DbSet<Fantasma> Fantasmas { get; set; }

		public override void Dispose()
		{
			// ClearAllPools closes pooled connections for every SQLite database in the process,
			// not only this context's file.
			Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
			base.Dispose();
		}

		public DBContext(string nombreBdELCD)
		{
			// The path is relative to the working directory: "base" opens .\dbdata\base.db.
			strConn = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder
			{
				DataSource = ".\\dbdata\\" + nombreBdELCD + ".db",
				Mode = Microsoft.Data.Sqlite.SqliteOpenMode.ReadOnly
			}
			.ToString();

			ChangeTracker.LazyLoadingEnabled = false;
			ChangeTracker.AutoDetectChangesEnabled = false;
		}

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			optionsBuilder
				.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking)
				.EnableThreadSafetyChecks(false)
				.AddInterceptors(new DbConnInterceptorFijos(cifrado: false))
				.UseSqlite(strConn);
		}

		protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
		{
			configurationBuilder
				.Properties<decimal>()
				.HaveConversion<double>();
		}

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			ELCD_UPR.CrearModeloFK(modelBuilder);
			base.OnModelCreating(modelBuilder);
		}

		public void DatosATabla(DatasetELCD ds)
		{
			// Replaces both lists on ds rather than appending. ELCDs are sorted by Nombre and
			// ELCD_UPRs keep database order.
			ds.ELCDs =
			[..
				ELCDs
				.AsNoTracking()
				.OrderBy(x => x.Nombre)];

			ds.ELCD_UPRs =
			[..
				ELCD_UPRs
				.AsNoTracking()];
		}

		public void CargarFantasmas(List<Fantasma> dt)
		{
			// Appends to dt without clearing it, so calling twice duplicates every ghost flow.
			dt.AddRange(
				Fantasmas
				.AsNoTracking());
		}
	}
}
