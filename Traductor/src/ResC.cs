/*
 * Loads the application's strings in English or Spanish, chosen from the current UI culture, and
 * lets callers look them up by key. CambiarIdioma points two shared dictionaries at the matching
 * XAML files and then raises EvCambiarIdioma. One dictionary serves code lookups through Cadena,
 * and the other, ventanas, is merged into window resources.
 */
using System.Windows;

namespace Traductor
{
    public static class ResC
    {
        public static bool EnEspañol{get;private set;} = false;
        internal static readonly ResourceDictionary ventanas = [];
        static readonly ResourceDictionary codigo = [];

        public static string Cadena(string nombre)
        {
            // The first code lookup loads the language when nothing has been loaded yet.
            if (codigo.Count==0)
            {
                CambiarIdioma();
            }

            return (string)codigo[nombre];
        }

        public static string CadenaV(string nombre)
        {
            // Unlike Cadena, this lookup does not load anything, so it depends on CambiarIdioma
            // having run first.
            return (string)ventanas[nombre];
        }

        public static void CambiarIdioma()
        {
            bool español = false;
            string uriCodigo = "pack://application:,,,/Traductor;component/DicCodigo.en.xaml";
            string uriVentanas="pack://application:,,,/Traductor;component/DicVentanas.en.xaml";
            // Spanish, Catalan, Galician and Basque UI cultures all get the Spanish files; every
            // other culture keeps English.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
                System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
                System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl" ||
                System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
            {
                uriCodigo = "pack://application:,,,/Traductor;component/DicCodigo.es.xaml";
                uriVentanas = "pack://application:,,,/Traductor;component/DicVentanas.es.xaml";
                español = true;
            }
            // EnEspañol and both sources change before the event is raised, so handlers already
            // see the new state.
            EnEspañol=español;
            codigo.Source=new Uri(uriCodigo);
            ventanas.Source=new Uri(uriVentanas);

            EvCambiarIdioma.Set(español);
        }
    }
}
