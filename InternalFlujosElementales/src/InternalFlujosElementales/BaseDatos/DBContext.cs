using System;
using System.Collections.Generic;
using System.Linq;
using FlujosElementalesDS;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;

using InternalFlujosElementales.EF;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Globalization;
using System.Data.Common;

namespace InternalFlujosElementales.BaseDatos
{
	internal class DBContext : DbContext
	{
		/// <summary>
		/// ClearAllPools empties every pooled SQLite connection in the process, not only this
		/// context's, so the database file is released once the context is disposed.
		/// </summary>
		public override void Dispose()
		{
			SqliteConnection.ClearAllPools();
			base.Dispose();
		}

		/// <summary>
		/// Registered per context in OnConfiguring, so its work runs on every connection the
		/// context opens.
		/// </summary>
		private class DbConnInterceptor : DbConnectionInterceptor
		{
			/// <summary>
			/// Shared invariant comparer, so collation results do not depend on the current thread
			/// culture.
			/// </summary>
			private static readonly CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;

			public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
			{
				using (DbCommand cmd = connection.CreateCommand())
				{
					cmd.CommandText = "PRAGMA journal_mode=OFF; PRAGMA count_changes=OFF; PRAGMA synchronous=OFF; PRAGMA temp_store=memory;";
					cmd.ExecuteNonQuery();
				}

				((SqliteConnection)connection).CreateCollation(
					name: "NOCASE",
					comparison: (x, y)
						=> ReferenceEquals(x, y) ? 0
						: x is null ? -1
						: y is null ? 1
						: cmpInfo.Compare(x, y, CompareOptions.IgnoreCase));

				base.ConnectionOpened(connection, eventData);
			}
		}

		/// <summary>
		/// Built once in the constructor and read in OnConfiguring, which runs after it.
		/// </summary>
		readonly string strConn;

		public DbSet<Compuesto> Compuestos { get; set; }

		/// <summary>
		/// Factor sets are private and reached only through CargarFactores; the normalization and
		/// weighting sets are public.
		/// </summary>
		DbSet<Agua> Aguas { get; set; }
		DbSet<CML> CMLs { get; set; }
		public DbSet<CML_Normalizacion> CML_Normalizaciones { get; set; }
		DbSet<Coste> Costes { get; set; }
		DbSet<EF31> EF31s { get; set; }
		DbSet<EF31_EN15804> EF31_EN15804s { get; set; }
		public DbSet<EF31_Normalizacion> EF31_Normalizaciones { get; set; }
		public DbSet<EF31_Ponderacion> EF31_Ponderaciones { get; set; }
		DbSet<EPD_EN15804eco> EPD_EN15804ecos { get; set; }
		DbSet<ILCD> ILCDs { get; set; }
		public DbSet<ILCD_Normalizacion> ILCD_Normalizaciones { get; set; }
		public DbSet<ILCD_Ponderacion> ILCD_Ponderaciones { get; set; }
		DbSet<ILCD_EN15804> ILCD_EN15804s { get; set; }
		DbSet<IPCC2001> IPCC2001s { get; set; }
		DbSet<IPCC2007> IPCC2007s { get; set; }
		DbSet<IPCC2013> IPCC2013s { get; set; }
		DbSet<IPCC2013cf> IPCC2013cfs { get; set; }
		DbSet<IPCCeco> IPCCecos { get; set; }
		DbSet<IPCC2021> IPCC2021s { get; set; }
		DbSet<IPCCoecc> IPCCoeccs { get; set; }
		DbSet<ReCiPe> Recipes { get; set; }
		DbSet<ReCiPe_ep> Recipe_eps { get; set; }
		DbSet<ReCiPe_ep_ea> Recipe_ep_eas { get; set; }
		DbSet<ReCiPe_ep_em> Recipe_ep_ems { get; set; }
		DbSet<ReCiPe_ep_et> Recipe_ep_ets { get; set; }
		DbSet<ReCiPe_ep_r> Recipe_ep_rs { get; set; }
		DbSet<ReCiPe_ep_s> Recipe_ep_ss { get; set; }
		DbSet<TRACI> TRACIs { get; set; }

