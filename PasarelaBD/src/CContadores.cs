/*
 * Reads and writes count data, the licence number and an X509 certificate by forwarding to
 * Globales.CSBaseDatos.GCBaseDatos.Contadores. The path is written in full because there is no
 * static import, and results pass through unchanged.
 */
using System.Security.Cryptography.X509Certificates;

namespace PasarelaBD
{
    public static class CContadores
    {
        /// <summary>
        /// Both strings are ref, so values set by Contadores.LeerDatos replace the caller's.
        /// </summary>
        public static bool LeerDatos(ref string datos, ref string licencia)
        {
            return Globales.CSBaseDatos.GCBaseDatos.Contadores.LeerDatos(ref datos, ref licencia);
        }

        public static bool ActualizarDatos_Set(string datos)
        {
            return Globales.CSBaseDatos.GCBaseDatos.Contadores.ActualizarDatos_Set(datos);
        }

        public static bool SetNumeroLicencia(string num_licencia)
        {
            return Globales.CSBaseDatos.GCBaseDatos.Contadores.SetNumeroLicencia(num_licencia);
        }

        public static X509Certificate2 LeerCertificado()
        {
            return Globales.CSBaseDatos.GCBaseDatos.Contadores.LeerCertificado();
        }

        public static bool GuardarCertificado(byte[] cer)
        {
            return Globales.CSBaseDatos.GCBaseDatos.Contadores.GuardarCertificado(cer);
        }
    }
}
