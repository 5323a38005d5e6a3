using System.Security.Cryptography;
using System.Text;
using Aire.Tests.API31907Tests;
using DataSetsBase.Base;
using GEnums;

namespace Aire.Tests.AireTests;

/// <summary>
/// The users window works online only: its calls reach the server part as the client's online mode
/// sends them (the client itself names the language through the translator, which needs WPF).
/// </summary>
[Collection(nameof(ServidorOnline))]
public class UsuariosTests : ServidorOnlineTest
{
    private static List<Usuario> Lista() => Servidor.Get<List<Usuario>>("CUsuarioGetLista", "es");

    [MariaDbFact]
    public void Usuarios_SeAñadenSeModificanSinTocarSuClaveYSeBorran()
    {
        // As VUsuarios: a new user goes with id 65535 and the MD5 of its password.
        string md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.Default.GetBytes("clave")));
        Servidor.Put("CUsuarioGuardar", "es", [new Usuario { Id = ushort.MaxValue, Login = "eva", Password = md5, Tipo = TipoUsuario.Normal }]);
        var eva = Lista().Single(x => x.Login == "eva");
        Assert.Equal(2, eva.Id);

        // Saved with the password box unticked, the window sends no password: the stored one stays.
        Servidor.Put("CUsuarioGuardar", "es", [new Usuario { Id = eva.Id, Login = "eva", Password = null, Tipo = TipoUsuario.Lectura }]);
        eva = Lista().Single(x => x.Login == "eva");
        Assert.Equal((md5, TipoUsuario.Lectura), (eva.Password, eva.Tipo));

        Servidor.Put("CUsuarioBorrar", "es", [eva.Id]);
        Assert.DoesNotContain(Lista(), x => x.Login == "eva");
    }
}
