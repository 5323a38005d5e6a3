using System.Collections.Specialized;
using System.Resources;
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
        Assert.Equal([NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add], avisos);

        avisos.Clear();
        lista.Actualizar();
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
        using var flujo = ensamblado.GetManifestResourceStream("ComplementosInterfaz.g.resources")!;
        using var lector = new ResourceReader(flujo);

        Assert.Contains(recurso, lector.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
    }
}
