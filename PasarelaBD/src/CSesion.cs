/*
 * Forwards session checks and configuration reads and writes to GCBaseDatos.Sesion, returning each
 * result unchanged.
 */
using DataSetsBase;
using static Globales.CSBaseDatos;

namespace PasarelaBD
{
    public static class CSesion
    {
        /// <summary>
        /// The byte result is passed straight through; the meaning of its values is set by
        /// Sesion.ComprobarCierreYVersion.
        /// </summary>
        public static byte ComprobarCierreYVersion(string versionAire)
        {
            return GCBaseDatos.Sesion.ComprobarCierreYVersion(versionAire);
        }

        public static bool ComprobarVersion(string versionAire)
        {
            return GCBaseDatos.Sesion.ComprobarVersion(versionAire);
        }

        public static bool GetCierreOK()
        {
            return GCBaseDatos.Sesion.GetCierreOK();
        }

        public static void SetFactoresCorregidos(bool sn)
        {
            // This is the only guarded call in the class. If GCBaseDatos or its Sesion is null,
            // the flag is silently left unset, whereas the other methods would throw.
            if (GCBaseDatos != null && GCBaseDatos.Sesion != null) GCBaseDatos.Sesion.FactoresCorregidos = sn;
        }

        public static bool LeerConfiguración(out DataSetsBase.Base.Configuracion conf)
        {
            return GCBaseDatos.Sesion.LeerConfiguración(out conf);
        }

        public static void GuardarConfiguraciónBD(string baseDatos)
        {
            GCBaseDatos.Sesion.GuardarConfiguraciónBD(baseDatos);
        }

        public static bool GuardarConfiguraciónExt(DataSetsBase.Base.Configuracion conf)
        {
            return GCBaseDatos.Sesion.GuardarConfiguraciónExt(conf);
        }
    }
}
