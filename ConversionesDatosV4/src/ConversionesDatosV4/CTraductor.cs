/*
 * Returns user-facing text in Spanish when the current thread's UI culture language is Spanish,
 * Catalan, Galician or Basque, and in English for any other culture. The culture is read on every
 * call, so changing CurrentUICulture affects the very next call.
 */
using System.Threading;

namespace ConversionesDatosV4
{
    internal static class CTraductor
    {
        /// <summary>
        /// Message that CDeteccion.ConvertirEntorno throws when the input version is newer than the
        /// target version.
        /// </summary>
        public static string Gets331()
        {
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
                            Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
                            Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl" ||
                            Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
                return "El ciclo de vida pertenece a una versión más reciente de Air.e y no puede ser abierto. Por favor actualize el software para poder leer todos los ciclos de vida.";
            else
                return "The life cycle belongs to a newer version of Air.e and cannot be opened.Please update your software to be able to read all life cycles.";
        }

        /// <summary>
        /// Short label for cost, chosen by the same four-language culture test.
        /// </summary>
        public static string Getsf32()
        {
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl" ||
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
                return "Coste";
            else
                return "Cost";
        }
    }
}
