/*
 * Loads the dataset and category tables from a SQLite file, opened read-only, into an in-memory
 * DatasetSytaLia. Construction prepares the connection string, EF Core configures the provider and
 * case-insensitive text columns, and DatosATabla then copies every row into dictionaries keyed by
 * Id.
 */
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;


namespace BDFuentes.BDEnMemoria.SytaLia
{
    internal class DBContextCifrado : TablasDBContextC
    {
        private readonly string strConn;
        public override void Dispose()
        {
            // Clears the connection pools before base disposal so no pooled connection stays open
            // on the database file after the context is gone.
            SqliteConnection.ClearAllPools();
            base.Dispose();
        }
        public DBContextCifrado()
        {
            // The SQLite native provider must be initialised before any connection is opened.
            SQLitePCL.Batteries_V2.Init();
            // The relative path is resolved against the process's current working directory, not
            // the executable's folder.
            strConn = new SqliteConnectionStringBuilder()
            {
                DataSource = @".\dbdata\sytaliac.db",
                Mode = SqliteOpenMode.ReadOnly,
            }.ToString();
            // With lazy loading off, navigations are filled only through explicit Include calls,
            // which is why DatosATabla includes each one.
            ChangeTracker.LazyLoadingEnabled = false;
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // '.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking)' no funciona si el lazyloading está desactivado
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTrackingWithIdentityResolution);
            // Turns off EF Core's detection of concurrent use, so callers must not share one
            // instance across threads at once.
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder
                .AddInterceptors(new DbConnInterceptorFijos(true))
               .UseSqlite(strConn);
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // NOCASE makes SQLite compare these text columns without regard to ASCII case, for
            // example in filters and ordering.
            modelBuilder.Entity<Dataset>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Dataset>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<Dataset>().Property(a => a.Fuente).UseCollation("NOCASE");
            modelBuilder.Entity<Dataset>().Property(a => a.Ubicacion).UseCollation("NOCASE");
            modelBuilder.Entity<Categoria>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Categoria>().Property(a => a.NombreEn).UseCollation("NOCASE");
            modelBuilder.Entity<DatasetTraduccion>().Property(a => a.NombreEn).UseCollation("NOCASE");
            modelBuilder.Entity<DatasetTraduccion>().Property(a => a.DescripcionEn).UseCollation("NOCASE");
            modelBuilder.Entity<DatasetTraduccion>().Property(a => a.FuenteEn).UseCollation("NOCASE");
            modelBuilder.Entity<DatasetTraduccion>().Property(a => a.UbicacionEn).UseCollation("NOCASE");
            base.OnModelCreating(modelBuilder);
        }
        public void DatosATabla(DatasetSytaLia ds)
        {
            // ToDictionary throws if two rows share an Id.
            ds.Datasets = Datasets
                .Include(a => a.Vehiculo_FK)
                .Include(c => c.DatasetCategorias_FK)
                .Include(z => z.Traduccion_FK)
                .AsNoTracking()
                .OrderBy(x => x.Nombre) 
                .ToDictionary(x => x.Id, y => y);
            ds.Categorias = DatasetsCategorias
                .AsNoTracking()
                .ToDictionary(x => x.Id, y => y);
        }
    }
}
