/*
 * Lets the user choose carbon, environmental and water footprint standards in three combo boxes
 * and open each standard's template. The constructor turns the stored enum values into combo
 * indices by subtracting fixed offsets, and GuardarDataset adds the offsets back when writing to
 * the dataset. Each edit button uses the selected index to pick a template file name and shows it
 * in a modal VVerPlantilla window.
 */
using BaseElementos;
using DataSetsBase.ACV;
using System.Windows;
using System.Windows.Controls;

namespace Entorno
{
    /// <summary>
    /// Lógica de interacción para CtlTextos.xaml
    /// </summary>
    internal partial class CtlTextos : UserControl, IEtnGuardable
    {
        readonly CEntorno elemento;
        public CtlTextos(CEntorno el)
        {
            elemento = el;
            InitializeComponent();
            cbHC.SelectedIndex = (int)elemento.GetDatos().IdNormaHuellaCarbono;
            // Environmental-footprint standards start at enum value 7, so a stored 8 selects index
            // 1.
            cbHA.SelectedIndex = (int)elemento.GetDatos().IdNormaHuellaAmbiental - 7;
            cbHW.SelectedIndex = (int)elemento.GetDatos().IdNormaHuellaAgua - 10;
        }

        public bool GuardarDataset(DataSetsBase.ACV.Entorno entorno)
        {
            // An empty selection (-1) is saved as index 0, the first standard of that group.
            entorno.IdNormaHuellaCarbono = (GEnums.Normas)(byte)(cbHC.SelectedIndex == -1 ? 0 : cbHC.SelectedIndex);
            entorno.IdNormaHuellaAmbiental = (GEnums.Normas)(byte)(cbHA.SelectedIndex == -1 ? 0 : cbHA.SelectedIndex);
            // Adds back the offset the constructor subtracted, so index 2 is stored as 9.
            entorno.IdNormaHuellaAmbiental += 7;
            entorno.IdNormaHuellaAgua = (GEnums.Normas)(byte)(cbHW.SelectedIndex == -1 ? 0 : cbHW.SelectedIndex);
            entorno.IdNormaHuellaAgua += 10;
            return true;
        }

        private void BtEditHC_Click(object sender, RoutedEventArgs e)
        {
            if (cbHC.SelectedIndex != -1)
            {
                // The file order must match the item order in cbHC, because the selected index
                // picks the file.
                string[] plantillas = ["PAS2050.rtf", "GHGProductos.rtf" , "ISO14067.rtf"
                    ,"GHGCorporativaParticipacion.rtf","ISO14064Participacion.rtf","GHGCorporativaControl.rtf","ISO14064Control.rtf"];
                Window ventana = new VVerPlantilla(plantillas[cbHC.SelectedIndex], ((ComboBoxItem)cbHC.SelectedItem).Content.ToString())
                {
                    // With the main window as owner, the dialog stays above it, and ShowDialog
                    // blocks until it closes.
                    Owner = Application.Current.MainWindow
                };
                ventana.ShowDialog();
            }
        }

        private void BtEditHA_Click(object sender, RoutedEventArgs e)
        {
            if (cbHA.SelectedIndex != -1)
            {
                // Index 0 here corresponds to enum value 7, given the offset used when loading and
                // saving.
                string[] plantillas = ["ILCDPef.rtf", "EPD.rtf", "UNE15804.rtf"];
                Window ventana = new VVerPlantilla(plantillas[cbHA.SelectedIndex], ((ComboBoxItem)cbHA.SelectedItem).Content.ToString())
                {
                    Owner = Application.Current.MainWindow
                };
                ventana.ShowDialog();
            }
        }

        private void BtEditHW_Click(object sender, RoutedEventArgs e)
        {
            if (cbHW.SelectedIndex != -1)
            {
                // Index 0 here corresponds to enum value 10.
                string[] plantillas = ["ISO14046.rtf", "WFNStandard.rtf"];
                Window ventana = new VVerPlantilla(plantillas[cbHW.SelectedIndex], ((ComboBoxItem)cbHW.SelectedItem).Content.ToString())
                {
                    Owner = Application.Current.MainWindow
                };
                ventana.ShowDialog();
            }
        }
    }
}
