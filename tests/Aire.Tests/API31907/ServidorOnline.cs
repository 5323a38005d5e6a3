using API_3_19_0_7.BasesDatos.EF.Aire;
using MySqlConnector;
using ServidorExterno;

namespace Aire.Tests.API31907Tests;

[CollectionDefinition(nameof(ServidorOnline), DisableParallelization = true)]
public class ServidorOnline
{
}

/// <summary>
/// The MySQL server of the online mode (MariaDB here). AIRE_MYSQL_HOST, _PORT, _USER and _PASSWORD
/// name it (127.0.0.1, 3306, aire, aire when unset); the tests are skipped only when no server answers.
/// </summary>
public sealed class MariaDbFactAttribute : FactAttribute
{
    internal static readonly string Host = Environment.GetEnvironmentVariable("AIRE_MYSQL_HOST") ?? "127.0.0.1";
    internal static readonly ushort Puerto = ushort.Parse(Environment.GetEnvironmentVariable("AIRE_MYSQL_PORT") ?? "3306");
    internal static readonly string Usuario = Environment.GetEnvironmentVariable("AIRE_MYSQL_USER") ?? "aire";
    internal static readonly string Contraseña = Environment.GetEnvironmentVariable("AIRE_MYSQL_PASSWORD") ?? "aire";
    private static readonly bool responde = Responde();

    public MariaDbFactAttribute()
    {
        if (!responde) Skip = $"No MySQL server answers on {Host}:{Puerto}";
    }

    internal static string Conexion(string? bd = null) => new MySqlConnectionStringBuilder
    {
        Server = Host, Port = Puerto, UserID = Usuario, Password = Contraseña, Database = bd ?? "", ConnectionTimeout = 3
    }.ConnectionString;

    private static bool Responde()
    {
        try
        {
            using var con = new MySqlConnection(Conexion());
            con.Open();
            return true;
        }
        catch (MySqlException e) when (e.ErrorCode == MySqlErrorCode.UnableToConnectToHost) { return false; }
        catch (MySqlException) { return true; }
    }
}

/// <summary>
/// Each test starts the server side as the client's online mode does: the local aire.db of a new
/// working folder names the MySQL server, Main.Iniciar reads it for the domain, the domain's
/// database is made from the model with its counters row and a user, and the user is connected.
/// </summary>
public abstract class ServidorOnlineTest : IDisposable
{
    protected const string Dominio = "AireTest026";
    private readonly string anterior = Directory.GetCurrentDirectory();
    private readonly string carpeta = Directory.CreateTempSubdirectory("aire026").FullName;

    protected ServidorOnlineTest()
    {
        Directory.SetCurrentDirectory(carpeta);
        using (var local = new Aire.Tests.DataSetsBaseTests.ContextoPrueba(Path.Combine(carpeta, ".\\userdata\\aire.db")))
        {
            local.Database.EnsureCreated();
            local.Configuraciones.Add(new DataSetsBase.Base.Configuracion
            {
                Idx = 1, BaseDatos = Dominio, ExtServidor = MariaDbFactAttribute.Host, ExtPuerto = MariaDbFactAttribute.Puerto,
                ExtUsuario = MariaDbFactAttribute.Usuario, ExtContraseña = MariaDbFactAttribute.Contraseña
            });
            local.SaveChanges();
        }
        BorrarBd();
        Assert.True(Main.Iniciar(Dominio));
        using (var db = new DBContextCifradoOnline())
        {
            db.Database.EnsureCreated();
            db.Contadoress.Add(new DataSetsBase.Base.Contadores { Idx = 1, Datos = "", NumLicencia = "", Version = "3.19.0.7", CierreOk = true });
            db.Usuarios.Add(new DataSetsBase.Base.Usuario { Id = 1, Login = "ana", Password = "clave", Tipo = GEnums.TipoUsuario.Admin });
            db.FlujoElementalIds.Add(new DataSetsBase.Comunes.FlujoElementalId { Id = 7725 });
            db.SaveChanges();
        }
        Main.AsignarUsuario();
    }

    protected static Main Servidor => Main.Instance;

    private static void BorrarBd()
    {
        using var con = new MySqlConnection(MariaDbFactAttribute.Conexion());
        con.Open();
        using var cmd = con.CreateCommand();
        cmd.CommandText = $"DROP DATABASE IF EXISTS `{Dominio.ToLower()}`";
        cmd.ExecuteNonQuery();
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(anterior);
        try { BorrarBd(); } catch (MySqlException) { }
        try { Directory.Delete(carpeta, true); } catch (IOException) { }
        GC.SuppressFinalize(this);
    }
}
