/*
 * Tests the session against the shared local test database: licence checks, user login, and
 * opening, releasing and deleting studies. Each test starts from a session built by the
 * constructor and, where needed, seeds rows with raw SQL before calling the session. With an empty
 * database, no licence is read, so every quota and feature check is refused. Studies are counted
 * per opening, so one stays open until each opening has been released.
 */
using System.Security.Cryptography;
using System.Text;
using Aire.Tests.PasarelaBD;
using GEnums;
using static Globales.Sesion;

namespace Aire.Tests.ParteSesion;

/// <summary>
/// xUnit runs tests in the same collection one after another, so these tests never touch the shared
/// database at the same time.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class SesionTests : BaseDatosLocalTest
{
    public SesionTests()
    {
        // xUnit builds a new instance for each test, so every test gets a newly created session.
        Globales.Sesion.Crear();
    }

    [Fact]
    public async Task ConAireDbVacioLaLicenciaNoPasaYNadaSePermite()
    {
        Assert.False(await Sesion.CLicencia.ComprobarLicencia());
        Assert.Equal(TipoLicencia.SinLicencia, GCSesion.TipoLicencia);
        Assert.Equal("", GCSesion.NumeroLicencia);
        Assert.False(GCSesion.LicenciaOnline);
        Assert.False(GCSesion.LicenciaConEcoinvent() || GCSesion.LicenciaConEcoinventEN15804() || GCSesion.LicenciaConHuellaAmbiental());
        Assert.False(GCSesion.GetImpactoDisponible(Metodos.IPCC2013, TipoImpacto.clima, true));

        Assert.False(GCSesion.ComprobarLimiteEntornos());
        Assert.False(GCSesion.ComprobarLimiteCuadros());
        // The user limit is the one check that passes here, unlike the study and table limits
        // above it.
        Assert.True(GCSesion.ComprobarLimiteUsuarios());
        // Giving back what was never taken must not open a quota.
        Assert.False(GCSesion.ReducirLimiteEntornos(-1));
        Assert.False(GCSesion.ComprobarLimiteEntornos());
        Assert.False(GCSesion.ReducirLimiteEntornos(1));
        int a = 0, b = 0, c = 0, d = 0;
        Assert.False(GCSesion.LeerContadores(ref a, ref b, ref c, ref d));

        Assert.False(await Sesion.CContadores.ComprobarReset());
        DateTime? fecha = null;
        Assert.False(Sesion.CContadores.ComprobarContadores(ref fecha));
        Assert.Null(fecha);
        List<string> dominios = [];
        Assert.False(await Sesion.CContadores.GetDominios(dominios));
        Assert.Empty(dominios);
    }

    [Fact]
    public void DatosDeLicenciaQueNoSePuedenVerificarNoDanLicencia()
    {
        // The data column gets a value that fails verification, while the licence number is still
        // filled in.
        Sql("UPDATE CONTADORES SET datos = 'QUFBQUFBQUFBQUFB', num_licencia = 'A123'");
        Assert.False(Sesion.CLicencia.LeerLicencia());
        // The number is shown to the user; it grants nothing.
        Assert.Equal("A123", GCSesion.NumeroLicencia);
        Assert.Equal(TipoLicencia.SinLicencia, GCSesion.TipoLicencia);
        Assert.False(GCSesion.ReducirLimiteCuadros(1));
    }

    [Fact]
    public void ElUsuarioConectaConLaContraseñaComoLaGuardaLaVentanaDeUsuarios()
    {
        // The stored password is the lowercase hex MD5 of the text's bytes under Encoding.Default,
        // so login must hash the typed text the same way to match.
        string md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.Default.GetBytes("clave")));
        Sql($"INSERT INTO USUARIO (id_usuario, login, password, tipo) VALUES (7, 'ana', '{md5}', {(int)TipoUsuario.Normal})");

        // A failed login leaves no user connected.
        Assert.False(GCSesion.Usuarios_Conectar("ana", "otra"));
        Assert.Null(GCSesion.Usuarios_GetIdConectado());
        Assert.True(GCSesion.Usuarios_Conectar("ana", "clave"));
        Assert.Equal((ushort)7, GCSesion.Usuarios_GetIdConectado());
        Assert.Equal(TipoUsuario.Normal, GCSesion.Usuarios_GetTipoConectado());
    }

    [Fact]
    public void UnEstudioSigueAbiertoHastaQueLoLiberaElUltimoQueLoAbrio()
    {
        NuevoEntorno(1);
        Assert.True(global::PasarelaBD.CEntornos.Activar([1]));
        Assert.False(GCSesion.Entornos.GetAbierto(1));

        // Both calls count as openings, so the study needs two releases below before it closes.
        Assert.True(GCSesion.Entornos.Abrir(1, false, false));
        Assert.True(GCSesion.Entornos.Abrir(1, true, false));
        Assert.True(GCSesion.Entornos.GetAbierto(1));
        // Get hands back the same loaded instance on each call.
        Assert.Same(GCSesion.Entornos.Get(1), GCSesion.Entornos.Get(1));
        Assert.Equal("New life cycle 1", GCSesion.Entornos.Get(1).Entorno.Nombre);

        GCSesion.Entornos.Liberar(1, true);
        Assert.True(GCSesion.Entornos.GetAbierto(1));
        GCSesion.Entornos.Liberar(1, true);
        Assert.False(GCSesion.Entornos.GetAbierto(1));
    }

    [Fact]
    public void BorrarUnEstudioLoSacaDeLaSesionYDeLaBaseDatos()
    {
        NuevoEntorno(1);
        Assert.True(global::PasarelaBD.CEntornos.Activar([1]));
        Assert.True(GCSesion.Entornos.Abrir(1, false, false));

        // Deleting removes the study from the open set and from the database, so the list read
        // back is empty.
        Assert.True(GCSesion.Entornos.Bloqueados.SQLBorrarEntorno(1));
        Assert.False(GCSesion.Entornos.GetAbierto(1));
        List<DataSetsBase.ACV.Entorno> lista = [];
        Assert.True(Sesion.Entornos.CEntornos.LeerLista(lista));
        Assert.Empty(lista);
    }
}
