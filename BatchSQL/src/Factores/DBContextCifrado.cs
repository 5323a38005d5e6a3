/*
 * Sets up an Entity Framework Core context over the SQLite file ./userdata/aire.db. The
 * constructor builds the connection string, and OnConfiguring hands it to the SQLite provider
 * together with a connection interceptor. Each time a connection opens, the interceptor switches
 * the database to WAL journaling, keeps temporary storage in memory, registers a custom "like"
 * function and replaces the NOCASE collation. OnModelCreating maps a fixed set of text columns to
 * NOCASE, so those columns rely on the replacement collation being registered on every connection.
 */
using DataSetsBase.ACV;
using DataSetsBase.Base;
using DataSetsBase.Fuentes;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using SQLitePCL;
using System.Data.Common;
using System.Globalization;

namespace BatchSQL.Factores
{
    class DBContextCifrado : DataSetsBase.Base.TablasDBContext
    {
        /// <summary>
        /// Shared by every connection's NOCASE collation; a single static instance avoids looking
        /// it up on each comparison.
        /// </summary>
        private static readonly CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;


        /// <summary>
        /// Set once in the constructor and read in OnConfiguring, which Entity Framework calls on
        /// first use of the context, after construction has finished.
        /// </summary>
        private readonly string strConn;

        public DBContextCifrado() // de momento no ciframos, puesto que es un string que también está en el código
        {
            // The SQLite native provider must be initialised before any connection is opened.
            SQLitePCL.Batteries_V2.Init();

            // ReadWrite opens an existing file but does not create one, so a missing aire.db makes
            // the first query fail instead of starting an empty database.
            strConn = new SqliteConnectionStringBuilder
            {
                DataSource = @"./userdata/aire.db",
                Mode = SqliteOpenMode.ReadWrite
            }.ToString();

            // he traido estas configuraciones de INICIO
            ChangeTracker.LazyLoadingEnabled = false;
        }


        /// <summary>
        /// Each new context configures itself from scratch, which is why ChkFactores can create one
        /// context per dataset without sharing state between them.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // He copiado estas dos líneas de la version 3.3.22.3
            optionsBuilder.EnableThreadSafetyChecks(false);
            // With these checks off, Entity Framework does not throw when one instance is used
            // from two threads at once.
            optionsBuilder.AddInterceptors(new DbConnInterceptor());

            // The interceptor is added before UseSqlite, and both settings apply to every
            // connection this context opens.
            optionsBuilder.UseSqlite(strConn);
        }


        /// <summary>
        /// One instance is created per context in OnConfiguring; it keeps no state and only acts on
        /// the opened connection.
        /// </summary>
        class DbConnInterceptor : DbConnectionInterceptor
        {
            /// <summary>
            /// Runs on every opened connection, because SQLite functions and collations are
            /// registered per connection and are lost when it closes.
            /// </summary>
            public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
            {
                using (var command = connection.CreateCommand())
                {
                    // Configurar WAL
                    // https://www.sqlite.org/wal.html
                    command.CommandText += "PRAGMA journal_mode=WAL; PRAGMA temp_store=memory;";
                    command.ExecuteNonQuery();
                }

                // Añadir función "like" en mayúsculas y minúsculas
                ((SqliteConnection)connection).CreateFunction<string, string, bool>("like", DbConnInterceptorFijos.Like2);

                // Sustituir la colación "NOCASE" por CompareInfo
                static int colacion(string x, string y)
                {
                    // Equal references, including two nulls, compare as equal before any culture
                    // work is done.
                    if (ReferenceEquals(x, y))
                        return 0;

                    // A null sorts before any non-null string; the check below gives the mirror
                    // result.
                    if (x is null)
                        return -1;

                    if (y is null)
                        return 1;

                    // Invariant culture, case-insensitive comparison, so NOCASE ordering also
                    // folds non-ASCII letters, unlike SQLite's ASCII-only NOCASE.
                    return cmpInfo.Compare(x, y, CompareOptions.IgnoreCase);
                }

                ((SqliteConnection)connection).CreateCollation("NOCASE", colacion);
                // The base handler runs only after the function and collation exist, so nothing
                // that reacts to the opened connection sees SQLite's built-in NOCASE.
                base.ConnectionOpened(connection, eventData);
            }
        }


        /// <summary>
        /// These text columns are mapped with NOCASE so comparisons and ordering on them go through
        /// the collation registered in ConnectionOpened.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Every mapping here follows the same pattern: one entity property per call, each set
            // to the NOCASE collation name registered in ConnectionOpened.
            modelBuilder.Entity<Contadores>()
            .Property(a => a.NumLicencia).UseCollation("NOCASE");

            modelBuilder.Entity<Usuario>()
                .Property(a => a.Login).UseCollation("NOCASE");

            modelBuilder.Entity<Entorno>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<Entorno>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Entorno>()
                .Property(a => a.Autor).UseCollation("NOCASE");

            modelBuilder.Entity<Entorno>()
                .Property(a => a.UnidadFuncional).UseCollation("NOCASE");

            modelBuilder.Entity<Entorno>()
                .Property(a => a.Notas).UseCollation("NOCASE");

            modelBuilder.Entity<Etiqueta>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<EntornoDocumentoAdjunto>()
                .Property(a => a.Direccion).UseCollation("NOCASE");

            modelBuilder.Entity<UnidadUsuario>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<UnidadUsuario>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<EquivalenciaUnidad>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Dibujo>()
                .Property(a => a.Texto).UseCollation("NOCASE");

            modelBuilder.Entity<Dibujo>()
                .Property(a => a.Fuente).UseCollation("NOCASE");

            modelBuilder.Entity<Etapa>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<Calculo>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Calculo>()
                .Property(a => a.Formula).UseCollation("NOCASE");

            modelBuilder.Entity<Elemento>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<Elemento>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Elemento>()
                .Property(a => a.Notas).UseCollation("NOCASE");

            modelBuilder.Entity<DocumentoAdjunto>()
                .Property(a => a.Direccion).UseCollation("NOCASE");

            modelBuilder.Entity<Relacion>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            modelBuilder.Entity<Relacion>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            // dataset
            modelBuilder.Entity<FlujoDataset>()
                .Property(a => a.Nombre).UseCollation("NOCASE");
            // Name and Descripcion are configured in separate calls, and each property needs its
            // own UseCollation.
            modelBuilder.Entity<FlujoDataset>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<FlujoEcoinvent>()
                .Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<FlujoEcoinvent>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<FlujoElemental>()
                .Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<FlujoElemental>()
                .Property(a => a.Descripcion).UseCollation("NOCASE");

            // dataset
            modelBuilder.Entity<Dataset>()
                .Property(a => a.Nombre).UseCollation("NOCASE");

            // Dataset text columns use the same collation as the other entities, so ordering and
            // equality on them stay case-insensitive under the invariant culture.
            modelBuilder.Entity<Dataset>()
              .Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Dataset>()
              .Property(a => a.Fuente).UseCollation("NOCASE");

            modelBuilder.Entity<Dataset>()
              .Property(a => a.Ubicacion).UseCollation("NOCASE");

            modelBuilder.Entity<Categoria>()
              .Property(a => a.Nombre).UseCollation("NOCASE");

            // The base configuration runs after these mappings, so if it sets a collation on the
            // same property, its setting wins.
            base.OnModelCreating(modelBuilder);
        }
    }
}
