/*
 * Lets the user view and change the external database connection (server, port, user and
 * password), or choose the default connection instead. When the window loads, CargarDatos reads
 * the stored configuration through CSesion and either fills the fields or ticks the default box.
 * Accepting builds a new Configuracion from the form and saves it with
 * CSesion.GuardarConfiguraciónExt. The window closes only if that save succeeds.
 */
using System.Windows;
using DataSetsBase.Base;
using PasarelaBD;
using System.Windows.Forms;

namespace Aire.Login
{
    /// <summary>
    /// Lógica de interacción para VBDPersonalizada.xaml
    /// </summary>
    public partial class VBDPersonalizada : ComplementosInterfaz.Ventana
    {
        /// <summary>
        /// Adapts a WPF Window to the WinForms IWin32Window interface, reading its native handle
        /// through WindowInteropHelper each time Handle is read.
        /// </summary>
        private class WrapperHwnd : IWin32Window
        {
            private readonly Window wnd;

            /// <inheritdoc/>
            public nint Handle => new System.Windows.Interop.WindowInteropHelper(wnd).Handle;

            /// <summary>
            /// Envuelve la ventana para poder ser usada desde otro tipo de aplicaciones
            /// </summary>
            /// <param name="wnd">Ventana WPF</param>
            public WrapperHwnd(Window wnd)
            {
                this.wnd = wnd;
            }
        }

        public VBDPersonalizada()
        {
            InitializeComponent();
        }

        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            CargarDatos();
        }

        private void CargarDatos()
        {
            // If the configuration cannot be read, the form stays empty and Accept is disabled so
            // nothing can be saved over it.
            if (!CSesion.LeerConfiguración(out Configuracion configuracion))
            {
                btAceptar.IsEnabled = false;
                return;
            }

            // A non-null ExtServidor is taken as the sign that a custom connection is stored, and
            // the port, user and password are loaded along with it.
            if (configuracion.ExtServidor != null)
            {
                txtServidor.Text = configuracion.ExtServidor;
                txtPuerto.Cargar(configuracion.ExtPuerto.Value);
                txtUsuario.Text = configuracion.ExtUsuario;
                txtConstraseña.Password = configuracion.ExtContraseña;
            }
            else
            {
                chkPorDefecto.IsChecked = true;
            }
        }

        private void FbtAceptar_Click(object sender, RoutedEventArgs e)
        {
            Configuracion nuevo = new();

            // Only an explicit false counts as custom: a null (indeterminate) checkbox leaves
            // every Ext field null, like the default.
            if (chkPorDefecto.IsChecked == false)
            {
                nuevo.ExtServidor = txtServidor.Text.Trim();
                nuevo.ExtPuerto = (ushort)txtPuerto.GetValor();
                nuevo.ExtUsuario = txtUsuario.Text.Trim();
                nuevo.ExtContraseña = txtConstraseña.Password;
            }

            // On a failed save the window stays open so the user can correct the values.
            if (!CSesion.GuardarConfiguraciónExt(nuevo))
            {
                e.Handled = false;
                return;
            }

            Close();
        }

        private void FchkPorDefecto_Checked(object sender, RoutedEventArgs e)
        {
            // GetValueOrDefault treats a null state as unchecked, so the value grid is enabled in
            // that case.
            gValores.IsEnabled = !chkPorDefecto.IsChecked.GetValueOrDefault();
        }
    }
}
