using Microsoft.Data.Sqlite;

namespace Aire.Tests.PasarelaBD;

[CollectionDefinition(nameof(BaseDatosLocal), DisableParallelization = true)]
public class BaseDatosLocal
{
}

/// <summary>
/// Each test starts the database service as the login does, over a new working folder that holds
/// versionaire.json as the program's folder does, so
/// userdata/aire.db is made by the code; it is closed as the main window closes it.
/// </summary>
public abstract class BaseDatosLocalTest : IDisposable
{
    private readonly string anterior = Directory.GetCurrentDirectory();
    protected readonly string carpeta = Directory.CreateTempSubdirectory("aire").FullName;

    protected BaseDatosLocalTest()
    {
        Directory.SetCurrentDirectory(carpeta);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "versionaire.json"), "versionaire.json");
        Assert.True(global::PasarelaBD.CEstado.IniciarDllBaseDatos());
        global::PasarelaBD.CEstado.SetDominio("LOCAL", false);
    }

    /// <summary>
    /// The file as the program names it, relative to the working folder.
    /// </summary>
    protected string AireDb => Path.Combine(carpeta, ".\\userdata\\aire.db");

    /// <summary>
    /// What the upgrade program (BatchSQL) and SQLNuevo write, done here in SQL: SQLNuevo names the study
    /// through the translator, which needs WPF.
    /// </summary>
    protected void Sql(string sql)
    {
        using var con = new SqliteConnection($"Data Source={AireDb}");
        con.Open();
        using var cmd = con.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// A study as SQLNuevo leaves it: hidden and marked Importar until Activar.
    /// </summary>
    protected void NuevoEntorno(ushort id, string nombre = "New life cycle")
    {
        Sql("INSERT INTO ENTORNO (id, nombre, visible, fecha_modificacion, unidad_funcional, version, idn_hcarbono, idn_hambiental, idn_hagua, hcarbono, importar) " +
            $"VALUES ({id}, '{nombre} {id}', 0, '2026-01-01 00:00:00', '', 0, 0, 0, 0, 1, 1)");
    }

    public void Dispose()
    {
        global::PasarelaBD.CEstado.CerrarDllBaseDatos();
        Directory.SetCurrentDirectory(anterior);
        try { Directory.Delete(carpeta, true); } catch (IOException) { }
        GC.SuppressFinalize(this);
    }
}
