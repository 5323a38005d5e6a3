/*
 * Progress window for a conversion. A caller blocks in Esperar until the window has loaded, then
 * sends text, progress ticks and sub-task totals through methods that queue work on the window's
 * dispatcher and return at once. The window refuses to close until Cerrar is called, and Cerrar
 * sets the dialog result. On creation the window is passed to GMsj.MsgBox.SetVentana, and it is
 * released when Closed fires.
 */
using System;
using System.Threading;
using System.Windows;

namespace V2aV3
{
    /// <summary>
    /// Interaction logic for VMensajes.xaml
    /// </summary>
    internal partial class VMensajes : Window, IMensajes
    {
        /// <summary>
        /// Each Set releases one waiter and then resets, so a second Esperar call blocks until Set
        /// is called again.
        /// </summary>
        public AutoResetEvent evEmpezar = new AutoResetEvent(false);

        private bool salir = false;
        private bool iniSub = false;

        public VMensajes()
        {
            InitializeComponent();
            GMsj.MsgBox.SetVentana(this);
        }

        private void Lb_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = "Air.e";
            titulo.Content = CTraductor.st00;
            evEmpezar.Set();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels every close attempt, including the title-bar button, until Cerrar_i sets
            // salir.
            if (!salir)
                e.Cancel = true;
        }

        private void Windows_Closed(object sender, EventArgs e)
        {
            GMsj.MsgBox.UnsetVentana();
        }

        public void Esperar() => evEmpezar.WaitOne();

        public void Error(string mensaje) => GMsj.MsgBox.Ver(mensaje, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);

        #region Círculo

        private delegate void HCerrar(bool res);
        private void Cerrar_i(bool res)
        {
            salir = true;
            // Valid only when the window was opened with ShowDialog; WPF throws otherwise.
            this.DialogResult = res;
            this.Close();
        }
        public void Cerrar(bool res)
        {
            this.Dispatcher.BeginInvoke(new HCerrar(Cerrar_i), res);
        }

        private delegate void HSetTexto(string txt);
        private void SetTexto_i(string txt)
        {
            lbl1.Content = txt;
        }
        public void SetTexto(string txt)
        {
            this.Dispatcher.BeginInvoke(new HSetTexto(SetTexto_i), txt);
        }

        private delegate void HSetStatus();
        private void SetStatus_i()
        {
            // Ticks go to pb2 while a sub-task is active, otherwise to pb1. For example,
            // SetTotal(3) followed by five SetStatus calls leaves pb2 at 3 with the flag cleared,
            // and pb1 raised by 2.
            if (!iniSub)
                pb1.Value++;
            else
            {
                pb2.Value++;
                if (pb2.Value == pb2.Maximum)
                    iniSub = false;
            }
        }
        public void SetStatus()
        {
            this.Dispatcher.BeginInvoke(new HSetStatus(SetStatus_i), null);
        }

        private delegate void HSetTotal(int v);
        private void SetTotal_i(int v)
        {
            pb2.Maximum = v;
            pb2.Value = 0;
            iniSub = true;
        }
        public void SetTotal(int v)
        {
            this.Dispatcher.BeginInvoke(new HSetTotal(SetTotal_i), v);
        }
        #endregion
    }
}
