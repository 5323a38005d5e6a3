/*
 * Gives each module a resource dictionary that merges the module's Traduccion/es.xaml or en.xaml
 * and follows language switches. Setting Modulo loads the file for the current ResC language.
 * OnCambiarIdioma repoints that file when EvCambiarIdioma fires. The static Cadena<T> looks
 * strings up by the assembly of T and caches one dictionary per assembly and language. The cache
 * is cleared on every switch.
 */
using System.Windows;
using System.Windows.Threading;
using System.Collections.Concurrent;

namespace Traductor;

public partial class UILocal : ResourceDictionary
{
    private static readonly ConcurrentDictionary<(string assemblyName, bool es), ResourceDictionary> cacheCadenas=new();
    public UILocal()
    {
        InitializeComponent(); 
        EvCambiarIdioma.CogerEv(OnCambiarIdioma);
    }

    private ResourceDictionary? idiomaActual;
    private string _modulo = null!;
    public string Modulo
    {
        get=>_modulo;
        set
        {
            _modulo=value;
            idiomaActual= new ResourceDictionary()
            { Source = new Uri($"pack://application:,,,/{value};component/Traduccion/{(ResC.EnEspañol?"es" : "en")}.xaml") };
            MergedDictionaries.Add(idiomaActual);
        }
    }

    private void OnCambiarIdioma(object? sender, EvCambiarIdioma.BoolArgs evArgs)
    {
        cacheCadenas.Clear();
        // Invoke runs the update synchronously on the application's dispatcher thread.
        Application.Current.Dispatcher.Invoke(() =>
        {
            Uri uri = new($"pack://application:,,,/{_modulo};component/Traduccion/{(evArgs.Español ? "es" : "en")}.xaml");
            // When no file is loaded yet, the dictionary is created and merged here instead of
            // being repointed.
            if (idiomaActual is null)
            {
                idiomaActual = new ResourceDictionary()
                {
                    Source = uri
                };
                MergedDictionaries.Add(idiomaActual);
            }
            else
            {
                idiomaActual.Source = uri;
            }
        });
    }

    public static string Cadena<T>(string id)
    {
        string nomEnsamblado = typeof(T).Assembly.GetName().Name!;
        Uri uri = new($"pack://application:,,,/{nomEnsamblado};Component/Traduccion/{(ResC.EnEspañol ? "es" : "en")}.xaml");
        // For example, with Spanish active, a type from assembly X is keyed as (X, true) and loads
        // X's Traduccion/es.xaml once.
        if (!cacheCadenas.TryGetValue((nomEnsamblado, ResC.EnEspañol), out ResourceDictionary? rd))
        {
            rd = new() { Source = uri };
            cacheCadenas[(nomEnsamblado, ResC.EnEspañol)] = rd;
        }
        return (string)rd[id];
    }
}
