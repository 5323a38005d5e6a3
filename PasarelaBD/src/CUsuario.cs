/*
 * Forwards user operations (language, listing, saving, deleting and connecting) to
 * GCBaseDatos.Usuario, returning each result unchanged.
 */
using DataSetsBase;
using GEnums;
using static Globales.CSBaseDatos;
using System.Collections.Generic;

namespace PasarelaBD
{
    public static class CUsuario
    {
        /// <summary>
        /// The byte? result may be null and is passed straight through, so callers must allow for
        /// no value.
        /// </summary>
        public static byte? LeerIdioma()
        {
            return GCBaseDatos.Usuario.LeerIdioma();
        }

        public static void GuardarIdioma(byte idioma)
        {
            GCBaseDatos.Usuario.GuardarIdioma(idioma);
        }

        public static bool GetLista(out List<DataSetsBase.Base.Usuario> dt)
        {
            return GCBaseDatos.Usuario.GetLista(out dt);
        }

        public static bool Borrar(ushort idUsuario)
        {
            return GCBaseDatos.Usuario.Borrar(idUsuario);
        }

        public static bool Guardar(DataSetsBase.Base.Usuario usr)
        {
            return GCBaseDatos.Usuario.Guardar(usr);
        }

        /// <summary>
        /// idUsuario and tipoUsuario are ref, so values set by Usuario.Conectar reach the caller's
        /// variables. The user name and password are passed on exactly as given.
        /// </summary>
        public static bool Conectar(string usuario, string pass, ref ushort? idUsuario, ref TipoUsuario tipoUsuario)
        {
            return GCBaseDatos.Usuario.Conectar(usuario, pass, ref idUsuario, ref tipoUsuario);
        }
    }
}
