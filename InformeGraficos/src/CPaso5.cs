/*
 * Drives the chart step of the report window by reacting to its controls. Changing a chart option
 * or a limit text box turns the calculate button tomato red. IniciarCalculos turns it
 * green-yellow, builds the chart calculator that matches the checked chart-type radio button,
 * stores it in grafico and starts it. Later refreshes, and the cap on ticked rows in the selection
 * grid, work through that stored calculator.
 */
using ComplementosInterfaz;
using GEnums;
using InformeGraficos.Paso5;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace InformeGraficos
{
  internal class CPaso5
  {
		/// <summary>
		/// The report window whose controls this class reads and subscribes to; it is set once in
		/// the constructor.
		/// </summary>
		readonly VInforme wnd;
		/// <summary>
		/// Null until IniciarCalculos first finds a checked chart type, so the refresh paths test
		/// it before use.
		/// </summary>
		CCalculoGrafico grafico;

		public CPaso5(VInforme wnd)
		{
			this.wnd = wnd;
			wnd.p5rb1.Checked += new RoutedEventHandler(Fp5_Checked);
			wnd.p5rb2.Checked += new RoutedEventHandler(Fp5_Checked);
			wnd.p5rb3.Checked += new RoutedEventHandler(Fp5_Checked);
			wnd.p5rb4.Checked += new RoutedEventHandler(Fp5_Checked);
			wnd.mnSeleccionar.Click += new RoutedEventHandler(FmnSeleccionar_Click);
			wnd.btCalcular.Click += new RoutedEventHandler(FbtCalcular_Click);
			wnd.txtMax.TextoCambiado += new EventHandler(Txt_TextoCambiado);
			wnd.txtCorte.TextoCambiado += new EventHandler(Txt_TextoCambiado);
		}
		/// <summary>
		/// The IsLoaded check keeps the button from turning red while the window is still being
		/// built and bindings set initial states.
		/// </summary>
		void Fp5_Checked(object sender, RoutedEventArgs e)
		{
			if (wnd.IsLoaded)
				wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
		}
		/// <summary>
		/// Inverts the flag of each highlighted row rather than setting it, so a mixed selection
		/// ends up mixed the other way.
		/// </summary>
		void FmnSeleccionar_Click(object sender, RoutedEventArgs e)
		{
			foreach (System.Data.DataRowView r in wnd.dgSeleccion.SelectedItems)
				((DSSeleccion.SELECCIONRow)r.Row).seleccionado = !((DSSeleccion.SELECCIONRow)r.Row).seleccionado;
		}
		void Txt_TextoCambiado(object sender, EventArgs e)
		{
			if (wnd.IsLoaded)
				wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
		}
		/// <summary>
		/// On a tick, counts the rows now flagged and undoes the tick if there are too many.
		/// Otherwise, and on any untick, it redraws the current chart.
		/// </summary>
		public void CheckBox_SourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (((CheckBox)sender).IsChecked == true)
			{
				// The cap is 201 unless the first option is checked. Then it is the txtMax value
				// plus one, plus five more with the third option, so txtMax 20 allows 21 rows, or
				// 26.
				int max = 201;
				if (wnd.p5rb1.IsChecked ?? false)
				{
					max = (int)wnd.txtMax.GetValor(); max++; ;
					if (wnd.p5rb3.IsChecked ?? false) max += 5;
				}
				int cont = 0;
				foreach (DataRowView r in wnd.dgSeleccion.Items)
					if (((DSSeleccion.SELECCIONRow)r.Row).seleccionado)
						cont++;
				// Ticking is refused once the count of ticked rows exceeds the cap, and the event
				// is marked handled so the chart is not redrawn.
				if (cont > max)
				{
					((CheckBox)sender).IsChecked = false;
					e.Handled = true;
					return;
				}
			}
			if (grafico != null)
				grafico.RefrescarGrafico();
		}

		void FbtCalcular_Click(object sender, RoutedEventArgs e)
		{
			IniciarCalculos();
		}
		/// <summary>
		/// If no chart-type radio button is checked, no calculator is built and grafico keeps its
		/// previous one.
		/// </summary>
		public void IniciarCalculos()
		{
			wnd.btCalcular.Background = new SolidColorBrush(Colors.GreenYellow);
			if (wnd.p2rb1.IsChecked ?? false)
			{
				CElementos g = new CElementos(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb2.IsChecked ?? false)
			{
				CEtapas g = new CEtapas(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb3.IsChecked ?? false)
			{
				CFlujos g = new CFlujos(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb4.IsChecked ?? false)
			{
				CFlujosElementales g = new CFlujosElementales(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb5.IsChecked ?? false)
			{
				CColor g = new CColor(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb6.IsChecked ?? false)
			{
				CSecciones g = new CSecciones(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb7.IsChecked ?? false)
			{
				CContenidos g = new CContenidos(wnd);
				grafico = g;
				g.Iniciar();
			}
			else if (wnd.p2rb8.IsChecked ?? false)
			{
				CAreas g = new CAreas(wnd);
				grafico = g;
				g.Iniciar();
			}
		}
		/// <summary>
		/// Only redraws an existing chart; before the first calculation it does nothing.
		/// </summary>
		public void CambiarTipoGrafico()
		{
			if (wnd.IsLoaded)
				if (grafico != null)
					grafico.RefrescarGrafico();
		}
	}
}
