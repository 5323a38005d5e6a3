/*
 * Shows the progress of a long task in a window that worker code drives from outside the UI
 * thread. Setter methods queue their progress-bar and text updates on the window's dispatcher. The
 * cancel button only raises a flag that the worker polls through GetCancelado. Each progress
 * change also refreshes an estimate of the time remaining.
 */
using System;
using System.Windows;

namespace Aire.ConvertirADataset
{
    /// <summary>
    /// Lógica de interacción para VCalculando.xaml
    /// </summary>
    internal partial class VCalculando : ComplementosInterfaz.VentanaBase
    {
        public VCalculando()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The flag is only read, never acted on here, so cancellation takes effect when the
            // worker next calls GetCancelado; disabling the button prevents repeat clicks.
            cancelar = true;
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            txt.Text = Traductor.UILocal.Cadena<App>("Cancelling...");
        }

        public void SetMaximo(int tam)
        {
            // BeginInvoke queues the change without blocking, so the calling worker thread keeps
            // running while the UI thread applies it.
            Dispatcher.BeginInvoke(new Action(() => { pb1.Maximum = tam; }), Array.Empty<object>());
        }
        public void SetValor(int v)
        {
            Dispatcher.BeginInvoke(new Action(() => { pb1.Value = v; }), Array.Empty<object>());
        }
        public void Añadir()
        {
            Dispatcher.BeginInvoke(new Action(() => { pb1.Value++; }), Array.Empty<object>());
        }
        public void SetTexto(string texto)
        {
            Dispatcher.BeginInvoke(new Action(() => { txt.Text = texto; }), Array.Empty<object>());
        }

        public bool GetCancelado()
        {
            return cancelar;
        }

        private bool cancelar;
        private DateTime? t1;
        /// <summary>
        /// The estimate multiplies the time since the previous change by the steps left; for
        /// example, 2 s between changes with Maximum 100 and Value 40 gives 2 s × 60 = 120 s, shown
        /// as "0d 00:02:00".
        /// </summary>
        private void Pb1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The first change only records a start time, because no interval exists yet.
            if (!t1.HasValue)
            { 
                t1 = DateTime.Now;
                return;
            }
            TimeSpan t = DateTime.Now.Subtract(t1.Value);            
            // The cast to long drops any fractional part of the remaining steps.
            t = new TimeSpan(t.Ticks*(long)(pb1.Maximum - pb1.Value));
            t1 = DateTime.Now;
            txtTiempo.Text = t.Days + "d " + t.Hours.ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
        }
    }
}
