/*
 * Progress dialog driven from other threads. Callers set the bar maximum, the value and the text,
 * and these updates are marshalled to the UI through the scheduler captured on load or through the
 * Dispatcher. Cancelling only raises a flag, which callers poll with GetCancelado. Each progress
 * change times the last step and estimates the remaining time as that step's duration times the
 * steps left. A one-second DispatcherTimer counts that estimate down as hours:minutes:seconds.
 */
using System;
using System.Threading;
using System.Windows;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Timer = System.Windows.Threading.DispatcherTimer;

namespace InformeTablas {
    internal partial class VCalculando {
        private readonly Timer timer = new Timer();

        /// <summary>
        /// The displayed countdown in ticks. -1 means the timer has not yet taken an estimate.
        /// </summary>
        private long contador = -1;
        private bool cancelar;
        /// <summary>
        /// Captured in Window_Loaded. SetValor, Añadir and SetTexto queue their work on it, so they
        /// rely on the window having loaded.
        /// </summary>
        private System.Threading.Tasks.TaskScheduler uiContext;
        private long cuentaAtras;
        private DateTime? ultimoPaso;

        public VCalculando() {
            InitializeComponent();
            timer.Tick += Timer_Tick;
            timer.Interval = new TimeSpan(0, 0, 1);
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            uiContext = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
        }
        private void Button_Click(object sender, RoutedEventArgs e) {
            cancelar = true;
            if (sender is Button boton)
                boton.IsEnabled = false;
            txt.Text = Traductor.UILocal.Cadena<VInforme>("Cancelling...");
        }
        public void SetMaximo(int tam) {
            // Runs synchronously on the UI thread, unlike the task-based setters below, which only
            // queue their update.
            Dispatcher.Invoke(() => { pb1.Maximum = tam; });
        }
        public void SetValor(int v) {
            System.Threading.Tasks.Task.Factory.StartNew(() => { pb1.Value = v; },
                        CancellationToken.None,
                        System.Threading.Tasks.TaskCreationOptions.None,
                        uiContext);
        }
        public void Añadir() {
            System.Threading.Tasks.Task.Factory.StartNew(() => { pb1.Value++; },
                        CancellationToken.None,
                        System.Threading.Tasks.TaskCreationOptions.None,
                        uiContext);
        }
        public void SetTexto(string texto) {
            System.Threading.Tasks.Task.Factory.StartNew(() => { txt.Text = texto; },
                        CancellationToken.None,
                        System.Threading.Tasks.TaskCreationOptions.None,
                        uiContext);
        }
        /// <summary>
        /// The sender passed to Button_Click is the window, not a Button, so only the text changes
        /// and the button stays enabled.
        /// </summary>
        public void Cancelar() {
            cancelar = true;
            Dispatcher.BeginInvoke(new Action(() => Button_Click(this, null)));
        }
        public bool GetCancelado() {
            return cancelar;
        }
        /// <summary>
        /// The first tick adopts the estimate. After that, a new estimate replaces the running
        /// countdown only if they differ by more than 20,000,000 ticks (2 s). For example, with 50
        /// s shown, an estimate of 51 s is ignored and one of 55 s is adopted.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e) {
            if (contador == -1)
                contador = cuentaAtras;
            else if (Math.Abs(cuentaAtras - contador) > 20000000)
                contador = cuentaAtras;

            var ts = new TimeSpan(contador);
            // Hours come from the floored TotalHours, so 26 hours shows as 26:00:00 rather than
            // wrapping.
            txtTiempo.Text = Math.Floor(ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");

            // Counts down one second (10,000,000 ticks) per tick and stops once less than a full
            // second remains, so the countdown never goes below zero.
            if (contador < 10000000)
                timer.Stop();
            else
                contador -= 10000000;

        }

        /// <summary>
        /// The first change only records the time. Later ones estimate the time left; for example,
        /// a 3 s step with Maximum 100 and Value 40 gives 3 s × 60 = 180 s. The timer starts on the
        /// second change.
        /// </summary>
        private void Pb1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (ultimoPaso == null)
                ultimoPaso = DateTime.Now;
            else {
                var duracionPaso = DateTime.Now.Subtract((DateTime)ultimoPaso);
                ultimoPaso = DateTime.Now;
                cuentaAtras = duracionPaso.Ticks * (long)(pb1.Maximum - pb1.Value);

                if (!timer.IsEnabled)
                    timer.Start();
            }
        }
    }
}
