/*
 * Follows the same sequence as the plain sources context: the constructor builds a read-only
 * connection string, OnConfiguring uses it, and disposal clears the SQLite pools. Unlike that
 * context, the constructor first initializes the SQLitePCL provider.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia
{
    /// <summary>
    /// The encrypted SytaLia sources catalogue (.\dbdata\sytaliac.db), read only: datasets and
    /// their categories.
    /// </summary>
    internal class DBContextCifrado : TablasDBContextC
    {
        private readonly string strConn;

        public override void Dispose()
        {
            // This clears every SQLite pool in the process, not only this context's.
            SqliteConnection.ClearAllPools();
            base.Dispose();
        }

        public DBContextCifrado()
        {
            // The native SQLite provider has to be set up before the first connection opens.
            SQLitePCL.Batteries_V2.Init();
            strConn = new SqliteConnectionStringBuilder()
            {
                DataSource = @".\dbdata\sytaliac.db",
                Mode = SqliteOpenMode.ReadOnly,
            }.ToString();
            ChangeTracker.LazyLoadingEnabled = false;
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Rows that share a key come back as one object within a query, yet stay untracked.
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTrackingWithIdentityResolution);
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder
                .AddInterceptors(new ConversionesDatosV3.BasesDatos.EF.DbConnInterceptor(true))
                .UseSqlite(strConn);
        }
    }
}