		public DBContext() : base()
		{
			// Initializes the native SQLite provider before any connection is created.
			SQLitePCL.Batteries_V2.Init();
			// The relative path resolves against the process working directory. ReadWrite mode
			// makes opening fail if the file is missing rather than creating it.
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder()
			{
				DataSource = @".\dbdata\flujoselementales.db",
				Mode = SqliteOpenMode.ReadWrite,
			};
			strConn = builder.ToString();

			// With lazy loading off and no Include in these queries, navigation properties such as
			// NavFlujo stay unset on loaded entities.
			ChangeTracker.LazyLoadingEnabled = false;
			ChangeTracker.AutoDetectChangesEnabled = false;
		}
		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			// Do not track change when reading for performance
			optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);

			// Concurrent use of one instance is no longer detected, so callers must keep access to
			// a single thread at a time.
			optionsBuilder.EnableThreadSafetyChecks(false);
			optionsBuilder.AddInterceptors(new DbConnInterceptor());
			optionsBuilder.UseSqlite(strConn);
		}
		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			// The column collation makes SQL comparisons and ordering on these columns use the
			// interceptor's comparer. Without the interceptor, SQLite's ASCII-only NOCASE would
			// apply instead.
			modelBuilder.Entity<Compuesto>()
				.Property(a => a.Nombre)
				.UseCollation("NOCASE");

			modelBuilder.Entity<Compuesto>()
				.Property(a => a.Sinonimos)
				.UseCollation("NOCASE");

			modelBuilder.Entity<Compuesto>()
				.Property(a => a.Pais)
				.UseCollation("NOCASE");

			// Each factor entity's Id is both its key and the foreign key to its flow, so a factor
			// row carries the same Id as the flow it describes.
			modelBuilder.Entity<Agua>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavAgua)
				.HasForeignKey<Agua>(fk => fk.Id);

			modelBuilder.Entity<CML>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavCML)
				.HasForeignKey<CML>(fk => fk.Id);

			// Explicit table name and composite key; one Impacto can appear for several regions,
			// but each pair appears once.
			modelBuilder.Entity<CML_Normalizacion>()
				.ToTable("CML_NORMALIZACION")
				.HasKey(k => new { k.Impacto, k.Region });

			modelBuilder.Entity<Coste>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavCoste)
				.HasForeignKey<Coste>(fk => fk.Id);

			modelBuilder.Entity<EF31>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavEF31)
				.HasForeignKey<EF31>(fk => fk.Id);

			modelBuilder.Entity<EF31_EN15804>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavEF31_EN15804)
				.HasForeignKey<EF31_EN15804>(fk => fk.Id);

			modelBuilder.Entity<EF31_Normalizacion>()
				.ToTable("EF31_NORMALIZACION")
				.HasKey(k => new { k.Impacto, k.Region });

			modelBuilder.Entity<EF31_Ponderacion>()
				.ToTable("EF31_PONDERACION")
				.HasKey(k => new { k.Impacto, k.Region });

			modelBuilder.Entity<EPD_EN15804eco>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavEPD_EN15804eco)
				.HasForeignKey<EPD_EN15804eco>(fk => fk.Id);

			modelBuilder.Entity<ILCD>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavILCD)
				.HasForeignKey<ILCD>(fk => fk.Id);

			modelBuilder.Entity<ILCD_Normalizacion>()
				.ToTable("ILCD_NORMALIZACION")
				.HasKey(k => new { k.Impacto, k.Region });

			modelBuilder.Entity<ILCD_Ponderacion>()
				.ToTable("ILCD_PONDERACION")
				.HasKey(k => new { k.Impacto, k.Region });

			modelBuilder.Entity<ILCD_EN15804>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavILCD_EN15804)
				.HasForeignKey<ILCD_EN15804>(fk => fk.Id);

			modelBuilder.Entity<IPCC2001>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCC2001)
				.HasForeignKey<IPCC2001>(fk => fk.Id);

			modelBuilder.Entity<IPCC2007>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCC2007)
				.HasForeignKey<IPCC2007>(fk => fk.Id);

			modelBuilder.Entity<IPCC2013>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCC2013)
				.HasForeignKey<IPCC2013>(fk => fk.Id);

			modelBuilder.Entity<IPCC2013cf>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCC2013cf)
				.HasForeignKey<IPCC2013cf>(fk => fk.Id);

			modelBuilder.Entity<IPCCeco>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCCeco)
				.HasForeignKey<IPCCeco>(fk => fk.Id);

			modelBuilder.Entity<IPCC2021>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCC2021)
				.HasForeignKey<IPCC2021>(fk => fk.Id);

			modelBuilder.Entity<IPCCoecc>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavIPCCoecc)
				.HasForeignKey<IPCCoecc>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe)
				.HasForeignKey<ReCiPe>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep)
				.HasForeignKey<ReCiPe_ep>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep_ea>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep_ea)
				.HasForeignKey<ReCiPe_ep_ea>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep_em>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep_em)
				.HasForeignKey<ReCiPe_ep_em>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep_et>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep_et)
				.HasForeignKey<ReCiPe_ep_et>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep_r>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep_r)
				.HasForeignKey<ReCiPe_ep_r>(fk => fk.Id);

			modelBuilder.Entity<ReCiPe_ep_s>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavRecipe_ep_s)
				.HasForeignKey<ReCiPe_ep_s>(fk => fk.Id);

			modelBuilder.Entity<TRACI>()
				.HasOne(fk => fk.NavFlujo)
				.WithOne(fk => fk.NavTRACI)
				.HasForeignKey<TRACI>(fk => fk.Id);


			// Runs after the custom mappings, leaving the remaining conventions to the base model.
			base.OnModelCreating(modelBuilder);
		}

		/// <summary>
		/// Fills catalogo with every compound keyed by Id and returns true; on any failure it is null and
		/// it returns false. A duplicate Id makes ToDictionary throw, which lands in the false
		/// path.
		/// </summary>
		public bool LeerDatos(ref Dictionary<uint, Compuesto> catalogo)
		{
			try
			{
                catalogo = null;
				// The ordering by Nombre runs in SQL under the NOCASE collation, before the rows
				// are loaded into the dictionary.
				catalogo = Compuestos.OrderBy(x => x.Nombre).ToDictionary(x => x.Id);
			}
			catch (Exception)
			{
				catalogo = null;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Picks the set whose entity type is exactly T and loads the whole table into a dictionary
		/// keyed by Id, returned boxed as object, so the caller must cast it back to the dictionary
		/// type for T. For any other T, such as the normalization types, cache is left as it was. A
		/// duplicate Id makes ToDictionary throw, and unlike in LeerDatos the exception is not
		/// caught here.
		/// </summary>
		public void CargarFactores<T>(ref object cache) where T : class
		{
			// Exact type equality is used, so a subclass of a listed type matches no branch.
			Type tipo = typeof(T);

			if (tipo == typeof(Agua))
			{
				// Each branch runs a single untracked query over its full table.
				cache = Aguas.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(CML))
			{
				cache = CMLs.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(Coste))
			{
				cache = Costes.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(EF31))
			{
				cache = EF31s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(EF31_EN15804))
			{
				cache = EF31_EN15804s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(EPD_EN15804eco))
			{
				cache = EPD_EN15804ecos.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ILCD))
			{
				cache = ILCDs.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ILCD_EN15804))
			{
				cache = ILCD_EN15804s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCC2001))
			{
				cache = IPCC2001s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCC2007))
			{
				cache = IPCC2007s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCC2013))
			{
				cache = IPCC2013s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCC2013cf))
			{
				cache = IPCC2013cfs.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCCeco))
			{
				cache = IPCCecos.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCC2021))
			{
				cache = IPCC2021s.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(IPCCoecc))
			{
				cache = IPCCoeccs.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe))
			{
				cache = Recipes.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep))
			{
				cache = Recipe_eps.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep_ea))
			{
				cache = Recipe_ep_eas.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep_em))
			{
				cache = Recipe_ep_ems.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep_et))
			{
				cache = Recipe_ep_ets.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep_r))
			{
				cache = Recipe_ep_rs.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(ReCiPe_ep_s))
			{
				cache = Recipe_ep_ss.ToDictionary(x => x.Id);
			}
			else if (tipo == typeof(TRACI))
			{
				// Last handled type; any T not listed above falls through here without assigning
				// cache.
				cache = TRACIs.ToDictionary(x => x.Id);
			}
		}
	}
}
