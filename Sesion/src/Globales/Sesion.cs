using System.Security.Cryptography;
using System.Text;
using DataSetsBase;
using GEnums;
using Sesion.Entornos;

namespace Globales
{
    /// <summary>
    /// The session of the program: licence rights and limits, the connected user and the open
    /// studies. Crear starts it with no licence; only Sesion.CLicencia grants rights, from the
    /// licence stored in the database, and until then every right and limit answers no.
    /// </summary>
    public static class Sesion
    {
        public static bool Crear()
        {
            GCSesion.Iniciar();
            return true;
        }

        /// <summary>
        /// Frees every study the session still holds (and its lock) and forgets the licence and
        /// the user.
        /// </summary>
        public static void Cerrar()
        {
            GCSesion.Entornos.LiberarTodos();
            GCSesion.Iniciar();
        }

        public static class GCSesion
        {
            private static readonly Lock bloqueo = new();

            // Rights and limits granted by a verified licence. A limit of -1 is unlimited and 0
            // allows nothing more. CLicencia cannot verify a licence in this tree (the maker's
            // certificate is not in it), so they stay at 0 and no right is held.
            private static readonly HashSet<TipoLicencia_Impactos> impactos = [];
            private static int limiteEntornos, limiteCuadros, limiteInfGraficos, limiteInfDetalle;
            private static ushort maxUsuarios;

            private static ushort? idConectado;
            private static TipoUsuario tipoConectado;

            public static TipoLicencia TipoLicencia { get; private set; } = TipoLicencia.SinLicencia;
            public static string NumeroLicencia { get; internal set; } = "";
            public static bool LicenciaOnline { get; private set; }
            public static CEntornosAbiertos Entornos { get; } = new();

            internal static void Iniciar()
            {
                QuitarLicencia();
                NumeroLicencia = "";
                idConectado = null;
                tipoConectado = default;
            }

            /// <summary>
            /// Leaves the session with no licence: no rights, every limit at 0.
            /// </summary>
            internal static void QuitarLicencia()
            {
                lock (bloqueo)
                {
                    TipoLicencia = TipoLicencia.SinLicencia;
                    LicenciaOnline = false;
                    impactos.Clear();
                    limiteEntornos = limiteCuadros = limiteInfGraficos = limiteInfDetalle = 0;
                    maxUsuarios = 0;
                }
            }

            #region Derechos

            public static bool LicenciaConEcoinvent()
            {
                return Tiene(TipoLicencia_Impactos.HC_Ecoinvent, TipoLicencia_Impactos.HA_Ecoinvent, TipoLicencia_Impactos.HC_E_EN15804, TipoLicencia_Impactos.HA_E_EN15804);
            }

            public static bool LicenciaConEcoinventEN15804()
            {
                return Tiene(TipoLicencia_Impactos.HC_E_EN15804, TipoLicencia_Impactos.HA_E_EN15804);
            }

            public static bool LicenciaConHuellaAmbiental()
            {
                return Tiene(TipoLicencia_Impactos.HuellaAmbiental, TipoLicencia_Impactos.HA_Ecoinvent, TipoLicencia_Impactos.HA_E_EN15804);
            }

            /// <summary>
            /// Climate impacts need a carbon- or environmental-footprint right, every other impact
            /// the environmental one; a carbon-footprint study (soloHC) shows climate impacts only.
            /// </summary>
            public static bool GetImpactoDisponible(Metodos metodo, TipoImpacto impacto, bool soloHC)
            {
                bool clima = impacto is TipoImpacto.clima or TipoImpacto.clima_100min or TipoImpacto.clima_100max or TipoImpacto.clima_20
                    or TipoImpacto.clima_500 or TipoImpacto.clima_e or TipoImpacto.clima_bio or TipoImpacto.clima_absorciones
                    or TipoImpacto.clima_directas or TipoImpacto.clima_indirectas or TipoImpacto.clima_terreno or TipoImpacto.clima_fosil;

                if (soloHC && !clima)
                {
                    return false;
                }
                return LicenciaConHuellaAmbiental() || (clima && Tiene(TipoLicencia_Impactos.HuellaCarbono, TipoLicencia_Impactos.HC_Ecoinvent, TipoLicencia_Impactos.HC_E_EN15804));
            }

