/*
 * An Entity Framework context over the local SQLite file that holds the program's configuration
 * rows. The file is opened read-write, a mode that does not create the file if it is missing.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace ServidorExterno.BaseDatosLocal;

internal class DbContextSQLite : DbContext
{
    public DbSet<DataSetsBase.Base.Configuracion> Configuraciones { get; set; } = null!;
    private readonly string strConn;
    public DbContextSQLite()
    {
        strConn = new SqliteConnectionStringBuilder
        {
            DataSource = ".\\userdata\\aire.db",
            Mode = SqliteOpenMode.ReadWrite
        }.ToString();
        ChangeTracker.LazyLoadingEnabled = false;
    }
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder
            .EnableThreadSafetyChecks(false)
            .UseSqlite(strConn);

    }
}
