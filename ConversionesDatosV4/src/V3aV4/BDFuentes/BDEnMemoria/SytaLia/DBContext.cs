/*
 * The constructor builds a read-only connection string once, and OnConfiguring hands it to SQLite
 * with untracked queries. Disposal empties the SQLite connection pools before the base context is
 * released.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia
{
    /// <summary>
    /// The SytaLia sources database (.\dbdata\sytalia.db), read only, as the migration reads the
    /// unit-process flows of the fixed sources.
    /// </summary>
    internal class DBContext : TablasDBContext
    {
        private readonly string strConn;

        public override void Dispose()
        {
            // ClearAllPools closes pooled connections for every SQLite database in the process, so
            // the file is not held open after disposal.
            SqliteConnection.ClearAllPools();
            base.Dispose();
        }

        public DBContext()
        {
            strConn = new SqliteConnectionStringBuilder()
            {
                DataSource = ".\\dbdata\\sytalia.db",
                Mode = SqliteOpenMode.ReadOnly
            }.ToString();
            // The file opens read-only and nothing is saved, so change detection has no use.
            ChangeTracker.LazyLoadingEnabled = false;
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder.AddInterceptors(new ConversionesDatosV3.BasesDatos.EF.DbConnInterceptor(false));
            optionsBuilder.UseSqlite(strConn);
        }
    }
}