            private static bool Tiene(params TipoLicencia_Impactos[] alguno)
            {
                lock (bloqueo)
                {
                    return alguno.Any(impactos.Contains);
                }
            }

            #endregion

            #region Límites

            public static bool ComprobarLimiteEntornos()
            {
                lock (bloqueo) return Queda(limiteEntornos, 1);
            }

            public static bool ComprobarLimiteCuadros()
            {
                lock (bloqueo) return Queda(limiteCuadros, 1);
            }

            /// <summary>
            /// Whether all these studies, and all their boxes, fit in what is left.
            /// </summary>
            public static bool ComprobarLimites(List<DatasetACV> entornos)
            {
                lock (bloqueo) return Queda(limiteEntornos, entornos.Count) && Queda(limiteCuadros, entornos.Sum(x => x.Elementos?.Count ?? 0));
            }

            /// <summary>
            /// True when the users of the licence are all taken (or cannot be counted), so no user
            /// can be added.
            /// </summary>
            public static bool ComprobarLimiteUsuarios()
            {
                if (!PasarelaBD.CUsuario.GetLista(out List<DataSetsBase.Base.Usuario> usuarios) || usuarios == null)
                {
                    return true;
                }
                return usuarios.Count >= LeerMaxUsuarios();
            }

            /// <summary>
            /// Takes n from what is left (a negative n gives it back). Refuses, taking nothing, when
            /// n is more than what is left.
            /// </summary>
            public static bool ReducirLimiteEntornos(int n)
            {
                lock (bloqueo) return Reducir(ref limiteEntornos, n);
            }

            public static bool ReducirLimiteCuadros(int n)
            {
                lock (bloqueo) return Reducir(ref limiteCuadros, n);
            }

            public static bool ReducirLimiteInfDetalle(int n)
            {
                lock (bloqueo) return Reducir(ref limiteInfDetalle, n);
            }

            public static bool ReducirLimiteInfGraficos(int n)
            {
                lock (bloqueo) return Reducir(ref limiteInfGraficos, n);
            }

            /// <summary>
            /// What is left of boxes, studies, graphic reports and verification reports (-1 is
            /// unlimited). False when there is no licence.
            /// </summary>
            public static bool LeerContadores(ref int cuadros, ref int entornos, ref int infGraficos, ref int infDetalle)
            {
                lock (bloqueo)
                {
                    if (!global::Sesion.CLicencia.ConLicencia())
                    {
                        return false;
                    }
                    cuadros = limiteCuadros;
                    entornos = limiteEntornos;
                    infGraficos = limiteInfGraficos;
                    infDetalle = limiteInfDetalle;
                    return true;
                }
            }

            public static ushort LeerMaxUsuarios()
            {
                lock (bloqueo) return maxUsuarios;
            }

            private static bool Queda(int limite, int n)
            {
                return limite == -1 || n <= limite;
            }

            private static bool Reducir(ref int limite, int n)
            {
                if (!global::Sesion.CLicencia.ConLicencia() || !Queda(limite, n))
                {
                    return false;
                }
                if (limite != -1)
                {
                    limite -= n;
                }
                return true;
            }

            #endregion

            #region Usuarios

            /// <summary>
            /// Connects the user whose login and password match, the password compared as the
            /// users window stores it (MD5 in lower-case hex). A user the server reports as
            /// already connected elsewhere comes back with no id and is refused.
            /// </summary>
            public static bool Usuarios_Conectar(string login, string pwd)
            {
                ushort? id = null;
                TipoUsuario tipo = TipoUsuario.Normal;
                string password = Convert.ToHexStringLower(MD5.HashData(Encoding.Default.GetBytes(pwd ?? "")));

                if (!PasarelaBD.CUsuario.Conectar(login, password, ref id, ref tipo) || id == null)
                {
                    return false;
                }
                idConectado = id;
                tipoConectado = tipo;
                return true;
            }

            public static TipoUsuario Usuarios_GetTipoConectado()
            {
                return tipoConectado;
            }

            public static ushort? Usuarios_GetIdConectado()
            {
                return idConectado;
            }

            #endregion
        }
    }
}
