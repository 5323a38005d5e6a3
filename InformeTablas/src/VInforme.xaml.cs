/*
 * Report window over one life-cycle model. The constructor sets up steps 1 to 6 in order and keeps
 * steps 4 and 5 as instances that the step classes reach through the window. On load, step 4
 * preloads before step 5 runs its first calculation. Read-only users cannot save or copy to the
 * clipboard. The XAML checkbox and radio handlers forward to step 4 or step 6.
 */
using CicloVida;
using GEnums;
using static Globales.Sesion;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using Clipboard = System.Windows.Clipboard;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using RadioButton = System.Windows.Controls.RadioButton;

namespace InformeTablas {
    public partial class VInforme : ComplementosInterfaz.Ventana {
        internal CCicloVida ACV;
        internal CPaso4 Paso4 { get; }
        internal CPaso5 Paso5 { get; }

        public VInforme(CCicloVida acv) {
            InitializeComponent();
            ACV = acv;

            CPaso1.Iniciar(this);
            CPaso2.Iniciar(this);
            CPaso3.Iniciar(this);
            // CPaso5's constructor subscribes to btCalcular, so the calculate button only works
            // after this point.
            Paso4 = new CPaso4(this);
            Paso5 = new CPaso5(this);
            CPaso6.Iniciar(this);

            cbPara.Iniciar(acv.GetDataset());
            cbPara.Cargar(0);

            // For read-only sessions, saving and clipboard export are disabled; the rest of the
            // window stays usable.
            if (GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Lectura) {
                btGuardar.IsEnabled = false;
                btPortapapeles.IsEnabled = false;
            };
        }
        private void Ventana_Loaded(object sender, RoutedEventArgs e) {
            // Step 5's builders read rows from Paso4's impact list, so step 4 is preloaded before
            // the first calculation.
            Paso4.Precargar();
            Paso5.IniciarCalculos();
        }
        private void CheckBoxGrupo_Checked(object sender, RoutedEventArgs e) {
            Paso4.CheckBoxGrupo_Checked(sender, e);
        }
        private void CheckBoxGrupo_Unchecked(object sender, RoutedEventArgs e) {
            Paso4.CheckBoxGrupo_Unchecked(sender, e);
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e) {
            Paso4.CheckBox_Checked(sender, e);
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e) {
            Paso4.CheckBox_Unchecked(sender, e);
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e) {
            Paso4.RadioButton_Checked(sender, e);
        }
        private void ColCheckBox_Checked(object sender, RoutedEventArgs e) {
            CPaso6.ColCheckBox_Checked(sender, e);
        }
    }
}
