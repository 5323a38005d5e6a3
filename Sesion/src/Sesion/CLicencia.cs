using GEnums;
using static Globales.Sesion;

namespace Sesion
{
    /// <summary>
    /// Reads the licence stored in the counters row (CONTADORES) into the session.
    /// </summary>
    public static class CLicencia
    {
        /// <summary>
        /// The licence data as it was read, so that CContadores can tell when the stored row is
        /// replaced under a running session.
        /// </summary>
        internal static string? datosLeidos;

        public static Task<bool> ComprobarLicencia()
        {
            return Task.Run(LeerLicencia);
        }

        /// <summary>
        /// Reads the stored licence number and data. The session is left with no licence first,
        /// so any failure leaves every right and limit denied.
        /// </summary>
        public static bool LeerLicencia()
        {
            GCSesion.QuitarLicencia();
            datosLeidos = null;

            string? datos = null;
            string numero = "";
            if (!PasarelaBD.CContadores.LeerDatos(ref datos, ref numero))
            {
                return false;
            }
            GCSesion.NumeroLicencia = numero?.Trim() ?? "";
            datosLeidos = datos;

            // The licence data is issued encrypted and signed by the maker, and what it grants can
            // only be read with the maker's certificate and key, which are not part of this tree.
            // Data that cannot be verified grants nothing: the session stays without a licence.
            return false;
        }

        internal static bool ConLicencia()
        {
            return GCSesion.TipoLicencia != TipoLicencia.SinLicencia;
        }
    }
}
