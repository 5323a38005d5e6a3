/*
 * Provides a WPF control for editing the fuel flows of an element. CtlCombustible only forwards UI
 * events and interface calls to CMetodosCtlCombustible. That class builds on the shared list logic
 * and adds the methane-combustion checkbox and the climate expander. CtlCombustibleDS is the list
 * row model; it copies flow rows and gives each copy its own Combustible child. The constructor
 * must create metodos and then call Iniciar before any other member is used.
 */
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BaseElementos.Combustibles
{
	/// <summary>
	/// Lógica de interacción para CtlCombustible.xaml
	/// </summary>
	internal partial class CtlCombustible : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
	{
		private readonly CMetodosCtlCombustible metodos;
		private bool disposedValue;

		public CtlCombustible(Elementos.CElemento el)
		{
			InitializeComponent();
			// The named XAML elements are passed in constructor parameter order, so txtConsumo
			// arrives as txtCantidad and cbUnidadConsumo as cbUnidadCantidad.
			metodos = new CMetodosCtlCombustible(chkMetano, epClima, el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbCombustible, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtConsumo, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadConsumo, cbUnidadDivisor, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, ctlFiltrar.chkObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion);
			// Iniciar may collapse the climate expander before the shared setup runs.
			metodos.Iniciar();
		}

		#region Eventos Mneu
		/// <summary>
		/// Crear un nuevo elemento en la lista
		/// </summary>
		private void FmnNueva_Click(object sender, RoutedEventArgs e)
		{
			metodos.Nueva();
		}
		/// <summary>
		/// Duplicar un elemento existente en la lista
		/// </summary>
		private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
		{
			metodos.Duplicar();
		}
		/// <summary>
		/// Eliminar elemento de la lista
		/// </summary>
		private void FmnEliminar_Click(object sender, RoutedEventArgs e)
		{
			metodos.Eliminar();
		}
		/// <summary>
		/// Comprobar si en el contextmenu se habilitan o deshabilitan las opciones de editar si hay seleccionado un elemento o ninguno
		/// </summary>
		private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			// Duplicate and delete are only offered while at least one row is selected.
			if (lista.SelectedItems.Count == 0)
			{
				mnDuplicar.IsEnabled = false;
				mnEliminar.IsEnabled = false;
				return;
			}
			else
			{
				mnDuplicar.IsEnabled = true;
				mnEliminar.IsEnabled = true;
			}
		}
		#endregion
		#region Eventos Lista y botones
		private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			metodos.Seleccionar();
		}
		private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
		{
			// The list is filtered first, and the obsolete handler runs only when the filter's
			// obsolete checkbox is set.
			metodos.Filtrar(true);
			if (e.ChkObsoleto)
			{
				metodos.EvFiltroObsoleto();
			}
		}
		private void FbtGuardar_Click(object sender, RoutedEventArgs e)
		{
			metodos.Guardar();
		}
		#endregion
		#region Eventos Elementos
		private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
		{
			metodos.Recalcular();
		}
		private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Selection changes raised before the control has loaded do not trigger a
			// recalculation.
			if (IsLoaded)
			{
				metodos.Recalcular();
			}
		}
		private void FchkInterno_Checked(object sender, RoutedEventArgs e)
		{
			// The null check covers a Checked event that fires before the constructor has assigned
			// metodos.
			metodos?.Recalcular();
		}
		#endregion

		/// <summary>
		/// Asigna el evento que se producirá cuando el control se actualiza
		/// </summary>
		public void CogerEventoActualizado(EventHandler ev)
		{
			metodos.CogerEventoActualizado(ev);
		}

		/// <summary>
		/// Función para usar a la hora de cambiar de control, es el totalDQR y el total con la temática seleccionada
		/// </summary>
		public void GetTotal(ref CResultado totales, ref double dqr)
		{
			metodos.GetTotal(ref totales, ref dqr);
		}

		/// <summary>
		/// Guarda los cambios del datagrid en un elemento dado -> se va a modificar
		/// </summary>
		/// <returns>Devuelve si se ha guardado o no</returns>
		public bool GuardarDataset(Elemento el)
		{
			return metodos.GuardarDataset(el);
		}

		/// <summary>
		/// Comprueba si la sección seleccionada NO SE HA GUARDADO.
		/// </summary>
		public void ComprobarEstadoDatasets()
		{
			metodos.ComprobarEstadoDatasets();
		}
		#region IDisposable Support
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// desechar los datos del estado gestionado (objetos gestionados).
					metodos?.Dispose();
				}
			}
			// The flag is set after the first call, so repeated calls do not dispose metodos
			// again.
			disposedValue = true;
		}

		// Este código se agrega para implementar correctamente el patrón descartable.
		public void Dispose()
		{
			// No cambiar este código. Coloque el código de limpieza en el método Dispose (bool que se establece en true).
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	/// <summary>
	/// Métodos del control CtlCombustible
	/// </summary>
	internal class CMetodosCtlCombustible : CtlMetodosComunes<CtlCombustibleDS>
	{
		private readonly System.Windows.Controls.CheckBox chkMetano;
		private readonly System.Windows.Controls.Expander epClima;
		public CMetodosCtlCombustible(System.Windows.Controls.CheckBox chkMetano, System.Windows.Controls.Expander epClima, Elementos.CElemento elPadre, System.Windows.Controls.UserControl ctl, System.Windows.Controls.DataGrid lista, System.Windows.Controls.ComboBox cbFFuente, System.Windows.Controls.ComboBox cbFCategoria, System.Windows.Controls.ComboBox cbFUbicacion, System.Windows.Controls.Calendar dpFFecha, System.Windows.Controls.ComboBox cbCalidadFlTe, System.Windows.Controls.ComboBox cbCalidadFlG, System.Windows.Controls.ComboBox cbCalidadFlT, System.Windows.Controls.ComboBox cbCalidadFlI, BaseFuentes.Combo.ComboFuente cbFuente, Totales.CtlTotales ctlTotales, Totales.CtlTotales ctlTotalesSel, System.Windows.Controls.TextBox txtNombre, System.Windows.Controls.TextBox txtDescripcion, System.Windows.Controls.TextBox txtFDescripcion, ComplementosInterfaz.TextBoxNumerico txtCantidad, TextBoxNumerico txtDuracion, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste, ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidad2Cantidad, ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste, System.Windows.Controls.CheckBox chkFObsoleto, System.Windows.Controls.CheckBox chkPor, System.Windows.Controls.CheckBox chkInterno, System.Windows.Controls.Button btGuardar, System.Windows.Controls.TextBlock lblPara, System.Windows.Controls.GroupBox panSoloLectura, System.Windows.Controls.StackPanel spPor, System.Windows.Controls.StackPanel spAsignacion) : base(elPadre, new ListaObservable<CtlCombustibleDS>(), TipoSeccion.Combustible, ctl, lista, cbFFuente, cbFCategoria, cbFUbicacion, dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadCantidad, cbUnidad2Cantidad, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, chkFObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion)
		{
			this.chkMetano = chkMetano;
			this.epClima = epClima;
		}

		public override void Iniciar()
		{
			// The climate expander is hidden when the climate impact is not available for method
			// EF31 under the environment's carbon footprint setting.
			if (!Globales.Sesion.GCSesion.GetImpactoDisponible(Metodos.EF31, TipoImpacto.clima, dsa.Entorno.HuellaDeCarbono))
			{
				this.epClima.Visibility = Visibility.Collapsed;
			}
			base.Iniciar();
		}

		public override void Seleccionar()
		{
			// While a filter is running, the methane checkbox is not loaded from the selection.
			// mutexCalculos is set around the assignment so that any Recalcular it triggers
			// returns early.
			if (lista.SelectedItems.Count == 1 && !mutexFiltro)
			{
				CtlCombustibleDS ds = (CtlCombustibleDS)lista.SelectedItem;
				mutexCalculos = true;
				chkMetano.IsChecked = ds.CombustibleFK.CombustionMetano;
				mutexCalculos = false;
			}
			base.Seleccionar();
		}

		protected override void RecalcularTotal()
		{
			// cuenta counts the rows so the DQR becomes an average. Rows with DQR 2, 3 and 4 give
			// 9 / 3 = 3. An empty list skips the division and leaves the DQR at 0.
			double cuenta = 0;
			totales = new CResultado();
			totalDQR = 0;
			DataSetsBase.DatasetsUsuario usuario;
			// If the user datasets cannot be read, the totals stay empty but are still displayed
			// and the update event is still raised.
			if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out usuario) != ResultadoBDOnline.Error)
			{
				foreach (CtlCombustibleDS row in tablaDatos)
				{
					// Each row is copied, so clearing IdDataset below does not change the row
					// shown in the list.
					DataSetsBase.ACV.FlujoDataset flujoRow = CtlCombustibleDS.CrearCopia(dsa, row);
					// A dataset id that is no longer among the user's datasets is cleared on the
					// copy before the impacts are calculated.
					if (row.IdDataset != null && !usuario.Datasets.ExisteId(row.IdDataset.Value))
					{
						flujoRow.IdDataset = null;
					}
					CCombustible flEl = new CCombustible(elPadre.GetDataset(), flujoRow, this.elPadre);
					flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
					totalDQR += flEl.CalcularDQR();
					cuenta++;
				}
				if (cuenta != 0)
				{
					totalDQR /= cuenta;
				}
			}
			ctlTotales.SetTotales(totales, totalDQR, dsa);
			LanzarEvActualizado();
		}
		protected override CtlCombustibleDS CogerDatosInterfazParaGuardar()
		{
			CtlCombustibleDS row = base.CogerDatosInterfazParaGuardar();
			if (row != null)
			{
				// The Combustible child takes its element and environment ids from the flow row,
				// and its methane flag from the checkbox.
				row.CombustibleFK.IdElemento = row.IdElemento;
				row.CombustibleFK.IdEntorno = row.IdEntorno;
				row.CombustibleFK.CombustionMetano = chkMetano.IsChecked.GetValueOrDefault();
			}
			return row;
		}
		protected override void ActualizarDatosEntradaLista(FlujoDataset rds)
		{
			((CtlCombustibleDS)lista.SelectedItem).CombustibleFK.CombustionMetano = rds.CombustibleFK.CombustionMetano;
			base.ActualizarDatosEntradaLista(rds);
		}
		public override void Recalcular()
		{
			if (mutexCalculos) { return; }
			CResultado totsel = new CResultado();
			double dqr = 0;
			// The selection totals are calculated only when a source is chosen and a row is
			// selected. Otherwise the warning is shown and zero totals are displayed.
			if (cbFuente.GetIdActual() != null && lista.SelectedIndex != -1)
			{
				CtlCombustibleDS row = GuardarCamposInterfazEnFlujoBase();
				// The methane flag is not among the shared interface fields, so it is read from
				// the checkbox here.
				row.CombustibleFK.CombustionMetano = chkMetano.IsChecked.GetValueOrDefault();
				CCombustible flEl = new CCombustible(elPadre.GetDataset(), row, this.elPadre);
				flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
				dqr = flEl.CalcularDQR();
				ctlTotalesSel.SetAdvertencia(false);
			}
			else
			{
				ctlTotalesSel.SetAdvertencia(true);
			}
			ctlTotalesSel.SetTotales(totsel, dqr, dsa);
			return;
		}
		public override bool GuardarDataset(Elemento elemento)
		{
			// The fuel ids are synchronised only after the shared save succeeds.
			if (!base.GuardarDataset(elemento)) { return false; }
			if (elemento != null)
			{
				// i advances only on flows that have a Combustible child. Those flows must appear
				// in the same order as tablaDatos. Flows [fuel, other, fuel] map to tablaDatos[0]
				// and tablaDatos[1].
				int i = 0;
				foreach (FlujoDataset fd in elemento.FlujoDatasetFK)
				{
					if (fd.CombustibleFK != null)
					{
						// The child's Id is set to its flow's Id, both in the saved element and in
						// the list row.
						fd.CombustibleFK.Id = fd.Id;
						tablaDatos[i].CombustibleFK.Id = tablaDatos[i].Id;
						i++;
					}
				}
			}
			return true;
		}
	}
	internal class CtlCombustibleDS : ICCtlModeloComunes, ICtlModeloComunes, DataSetsBase.ACV.IActualizarItem, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler? PropertyChanged;

		public void ActualizarItem()
		{
			// A change notification is raised for every public property, so all bindings on the
			// row refresh.
			foreach (var prop in typeof(CtlCombustibleDS).GetProperties())
			{
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop.Name));
			}
		}
		/// <summary>
		/// The constructor is private, so rows are created only through CrearCopia and CrearNueva.
		/// </summary>
		private CtlCombustibleDS(DataSetsBase.DatasetACV dsa) : base(dsa)
		{ }

		public static DataSetsBase.ACV.FlujoDataset CrearCopia(DataSetsBase.DatasetACV dsa, DataSetsBase.ACV.FlujoDataset origen)
		{
			// The copy gets a new Combustible child instead of sharing the source's, so changes
			// made on the copy leave the source untouched. origen.CombustibleFK must not be null.
			return new CtlCombustibleDS(dsa)
			{
				//ICtlModeloComunes
				Id = origen.Id,
				Asignacion = origen.Asignacion,
				Calidad = origen.Calidad,
				Cantidad = origen.Cantidad,
				Cantidad2 = origen.Cantidad2,
				CantidadUA = origen.CantidadUA,
				Coste = origen.Coste,
				Descripcion = origen.Descripcion,
				IdDataset = origen.IdDataset,
				IdElemento = origen.IdElemento,
				IdEntorno = origen.IdEntorno,
				IdSytaLia = origen.IdSytaLia,
				IdtAsignacion = origen.IdtAsignacion,
				IdtCantidad = origen.IdtCantidad,
				IdtCantidad2 = origen.IdtCantidad2,
				IdtCantidadUA = origen.IdtCantidadUA,
				IdtCoste = origen.IdtCoste,
				IduCantidad = origen.IduCantidad,
				Idu2Cantidad = origen.Idu2Cantidad,
				IduCantidad2 = origen.IduCantidad2,
				IduCantidadUA = origen.IduCantidadUA,
				IduCoste = origen.IduCoste,
				Interno = origen.Interno,
				Nombre = origen.Nombre,
				Tipo = origen.Tipo,
				CombustibleFK = new Combustible()
				{
					Id = origen.Id,
					IdElemento = origen.IdElemento,
					IdEntorno = origen.IdEntorno,
					CombustionMetano = origen.CombustibleFK.CombustionMetano
				}
			};
		}
		/// <summary>
		/// Tipo is always set to Combustible, and the row starts with an empty Combustible child.
		/// </summary>
		public static DataSetsBase.ACV.FlujoDataset CrearNueva(DataSetsBase.DatasetACV dsa, TipoSeccion tipo)
		{
			return new CtlCombustibleDS(dsa)
			{
				Tipo = TipoSeccion.Combustible,
				CombustibleFK = new Combustible()
			};
		}
	}
}
