/*
 * Code-behind for the ribbon of menu buttons in the main window, where nearly every handler works
 * on the main window's ctlEntornos through its active life cycle or opens a modal dialog owned by
 * a window. On load it enables, disables or hides buttons by database type, connected user type
 * and licence, and it loads plug-in menu controls from a modulos folder; Dispose later disposes
 * those same plug-ins. Report buttons first check a session counter with ComprobarContadores and
 * lower a session limit by one only when the dialog or generator reports success. Creating,
 * copying and versioning a study follow one order: check the limit, create the record, reserve
 * quota, activate, open; each failed step deletes the new record and gives back what was already
 * reserved.
 */
using BaseFuentes;
using BaseInformesHC;
using Informes;
using InformeCoste;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Reflection;
using System.Windows.Markup;
using Aire.ActualizarEcoinvent;
using Globales;
using static Globales.Sesion;
using GMsj;
using InformeSuelo;
using static Traductor.UILocal;
using static Globales.Unidades;
using static Globales.FlujosElementales;
using InformeGraficos;
using InformeCSV;
using Aire.AbrirEntorno;
using Aire.Buscar;
using Aire.ConvertirADataset;
using Aire.Login;
using Aire.Reemplazar;
using CicloVida;
using PasarelaBD;
using static Globales.Fuentes;
using ComplementosInterfaz;
using InformeTablas;
using ImportarExportar;

namespace Aire.VentanaPrincipal;

internal partial class CtlMenus : Grid, IDisposable, IComponentConnector
{
	/// <summary>
	/// Set once Dispose(true) has run, so the plug-in modules are disposed at most once however
	/// often Dispose is called.
	/// </summary>
	private bool disposedValue;

