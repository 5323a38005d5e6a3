using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Data.Sqlite;
using DataSetsBase.Ecoinvent;

namespace Aire.ActualizarEcoinvent
{
    internal class DBContext: DbContext
    {
        /// <summary>
        /// These empty subclasses give the shared Correspondencia columns a different table name
        /// each.
        /// </summary>
        [Table("030800-030901")]
        private class Correspondencia38_391: Correspondencia { }

        [Table("030901-030a00")]
        private class Correspondencia391_310: Correspondencia { }
        
        [Table("030a00-030b00")]
        private class Correspondencia310_311: Correspondencia { }

        [Table("030b00-030c00")]
        private class Correspondencia311_312: Correspondencia { }

        private DbSet<Correspondencia38_391> C38_391 { get; set; }
        private DbSet<Correspondencia391_310> C391_310 { get; set; }
        private DbSet<Correspondencia310_311> C310_311 { get; set; }
        private DbSet<Correspondencia311_312> C311_312 { get; set; }

        /// <summary>
        /// Clearing the SQLite pools closes pooled handles so that the database file is released
        /// with the context.
        /// </summary>
        public override void Dispose()
        {
            SqliteConnection.ClearAllPools();
            base.Dispose();
        }
        
        /// <summary>
        /// Lookups only read, so change tracking is turned off here and query tracking is turned
        /// off in OnConfiguring.
        /// </summary>
        public DBContext() {
            ChangeTracker.LazyLoadingEnabled = false;
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder.AddInterceptors(new DbConnInterceptor());
            // The path is relative to the process working directory, and ReadOnly mode means the
            // file is not written.
            optionsBuilder.UseSqlite(
                new SqliteConnectionStringBuilder
                {
                    DataSource = @".\dbdata\ecocvt.db",
                    Mode = SqliteOpenMode.ReadOnly
                }.ToString()
            );
        }

        private class DbConnInterceptor : DbConnectionInterceptor
        {
            public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA journal_mode=MEMORY; PRAGMA count_changes=OFF; PRAGMA synchronous=OFF; PRAGMA temp_store=memory;";
                    command.ExecuteNonQuery();
                }

                base.ConnectionOpened(connection, eventData);
            }
        }

        /// <summary>
        /// Find returns null when the id is missing from the chosen table. A version not listed
        /// falls to the first table.
        /// </summary>
        public Correspondencia Get(ulong id)
        {
            Correspondencia valor;
            uint version = GEnums.VersionEcoinvent.GetVersion(id);
            switch (version)
            {
                case GEnums.VersionEcoinvent._30a00:
                    valor = C310_311.Find(id);
                    break;
                case GEnums.VersionEcoinvent._30901:
                    valor = C391_310.Find(id);
                    break;
                case GEnums.VersionEcoinvent._30b00:
                    valor = C311_312.Find(id);
                    break;
                default:
                    valor = C38_391.Find(id);
                    break;
            }
            return valor;
        }

        /// <summary>
        /// Each Any runs one query, so a missing file or table throws here rather than on a later
        /// Get.
        /// </summary>
        public void Check()
        {
            C38_391.Any();
            C391_310.Any();
            C310_311.Any();
            C311_312.Any();
        }
    }
}
