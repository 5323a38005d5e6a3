/*
 * The main report window. It creates the handlers for each wizard step, then loads default values.
 * For administrators it disables the save and clipboard buttons. When the window loads, it
 * preloads step four and runs a first chart calculation. It also sizes the chart fields to the
 * space available, and forwards grid checkbox events to the step-four and step-five handlers.
 */
using GEnums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Globales;
using static Globales.Sesion;
using BaseElementos.Elementos;
using CicloVida;
using ComplementosInterfaz;
using InformeGraficos.Paso5;

namespace InformeGraficos
{
	public partial class VInforme : Ventana
	{
		internal CCicloVida ACV { get; }

		internal CPaso4 Paso4 { get; }

		internal CPaso5 Paso5 { get; }

    public VInforme(CCicloVida acv)
		{
			InitializeComponent();

			// ACV is set before the step handlers run, because they and the chart calculators read
			// it from the window.
			this.ACV = acv;
			CPaso1.Iniciar(this);
			CPaso2.Iniciar(this);
			CPaso3.Iniciar(this);
			Paso4 = new CPaso4(this);
			Paso5 = new CPaso5(this);
			CPaso6.Iniciar(this);

			txtMax.Cargar(20);
			cbPara.Iniciar(acv.GetDataset());
			cbPara.Cargar(0);

			if (GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Admin)
			{
				btGuardar.IsEnabled = false;
				btPortapapeles.IsEnabled = false;
			}
		}
		void Ventana_Loaded(object sender, RoutedEventArgs e)
		{
			// The impact list is preloaded before IniciarCalculos, since the calculators read it
			// through Paso4.
			this.Paso4.Precargar();
			Paso5.CambiarTipoGrafico();
			Paso5.IniciarCalculos();
			// Subtracts 50 from the width and rounds down to a multiple of 50: an actual width of
			// 837 gives 750.
			txtAncho.Cantidad = ((int)colGraf.ActualWidth - 50) / 50 * 50;
			txtAlto.Cantidad = ((int)rowGraf.ActualHeight - 50) / 50 * 50;
		}
		void CheckBoxGrupo_Checked(object sender, RoutedEventArgs e)
		{
			Paso4.CheckBoxGrupo_Checked(sender, e);
		}
		void CheckBoxGrupo_Unchecked(object sender, RoutedEventArgs e)
		{
			Paso4.CheckBoxGrupo_Unchecked(sender, e);
		}
		void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			Paso4.CheckBox_Checked(sender, e);
		}
		void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			Paso4.CheckBox_Unchecked(sender, e);
		}
		void RadioButton_Checked(object sender, RoutedEventArgs e)
		{
			Paso4.RadioButton_Checked(sender, e);
		}
		void CheckBox_SourceUpdated(object sender, DataTransferEventArgs e)
		{
			Paso5.CheckBox_SourceUpdated(sender, e);
		}
		void tamChart_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Copies the host size into the chart, truncated to whole pixels.
			grafico.Size = new System.Drawing.Size((int)tamChart.ActualWidth, (int)tamChart.ActualHeight);
		}
	}
}
