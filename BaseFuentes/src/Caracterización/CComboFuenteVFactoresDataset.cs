/*
 * Source combo for user datasets whose hover tooltip is built from the row, cast to FuenteBase;
 * the method and impact arguments are ignored.
 */
using BaseFuentes.Combo;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using System.Windows;

namespace BaseFuentes.Caracterización
{
    class CComboFuenteVFactoresDataset : ComboFuenteDataset
    {
        protected override System.Windows.Controls.Grid GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r)
        {
            return new ComboFuenteVFactoresToolTip((DataSetsBase.Fuentes_Comunes.FuenteBase)r);
        }
    }
}
