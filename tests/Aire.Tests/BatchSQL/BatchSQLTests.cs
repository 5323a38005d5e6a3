/*
 * Runs the BatchSQL program's entry point in a temporary folder and checks two things: what it
 * does to the database there, and what it writes to the "AireBatchPipe" named pipe. Ejecutar seeds
 * the folder and starts a pipe client that reads in the background. It then switches the current
 * directory, invokes Main, and restores the directory. Valor reads single values back from the
 * database afterwards.
 */
using System.Globalization;
using System.IO.Pipes;
using System.Reflection;
using DataSetsBase.Base;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Aire.Tests.BatchSQLTests;

// Main works in the current folder and talks over the one "AireBatchPipe": these tests run alone.
[CollectionDefinition("AireBatchPipe", DisableParallelization = true)]
public class AireBatchPipeCollection { }

/// <summary>
/// Shares a collection with the helper tests because both use the same pipe name.
/// </summary>
[Collection("AireBatchPipe")]
public class BatchSQLTests
{
    /// <summary>
    /// Uses the code's own table model so that the seeded database gets the schema the program
    /// expects.
    /// </summary>
    class AireDB(string ruta) : TablasDBContext
    {
        protected override void OnConfiguring(DbContextOptionsBuilder o) => o.UseSqlite("Data Source=" + ruta);
    }

    // Runs the program in a fresh folder holding userdata/aire.db (version "1"), versionaire.json ("2")
    // and script.sql, while the test reads the pipe the way the updater does.
    static (int codigo, List<string> lineas, string dir) Ejecutar(string script)
    {
        string dir = Directory.CreateTempSubdirectory("batchsql").FullName;
        Directory.CreateDirectory(Path.Combine(dir, "userdata"));
        using (var db = new AireDB(Path.Combine(dir, "userdata", "aire.db")))
        {
            db.Database.EnsureCreated();
            db.Contadoress.Add(new Contadores { Idx = 1, Datos = "", NumLicencia = "", Version = "1" });
            db.SaveChanges();
        }
        // Closes pooled connections so that nothing keeps aire.db open while Main works on it.
        SqliteConnection.ClearAllPools();
        File.WriteAllText(Path.Combine(dir, "versionaire.json"), "{\"VersionBD\":\"2\"}");
        File.WriteAllText(Path.Combine(dir, "script.sql"), script);

        string cwd = Directory.GetCurrentDirectory();
        // The asserted log lines are the English texts, so the UI culture is fixed to "en".
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
        using var monitor = new NamedPipeClientStream(".", "AireBatchPipe", PipeDirection.In);
        var lector = Task.Run(async () =>
        {
            // Waits up to 10000 ms for the program to open its end of the pipe.
            await monitor.ConnectAsync(10000);
            List<string> l = new();
            using var r = new StreamReader(monitor);
            // ReadLine returns null only once the program closes the pipe, so the task collects
            // every line.
            for (string? s; (s = r.ReadLine()) != null;) l.Add(s);
            return l;
        });
        try
        {
            Directory.SetCurrentDirectory(dir);
            // Main runs in the seeded folder because it works on the current directory.
            int codigo = (int)Assembly.Load("BatchSQL").EntryPoint!.Invoke(null, [new[] { "false" }])!;
            // Blocks until the program has closed the pipe and the reader has finished.
            return (codigo, lector.Result, dir);
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
            SqliteConnection.ClearAllPools();
        }
    }

    /// <summary>
    /// ExecuteScalar returns SQLite integers as long, which is why callers ask for long and compare
    /// with 7L.
    /// </summary>
    static T Valor<T>(string dir, string sql)
    {
        using var c = new SqliteConnection("Data Source=" + Path.Combine(dir, "userdata", "aire.db"));
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        return (T)cmd.ExecuteScalar()!;
    }

    [Fact]
    public void Main_AplicaElScript_CompruebaLosFactoresYBorraLaCopia()
    {
        var (codigo, lineas, dir) = Ejecutar("CREATE TABLE NUEVA (a INTEGER);\r\nINSERT INTO NUEVA VALUES (7);\r\n");

        Assert.Equal(0, codigo);
        Assert.Equal(7L, Valor<long>(dir, "SELECT a FROM NUEVA"));
        // On success the stored version changes from "1" to the "2" given in versionaire.json.
        Assert.Equal("2", Valor<string>(dir, "SELECT version FROM CONTADORES WHERE idx = 1"));
        Assert.False(File.Exists(Path.Combine(dir, "userdata", "aire.old")));
        Assert.Equal("PING", lineas[0]);
        Assert.Contains("AñadirLogR1:Running SQL command... #&verde2 / 2 OK", lineas);
        Assert.Contains("AñadirLogR1:Checking factors...PASS #&ok", lineas);
        Assert.Equal("PONG", lineas[^1]);
    }

    [Fact]
    public void Main_ConSQLErroneo_DevuelveFalloYConservaLaCopia()
    {
        var (codigo, lineas, dir) = Ejecutar("CREATE TABLE NUEVA (a INTEGER);\r\nNO ES SQL;\r\n");

        // A failing statement gives exit code 3. Since the table created by the first statement is
        // absent and the version is still "1", neither statement's effect remains, and aire.old is
        // kept.
        Assert.Equal(3, codigo);
        Assert.True(File.Exists(Path.Combine(dir, "userdata", "aire.old")));
        Assert.Equal(0L, Valor<long>(dir, "SELECT COUNT(*) FROM sqlite_master WHERE name = 'NUEVA'"));
        Assert.Equal("1", Valor<string>(dir, "SELECT version FROM CONTADORES WHERE idx = 1"));
        Assert.Contains(lineas, l => l.StartsWith("VerMensaje:[SQL 3] 2: "));
        // The line after the error message must be SYNC.
        Assert.Equal("SYNC", lineas[lineas.FindIndex(l => l.StartsWith("VerMensaje:")) + 1]);
    }
}
