using BasesDatos;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Ecoinvent = DataSetsBase3_17_3_2.Ecoinvent.Ecoinvent;
using Categoria = DataSetsBase3_17_3_2.Ecoinvent.Categoria;
using Ubicacion = DataSetsBase3_17_3_2.Ecoinvent.Ubicacion;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using ConversionesDatosV3.InternalGEnums;

namespace ConversionesDatosV3.BasesDatos.EF;
class DbConnInterceptor : DbConnectionInterceptor
{
    private readonly bool cifrado;
    public DbConnInterceptor(bool cifrado) { this.cifrado = cifrado; }

    public override void ConnectionOpened(System.Data.Common.DbConnection connection, ConnectionEndEventData eventData)
    {
        ((SqliteConnection)connection).CreateFunction("like", (string match, string str) => Like2(match, str));
        ((SqliteConnection)connection).CreateCollation("NOCASE", (x, y) => string.Compare(x, y, true));

        using (var cmd = connection.CreateCommand())
        {
            // Without encryption the command text starts empty; with it, the SQLCipher settings
            // and key come before anything else so the file can be read. Doubling single quotes
            // keeps a password such as o'k inside the literal as 'o''k'.
            cmd.CommandText = !cifrado ? "" : "PRAGMA cipher = 'sqlcipher'; PRAGMA legacy=4; PRAGMA key = '" + (CMotorBD.GetPassSQL() ?? "").Replace("'", "''") + "'; ";
            cmd.CommandText += "PRAGMA journal_mode=OFF; PRAGMA count_changes=OFF; PRAGMA synchronous=OFF;";
            cmd.ExecuteNonQuery();
        }
        base.ConnectionOpened(connection, eventData);
    }


    [DbFunction("like")]
    public static bool Like2(string match, string str)
    {
        // As in LIKE, '%' stands for any run of characters and '_' for one, anywhere in the
        // pattern; a NULL value or pattern matches nothing.
        if (match == null || str == null)
        {
            return false;
        }
        // Example: pattern "ab%c_" becomes ^ab.*c.$, so "abXYc1" matches and "abc" does not.
        // Regex.Escape leaves % and _ untouched, so they can be swapped afterwards, and Singleline
        // lets .* cross line breaks.
        string patron = "^" + Regex.Escape(match).Replace("%", ".*").Replace("_", ".") + "$";
        return Regex.IsMatch(str, patron, RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }
}
/// <summary>
/// Keeps one open context per Ecoinvent version: callers query CtxC, and bdcLocal records which of
/// those versions Iniciar loaded from local files.
/// </summary>
internal class CEcoinvent : IDisposable
{
    #region dispose

    private bool disposedValue;
    internal Dictionary<uint, DBContextCifrado> CtxC { get; private set; } = [];
    private readonly Dictionary<uint, DBContextCifrado> bdcLocal = [];

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                // The contexts in bdcLocal are the same objects Iniciar put into CtxC, so they are
                // disposed once, through the CtxC loop.
                bdcLocal.Clear();
                while (CtxC.Count > 0)
                {
                    CtxC.First().Value.Dispose();
                    CtxC.Remove(CtxC.First().Key);
                }
            }
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion

    public bool Iniciar()
    {
        var versiones = VersionEcoinvent.GetLista();
        foreach (var v in versiones)
        {
            if (!Iniciar(v))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Gives true when the version loads, is already loaded, or its files are missing; only a
    /// failure to open or query the encrypted file gives false. Version 255 is looked for as
    /// ecoinvent0000ff.db and ecoinventc0000ff.db, and only the second is opened.
    /// </summary>
    public bool Iniciar(uint version)
    {
        if (!bdcLocal.ContainsKey(version))
        {
            // busco si existe archivo base de datos
            if (File.Exists($".\\dbdata\\ecoinvent{version:x6}.db"))
            {
                if (File.Exists($".\\dbdata\\ecoinventc{version:x6}.db"))
                {
                    DBContextCifrado? ctx = null;
                    try
                    {
                        ctx = new DBContextCifrado(true, version);
                        // Building the context does not touch the file; this query forces the
                        // connection, key and schema check now, so a bad file is caught here.
                        _ = ctx.Ecoinvent.Any();
                    }
                    catch
                    {
                        ctx?.Dispose();
                        return false;
                    }
                    bdcLocal.Add(version, ctx);
                    // A context for this version already in CtxC but not in bdcLocal is disposed
                    // and replaced.
                    if (CtxC.TryGetValue(version, out var c))
                    {
                        c.Dispose();
                        CtxC.Remove(version);
                    }

                    CtxC.Add(version, ctx);
                }
            }
        }
        return true;
    }
    public bool EstaListo(uint version, out bool online)
    {
        // online is true when Iniciar did not load the version from local files; the return value
        // says whether CtxC holds a context for it.
        online = !bdcLocal.ContainsKey(version);
        return CtxC.ContainsKey(version);
    }
}
internal class DBContextCifrado : DbContext
{
    // para poder conectar a las virtuales
    private const string serverSQL = "sytalia.example";

    private readonly bool sqlite;
    private readonly string strConn;
    public DbSet<Ecoinvent> Ecoinvent { get; set; }
    public DbSet<Categoria> Categoria { get; set; }
    public DbSet<Ubicacion> Ubicacion { get; set; }

    public override void Dispose()
    {
        // ClearAllPools empties every pooled SQLite connection in the process, not only this
        // context's, so the file handle is released on disposal.
        SqliteConnection.ClearAllPools();
        base.Dispose();
    }
    public DBContextCifrado(bool c, uint version)
    {
        SQLitePCL.Batteries_V2.Init();

        strConn = new SqliteConnectionStringBuilder()
        {
            DataSource = $".\\dbdata\\ecoinventc{version:x6}.db",
            Mode = SqliteOpenMode.ReadOnly,
            Password = CMotorBD.GetPassSQL()
        }.ToString();
        sqlite = true;
        ChangeTracker.LazyLoadingEnabled = false;
        ChangeTracker.AutoDetectChangesEnabled = false;
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        optionsBuilder.EnableThreadSafetyChecks(false);
        if (sqlite)
        {
            optionsBuilder.AddInterceptors(new DbConnInterceptor(true));
            optionsBuilder.UseSqlite(strConn);
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // NOCASE here is the collation the interceptor registers on each connection as a
        // culture-aware, case-insensitive comparison.
        if (sqlite)
        {
            //Ecoinvent
            modelBuilder.Entity<Ecoinvent>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Ecoinvent>().Property(a => a.Sinonimos).UseCollation("NOCASE");
            modelBuilder.Entity<Ecoinvent>().Property(a => a.Descripcion).UseCollation("NOCASE");
            modelBuilder.Entity<Ecoinvent>().Property(a => a.ProductoReferencia).UseCollation("NOCASE");
            modelBuilder.Entity<Categoria>().Property(a => a.Nombre).UseCollation("NOCASE");
            modelBuilder.Entity<Ubicacion>().Property(a => a.Nombre).UseCollation("NOCASE");

        }
        base.OnModelCreating(modelBuilder);
    }
}
