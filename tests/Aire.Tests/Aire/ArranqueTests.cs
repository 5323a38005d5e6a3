using System.Text.Json;
using FlujosElementalesDS;
using GEnums;
using InternalFlujosElementales.BaseDatos;
using PasarelaBD;
using static Globales.Sesion;

namespace Aire.Tests.AireTests;

/// <summary>
/// The program's start (VLogin.Arrancar) below the window, over a new program folder that holds
/// only what ships beside the program: versionaire.json and dbdata/flujoselementales.db.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class ArranqueTests : IDisposable
{
    private readonly string anterior = Directory.GetCurrentDirectory();
    private readonly string carpeta = Directory.CreateTempSubdirectory("aire").FullName;

    public ArranqueTests()
    {
        Directory.SetCurrentDirectory(carpeta);
    }

    public void Dispose()
    {
        CEstado.CerrarDllBaseDatos();
        Directory.SetCurrentDirectory(anterior);
        try { Directory.Delete(carpeta, true); } catch (IOException) { }
        GC.SuppressFinalize(this);
    }

    [Fact]
    public async Task UnaCarpetaNueva_ArrancaHastaLaLicenciaYLaLicenciaNoPasa()
    {
        File.Copy(Path.Combine(AppContext.BaseDirectory, "versionaire.json"), "versionaire.json");
        // The factor database goes where its DBContext opens it, @".\dbdata\flujoselementales.db", on this system.
        string flujos = Path.GetFullPath(@".\dbdata\flujoselementales.db");
        Directory.CreateDirectory(Path.GetDirectoryName(flujos)!);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "dbdata", "flujoselementales.db"), flujos);

        Assert.True(Globales.Unidades.Crear());
        Assert.True(CEstado.IniciarDllBaseDatos());
        // FlujosElementales.Crear opens the factor database, then has each method load its table
        // and name its impacts through Traductor, a WPF dictionary: the test opens and loads as it does.
        Assert.True(InternalFlujosElementales.BaseDatos.CBaseDatos.Iniciar());
        using (var bd = new DBContext())
        {
            Dictionary<uint, Compuesto> catalogo = null!;
            Assert.True(bd.LeerDatos(ref catalogo));
            foreach (Type tabla in bd.Model.GetEntityTypes().Select(x => x.ClrType))
                typeof(DBContext).GetMethod(nameof(DBContext.CargarFactores))!.MakeGenericMethod(tabla).Invoke(bd, [null]);
        }

        CEstado.SetDominio("LOCAL", false);
        Assert.Null(CUsuario.LeerIdioma());
        string? idm = null;
        string nLicencia = "";
        Assert.True(CContadores.LeerDatos(ref idm, ref nLicencia));
        Assert.True(Globales.Sesion.Crear());
        // Nobody is connected: the type is the one a field that nothing has set holds.
        Assert.Null(GCSesion.Usuarios_GetIdConectado());
        Assert.Equal(default(TipoUsuario), GCSesion.Usuarios_GetTipoConectado());

        string versionBD = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!["VersionBD"];
        Assert.Equal(0, CSesion.ComprobarCierreYVersion(versionBD));

        // Nothing writes a licence: the check refuses and, with no licence number, the start stops here.
        Assert.False(await Sesion.CLicencia.ComprobarLicencia());
        Assert.Equal("", GCSesion.NumeroLicencia);
        Assert.Equal(TipoLicencia.SinLicencia, GCSesion.TipoLicencia);
    }
}
