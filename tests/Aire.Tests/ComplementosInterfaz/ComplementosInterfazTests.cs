/*
 * Checks ComplementosInterfaz in three ways: the change notifications of ListaObservable, the
 * resources compiled into its assembly, and translation keys in both languages. The last test
 * scans the solution's sources with regular expressions to find every key read, and records each
 * key with its dictionary path. It then loads the Spanish and English XAML dictionaries and looks
 * for each key among their x:Key attributes.
 */
using System.Collections.Specialized;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ComplementosInterfaz;

namespace Aire.Tests.ComplementosInterfazTests;

public class ComplementosInterfazTests
{
    [Fact]
    public void ListaObservable_Set_ReplacesTheItemsAndActualizar_AsksViewsToRereadThem()
    {
        ListaObservable<string> lista = ["viejo"];
        List<NotifyCollectionChangedAction> avisos = [];
        lista.CollectionChanged += (_, e) => avisos.Add(e.Action);

        lista.Set(["a", "b"]);
        Assert.Equal(["a", "b"], lista);
        // Set raises one Reset to clear the list and then one Add for each new item.
        Assert.Equal([NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add], avisos);

        avisos.Clear();
        lista.Actualizar();
        // Actualizar raises only a Reset and leaves the items as they are.
        Assert.Equal([NotifyCollectionChangedAction.Reset], avisos);
        Assert.Equal(["a", "b"], lista);
    }

    /// <summary>
    /// Every file that the parts name by a /ComplementosInterfaz;component/... URI, and the two
    /// dictionaries UILocal reads, are compiled into the assembly (XAML as .baml).
    /// </summary>
    [Theory]
    [InlineData("resources/iconoairedialogos.png")]
    [InlineData("resources/iconosfuentes.baml")]
    [InlineData("resources/ecoinvent_ico.png")]
    [InlineData("resources/delete.ico")]
    [InlineData("themes/generic.baml")]
    [InlineData("themes/estilos.baml")]
    [InlineData("imagenes/16/opprocesointerno.png")]
    [InlineData("imagenes/16/usuprocesointerno.png")]
    [InlineData("imagenes/escritorio/nueva.bmp")]
    [InlineData("imagenes/escritorio/eliminar.bmp")]
    [InlineData("imagenes/escritorio/duplicar.bmp")]
    [InlineData("traduccion/es.baml")]
    [InlineData("traduccion/en.baml")]
    public void ElEnsamblado_LlevaLosRecursosQueSeNombran(string recurso)
    {
        var ensamblado = typeof(ListaObservable<>).Assembly;
        // WPF builds a project's XAML and resource files into the
        // "ComplementosInterfaz.g.resources" blob under lower-case paths, with XAML stored as
        // .baml.
        using var flujo = ensamblado.GetManifestResourceStream("ComplementosInterfaz.g.resources")!;
        using var lector = new ResourceReader(flujo);

        Assert.Contains(recurso, lector.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
    }

    /// <summary>
    /// The texts ComplementosInterfaz's code asks Traductor for (ResC.Cadena / CadenaV), and the texts any part reads
    /// from ComplementosInterfaz's own dictionary (UILocal.Cadena&lt;Ventana&gt;, TradUI in XAML), are in both languages.
    /// </summary>
    [Fact]
    public void LosTextosQueSeLeen_EstanEnEspañolYEnIngles()
    {
        string raiz = AppContext.BaseDirectory;
        // Walks up from the test output folder until it reaches the folder that holds Aire.sln.
        while (!File.Exists(Path.Combine(raiz, "Aire.sln")))
            raiz = Path.GetDirectoryName(raiz)!;
        IEnumerable<string> Fuentes(string carpeta, string patron) =>
            Directory.EnumerateFiles(carpeta, patron, SearchOption.AllDirectories).Where(f => !f.Contains("/obj/") && !f.Contains("/bin/"));

        List<(string diccionario, string clave)> textos = [];
        foreach (string f in Fuentes(Path.Combine(raiz, "ComplementosInterfaz"), "*.cs"))
            foreach (Match m in Regex.Matches(File.ReadAllText(f), @"ResC\.Cadena(V?)\(""([^""]+)""\)"))
                textos.Add((m.Groups[1].Value == "V" ? "Traductor/DicVentanas.{0}.xaml" : "Traductor/DicCodigo.{0}.xaml", m.Groups[2].Value));
        foreach (string f in Fuentes(raiz, "*.cs"))
            foreach (Match m in Regex.Matches(File.ReadAllText(f), @"Cadena<Ventana>\(""([^""]+)""\)"))
                textos.Add(("ComplementosInterfaz/src/Traduccion/{0}.xaml", m.Groups[1].Value));
        foreach (string f in Fuentes(raiz, "*.xaml"))
            foreach (Match m in Regex.Matches(File.ReadAllText(f), @"TradUI Texto=(?:'([^']*)'|""([^""]*)""|([^}]*))"))
                textos.Add(("ComplementosInterfaz/src/Traduccion/{0}.xaml", (m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value).Trim()));
        // Guards against the regexes finding nothing, which would let the loop pass with no
        // checks.
        Assert.NotEmpty(textos);

        XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        // Distinct checks each key and dictionary pair once, even when many files use it.
        foreach (var (diccionario, clave) in textos.Distinct())
            foreach (string idioma in new[] { "es", "en" })
            {
                string fichero = Path.Combine(raiz, string.Format(diccionario, idioma));
                var claves = XDocument.Load(fichero).Root!.Elements().Select(e => (string?)e.Attribute(x + "Key"));
                // The failure message names both the key and the dictionary file it is missing
                // from.
                Assert.True(claves.Contains(clave), $"{clave} ({fichero})");
            }
    }
}
