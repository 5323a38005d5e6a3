using Globales;

namespace Aire.Tests.EcoinventTests;

/// <summary>
/// The composition of an ecoinvent process as its factors window lists it. The factors of a
/// process themselves (CFactor) are read through BasesDatos methods that name the WPF message box,
/// so they cannot run without WPF.
/// </summary>
public class ComposicionTests
{
    private const short T = 22, KM = 40;

    /// <summary>
    /// A flow given in two units (a transport in t and km) shows both, joined as a product.
    /// </summary>
    [Fact]
    public void ListaUnidad_UnFlujoEnDosUnidadesMuestraSuProducto()
    {
        if (Unidades.GCUnidades == null)
            Assert.True(Unidades.Crear());
        var upr = new Ecoinvent.ModelosFlujos.UPR { IdU_Cantidad = T, IdU_Cantidad2 = KM };

        Assert.Equal("t * km", upr.ListaUnidad);
    }
}
