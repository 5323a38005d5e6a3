using static Globales.Sesion;

namespace Sesion
{
    /// <summary>
    /// Checks run at start and every few hours against the licence read by CLicencia. With no
    /// licence every check fails.
    /// </summary>
    public static class CContadores
    {
        private static DateTime? ultimaEjecucion;

        /// <summary>
        /// False when there is no licence (sinLicencia: the licence check already failed) or when
        /// the counters row was reset or replaced since the licence was read.
        /// </summary>
        public static Task<bool> ComprobarReset(bool sinLicencia = false)
        {
            return Task.Run(() =>
            {
                if (sinLicencia || !CLicencia.ConLicencia())
                {
                    return false;
                }
                string? datos = null;
                string numero = "";
                return PasarelaBD.CContadores.LeerDatos(ref datos, ref numero)
                    && datos == CLicencia.datosLeidos && (numero?.Trim() ?? "") == GCSesion.NumeroLicencia;
            });
        }

        /// <summary>
        /// False with no licence, an expired one, or a clock set back before the last check;
        /// otherwise the check time is kept in fechaEjecucion.
        /// </summary>
        public static bool ComprobarContadores(ref DateTime? fechaEjecucion)
        {
            if (!CLicencia.ConLicencia())
            {
                return false;
            }
            DateTime ahora = DateTime.Now;
            if (fechaEjecucion > ahora || ultimaEjecucion > ahora)
            {
                return false;
            }
            fechaEjecucion = ultimaEjecucion = ahora;
            return true;
        }

        /// <summary>
        /// The same check against the time of the session's last check.
        /// </summary>
        public static bool ComprobarContadores(out DateTime fechaEjecucion)
        {
            DateTime? fecha = ultimaEjecucion;
            bool ok = ComprobarContadores(ref fecha);
            fechaEjecucion = fecha ?? DateTime.Now;
            return ok;
        }

        /// <summary>
        /// Adds the domains the licence allows: "LOCAL", and with an online licence the server
        /// database saved in the configuration.
        /// </summary>
        public static Task<bool> GetDominios(List<string> dominios)
        {
            return Task.Run(() =>
            {
                if (!CLicencia.ConLicencia())
                {
                    return false;
                }
                dominios.Add("LOCAL");
                if (GCSesion.LicenciaOnline && PasarelaBD.CSesion.LeerConfiguración(out DataSetsBase.Base.Configuracion conf)
                    && !string.IsNullOrEmpty(conf.BaseDatos) && conf.BaseDatos != "LOCAL")
                {
                    dominios.Add(conf.BaseDatos);
                }
                return true;
            });
        }
    }
}
