/*
 * Shows a progress window with a time-remaining countdown for work that may run off the UI thread.
 * Once the window has loaded, the progress and text setters post their changes to the UI thread
 * through the captured scheduler. Each progress change sets a new estimate, and a one-second timer
 * counts it down, resyncing when the two drift apart. The cancel flag is only read by the work
 * itself through GetCancelado.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Threading.Tasks;
using Traductor;
using ComplementosInterfaz;
using System.Windows.Threading;

namespace InformeGraficos.Paso5
{
	/// <summary>
	/// Interaction logic for VCalculando.xaml
	/// </summary>
	internal partial class VCalculando : VentanaBase
	{
		bool cancelar = false;
		/// <summary>
		/// Captured in Window_Loaded; the setters need it, so they must not be called before the
		/// window has loaded.
		/// </summary>
		TaskScheduler uiContext;
		readonly DispatcherTimer timer = new DispatcherTimer();
		/// <summary>
		/// Both hold TimeSpan ticks. contador is the value shown, with -1 meaning it has not been
		/// seeded yet, and cuentaAtras is the latest estimate.
		/// </summary>
		private long contador = -1, cuentaAtras;
		DateTime? ultimoPaso;

		public VCalculando()
		{
			InitializeComponent();
			timer.Tick += new EventHandler(Timer_Tick);
			timer.Interval = new TimeSpan(0, 0, 1);
		}
		void Window_Loaded(object sender, RoutedEventArgs e)
		{
			uiContext = TaskScheduler.FromCurrentSynchronizationContext();
		}
		void Button_Click(object sender, RoutedEventArgs e)
		{
			cancelar = true;
			Button boton = sender as Button;
			if (boton != null)
				boton.IsEnabled = false;
			txt.Text = UILocal.Cadena<VInforme>("Cancelling...");
		}

		public void SetMaximo(int tam)
		{
			Task.Factory.StartNew(() =>
				{
					pb1.Maximum = tam;
				}, CancellationToken.None, TaskCreationOptions.None, uiContext);
		}
		public void SetValor(int v)
		{
			Task.Factory.StartNew(() =>
			{
				pb1.Value = v;
			}, CancellationToken.None, TaskCreationOptions.None, uiContext);
		}
		public void Añadir()
		{
			Task.Factory.StartNew(() =>
				{
					pb1.Value++;
				}, CancellationToken.None, TaskCreationOptions.None, uiContext);
		}
		public void SetTexto(string texto)
		{
			Task.Factory.StartNew(() =>
			{
				this.txt.Text = texto;
			}, CancellationToken.None, TaskCreationOptions.None, uiContext);
		}
		/// <summary>
		/// Sets the flag at once so GetCancelado sees it from any thread, then updates the text on
		/// the UI thread; only a click on the button disables it.
		/// </summary>
		public new void Cancelar()
		{
			this.cancelar = true;
			Dispatcher.BeginInvoke(new Action(() =>
			{
				Button_Click(this, null);
			}));
		}
		public bool GetCancelado()
		{
			return cancelar;
		}
		void Timer_Tick(object sender, EventArgs e)
		{
			// After the first seed, the shown value keeps counting on its own and is reset to the
			// estimate only when they differ by more than two seconds, which keeps the display
			// from jumping.
			if (contador == -1)
				contador = cuentaAtras;
			else
			{
				long dif = Math.Abs(cuentaAtras - contador);
				if (dif > 20000000)
					contador = cuentaAtras;
			}
			TimeSpan t = new TimeSpan(contador);
			txtTiempo.Text = Math.Floor(t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");

			// The timer stops once less than a full second remains, so the countdown never goes
			// below zero.
			if (contador < 10000000)
				timer.Stop();
			else contador -= 10000000;
		}
		void Pb1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// The first change only records the time. Later changes multiply the last step's
			// duration by the steps left: 2 s per step with maximum 100 at value 40 gives 120 s.
			if (!ultimoPaso.HasValue)
				ultimoPaso = DateTime.Now;
			else
			{
				TimeSpan duracionPaso = DateTime.Now.Subtract(ultimoPaso.Value);
				ultimoPaso = DateTime.Now;
				cuentaAtras = duracionPaso.Ticks * (long)(pb1.Maximum - pb1.Value);
				if (!timer.IsEnabled)
					timer.Start();
			}
		}
	}
}
