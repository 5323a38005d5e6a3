/*
 * Starts and stops the database layer through CSBaseDatos.Crear and CSBaseDatos.Cerrar. It also
 * forwards domain, check, database-type and vacuum calls to GCBaseDatos.Estado.
 */
using static Globales.CSBaseDatos;
using System.Threading;

namespace PasarelaBD
{
    public static class CEstado
    {
        public static bool IniciarDllBaseDatos()
        {
            return Globales.CSBaseDatos.Crear();
        }

        public static void CerrarDllBaseDatos()
        {
            // The session is closed before CSBaseDatos.Cerrar runs. The null-conditional skips the
            // whole chain when GCBaseDatos is null, but a null Sesion would still throw.
            GCBaseDatos?.Sesion.Cerrar();
            Globales.CSBaseDatos.Cerrar();
        }

        public static void SetDominio(string dominio, bool externo)
        {
            GCBaseDatos.Estado.SetDominio(dominio, externo);
        }

        public static bool Comprobar(string dominio, bool externo, CancellationTokenSource ts)
        {
            return GCBaseDatos.Estado.Comprobar(dominio, externo, ts);
        }

        public static string GetBD()
        {
            return GCBaseDatos.Estado.GetBD();
        }

        public static bool EsSQLServer()
        {
            return GCBaseDatos.Estado.EsSQLServer();
        }

        public static void Vacuum()
        {
            GCBaseDatos.Estado.Vacuum();
        }
    }
}