	public CtlMenus()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Plug-in controls are released only on the disposing path; with false the method just marks
	/// the object as disposed.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				CerrarModulos();
			}
			disposedValue = true;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
	}

	private void Grid_Loaded(object sender, RoutedEventArgs e)
	{
		// User management only applies to a SQL Server database, so the button is disabled for any
		// other back end.
		btUsuarios.IsEnabled = CEstado.EsSQLServer();

		// With SQL Server, database configuration needs an Admin or Normal user (a Lectura user is
		// refused); with any other back end the button is always enabled.
		btConfBD.IsEnabled = CEstado.EsSQLServer() ? (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == GEnums.TipoUsuario.Admin || Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == GEnums.TipoUsuario.Normal) : true;

		// Si se entra como usuario Global se desactivan los botones de creacion/borrado etc
		if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == GEnums.TipoUsuario.Lectura)
		{

			ButtonNuevoHA.IsEnabled = false;
			ButtonNuevoHC.IsEnabled = false;
			ButtonImportar.IsEnabled = false;
			pCicloActual.IsEnabled = false;
			tabEdit.IsEnabled = false;

			btReemplazar.IsEnabled = false;

			pClima.IsEnabled = false;
			pSuelo.IsEnabled = false;
			ccInformeAgua.IsEnabled = false;
			pCoste.IsEnabled = false;

			btResumen.IsEnabled = false;
			btResumenBorrador.IsEnabled = false;
		}

		// Shows or collapses the Ecoinvent-related buttons according to whether Ecoinvent data is
		// available.
		RefrescarEcoinvent();

		// Without the environmental-footprint licence option the HA creation button is collapsed
		// rather than disabled.
		if (!Globales.Sesion.GCSesion.LicenciaConHuellaAmbiental())
		{
			((UIElement)ButtonNuevoHA).Visibility = Visibility.Collapsed;
		}

		// Demo and Bloqueada licences collapse all five *Borrador report buttons; the counted
		// versions of those reports stay visible.
		if (Globales.Sesion.GCSesion.TipoLicencia == GEnums.TipoLicencia.Demo ||
			Globales.Sesion.GCSesion.TipoLicencia == GEnums.TipoLicencia.Bloqueada)
		{
			((UIElement)btResumenBorrador).Visibility = Visibility.Collapsed;
			((UIElement)btDetalleBorrador).Visibility = Visibility.Collapsed;
			((UIElement)btSueloBorrador).Visibility = Visibility.Collapsed;
			((UIElement)btISO14046Borrador).Visibility = Visibility.Collapsed;
			((UIElement)btWFNBorrador).Visibility = Visibility.Collapsed;
		}

		// Plug-ins are loaded only for users who are not Lectura, so for such users tabStart holds
		// no CtlMenuModulo children and CerrarModulos finds nothing to dispose.
		if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() != GEnums.TipoUsuario.Lectura)
		{
			CargarModulos();
		}

		// Index 1 of cbIdioma is English and index 0 Spanish; UI cultures with ISO 639-1 codes es,
		// ca, gl or eu select Spanish, every other culture English.
		int combo = 1; // EN
		if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
			Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
			Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl" ||
			Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
		{
			combo = 0;	// ES
		}

		cbIdioma.SelectedIndex = combo;
	}

	/// <summary>
	/// HC passes true and HA passes false to Nuevo, which hands the flag on to CEntornos.Nuevo.
	/// </summary>
	private void ButtonNuevoHC_Click(object sender, RoutedEventArgs e)
	{
		Nuevo(true);
	}

	private void ButtonNuevoHA_Click(object sender, RoutedEventArgs e)
	{
		Nuevo(false);
	}

	private void ButtonAbrir_Click(object sender, RoutedEventArgs e)
	{
		Abrir();
	}

	private void ButtonImportar_Click(object sender, RoutedEventArgs e)
	{
		Importar();
	}

	private void ButtonExportar_Click(object sender, RoutedEventArgs e)
	{
		Exportar();
	}

	private void ButtonEliminar_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.EliminarCicloActivo();
	}

	private void ButtonCopiarACV_Click(object sender, RoutedEventArgs e)
	{
		CrearCopia();
	}

	private void ButtonVersion_Click(object sender, RoutedEventArgs e)
	{
		CrearVersion();
	}

	private void ButtonConvertirV0_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().ConvertirAV0();
	}

	private void ButtonConvertirHC_Click(object sender, RoutedEventArgs e)
	{
		ConvertirAHC();
	}

	private void ButtonCopiarADataset_Click(object sender, RoutedEventArgs e)
	{
		// The converter works on the active life cycle; the dialog result is not used here.
		Window vConvertir = new VConvertir(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
		{
			Owner = Application.Current.MainWindow
		};
		vConvertir.ShowDialog();
	}

	private void ButtonActualizarEcoinvent_Click(object sender, RoutedEventArgs e)
	{
		VVersiones vActEco = new VVersiones(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
		{
			Owner = Application.Current.MainWindow
		};

		// Only a confirmed dialog opens the study whose id the dialog stores in IdNuevo, which is
		// assumed set whenever it returns true.
		if (vActEco.ShowDialog() == true)
		{
			((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(vActEco.IdNuevo!.Value);
		}
	}

	private void FmnCopiar_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().ClipboardCopiar();
	}

	private void FmnPegar_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.Pegar();
	}

	private void FmnEliminarClipboard_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().ClipboardEliminar();
	}

	/// <summary>
	/// Element-insertion tools set a cross cursor on the grid and record the element type with
	/// SetTipoInsert; drawing tools below use a pen cursor instead.
	/// </summary>
	private void Coproducto_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Cross;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Coproducto);
	}

	private void Subciclo_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Cross;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Subentorno);
	}

	private void Personalizado_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Cross;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Generico);
	}

	private void Ecoinvent_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Cross;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Ecoinvent);
	}
	
	/// <summary>
	/// Links, relations, squares and texts use the pen cursor to tell them apart from the cross
	/// cursor of the element types.
	/// </summary>
	private void FbtEnlace_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Pen;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Enlace);
	}

	private void FbtRelacion_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Pen;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Relacion);
	}

	private void FbtCuadrado_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Pen;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Cuadrado);
	}

	private void FbtTexto_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.bdRejilla.Cursor = Cursors.Pen;
		((MainWindow)Application.Current.MainWindow).ctlEntornos.SetTipoInsert(GEnums.TipoElemento.Texto);
	}

	/// <summary>
	/// Counted detail report: needs a non-zero verification counter, and one unit of the detail
	/// limit is consumed only when the dialog returns true.
	/// </summary>
	private void FbtMidPoint_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			Window vMidPoint = new VResumen(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false)
			{
				Owner = Application.Current.MainWindow
			};
			if (vMidPoint.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfDetalle(1);
			}
		}
	}

	/// <summary>
	/// The draft variant passes true to VResumen and neither checks nor consumes any counter.
	/// </summary>
	private void FbtMidPointBorrador_Click(object sender, RoutedEventArgs e)
	{
		Window vMidPoint = new VResumen(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), true)
		{
			Owner = Application.Current.MainWindow
		};
		vMidPoint.ShowDialog();
	}

	/// <summary>
	/// Graphics and table reports make no counter check, and their owner is the window that hosts
	/// this control rather than the application main window.
	/// </summary>
	private void FbtGraficos_Click(object sender, RoutedEventArgs e)
	{
		Window vInforme = new InformeGraficos.VInforme(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
		{
			Owner = Window.GetWindow(this)
		};
		vInforme.ShowDialog();
	}

	private void FbtTablas_Click(object sender, RoutedEventArgs e)
	{
		Window vInforme = new InformeTablas.VInforme(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
		{
			Owner = Window.GetWindow(this)
		};
		vInforme.ShowDialog();
	}

	/// <summary>
	/// Same counter rule as the other detail reports; on success it also tells the user that
	/// generation has finished.
	/// </summary>
	private void FbtCSV_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			Window vCSV = new InformeCSV.VDetalleCSV(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
			{
				Owner = Application.Current.MainWindow
			};
			if (vCSV.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfDetalle(1);
				MsgBox.Ver(Cadena<App>("report generation finished"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}
	}

	/// <summary>
	/// Graphic report checks numRepInf (ComprobarContadores(false)) and consumes the graphics
	/// limit, not the detail limit.
	/// </summary>
	private void FbtGrafico_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(false))
		{
			Window vSeleccion = new BaseInformesHC.VSeleccionMetodo(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), true, false)
			{
				Owner = Application.Current.MainWindow
			};
			if (vSeleccion.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfGraficos(1);
			}
		}
	}

	private void FbtDetalle_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			Window vSeleccion = new BaseInformesHC.VSeleccionMetodo(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false, false)
			{
				Owner = Application.Current.MainWindow
			};
			if (vSeleccion.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfDetalle(1);
			}
		}
	}

	/// <summary>
	/// Draft detail report: the third VSeleccionMetodo argument is true and no counter is checked
	/// or consumed.
	/// </summary>
	private void FbtBorrador_Click(object sender, RoutedEventArgs e)
	{
		Window vSeleccion = new BaseInformesHC.VSeleccionMetodo(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false, true)
		{
			Owner = Application.Current.MainWindow
		};
		vSeleccion.ShowDialog();
	}

	private void FbtSuelo_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			Window vSelMetodo = new InformeSuelo.VSeleccionMetodo(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false)
			{
				Owner = Application.Current.MainWindow
			};
			if (vSelMetodo.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfDetalle(1);
			}
		}
	}

	private void FbtBorradorSuelo_Click(object sender, RoutedEventArgs e)
	{
		Window vSelMetodo = new InformeSuelo.VSeleccionMetodo(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), true)
		{
			Owner = Application.Current.MainWindow
		};
		vSelMetodo.ShowDialog();
	}

	private void FbtISO14046_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			Window vISO = new VISO14046(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false)
			{
				Owner = Application.Current.MainWindow
			};
			if (vISO.ShowDialog() == true)
			{
				GCSesion.ReducirLimiteInfDetalle(1);
			}
		}
	}

	private void FbtBorrador_ISO14046_Click(object sender, RoutedEventArgs e)
	{
		Window vISO = new Informes.VISO14046(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), true)
		{
			Owner = Application.Current.MainWindow
		};
		vISO.ShowDialog();
	}

	/// <summary>
	/// Water-footprint generation reports success through the bool returned by Generar instead of a
	/// dialog result; only true consumes a detail unit.
	/// </summary>
	private void FbtHidrica_Click(object sender, RoutedEventArgs e)
	{
		if (ComprobarContadores(true))
		{
			if (CHUellaHidrica.Generar(Application.Current.MainWindow, ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), false))
			{
				GCSesion.ReducirLimiteInfDetalle(1);
			}
		}
	}

	private void FbtBorrador_Hidrica_Click(object sender, RoutedEventArgs e)
	{
		CHUellaHidrica.Generar(Application.Current.MainWindow, ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), true);
	}

	/// <summary>
	/// Cost report needs only a currency choice; it has no counter check.
	/// </summary>
	private void FbtCoste_Click(object sender, RoutedEventArgs e)
	{
		Window vSelMoneda = new VSeleccionMoneda(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo())
		{
			Owner = Application.Current.MainWindow
		};
		vSelMoneda.ShowDialog();
	}

	/// <summary>
	/// Both handlers save the current graphic and differ only in the flag passed to
	/// GuardarGraficoActual (false here, true for the SC variant).
	/// </summary>
	private void GuardarGrafico_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.GuardarGraficoActual(false);
	}

	private void GuardarGraficoSC_Click(object sender, RoutedEventArgs e)
	{
		((MainWindow)Application.Current.MainWindow).ctlEntornos.GuardarGraficoActual(true);
	}

	private void FbtBuscar_Click(object sender, RoutedEventArgs e)
	{
		Buscar();
	}

	private void FbtReemplazar_Click(object sender, RoutedEventArgs e)
	{
		Reemplazar();
	}

	private void HojaCalculos_Click(object sender, RoutedEventArgs e)
	{
		// The spreadsheet receives the active study's read-only flag, dataset and event handler so
		// it can respect read-only mode and notify the study.
		CCicloVida ccv = ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo();

		Window vHojaCalculo = new VHojaCalculo(ccv.GetSoloLectura(), ccv.GetDataset(), ccv.GetEvCicloVida()) {
			Owner = Application.Current.MainWindow
		};
		vHojaCalculo.ShowDialog();
	}

	private void Usuarios_Click(object sender, RoutedEventArgs e)
	{		
		Window vUsuarios = new VUsuarios()
		{
			Owner = Application.Current.MainWindow
		};
		vUsuarios.ShowDialog();
	}

	private void BasesDatos_Click(object sender, RoutedEventArgs e)
	{
		Window vBDPer = new VBDPersonalizada()
		{
			Owner = Application.Current.MainWindow
		};
		vBDPer.ShowDialog();
	}

	private void CbIdioma_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// Ignores selection changes raised before the control is loaded, so filling the combo does
		// not trigger a language switch.
		if (IsLoaded)
		{
			CambiarIdioma(((ComboBox)sender).SelectedIndex == 0);
		}
	}

	/// <summary>
	/// App.EnEspañol is set before the units are reloaded, because GCUnidades.CambiarIdioma(null)
	/// reloads them for the current setting. If that reload fails the method stops, so the
	/// preference is not saved and factors keep their language while App.EnEspañol has already
	/// changed. The saved byte is 1 for Spanish and 0 for English: choosing combo index 0 saves 1.
	/// </summary>
	private static void CambiarIdioma(bool español)
	{
		App.EnEspañol = español;
		if (!GCUnidades.CambiarIdioma(default(bool?)))
		{
			MsgBox.Ver(Cadena<App>("Error loading language strings for units"), "Air.e LCA", MessageBoxButton.OK, MessageBoxImage.Hand);
			return;
		}
		CUsuario.GuardarIdioma((byte)(español ? 1u : 0u));
		GCFactores.CambiarIdioma();
	}

	private void Unidades_Click(object sender, RoutedEventArgs e)
	{
		Window vUnidades = new VUnidades()
		{
			Owner = Application.Current.MainWindow
		};
		vUnidades.ShowDialog();
	}

	private void Manual_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			// The manual path is a localized string, so each language can point to its own PDF;
			// shell execution opens it with the associated viewer.
			Process.Start(new ProcessStartInfo(Cadena<App>("Manual.pdf")) { UseShellExecute = true });
		}
		catch
		{
		}
	}

	private void Acercade_Click(object sender, RoutedEventArgs e)
	{
		Window vAcercaDe = new VAcercaDe()
		{
			Owner = Application.Current.MainWindow
		};
		vAcercaDe.ShowDialog();
	}

	/// <summary>
	/// Scans .\modulos relative to the current working directory. A DLL is used only if it exports
	/// exactly two types and the second is named CtlMenuModulo; that type is built through its
	/// parameterless constructor and appended to the StackPanel inside tabStart. A DLL that fails
	/// to load or construct is skipped silently, so one bad module does not stop the rest.
	/// </summary>
	private void CargarModulos()
	{
		if (Directory.Exists(".\\modulos"))
		{
			foreach (string file in Directory.GetFiles(".\\modulos", "*.dll"))
			{
				// Se carga el módulo, se inicializa el control del módulo y se inserta en el stack
				try
				{
					Assembly ensamblado = Assembly.LoadFrom(file);
					// GetExportedTypes is called up to three times per file; with a DLL exporting
					// three types the length test fails and the file is ignored.
					if (ensamblado.GetExportedTypes().Length == 2 && ensamblado.GetExportedTypes()[1].Name == "CtlMenuModulo")
					{
						dynamic instancia = Activator.CreateInstance(ensamblado.GetExportedTypes()[1]);
						((StackPanel)tabStart.Content).Children.Add(instancia);
					}
				}
				catch
				{
				}
			}
		}
	}

	/// <summary>
	/// Plug-ins are recognized only by the type name CtlMenuModulo, and those that do not implement
	/// IDisposable are left alone.
	/// </summary>
	private void CerrarModulos()
	{
		foreach (UIElement item in ((StackPanel)tabStart.Content).Children)
		{
			if (item.GetType().Name == "CtlMenuModulo")
			{
				IDisposable ctlModulo = item as IDisposable;
				if (ctlModulo != null)
				{
					ctlModulo.Dispose();
				}
			}
		}
	}

    /// <summary>
    /// Public so the Ecoinvent buttons can be refreshed again after the available sources change,
    /// not only on load.
    /// </summary>
    public void RefrescarEcoinvent()
	{
		if (!GCFuentes.Ecoinvent.TieneEcoinvent())
		{
			Ecoinvent.Visibility = Visibility.Collapsed;
			btEnlace.Visibility = Visibility.Collapsed;
			btActualizarEcoinvent.Visibility = Visibility.Collapsed;
		}
		else
		{
			Ecoinvent.Visibility = Visibility.Visible;
			btEnlace.Visibility = Visibility.Visible;
			btActualizarEcoinvent.Visibility = Visibility.Visible;
		}
	}

	public void Abrir()
	{
		// The open dialog is disposable and is released by the using block once every selected
		// study has been opened.
		using (VAbrirEntorno vAbrir = new VAbrirEntorno())
		{
			vAbrir.Owner = Application.Current.MainWindow;
			vAbrir.ShowDialog();
			// Selections are read whatever ShowDialog returned, so a cancelled dialog opens only
			// what it reports as selected; each pair passes the id and its flag to Abrir.
			foreach ((ushort, bool) entornoSeleccionado in vAbrir.GetEntornosSeleccionados())
			{
				((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(entornoSeleccionado.Item1, entornoSeleccionado.Item2);
			}
		}
	}

	public void NuevoHC()
	{
		Nuevo(hc: true);
	}

	public void NuevoHA()
	{
		Nuevo(hc: false);
	}

	/// <summary>
	/// Order matters: the session limit is checked before creation, the new record is deleted if
	/// the quota cannot be reserved or activation fails, and the data view is shown only when the
	/// study actually opens.
	/// </summary>
	private void Nuevo(bool hc)
	{
		ushort? new_id = null;

		if (!Globales.Sesion.GCSesion.ComprobarLimiteEntornos())
		{
			return;
		}

		// CEntornos.Nuevo fills new_id by reference; after a true return the code treats it as
		// non-null.
		if (CEntornos.Nuevo(ref new_id, hc))
		{
			if (Globales.Sesion.GCSesion.ReducirLimiteEntornos(1))
			{
				if (!CEntornos.Activar(new List<ushort>(1) { new_id!.Value }))
				{
					CEntornos.Borrar(new_id.Value);
					return;
				}
				if (((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(new_id.Value))
				{
					((MainWindow)Application.Current.MainWindow).ctlEntornos.VerDatos();
				}
			}
			else
			{
				CEntornos.Borrar(new_id!.Value);
			}
		}
	}

	private void Importar()
	{
		ushort? new_id = null;

		// A study is opened only if the read succeeds and produced an id.
		if (CImportar.Leer(ref new_id) && new_id != null)
		{
			((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(new_id.Value);
		}
	}

	public void Exportar()
	{
		// Writes the dataset of the active study; nothing is opened or reloaded afterwards.
		CExportar.Escribir(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetDataset());
	}

	/// <summary>
	/// Copies the active study into a new record of the same footprint type (its HuellaDeCarbono).
	/// Besides one study unit it reserves one box per element of the source dataset, and each
	/// failure path undoes exactly the reservations made so far by calling the same methods with
	/// negative amounts.
	/// </summary>
	private void CrearCopia()
	{
		if (!Globales.Sesion.GCSesion.ComprobarLimiteEntornos())
		{
			return;
		}

		ushort? new_id = null;
		if (CEntornos.Nuevo(ref new_id, ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetDataset().Entorno.HuellaDeCarbono))
		{
			if (!Globales.Sesion.GCSesion.ReducirLimiteEntornos(1))
			{
				CEntornos.Borrar(new_id!.Value);
				return;
			}

			// If the boxes cannot be reserved, the study unit taken just before is returned with
			// ReducirLimiteEntornos(-1).
			if (!Globales.Sesion.GCSesion.ReducirLimiteCuadros(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetDataset().Elementos.Count))
			{
				CEntornos.Borrar(new_id!.Value);
				Globales.Sesion.GCSesion.ReducirLimiteEntornos(-1);
				return;
			}

			CCicloVida ccv = ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo();

			// Se añade " copy" al nombre, pero se recorta si es necesario para respetar la longitud máxima.
			string nombre = ccv.GetDatosEntorno().Nombre;
			// Names over 247 characters are cut to 244 plus "..." (247 in total) before the space
			// and the translated word are added; a 300-character name with the word "copy" ends up
			// 252 characters long.
			if (nombre.Length > 247)
			{
				nombre = nombre[..244] + "...";
			}
			nombre = nombre + " " + Cadena<App>("copy");

			// Activation failure and copy failure both roll back the record, the study unit and
			// the element-count boxes.
			if (CEntornos.CrearCopia(ccv.GetId(), new_id!.Value, nombre))
			{
				if (!CEntornos.Activar(new List<ushort>(1) { new_id!.Value }))
				{
					CEntornos.Borrar(new_id.Value);
					Globales.Sesion.GCSesion.ReducirLimiteEntornos(-1);
					Globales.Sesion.GCSesion.ReducirLimiteCuadros(-ccv.GetDataset().Elementos.Count);
					return;
				}
				else
				{
					MsgBox.Ver(Cadena<App>("The copy has been created."),
						"Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
				}
				if (((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(new_id.Value))
				{
					((MainWindow)Application.Current.MainWindow).ctlEntornos.VerDatos();
				}
			}
			else
			{
				CEntornos.Borrar(new_id.Value);
				Globales.Sesion.GCSesion.ReducirLimiteEntornos(-1);
				Globales.Sesion.GCSesion.ReducirLimiteCuadros(-ccv.GetDataset().Elementos.Count);
			}
		}
	}

	/// <summary>
	/// Same sequence as CrearCopia but reserves no boxes, so the rollbacks return only the study
	/// unit.
	/// </summary>
	private void CrearVersion()
	{
		if (!Globales.Sesion.GCSesion.ComprobarLimiteEntornos())
		{
			return;
		}

		ushort? new_id = null;
		if (CEntornos.Nuevo(ref new_id, ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetDataset().Entorno.HuellaDeCarbono))
		{
			if (!Globales.Sesion.GCSesion.ReducirLimiteEntornos(1))
			{
				CEntornos.Borrar(new_id!.Value);
				return;
			}
			if (CEntornos.CrearVersion(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetId(), new_id!.Value))
			{
				if (!CEntornos.Activar(new List<ushort>(1) { new_id!.Value }))
				{
					CEntornos.Borrar(new_id.Value);
					Globales.Sesion.GCSesion.ReducirLimiteEntornos(-1);
					return;
				}
				else
				{
					MsgBox.Ver(Cadena<App>("The version has been created."),
						"Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
				}

				if (((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(new_id.Value))
				{
					((MainWindow)Application.Current.MainWindow).ctlEntornos.VerDatos();
				}
			}
			else
			{
				CEntornos.Borrar(new_id.Value);
				Globales.Sesion.GCSesion.ReducirLimiteEntornos(-1);
			}
		}
	}

	/// <summary>
	/// After a successful conversion the study is closed and opened again by the same id so it is
	/// reloaded as HC; it is reopened only if closing succeeded.
	/// </summary>
	private void ConvertirAHC()
	{
		ushort id = ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetId();
		if (CEntornos.ConvertirAHC(id))
		{
			if (((MainWindow)Application.Current.MainWindow).ctlEntornos.CerrarCicloActivo())
			{
				((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(id);
			}
		}
	}

	public void Buscar()
	{
		BuscarDlg(new VBuscar(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo()));
	}

	/// <summary>
	/// Same search as the parameterless overload, but hands the given source to the dialog.
	/// </summary>
	public void Buscar(object fuente)
	{
		BuscarDlg(new VBuscar(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo(), fuente));
	}

	/// <summary>
	/// On confirmation the dialog returns a study id and an optional element id by reference. The
	/// element search runs on whatever GetCicloVidaActivo returns after Abrir succeeds, and an
	/// element id alone, with no study id, is ignored.
	/// </summary>
	private void BuscarDlg(VBuscar dlg)
	{
		dlg.Owner = Application.Current.MainWindow;
		if (dlg.ShowDialog() == true)
		{
			ushort? id_ec = null;
			ushort? id_elemento = null;
			dlg.GetResultado(ref id_ec, ref id_elemento);

			if (id_ec != null)
			{
				if (((MainWindow)Application.Current.MainWindow).ctlEntornos.Abrir(id_ec.Value))
				{
					if (id_elemento != null)
					{
						((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().Buscar(id_elemento.Value);
					}
				}
			}
		}
	}

	private void Reemplazar()
	{
		// The current method and impact are taken from the main window's combos, so the replace
		// dialog works on the selection on screen.
		GEnums.Metodos metodo = ((MainWindow)Application.Current.MainWindow).ctlEntornos.cbMetodos.GetMetodo();
		GEnums.TipoImpacto impacto = ((MainWindow)Application.Current.MainWindow).ctlEntornos.cbImpactos.GetImpacto();
    
        VReemplazar vReemplazar = new VReemplazar(((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetDataset(), metodo, impacto)
        {
            Owner = Application.Current.MainWindow
        };
        vReemplazar.ShowDialog();
        // After the dialog closes, the active study gets an ActualizarCalculos event so views
        // reflect any replacements. The event is skipped when no handler is set.
        vReemplazar.Dispose();

        ((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo().GetEvCicloVida()?.Invoke(null, new CEvCicloVidaArgs(EvCicloVida.ActualizarCalculos));
	}

	/// <summary>
	/// Reads four session counters and returns false when they cannot be read. verificacion true
	/// tests numRepVer and false tests numRepInf, both as non-zero: with numRepInf 3 and numRepVer
	/// 0 a graphic report may run but detail reports are refused.
	/// </summary>
	private static bool ComprobarContadores(bool verificacion)
	{
		int numAmbos = 0;
		int numAccesos = 0;
		int numRepInf = 0;
		int numRepVer = 0;

		if (!GCSesion.LeerContadores(ref numAmbos, ref numAccesos, ref numRepInf, ref numRepVer))
		{
			return false;
		}

		if (!verificacion)
		{
			return numRepInf != 0;
		}
		return numRepVer != 0;
	}
}
