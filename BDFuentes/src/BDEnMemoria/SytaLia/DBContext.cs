/*
 * Loads the SytaLia source data from a SQLite file, opened read-only, into a DatasetSytaLia. The
 * constructor builds the connection string and turns off lazy loading and automatic change
 * detection. EF Core then calls OnConfiguring on first use, which sets up no-tracking queries, the
 * connection interceptor and the SQLite provider. DatosATabla runs one query per table in
 * sequence. It stores compounds and UPRs as lists and each impact method table as a dictionary
 * keyed by Id. Dispose clears the SQLite connection pools before the base disposal.
 */
namespace BDFuentes.BDEnMemoria.SytaLia
{
    using DataSetsBase.Fuentes_Comunes;
    using Microsoft.Data.Sqlite;
    using Microsoft.EntityFrameworkCore;
    using System.Linq;

    /// <summary>
    /// Reads each table of sytalia.db once and copies it into a DatasetSytaLia. Nothing is
    /// ever written back.
    /// </summary>
    internal class DBContext : TablasDBContext
    {
        /// <summary>
        /// Assigned in the constructor and read only when EF Core first configures the context, so
        /// it is always set before any query runs.
        /// </summary>
        private readonly string strConn;

        public override void Dispose()
        {
            // ClearAllPools empties every pooled SQLite connection in the process, not only this
            // context's, so the database file is released once disposal completes.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            base.Dispose();
        }

        public DBContext()
        {
            // The relative DataSource resolves against the process's current directory, not the
            // assembly's location, and ReadOnly makes any write attempt fail inside SQLite.
            strConn = new SqliteConnectionStringBuilder()
            {
                DataSource = ".\\dbdata\\sytalia.db",
                Mode = SqliteOpenMode.ReadOnly
            }.ToString();

            //Consultar colecciones con Linq (desactiva carga perezosa):	
            ChangeTracker.LazyLoadingEnabled = false;
            //No es necesario revisar los cambios de entidades (EnumDeteccionCambios.Manual)		
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This makes no-tracking the default for every query, so the AsNoTracking calls below
            // only restate it.
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
            // With EF Core's concurrent-use detection off, callers must keep each instance on one
            // thread at a time, since overlapping use will not throw.
            optionsBuilder.EnableThreadSafetyChecks(false);
            optionsBuilder.AddInterceptors(new[] { new DbConnInterceptorFijos(false) });
            optionsBuilder.UseSqlite(strConn);
        }

        public void DatosATabla(DatasetSytaLia ds)
        {
            // The spread collection expression runs the query at once and materializes every row,
            // so ds keeps no query bound to this context.
            ds.Compuestos = [.. DatasetsCompuestos.AsNoTracking()];

            ds.UPRs = [.. DatasetsUPRs.AsNoTracking()];

            // ToDictionary throws if two rows share an Id. Each row is upcast to object so tables
            // of different entity types can all pass through SetMetodo. The calls run in order, so
            // an exception leaves ds holding only the earlier tables.
            ds.SetMetodo(GEnums.Metodos.HuellaHídrica, DatasetsAguas.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.CML2001_base, DatasetsCMLs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.Coste, DatasetsCostes.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.EF31, DatasetsEF31s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.EF31_EN15804, DatasetsEF31EN15804s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.EPD_EN15804_Ecoinvent, DatasetsEPDEN15804ecos.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ILCD, DatasetsILCDs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ILCD_EN15804, DatasetsILCDEN15804s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC2001, DatasetsIPCC2001s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC2007, DatasetsIPCC2007s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC2013, DatasetsIPCC2013s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC2013_cf, DatasetsIPCC2013cfs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC2021, DatasetsIPCC2021s.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC_Ecoinvent, DatasetsIPCCecos.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.IPCC_OECC, DatasetsIPCCoeccs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe, DatasetsReCiPes.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint, DatasetsReCiPe_eps.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua, DatasetsReCiPe_ep_eas.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar, DatasetsReCiPe_ep_ems.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre, DatasetsReCiPe_ep_ets.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Recursos, DatasetsReCiPe_ep_rs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            ds.SetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Salud, DatasetsReCiPe_ep_ss.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));

            // Each GEnums.Metodos value is paired by hand with its table here, so a new method
            // needs its own SetMetodo line.
            ds.SetMetodo(GEnums.Metodos.TRACI, DatasetsTRACIs.AsNoTracking()
                .ToDictionary(x => x.Id, y => y as object));
        }
    }
}
