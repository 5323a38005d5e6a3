using DataSetsBase;

namespace ComunesInformes
{
    /// <summary>
    /// An element is aggregated when another element of the study holds it as an aggregated
    /// ecoinvent flow; the reports list such an element's flows under its holder only.
    /// </summary>
    internal static class EstaAgregado
    {
        public static bool Comprobar(long idElemento, DatasetACV origen)
        {
            return origen.Elementos.Any(e => e.FlujoEcoinventAgregadoFK != null && e.FlujoEcoinventAgregadoFK.Any(f => f.IdElementoAgregado == idElemento));
        }
    }
}
