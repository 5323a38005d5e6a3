using ComplementosInterfaz;
using DataSetsBase.Fuentes_Comunes;
using System.Windows.Controls;

namespace BaseFuentes.Combo
{
    /// <summary>
    /// Picker of the user and SytaLia datasets of one section; each row's tooltip shows the
    /// dataset's categories, validity, "per" unit and its factor for the method and impact shown.
    /// </summary>
    public class ComboFuente : ComboFuenteDataset
    {
        protected override Grid GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r)
        {
            return new ComboFuenteToolTip(metodo, impacto, (FuenteBase)r);
        }
    }

    /// <summary>
    /// Lógica de interacción para ComboFuente.ToolTip.xaml
    /// </summary>
    internal partial class ComboFuenteToolTip : Grid, ComplementosInterfaz.Combos.IGridTooltip
    {
        public ComboFuenteToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, FuenteBase r)
        {
            InitializeComponent();
            DataContext = new ModeloVista(metodo, impacto, r);
        }

        void ComplementosInterfaz.Combos.IGridTooltip.SetSencillo()
        {
            tbDescripcion.Visibility = System.Windows.Visibility.Collapsed;
            tbDescripcionSencilla.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
