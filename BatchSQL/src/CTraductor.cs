/*
 * Returns English or Spanish text for fixed message keys, with the language chosen from the
 * current thread's UI culture. English is used until Iniciar runs, and for any culture other than
 * the four listed. Keys found in neither table yield an empty string.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace BatchSQL
{
    internal class CTraductor
    {
        /// <summary>
        /// Only Iniciar changes this, and only from true to false, so calling it again cannot
        /// switch back to English.
        /// </summary>
        private static bool ingles = true;

        public static void Iniciar()
        {
            // Spanish, Catalan, Galician and Basque UI cultures all get the Spanish table; every
            // other language, including the invariant culture, stays English.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl"||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
            {
                ingles = false;
            }
        }

        /// <summary>
        /// Declared nullable, although both lookups return a non-null string, so callers can
        /// concatenate the result directly.
        /// </summary>
        public static string? Cadena(string s)
        {
            if (ingles == true)
                return Ingles(s);
            else
                return Español(s);
        }

        private static string Ingles(string s)
        {
            switch (s)
            {
                case "String4":
                    return ("Database connection failed");

                case "String8":
                    return ("Error initiating database.");

                case "log4":
                    return ("Check version... ");


                case "log12":
                    return ("Read version... ");

                case "log13":
                    return ("Check script lines... ");

                case "log14":
                    return ("Open script file... ");

                case "log15":
                    return ("Running SQL command... ");

                case "log16":
                    return ("Read script file... &err");

                case "log17":
                    return ("Update version number... ");

                case "log18":
                    return ("Finish transactions... ");


                case "log19":
                    return ("Checking factors...");

                case "error_backup":
                    return ("Error creating database backup");

                // An unknown key gives an empty string rather than throwing, so a message built
                // from it just loses that part.
                default:
                    return ("");

            }
        }

        /// <summary>
        /// Must keep the same keys as Ingles; a key added only there shows empty text to Spanish
        /// users.
        /// </summary>
        private static string Español(string s)
        {
            switch (s)
            {
                case "String4":
                    return ("Fallo de conexión a la base de datos");

                case "String8":
                    return ("Error al iniciar base de datos");

                case "log4":
                    return ("Comprobar versión... ");


                case "log12":
                    return ("Leer versión... ");

                case "log13":
                    return ("Comprobar líneas de script... ");

                case "log14":
                    return ("Abrir archivo de script... ");

                case "log15":
                    return ("Ejecutando comando SQL... ");

                case "log16":
                    return ("Lectura de archivo de script... &err");

                case "log17":
                    return ("Actualizar número de version... ");

                case "log18":
                    return ("Finalizar transacciones... ");


                case "log19":
                    return ("Comprobando factores... ");

                case "error_backup":
                    return ("Error creando backup de la base de datos");

                default:
                    return ("");

            }
        }
    }
}
