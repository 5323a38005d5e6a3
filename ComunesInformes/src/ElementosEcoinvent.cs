using DataSetsBase;
using DataSetsBase.ACV;

namespace ComunesInformes
{
    /// <summary>
    /// The ecoinvent boxes of a study: elements of type Ecoinvent, which hold ecoinvent flows
    /// directly or combine other ecoinvent boxes through aggregated flows.
    /// </summary>
    internal static class ElementosEcoinvent
    {
        public static List<Elemento> GetElementosConFlujosEcoinvent_raw(this DatasetACV origen)
        {
            return origen.Elementos.FindAll(e => e.EsEcoinventAgregado());
        }

        public static bool EsEcoinventAgregado(this Elemento elemento)
        {
            return elemento.Tipo == GEnums.TipoElemento.Ecoinvent;
        }
    }
}
