/*
 * Tests the session calls on the local database: domain checks, the clean-close flag, the stored
 * version, the counters, the saved configuration and user login. A clean close is only read after
 * the previous run called SetFactoresCorregidos(true) and then CerrarDllBaseDatos; closing before
 * that, or not closing at all, reads as not clean. ComprobarCierreYVersion returns 0 when the
 * stored version matches and 2 when it differs.
 */
using GEnums;
using PasarelaBD;

namespace Aire.Tests.PasarelaBD;

[Collection(nameof(BaseDatosLocal))]
public class SesionTests : BaseDatosLocalTest
{
    [Fact]
    public void Crear_HaceAireDbYElDominioLocalEsValido()
    {
        Assert.True(File.Exists(AireDb));
        Assert.False(CEstado.EsSQLServer());
        Assert.Equal("LOCAL", CEstado.GetBD());
        // The local domain checks as valid without a server.
        Assert.True(CEstado.Comprobar("LOCAL", false, null));
    }

    [Fact]
    public void ElDominioDeServidorSinConexionNoSeToma()
    {
        // The server domain cannot be reached, so the check fails and the session stays on the
        // local database.
        Assert.False(CEstado.Comprobar("EMPRESA", false, null));
        Assert.Equal("LOCAL", CEstado.GetBD());
        Assert.False(CEstado.EsSQLServer());
    }

    [Fact]
    public void ElCierreLimpioSeLeeEnElArranqueSiguienteYSeBorra()
    {
        Sql("UPDATE CONTADORES SET version = '4.0.0'");
        Assert.Equal(0, CSesion.ComprobarCierreYVersion("4.0.0"));
        // The first start after the database is made reads as not clean.
        Assert.False(CSesion.GetCierreOK());

        // Closed before the factor check of the login passed: not clean.
        CEstado.CerrarDllBaseDatos();
        Assert.True(CEstado.IniciarDllBaseDatos());
        Assert.Equal(0, CSesion.ComprobarCierreYVersion("4.0.0"));
        Assert.False(CSesion.GetCierreOK());

        CSesion.SetFactoresCorregidos(true);
        CEstado.CerrarDllBaseDatos();
        Assert.True(CEstado.IniciarDllBaseDatos());
        Assert.Equal(0, CSesion.ComprobarCierreYVersion("4.0.0"));
        Assert.True(CSesion.GetCierreOK());

        // This run stops without closing, as a crash: the next start must see it.
        Assert.True(CEstado.IniciarDllBaseDatos());
        Assert.Equal(0, CSesion.ComprobarCierreYVersion("4.0.0"));
        Assert.False(CSesion.GetCierreOK());
    }

    [Fact]
    public void OtraVersionDeLaBaseDatosSeRechaza()
    {
        Sql("UPDATE CONTADORES SET version = '4.0.0'");
        // With a stored version of 4.0.0, asking for 4.1.0 returns 2.
        Assert.Equal(2, CSesion.ComprobarCierreYVersion("4.1.0"));
        Assert.False(CSesion.ComprobarVersion("4.1.0"));
        Assert.True(CSesion.ComprobarVersion("4.0.0"));
    }

    [Fact]
    public void LosContadoresGuardanDatosYLicencia()
    {
        Assert.True(CContadores.ActualizarDatos_Set("datos cifrados"));
        Assert.True(CContadores.SetNumeroLicencia("A123"));
        // Both values go in by ref and are overwritten by the read.
        string datos = null, licencia = "";
        Assert.True(CContadores.LeerDatos(ref datos, ref licencia));
        Assert.Equal("datos cifrados", datos);
        Assert.Equal("A123", licencia);
        // No certificate is stored, and on the local domain saving one returns false.
        Assert.Null(CContadores.LeerCertificado());
        Assert.False(CContadores.GuardarCertificado([1]));
    }

    [Fact]
    public void ElDominioElegidoQuedaEnLaConfiguracion()
    {
        // The chosen domain is saved even though it cannot be reached, and it is read back as the
        // configured database.
        CSesion.GuardarConfiguraciónBD("EMPRESA");
        Assert.True(CSesion.LeerConfiguración(out var conf));
        Assert.Equal("EMPRESA", conf.BaseDatos);
    }

    [Fact]
    public void ElIdiomaSeGuardaYElUsuarioConectaSoloConSuContraseña()
    {
        // Nothing is stored until a language is saved.
        Assert.Null(CUsuario.LeerIdioma());
        CUsuario.GuardarIdioma(1);
        Assert.Equal((byte)1, CUsuario.LeerIdioma());

        Sql("INSERT INTO USUARIO (id_usuario, login, password, tipo) VALUES (7, 'ana', 'clave', " + (int)TipoUsuario.Normal + ")");
        ushort? id = null;
        TipoUsuario tipo = TipoUsuario.Lectura;
        // A wrong password returns false and leaves the id null.
        Assert.False(CUsuario.Conectar("ana", "otra", ref id, ref tipo));
        Assert.Null(id);
        Assert.True(CUsuario.Conectar("ana", "clave", ref id, ref tipo));
        Assert.Equal((ushort)7, id);
        Assert.Equal(TipoUsuario.Normal, tipo);

        // Users are kept on the server: offline they are not saved.
        Assert.False(CUsuario.Guardar(new DataSetsBase.Base.Usuario { Id = 8, Login = "eva", Password = "x" }));
    }
}
