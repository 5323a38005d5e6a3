/*
 * Source combo for Ecoinvent rows whose hover tooltip is built from the row, cast to Ecoinvent;
 * the method and impact arguments are ignored.
 */
using BaseFuentes.Combo;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using System.Windows;

namespace BaseFuentes.Caracterización
{
    class CComboFuenteVFactoresEcoinvent : ComboFuenteEcoinvent
    {
        protected override System.Windows.Controls.Grid GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r)
        {
            return new ComboFuenteVFactoresToolTip((DataSetsBase.Ecoinvent.Ecoinvent)r);
        }
    }
}
