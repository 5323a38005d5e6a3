using System;
using System.Data.Common;
using DataSetsBase.ACV;
using DataSetsBase.Base;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace BasesDatos.EF.Aire
{
    using Entorno = DataSetsBase.ACV.Entorno;

    internal class DBContext : DataSetsBase.Base.TablasDBContext
    {
        /// <summary>
        /// Set once in the constructor. Each context instance reads it when EF configures the
        /// provider.
        /// </summary>
        readonly string strConn;

        public DBContext()
        {
            // ReadWriteCreate creates the file if it does not exist. ForeignKeys=true turns on
            // foreign key enforcement for each connection opened with this string. The path is
            // relative to the process working directory.
            SqliteConnectionStringBuilder builder = new()
            {
                DataSource = ".\\userdata\\aire.db",
                Mode = SqliteOpenMode.ReadWriteCreate,
                ForeignKeys = true
            };

            strConn = builder.ToString();

            // With lazy loading off, related entities are not fetched when a navigation is
            // touched. Queries must load them explicitly, for example with Include.
            ChangeTracker.LazyLoadingEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // With these checks disabled, concurrent use of one context instance no longer raises
            // EF's detection exception.
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder.AddInterceptors(new DbConnInterceptor());

            optionsBuilder.UseSqlite(strConn);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // NOCASE para acentuación correcta en modo texto
            modelBuilder.Entity<Contadores>().Property(a => a.NumLicencia).UseCollation("NOCASE");

            modelBuilder.Entity<Usuario>().Property(a => a.Login).UseCollation("NOCASE");

            // Entorno has five of its text columns compared through the NOCASE collation.
            modelBuilder.Entity<Entorno>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Entorno>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<Entorno>().Property(a => a.Autor).UseCollation("NOCASE");
            modelBuilder.Entity<Entorno>().Property(a => a.UnidadFuncional).UseCollation("NOCASE");
            modelBuilder.Entity<Entorno>().Property(a => a.Notas).UseCollation("NOCASE");

            modelBuilder.Entity<Etiqueta>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<EntornoDocumentoAdjunto>().Property(a => a.Direccion).UseCollation("NOCASE");

            modelBuilder.Entity<UnidadUsuario>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<UnidadUsuario>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<EquivalenciaUnidad>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<Dibujo>().Property(a => a.Texto).UseCollation("NOCASE");
            modelBuilder.Entity<Dibujo>().Property(a => a.Fuente).UseCollation("NOCASE");

            modelBuilder.Entity<Etapa>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Calculo>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<Calculo>().Property(a => a.Formula).UseCollation("NOCASE");

            modelBuilder.Entity<Elemento>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Elemento>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<Elemento>().Property(a => a.Notas).UseCollation("NOCASE");

            modelBuilder.Entity<DocumentoAdjunto>().Property(a => a.Direccion).UseCollation("NOCASE");

            modelBuilder.Entity<Relacion>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Relacion>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<FlujoDataset>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<FlujoDataset>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<FlujoEcoinvent>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<FlujoEcoinvent>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<FlujoElemental>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<FlujoElemental>().Property(a => a.Descripcion).UseCollation("NOCASE");

            modelBuilder.Entity<DataSetsBase.Fuentes.Dataset>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<DataSetsBase.Fuentes.Dataset>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<DataSetsBase.Fuentes.Dataset>().Property(a => a.Fuente).UseCollation("NOCASE");
            modelBuilder.Entity<DataSetsBase.Fuentes.Dataset>().Property(a => a.Ubicacion).UseCollation("NOCASE");
            modelBuilder.Entity<DataSetsBase.Fuentes.Categoria>().Property(a => a.Nombre).UseCollation("NOCASE");

            // This is called last, so if the base class configures any of the same properties, its
            // settings win.
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Only this context uses this nested interceptor.
        /// </summary>
        private class DbConnInterceptor : DbConnectionInterceptor
        {
            public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
            {
                using (DbCommand cmd = connection.CreateCommand())
                {
                    // WAL lets readers keep reading while a write commits. temp_store=memory keeps
                    // temporary tables and indexes in RAM.
                    cmd.CommandText += "PRAGMA journal_mode=WAL; PRAGMA temp_store=memory;";
                    cmd.ExecuteNonQuery();
                }

                ((SqliteConnection)connection).CreateFunction(name: "like", function: static (string match, string str) => Like2(match, str));

                ((SqliteConnection)connection).CreateCollation(name: "NOCASE",
                                                               comparison: static (x, y) => ReferenceEquals(x, y) ? 0 : x == null ? -1 : y == null ? 1 : cmpInfo.Compare(x, y, System.Globalization.CompareOptions.IgnoreCase));

                // The base call comes after this setup, so any later handlers see a fully prepared
                // connection.
                base.ConnectionOpened(connection, eventData);
            }

            /// <summary>
            /// The attribute maps calls to this method in LINQ queries to the SQL function "like",
            /// which is the one registered above.
            /// </summary>
            [DbFunction("like")]
            public static bool Like2(string match, string str)
            {
                // SQLite calls this for every LIKE, so x LIKE p arrives as (p, x). The same LIKE as
                // the ecoinvent databases': '%' and '_' anywhere in the pattern, case ignored.
                return global::BasesDatos.EF.Ecoinvent.DbConnInterceptorFijos.Like2(match, str);
            }

            /// <summary>
            /// This is static and shared by all connections. The invariant culture keeps ordering
            /// the same whatever the machine's culture is.
            /// </summary>
            static readonly System.Globalization.CompareInfo cmpInfo = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;
        }
    }
}
