/*
 * Dialog that lets the user pick an impact method and then opens, modally, either the basic report
 * viewer or the verification report viewer. The carbon-footprint flag read at construction limits
 * which methods are offered.
 */
using CicloVida;
using ComplementosInterfaz;
using System.Windows;
using Traductor;

namespace BaseInformesHC
{
#pragma warning disable IDE1006 // Estilos de nombres
    public partial class VSeleccionMetodo : Ventana
    {
        /// <summary>
        /// Read once from the dataset when the window is built, so later changes to the study don't
        /// affect the list.
        /// </summary>
        private readonly bool hcarbono;
        private readonly CCicloVida cva;
        private readonly bool basico;
        private readonly bool borrador;

        public VSeleccionMetodo(CCicloVida cva, bool basico, bool borrador)
        {
            InitializeComponent();
            this.cva = cva;
            hcarbono = cva.GetDataset().Entorno.HuellaDeCarbono;
            this.basico = basico;
            this.borrador = borrador;
        }

        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            Iniciar();
        }

        /// <summary>
        /// The carbon footprint reports read the climate change result, so the combo lists the
        /// methods that characterise it (the IPCC ones); a study that is not a carbon footprint
        /// may use any method. The first one is selected.
        /// </summary>
        private void Iniciar()
        {
            foreach (GEnums.Metodos m in Enum.GetValues<GEnums.Metodos>())
            {
                // MAXV is never offered. With hcarbono set, only methods whose enum name starts
                // with "IPCC" are added.
                if (m != GEnums.Metodos.MAXV && (!hcarbono || m.ToString().StartsWith("IPCC")))
                {
                    cbMetodo.AñadirItem(m, Globales.FlujosElementales.GCFactores.GetNombreMetodo(m));
                }
            }
            cbMetodo.SelectedIndex = 0;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // basico chooses the basic viewer; borrador is only passed to the verification viewer.
            if (basico)
            {
                new VisorInformeBasico(cva, (GEnums.Metodos)cbMetodo.GetByte())
                {
                    Owner = Owner
                }.ShowDialog();
                DialogResult = true;
            }
            else
            {
                VisorInformeVerificacion visor = new VisorInformeVerificacion(cva, (GEnums.Metodos)cbMetodo.GetByte(), borrador)
                {
                    Owner = Owner
                };
                _ = visor.ShowDialog();
                // The viewer is disposed once its modal dialog returns, which releases its report
                // objects.
                visor.Dispose();
                DialogResult = true;
            }
            Close();
        }
    }
}
