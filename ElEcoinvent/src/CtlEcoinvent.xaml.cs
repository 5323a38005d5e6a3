/*
 * Hosts the editing panel for one Ecoinvent box: a grid of its Ecoinvent flows and
 * aggregated-element flows, filter controls for choosing a dataset, and per-flow fields for
 * quantity, units, cost, allocation and quality. Iniciar loads the rows from the parent box,
 * Seleccionar copies the selected row into the fields, and Guardar writes the fields back.
 * Recalcular computes impacts for an unsaved copy of the selected row, and RecalcularTotal sums
 * every row into the totals that GetTotal hands to callers. GuardarDataset then GuardarEnBdTodo
 * persist the rows, turning personalized flows into new boxes that are kept in nuevosCuadros and
 * nuevosAgregados between those calls.
 */
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using Dibujables;
using ComplementosInterfaz.Combos;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using Ecoinvent.Combo;
using Globales;
using static Globales.Fuentes;
using static Globales.Sesion;
using static Globales.Unidades;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static BDFuentes.ClasesInternas.CEcoinvent;
using static Dibujables.CRecolocarCuadros;
using FuenteEcoinvent = BDFuentes.ClasesInternas.CEcoinvent;
using Traductor;

namespace ElEcoinvent
{
	/// <summary>
	/// Interaction logic for CtlEcoinvent.xaml
	/// </summary>
	internal partial class CtlEcoinvent : IDisposable, IBGuardable, IActualizado
	{
		private readonly CEcoinvent padre;
		/// <summary>
		/// While true, Filtrar returns at once, so filter combos can be repopulated or reset
		/// without each change running a search.
		/// </summary>
		private bool mutexFiltro;
		/// <summary>
		/// While true, Recalcular returns at once; Seleccionar sets it while it loads fields so
		/// their change events do not recalculate from half-loaded values.
		/// </summary>
		private bool mutexCalculos;
		private event EventHandler? EvActualizado;
		/// <summary>
		/// Holds only the last handler given to CogerEventoActualizado, which is the one Dispose
		/// unsubscribes.
		/// </summary>
		private EventHandler? evCogido;
		/// <summary>
		/// Sum of all rows' impacts from the last RecalcularTotal; GetTotal adds it into the
		/// caller's result.
		/// </summary>
		private CResultado totales = new();
		/// <summary>
		/// Average DQR over all rows from the last RecalcularTotal.
		/// </summary>
		private double totalDQR;
		private readonly DispatcherTimer buscarTimer = new();
		private bool disposed;
		private ListaObservable<CtlEcoinventDS> tablaDatos = new();
		/// <summary>
		/// Boxes created for personalized flows by GuardarDataset with a non-null element, later
		/// added to the canvas by GuardarEnBdTodo or discarded if that save fails.
		/// </summary>
		private readonly List<CEcoinvent> nuevosCuadros = [];
		/// <summary>
		/// Pending aggregate flows paired with their Ecoinvent dataset id; UPRsNuevosAgregados
		/// expands each into flows of the matching box in nuevosCuadros.
		/// </summary>
		private readonly List<(ulong idEcoinvent, FlujoEcoinventAgregado copiaAgregado)> nuevosAgregados = [];

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Detaches every handler that Iniciar and CogerEventoActualizado attached to longer-lived
		/// objects and disposes the input controls; the flag is set even when called from the
		/// finalizer path.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					padre.GetDataset().Calculos.CollectionChanged -= Calculos_CollectionChanged;
					padre.GetDataset().Calculos.PropertyChanged -= Calculos_PropertyChanged;
					if (evCogido is not null)
						EvActualizado -= evCogido;
					ctlTotales.SoltarEventoCambiado(Totales_Ev);

					cbEcoinvent.Dispose();
					tablaDatos = null!;
					txtCantidad.Dispose();
					txtCoste.Dispose();
					txtDuracion.Dispose();
					txtPara.Dispose();
					txtProporcion.Dispose();
				}
			}
			disposed = true;
		}

		public CtlEcoinvent(CEcoinvent el)
		{
			padre = el;
			InitializeComponent();
			// The 750 ms interval is a debounce for the product text box: Filtrar runs only once
			// typing pauses that long.
			buscarTimer.Interval = new TimeSpan(0, 0, 0, 0, 750);
			buscarTimer.Tick += BuscarTimer_Tick;
			// The whole control is disabled while the dataset combo loads, which also makes
			// GuardarDataset refuse to save in that time.
			cbEcoinvent.EvCargando += CbEcoinvent_EvCargando;
			Iniciar();
		}

		private void BuscarTimer_Tick(object? sender, EventArgs e)
		{
			buscarTimer.Stop();
			Filtrar();
		}

		#region Eventos
		private void FmnNueva_Click(object sender, RoutedEventArgs e)
		{
			Nueva();
		}
		private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
		{
			Duplicar();
		}
		private void FmnEliminar_Click(object sender, RoutedEventArgs e)
		{
			Eliminar();
		}
		private void FmnPersonalizarSi_Click(object sender, RoutedEventArgs e)
		{
			Personalizar(true);
		}
		private void FmnPersonalizarNo_Click(object sender, RoutedEventArgs e)
		{
			Personalizar(false);
		}
		private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			// With nothing selected, every row action is disabled; otherwise ComprobarMenu decides
			// from which rows are selected.
			if (lista.SelectedItems.Count == 0)
			{
				mnDuplicar.IsEnabled = false;
				mnEliminar.IsEnabled = false;
				mnPersonalizarSi.IsEnabled = false;
				mnPersonalizarNo.IsEnabled = false;
			}
			else
				ComprobarMenu();
		}
		private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Seleccionar();
		}
		private void CbEcoinvent_EvCargando(object? sender, ComboBusquedaBase.CargandoEventArgs e)
		{
			IsEnabled = !e.Cargando;
		}
		private void FtxtFProducto_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Restarting the timer on every keystroke delays filtering until 750 ms after the last
			// change.
			buscarTimer.Stop();
			buscarTimer.Start();
		}
		private void CbFiltrarFuente_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Filtrar();
		}


		private void FbtGuardar_Click(object sender, RoutedEventArgs e)
		{
			Guardar();
		}
		private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
		{
			Recalcular();
		}
		private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Recalcular();
		}
		private void Fchk_Checked(object sender, RoutedEventArgs e)
		{
			// Checkbox events fired while the XAML is still loading are ignored.
			if (IsLoaded)
				Recalcular();
		}
		#endregion

		#region Iniciar
		/// <summary>
		/// Builds the grid rows from copies of the parent's flows, so edits only reach the parent
		/// on save, then configures the layout and subscribes to calculation and totals events.
		/// </summary>
		private void Iniciar()
		{
			lista.DataContext = tablaDatos;
			foreach (FlujoEcoinvent item in padre.GetDatosBase().FlujoEcoinventFK)
			{
				CtlEcoinventDS cer = CtlEcoinventDS.CrearCopia(padre.GetDataset(), item);
				cer.NOMBRE_TIPO = "Ecoinvent";
				tablaDatos.Add(cer);
			}
			foreach (FlujoEcoinventAgregado item in padre.GetDatosBase().FlujoEcoinventAgregadoFK)
			{
				CtlEcoinventDS cer = CtlEcoinventDS.CrearCopia(padre.GetDataset(), item);
				// Aggregated rows are marked with link value 1 and take their name and description
				// from the aggregated element, which must exist in the dataset.
				cer.ENLACE = 1;
				Elemento el = padre.GetDataset().Elementos.Find((x) => x.Id == item.IdElementoAgregado)!;
				switch (el.Tipo)
				{
					case GEnums.TipoElemento.Generico:
						cer.NOMBRE_TIPO = ResC.CadenaV("sf143");
						break;
					case GEnums.TipoElemento.Ecoinvent:
						cer.NOMBRE_TIPO = "Ecoinvent";
						break;
					case GEnums.TipoElemento.Subentorno:
						cer.NOMBRE_TIPO = ResC.CadenaV("sf245");
						break;
				}
				cer.Nombre = el.Nombre;
				cer.Descripcion = el.Descripcion;
				tablaDatos.Add(cer);
			}
			IniciarFiltros();
			if (padre.EstaAgregado())
			{
				ctlTotales.SetAgregado();
				ctlTotalesSel.SetAgregado();
				// Columns are removed from the highest index down so each removal leaves the lower
				// indices unchanged.
				lista.Columns.RemoveAt(10);
				lista.Columns.RemoveAt(9);
				lista.Columns.RemoveAt(8);
				lista.Columns.RemoveAt(7);
				spAsignacion.Visibility = Visibility.Hidden;
				chkInterno.Visibility = Visibility.Hidden;
				chkEnergia.Visibility = Visibility.Hidden;
				lblPara.Visibility = Visibility.Visible;
				cbUnidadPara.Visibility = Visibility.Hidden;
				txtPara.Visibility = Visibility.Hidden;
				// Shows a fixed reference amount of the form "1 unit" or "1 unit * unit2" followed
				// by the aggregated element's name, in place of the editable "for" amount.
				lblPara.Text = "1 " + GCUnidades.GetNombreUnidad(padre.FlujoAgregadoEnPadre.IduElementoAgregado) + (padre.FlujoAgregadoEnPadre.IduElementoAgregado2 is null ? "" : " * " + GCUnidades.GetNombreUnidad(padre.FlujoAgregadoEnPadre.IduElementoAgregado2!.Value));
				lblPara.Text += " " + padre.GetDataset().Elementos.Find((x) => x.Id == padre.FlujoAgregadoEnPadre.IdElementoAgregado)!.Nombre;
			}
			cbUnidadPara.Iniciar(padre.GetDataset());
			ctlTotales.SoloHC = padre.GetDataset().Entorno.HuellaDeCarbono;
			ctlTotalesSel.SoloHC = ctlTotales.SoloHC;
			ctlTotales.CogerEventoCambiado(Totales_Ev);
			// These subscriptions are undone in Dispose.
			padre.GetDataset().Calculos.CollectionChanged += Calculos_CollectionChanged;
			padre.GetDataset().Calculos.PropertyChanged += Calculos_PropertyChanged;
			cbEcoinvent.SeleccionCambiada += CbFuente_SeleccionCambiada;
			if (padre.GetSoloLectura())
				btGuardar.Visibility = Visibility.Hidden;
			RecalcularTotal();
		}

		/// <summary>
		/// Refills the source, version, location and category filter combos; mutexFiltro keeps
		/// their SelectionChanged handlers from filtering while items are added.
		/// </summary>
		private void IniciarFiltros()
		{
			mutexFiltro = true;
			cbFCategoria.Items.Clear();
			cbFUbicacion.Items.Clear();
			cbFFuente.Items.Clear();
			cbFFuente.Items.Add("APOS");
			cbFFuente.Items.Add("Consequential");
			cbFFuente.Items.Add("Cut-off");
			if (GCSesion.LicenciaConEcoinventEN15804())
				cbFFuente.Items.Add("EN15804");
			// Index 2 selects the "Cut-off" entry by default.
			cbFFuente.SelectedIndex = 2;
			foreach (uint item in GEnums.VersionEcoinvent.GetLista())
				if (GCFuentes.Ecoinvent.TieneEcoinvent(item))
					_ = cbVersion.AñadirItem(item, "v." + GEnums.VersionEcoinvent.GetTxtVersion(((ulong)item << 32) + 1));
			// The last version added is selected.
			cbVersion.SelectedIndex = cbVersion.Items.Count - 1;
			// The "(All)" location sits at index 0 with key 0, which Filtrar treats as no location
			// filter.
			cbFUbicacion.SelectedIndex = cbFUbicacion.AñadirItem(0, ResC.Cadena("(All)"));
			foreach (Ubicacion item in GCFuentes.Ecoinvent.GetUbicaciones())
				_ = cbFUbicacion.AñadirItem(item.Id, item.Nombre);
			// The "(All)" category uses uint.MaxValue as key, which Filtrar skips.
			cbFCategoria.SelectedIndex = cbFCategoria.AñadirItem(uint.MaxValue, ResC.Cadena("(All)"));
			foreach (Categoria item in GCFuentes.Ecoinvent.GetCategorias())
			{
				// Each category name is built as a path from its ancestors, found by masking the
				// id: for 0x010203 the top level is 0x010000, the second 0x010200 (bits 0xFF00 are
				// set), bits 0xF0 are zero so no third level, and the low nibble 3 adds the item's
				// own name, giving "Top->Middle->Item".
				if (item.Id != 0)
				{
					// The top-level category is required to exist; lower levels are appended only
					// when found.
					string n = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (item.Id & 0xFF0000))!.Nombre;
					if ((item.Id & 0xFF00) != 0)
					{
						Categoria? cat = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (item.Id & 0xFFFF00));
						if (cat is not null)
							n += "->" + cat.Nombre;
					}
					if ((item.Id & 0xF0) != 0)
					{
						Categoria? cat = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (item.Id & 0xFFFFF0));
						if (cat is not null)
							n += "->" + cat.Nombre;
					}
					if ((item.Id & 0xF) != 0)
						n += "->" + item.Nombre;
					cbFCategoria.AñadirItem(item.Id, n);
				}
			}
			// Items are sorted by their displayed path so children follow their parents
			// alphabetically.
			cbFCategoria.Items.SortDescriptions.Clear();
			cbFCategoria.Items.SortDescriptions.Add(new("Content", System.ComponentModel.ListSortDirection.Ascending));
			mutexFiltro = false;
		}

		#endregion

		#region Eventos cache
		/// <summary>
		/// May be raised off the UI thread, so each step is invoked on the dispatcher in order:
		/// pass the chosen method and impact to the dataset combo, then recompute the selected row,
		/// then the total.
		/// </summary>
		private void Totales_Ev(object? sender, EventArgs e)
		{
			Action a = delegate
			{
				cbEcoinvent.Metodo = ctlTotales.Metodo;
				cbEcoinvent.Impacto = ctlTotales.Impacto;
			};
			Dispatcher.Invoke(a);
			a = () => Recalcular();
			Dispatcher.Invoke(a);
			a = () => RecalcularTotal();
			Dispatcher.Invoke(a);
		}
		/// <summary>
		/// Each call adds a handler, but only the latest is remembered for removal in Dispose.
		/// </summary>
		public void CogerEventoActualizado(EventHandler ev)
		{
			EvActualizado += ev;
			evCogido = ev;
		}
		private void Calculos_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			lista.Items.Refresh();
		}
		private void Calculos_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			lista.Items.Refresh();
		}
		#endregion

		#region Editar
		#region Lista
		/// <summary>
		/// Adds an empty row with no dataset, selects and scrolls to it, and refreshes the totals;
		/// the unit -3 matches what GuardarRowLista stores when no dataset is chosen.
		/// </summary>
		private void Nueva()
		{
			CtlEcoinventDS cer = CtlEcoinventDS.CrearNueva(padre.GetDataset());
			cer.Nombre = ResC.CadenaV("sf108");
			cer.IdElemento = padre.GetDatosBase().Id;
			cer.IdEntorno = padre.GetDatosBase().IdEntorno;
			cer.IduCantidad = -3;
			cer.NOMBRE_TIPO = "Ecoinvent";
			tablaDatos.Add(cer);
			foreach (CtlEcoinventDS item in lista.Items)
			{
				if (item == cer)
				{
					lista.SelectedItem = item;
					lista.ScrollIntoView(lista.SelectedItem);
					break;
				}
			}
			RecalcularTotal();
		}
		private void Duplicar()
		{
			// Only selected rows that already have an Ecoinvent dataset are copied; the rest are
			// skipped.
			foreach (CtlEcoinventDS item in lista.SelectedItems)
				if (item.DSIdEcoinvent is not null)
				{
					CtlEcoinventDS cer = CtlEcoinventDS.CrearCopia(padre.GetDataset(), item);
					tablaDatos.Add(cer);
				}
			RecalcularTotal();
		}
		private void Eliminar()
		{
			// The selection is copied to an array and cleared before removing rows, because
			// removing items from the source would change SelectedItems during the loop.
			int i = lista.SelectedItems.Count - 1;
			CtlEcoinventDS[] cer = new CtlEcoinventDS[i + 1];
			lista.SelectedItems.CopyTo(cer, 0);
			lista.SelectedItems.Clear();
			while (i >= 0)
			{
				// Rows that link an aggregated element are never deleted here.
				if (cer[i].DSIdElementoAgregado is null)
					_ = tablaDatos.Remove(cer[i]);
				i--;
			}
			panSoloLectura.IsEnabled = false;
			RecalcularTotal();
		}
		/// <summary>
		/// Row actions are enabled if at least one selected row is a plain Ecoinvent flow rather
		/// than an aggregated element.
		/// </summary>
		private void ComprobarMenu()
		{
			bool editable = false;
			foreach (object? item in lista.SelectedItems)
			{
				CtlEcoinventDS cer = (CtlEcoinventDS)item;
				if (cer.DSIdElementoAgregado is null)
				{
					editable = true;
					break;
				}
			}
			mnEliminar.IsEnabled = editable;
			mnDuplicar.IsEnabled = editable;
			mnPersonalizarNo.IsEnabled = editable;
			mnPersonalizarSi.IsEnabled = editable;
		}
		/// <summary>
		/// Switches selected plain rows between personalized (link 2) and not (link 0); aggregated
		/// rows keep their link. Personalized rows become separate boxes in GuardarDataset.
		/// </summary>
		private void Personalizar(bool personalizar)
		{
			foreach (CtlEcoinventDS cer in lista.SelectedItems)
			{
				if (cer.DSIdElementoAgregado is null)
				{
					cer.ENLACE = personalizar ? (byte)2 : (byte)0;
					cer.PERSONALIZAR = personalizar;
				}
			}
			// Every selected row is refreshed in the grid after its flags change.
			for (int i1 = lista.SelectedItems.Count - 1; i1 >= 0; i1--)
			{
				CtlEcoinventDS cer = (CtlEcoinventDS)lista.SelectedItems[i1]!;
				cer.ActualizarItem();
			}
		}

		#endregion

		#region Selección
		/// <summary>
		/// Loads the single selected row into the editing fields; with zero or several rows
		/// selected the fields are reset to defaults and the panel is disabled.
		/// </summary>
		private async void Seleccionar()
		{
			if (lista.SelectedItems.Count != 1)
			{
				txtCantidad.Cargar(0);
				txtDuracion.Cargar(0);
				txtPara.Cargar(1);
				txtProporcion.Cargar(100);
				txtCoste.Cargar(0);
				panSoloLectura.IsEnabled = false;
				return;
			}
			panSoloLectura.IsEnabled = true;
			// Filters are reset under mutexFiltro so they do not run a search for the previous
			// row.
			mutexFiltro = true;
			cbFFuente.SelectedIndex = -1;
			cbFCategoria.SelectedIndex = 0;
			cbEcoinvent.IsDropDownOpen = false;
			txtFProducto.Text = "";
			cbFUbicacion.SelectedIndex = 0;
			txtFDescripcion.Text = "";
			mutexFiltro = false;
			btGuardar.IsEnabled = false;
			CtlEcoinventDS cer = (CtlEcoinventDS)lista.SelectedItem;
			// Kept true across the await below, so no field change recalculates until all fields
			// are loaded and the final Recalcular runs.
			mutexCalculos = true;
			if (cer.DSIdElementoAgregado is null)
			{
				if (cer.DSIdEcoinvent is null)
				{
					// For a row without a dataset, the source filter is preset to the one most
					// used by the other rows, counted by source index; with no other datasets
					// index 2 wins.
					ushort[] usosFuente = new ushort[4];
					foreach (CtlEcoinventDS item in tablaDatos)
						if (item != cer)
							if (item.DSIdEcoinvent is not null)
							{
								byte fuente = (byte)GCFuentes.Ecoinvent.GetDatos((ulong)item.DSIdEcoinvent).Fuente;
								usosFuente[fuente]++;
							}
					if (usosFuente[0] + usosFuente[1] + usosFuente[2] + usosFuente[3] == 0)
						usosFuente[2] = 1;
					// Ties are settled in the order 1, 2, 3, then 0: counts [2,2,1,0] select index
					// 1.
					if (usosFuente[1] >= usosFuente[0] && usosFuente[1] >= usosFuente[2] && usosFuente[1] >= usosFuente[3])
						cbFFuente.SelectedIndex = 1;
					else if (usosFuente[2] >= usosFuente[0] && usosFuente[2] >= usosFuente[1] && usosFuente[2] >= usosFuente[3])
						cbFFuente.SelectedIndex = 2;
					else if (usosFuente[3] >= usosFuente[0] && usosFuente[3] >= usosFuente[1] && usosFuente[3] >= usosFuente[2])
						cbFFuente.SelectedIndex = 3;
					else
						cbFFuente.SelectedIndex = 0;
				}
				else
				{
					cbVersion.Seleccionar(GEnums.VersionEcoinvent.GetVersion((ulong)cer.DSIdEcoinvent));
					// The source enum value is used directly as the filter combo index.
					cbFFuente.SelectedIndex = (int)GCFuentes.Ecoinvent.GetDatos((ulong)cer.DSIdEcoinvent).Fuente;
				}
				cbEcoinvent.Visibility = Visibility.Visible;
				lblDataset.Visibility = Visibility.Visible;
				expCoste.Visibility = Visibility.Visible;
				exFiltros.Visibility = Visibility.Visible;
				gbFiltros.Visibility = Visibility.Visible;
				if (cer.DSIdEcoinvent is not null)
				{
					// Loads and selects the row's dataset in the combo before the rest of the
					// fields are filled.
					await cbEcoinvent.CargarAsync((ulong)cer.DSIdEcoinvent);
					cbUnidadCantidad.IsEnabled = true;
					btGuardar.IsEnabled = true;
				}
				else
				{
					cbEcoinvent.ResetSeleccion();
					cbEcoinvent.Text = null!;
					cbUnidadCantidad.IsEnabled = false;
					SetOcultosCantidad2(true, false);
				}
				txtNombre.IsEnabled = true;
				txtDescripcion.IsEnabled = true;
				cbUnidadCantidad.Visibility = Visibility.Visible;
				cbUnidadCantidadAgr.Visibility = Visibility.Hidden;
				cbUnidadCantidad.Cargar(cer.IduCantidad);
				if (cer.IduCantidad2 is not null)
					cbUnidadDuracion.Cargar((short)cer.IduCantidad2);
				txtCoste.Cargar(cer.Coste, cer.IdtCoste);
				cbUnidadCoste.Cargar(cer.IduCoste);
			}
			else
			{
				cbEcoinvent.Visibility = Visibility.Collapsed;
				lblDataset.Visibility = Visibility.Collapsed;
				expCoste.Visibility = Visibility.Collapsed;
				exFiltros.Visibility = Visibility.Collapsed;
				gbFiltros.Visibility = Visibility.Collapsed;
				txtNombre.IsEnabled = false;
				txtDescripcion.IsEnabled = false;
				cbUnidadCantidad.Visibility = Visibility.Hidden;
				cbUnidadCantidadAgr.Visibility = Visibility.Visible;
				SetOcultosCantidad2(cer.IduCantidad2 is null, true);
				cbUnidadCantidadAgr.CargarBloqueada(cer.IduCantidad);
				if (cer.IduCantidad2 is not null)
					cbUnidadDuracionAgr.CargarBloqueada((short)cer.IduCantidad2);
				btGuardar.IsEnabled = true;
			}
			txtCantidad.Cargar(cer.Cantidad, cer.IdtCantidad);
			if (cer.Cantidad2 is not null)
				txtDuracion.Cargar((double)cer.Cantidad2, cer.IdtCantidad2);
			txtNombre.Text = cer.Nombre;
			txtDescripcion.Text = cer.Descripcion;
			txtPara.Cargar(cer.CantidadUA, cer.IdtCantidadUA);
			cbUnidadPara.Cargar(cer.IduCantidadUA);
			// The checkbox shows the inverse of Interno; GuardarRowLista inverts it back.
			chkInterno.IsChecked = !cer.Interno;
			chkEnergia.IsChecked = cer.Electricidad;
			txtProporcion.Cargar(cer.Asignacion, cer.IdtAsignacion);
			// Calidad packs four 3-bit scores, each stored as combo index + 1, at bits 12, 6, 3
			// and 0; the value 8284 decodes to indices 1, 0, 2 and 3.
			cbCalidadFlI.SelectedIndex = (int)(cer.Calidad >> 12 & 0x7) - 1;
			cbCalidadFlT.SelectedIndex = (int)(cer.Calidad >> 6 & 0x7) - 1;
			cbCalidadFlG.SelectedIndex = (int)(cer.Calidad >> 3 & 0x7) - 1;
			cbCalidadFlTe.SelectedIndex = (int)(cer.Calidad >> 0 & 0x7) - 1;
			mutexCalculos = false;

			Recalcular();
		}
		private void CbFuente_SeleccionCambiada(object? sender, EventArgs e)
		{
			SeleccionarFuente();
		}
		/// <summary>
		/// Builds a predicate from the active filters, each paired with a text key, joins them with
		/// AND, and passes the predicate and concatenated key to the dataset combo together with
		/// the version and source.
		/// </summary>
		private void Filtrar()
		{
			if (mutexFiltro)
				return;
			List<(System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>, string filtro)> lf = [];
			// Description and product filters need at least three characters; the product check
			// measures the untrimmed text.
			if (txtFDescripcion.Text.Trim().Length > 2)
			{
				string txt1 = txtFDescripcion.Text.Trim();
				lf.Add((x => x.Comment.Contiene(txt1) || x.ProductoInfo.Contiene(txt1), $"$f0-{txt1}$"));
			}

			if (cbFCategoria.SelectedIndex != -1 && cbFCategoria.Get<uint>() != uint.MaxValue)
			{
				uint idCat = cbFCategoria.Get<uint>();
				// The filter level follows the lowest non-zero digit group of the category id: for
				// 0x123450 the low nibble is zero but bits 0xF0 are not, so any IdCategoria from
				// 0x123450 to 0x12345F matches.
				if ((idCat & 0xF) != 0)
					lf.Add((x => x.IdCategoria == idCat, $"$1-{idCat}$"));
				else if ((idCat & 0xF0) != 0)
					lf.Add((x => x.IdCategoria / 0x10 * 0x10 == idCat, $"$16-{idCat}$"));
				else if ((idCat & 0xFF00) != 0)
					lf.Add((x => x.IdCategoria / 0x100 * 0x100 == idCat, $"$256-{idCat}$"));
				else if ((idCat & 0xFF0000) != 0)
					lf.Add((x => x.IdCategoria / 0x10000 * 0x10000 == idCat, $"$65536-{idCat}$"));
			}

			if (cbFUbicacion.SelectedIndex > 0)
			{
				ushort idUb = cbFUbicacion.Get<ushort>();
				lf.Add((x => x.IdUbicacion == idUb, $"$f2-{idUb}$"));
			}
			if (txtFProducto.Text.Length > 2)
			{
				string txt = txtFProducto.Text.Trim();
				lf.Add((x => x.ProductoReferencia.Contiene(txt), $"$f3-{txt}$"));
			}
			System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>? filtro = null;
			string fTotal = null!;
			foreach ((System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> f, string filtroTx) in lf)
			{
				if (filtro is null)
				{
					filtro = f;
					fTotal = filtroTx;
				}
				else
				{
					// Each later body is passed through PrepararExpression with both lambdas'
					// parameters and then joined to the accumulated body with AndAlso under the
					// first lambda's parameters.
					var body = new PrepararExpression(f.Parameters[0], filtro.Parameters[0]).Visit(f.Body);
					filtro = System.Linq.Expressions.Expression.Lambda<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>(System.Linq.Expressions.Expression.AndAlso(filtro.Body, body), filtro.Parameters);
					fTotal += filtroTx;
				}
			}
			// With no filters, filtro and fTotal stay null; nothing is sent if no version is
			// selected.
			if (cbVersion.SelectedItem is not null)
				cbEcoinvent.SetFiltroAdicional(cbVersion.Get<uint>(), (TipoModelo)(byte)cbFFuente.SelectedIndex, filtro!, fTotal, !mutexCalculos);
			Recalcular();
		}
		#endregion

		/// <summary>
		/// Runs when the dataset combo's selection changes: without a dataset, saving and units are
		/// disabled; with one, the second quantity is shown only if the dataset has a second
		/// reference unit.
		/// </summary>
		private void SeleccionarFuente()
		{
			if (cbEcoinvent.GetIdActual() is null)
			{
				btGuardar.IsEnabled = false;
				cbUnidadCantidad.IsEnabled = false;
				SetOcultosCantidad2(true, false);
			}
			else
			{
				cbUnidadCantidad.IsEnabled = true;
				btGuardar.IsEnabled = true;
				SetOcultosCantidad2(cbEcoinvent.GetValorActual()!.IdUnidadPara2 is null, false);
				Recalcular();
			}
		}
		#endregion

		#region Recalcular
		/// <summary>
		/// Shows or hides the second quantity (duration) fields; for aggregated rows the locked
		/// unit combo is shown instead of the editable one.
		/// </summary>
		private void SetOcultosCantidad2(bool ocultar, bool agregado)
		{
			if (ocultar)
			{
				lblDuracion.Visibility = Visibility.Collapsed;
				txtDuracion.Visibility = Visibility.Collapsed;
				cbUnidadDuracion.Visibility = Visibility.Collapsed;
				cbUnidadDuracionAgr.Visibility = Visibility.Collapsed;
			}
			else
			{
				lblDuracion.Visibility = Visibility.Visible;
				txtDuracion.Visibility = Visibility.Visible;
				if (agregado)
				{
					cbUnidadDuracion.Visibility = Visibility.Hidden;
					cbUnidadDuracionAgr.Visibility = Visibility.Visible;
				}
				else
				{
					cbUnidadDuracion.Visibility = Visibility.Visible;
					cbUnidadDuracionAgr.Visibility = Visibility.Hidden;
				}
			}
		}
		private void Guardar()
		{
			CtlEcoinventDS cer = (CtlEcoinventDS)lista.SelectedItem;
			GuardarRowLista(cer);
			cer.ActualizarItem();
			RecalcularTotal();
		}
		/// <summary>
		/// Copies the editing fields into the row; which fields apply depends on whether the
		/// dataset combo is visible, which Seleccionar sets only for non-aggregated rows.
		/// Recalcular also calls this on a copy, so any exception it throws is caught there.
		/// </summary>
		private void GuardarRowLista(CtlEcoinventDS cer)
		{
			txtCantidad.Guardar(cer, () => cer.Cantidad, () => cer.IdtCantidad);
			if (lblDataset.Visibility == Visibility.Visible)
			{
				if (cbEcoinvent.GetIdActual() is not null)
				{
					cer.DSIdEcoinvent = cbEcoinvent.GetIdActual();
					DataSetsBase.Ecoinvent.Ecoinvent de = GCFuentes.Ecoinvent.GetDatos((ulong)cer.DSIdEcoinvent);
					cer.IduCantidad = cbUnidadCantidad.ID;
					if (de.IdUnidadPara2 is not null)
					{
						txtDuracion.Guardar(cer, () => cer.Cantidad2, () => cer.IdtCantidad2);
						cer.IduCantidad2 = cbUnidadDuracion.ID;
					}
				}
				else
				{
					// Without a dataset the unit falls back to -3 and the second unit is cleared,
					// the same state as a new row.
					cer.IduCantidad = -3;
					cer.IduCantidad2 = null;
				}
				txtCoste.Guardar(cer, () => cer.Coste, () => cer.IdtCoste);
				cer.IduCoste = cbUnidadCoste.ID;
				cer.Nombre = txtNombre.Text;
				cer.Descripcion = txtDescripcion.Text;
			}
			else
			{
				cer.IduCantidad = cbUnidadCantidadAgr.ID;
				if (cer.IduCantidad2 is not null)
				{
					txtDuracion.Guardar(cer, () => cer.Cantidad2, () => cer.IdtCantidad2);
					cer.IduCantidad2 = cbUnidadDuracionAgr.ID;
				}
			}
			txtPara.Guardar(cer, () => cer.CantidadUA, () => cer.IdtCantidadUA);
			cer.IduCantidadUA = cbUnidadPara.ID;

			txtProporcion.Guardar(cer, () => cer.Asignacion, () => cer.IdtAsignacion);
			cer.Interno = chkInterno.IsChecked == false;
			cer.Electricidad = chkEnergia.IsChecked == true;
			// Packs the four quality combos back into Calidad in the layout Seleccionar reads.
			cer.Calidad = (uint)(cbCalidadFlTe.SelectedIndex + 1);
			cer.Calidad += (ushort)((cbCalidadFlG.SelectedIndex + 1) << 3);
			cer.Calidad += (ushort)((cbCalidadFlT.SelectedIndex + 1) << 6);
			cer.Calidad += (ushort)((cbCalidadFlI.SelectedIndex + 1) << 12);
		}
		/// <summary>
		/// Computes impacts and DQR for the selected row from a copy updated with the current field
		/// values, so the preview reflects unsaved edits without touching the row.
		/// </summary>
		private void Recalcular()
		{
			if (mutexCalculos || !IsLoaded)
				return;
			CResultado res = new();
			// Shows a warning with empty totals when nothing is selected, or when a plain row has
			// no dataset chosen; aggregated rows, whose combo is hidden, skip this and are
			// calculated.
			if (lista.SelectedIndex == -1 || cbEcoinvent.Visibility == Visibility.Visible)
				if (cbEcoinvent.Visibility != Visibility.Visible || cbEcoinvent.GetIdActual() is null || lista.SelectedIndex == -1)
				{
					ctlTotalesSel.SetAdvertencia(true);
					ctlTotalesSel.SetTotales(res, 0, padre.GetDataset());
					return;
				}
			// 5 is the DQR shown if the fields cannot be read into the copy.
			double dqr = 5;
			CtlEcoinventDS cer = CtlEcoinventDS.CrearCopia(padre.GetDataset(), (CtlEcoinventDS)lista.SelectedItem);
			try
			{
				GuardarRowLista(cer);
			}
			catch
			{
				ctlTotalesSel.SetAdvertencia(true);
				ctlTotalesSel.SetTotales(res, dqr, padre.GetDataset());
				return;
			}
			if (cer.DSIdEcoinvent is not null)
			{
				CElEcoinvent ee = new(padre.GetDataset(), cer.GetCopiaEcoinvent(), padre);
				ee.CalcularImpactos(ref res, ctlTotalesSel.Metodo);
				dqr = ee.CalcularDQR();
			}
			else if (cer.DSIdElementoAgregado is not null)
			{
				CElAgregado ea = new(padre.GetDataset(), cer.GetCopiaAgregado(), padre.GetElementosCV());
				bool oldE = false, oldInter = false;
				FlujoEcoinventAgregado? f = null;
				// The parent's matching aggregate flow temporarily takes the edited Electricidad
				// and Interno flags so the aggregate calculation uses them, and is restored after;
				// this relies on a matching flow being found.
				if (!padre.EstaAgregado())
				{
					foreach (FlujoEcoinventAgregado item in padre.GetDatosBase().FlujoEcoinventAgregadoFK)
					{
						if (item.IdElementoAgregado == cer.DSIdElementoAgregado)
						{
							f = item;
							oldE = f.Electricidad;
							oldInter = f.Interno;
							f.Electricidad = cer.Electricidad;
							f.Interno = cer.Interno;
						}
					}
				}
				ea.CalcularImpactos(ref res, ctlTotalesSel.Metodo);
				dqr = ea.CalcularDQR();
				if (!padre.EstaAgregado())
				{
					f!.Electricidad = oldE;
					f.Interno = oldInter;
				}
			}
			ctlTotalesSel.SetAdvertencia(false);
			ctlTotalesSel.SetTotales(res, dqr, padre.GetDataset());
		}
		/// <summary>
		/// Sums impacts of every row into totales, averages DQR over all rows, shows the totals and
		/// raises EvActualizado.
		/// </summary>
		private void RecalcularTotal()
		{
			double n = 0;
			totales = new CResultado();
			totalDQR = 0;
			foreach (CtlEcoinventDS cer in tablaDatos)
			{
				if (cer.DSIdElementoAgregado is not null)
				{
					CElAgregado ea = new(padre.GetDataset(), cer.GetCopiaAgregado(), padre.GetElementosCV());
					bool oldE = false, oldI = false;
					FlujoEcoinventAgregado? f = null;
					// Same temporary swap of the aggregate flow's flags as in Recalcular, so
					// totals use each row's own flags.
					if (!padre.EstaAgregado())
					{
						foreach (FlujoEcoinventAgregado item in padre.GetDatosBase().FlujoEcoinventAgregadoFK)
						{
							if (item.IdElementoAgregado == cer.DSIdElementoAgregado)
							{
								f = item;
								oldE = f.Electricidad;
								oldI = f.Interno;
								f.Electricidad = cer.Electricidad;
								f.Interno = cer.Interno;
							}
						}
					}
					ea.CalcularImpactos(ref totales, ctlTotales.Metodo);
					totalDQR += ea.CalcularDQR();
					if (!padre.EstaAgregado())
					{
						f!.Electricidad = oldE;
						f.Interno = oldI;
					}
				}
				else if (cer.DSIdEcoinvent is not null)
				{
					CElEcoinvent ce = new(padre.GetDataset(), cer.GetCopiaEcoinvent(), padre);
					ce.CalcularImpactos(ref totales, ctlTotales.Metodo);
					totalDQR += ce.CalcularDQR();
				}
				// Rows with neither a dataset nor an aggregated element still count, adding 0 DQR:
				// rows with DQR 4 and 4 plus one empty row average 8/3.
				n++;
			}
			if (n != 0)
				totalDQR /= n;
			ctlTotales.SetTotales(totales, totalDQR, padre.GetDataset());
			EvActualizado?.Invoke(this, null!);
		}
		#endregion

		#region Guardar cálculos
		/// <summary>
		/// Adds this box's totals to the caller's and merges DQR as a running pairwise mean:
		/// incoming 0 takes totalDQR, otherwise 3 and 5 give 4; a zero totalDQR leaves dqr
		/// unchanged.
		/// </summary>
		public void GetTotal(ref CResultado totales, ref double dqr)

		{
			totales.Sumar(this.totales);
			if (totalDQR != 0)
				dqr = (dqr + totalDQR) / (dqr == 0 ? 1 : 2);
		}
		/// <summary>
		/// Writes the rows into an element's flow lists: the given element, or the parent's own
		/// data when null. A non-null element rebuilds the pending new boxes and aggregates; a null
		/// element reuses those from an earlier call in the same row order and then refreshes
		/// aggregation. Returns false while the control is disabled.
		/// </summary>
		public bool GuardarDataset(DataSetsBase.ACV.Elemento? elemento)
		{
			if (!IsEnabled)
				return false;
			DataSetsBase.ACV.Elemento dsElem = elemento ?? padre.GetDatosBase();
			if (elemento is not null)
			{
				nuevosAgregados.Clear();
				nuevosCuadros.Clear();
			}
			// Plain flows are renumbered from 1 in grid order.
			ushort id = 1;
			byte posCuadro = 1;
			ushort posCalculado = 0;
			foreach (CtlEcoinventDS cer in tablaDatos)
			{
				if (cer.DSIdElementoAgregado is null)
				{
					if (cer.DSIdEcoinvent is not null)
						if (!cer.PERSONALIZAR)
						{
							cer.Id = id++;
							dsElem.FlujoEcoinventFK.Add(cer.GetCopiaEcoinvent());
						}
						else
						{
							if (elemento is not null)
							{
								CEcoinvent nuevoCuadro = CEcoinvent.CrearNuevo(padre.GetDataset(), padre.GetSoloLectura(), padre.GetEventosCV(), padre.GetElementosCV());
								double x = padre.GetDatosBase().X;
								// New boxes are placed 26 below the parent, cycling X through
								// parent X, X-51, X+51, then again.
								switch (posCuadro)
								{
									case 0:
										posCuadro = 1;
										x += 51;
										break;
									case 1:
										posCuadro = 2;
										break;
									case 2:
										posCuadro = 0;
										x -= 51;
										break;
								}
								nuevoCuadro.GetDatosBase().X = x;
								nuevoCuadro.GetDatosBase().Y = padre.GetDatosBase().Y + 26;
								nuevoCuadro.GetDatosBase().Nombre = cer.Nombre;
								nuevoCuadro.GetDatosBase().Descripcion = cer.Descripcion;
								// Each new box starts with one elemental flow carrying the row's
								// cost, unit and quality.
								FlujoElemental fe = new()
								{
									Id = (ushort)(nuevoCuadro.GetDatosBase().FlujoElementalFK.Count + 1),
									IdElemento = nuevoCuadro.GetDatosBase().Id,
									IdEntorno = nuevoCuadro.GetDatosBase().IdEntorno,
									Nombre = $"#{ResC.CadenaV("sf32")}#",
									IdFlujoElemental = 0x100000,
									Interno = cer.Interno,
									Cantidad = cer.Coste,
									IdtCantidad = cer.IdtCoste,
									IduCantidad = cer.IduCoste,
									Calidad = cer.Calidad,
								};
								nuevoCuadro.GetDatosBase().FlujoElementalFK.Add(fe);
								nuevosCuadros.Add(nuevoCuadro);
							}
							// The row briefly points at its new box so GetCopiaAgregado builds a
							// matching aggregate, then reverts so the grid row stays a plain flow.
							cer.DSIdElementoAgregado = nuevosCuadros[posCalculado++].GetDatosBase().Id;
							FlujoEcoinventAgregado fea = cer.GetCopiaAgregado();
							cer.DSIdElementoAgregado = null;
							// Aggregate ids continue from the current count of the target list.
							fea.Id = (ushort)(dsElem.FlujoEcoinventAgregadoFK.Count + 1);
							fea.IduElementoAgregado = GCFuentes.Ecoinvent.GetDatos((ulong)cer.DSIdEcoinvent).IdUnidadPara;
							if (GCFuentes.Ecoinvent.GetDatos((ulong)cer.DSIdEcoinvent).IdUnidadPara2 is not null)
								fea.IduElementoAgregado2 = GCFuentes.Ecoinvent.GetDatos((ulong)cer.DSIdEcoinvent).IdUnidadPara2;
							fea.IdEcoinventBase = (ulong)cer.DSIdEcoinvent;
							dsElem.FlujoEcoinventAgregadoFK.Add(fea);
							if (elemento is not null)
								nuevosAgregados.Add(((ulong)cer.DSIdEcoinvent, fea));
						}
				}
				else
				{
					FlujoEcoinventAgregado fea = cer.GetCopiaAgregado();
					fea.Id = (ushort)(dsElem.FlujoEcoinventAgregadoFK.Count + 1);
					dsElem.FlujoEcoinventAgregadoFK.Add(fea);
				}
			}
			// With a null element only the flows that go to the parent are added, not the new
			// boxes' contents.
			UPRsNuevosAgregados(elemento is null, dsElem);
			if (elemento is null)
				ActualizarAgregacion();
			return true;
		}
		/// <summary>
		/// Collects every element reachable through aggregate links starting from the parent,
		/// breadth first, then refreshes each one's aggregation. The walk ends only when the links
		/// form no cycle, and an element reached by several paths is refreshed once per path.
		/// </summary>
		private void ActualizarAgregacion()
		{
			List<ushort> agregados = [];
			Queue<ushort> pendientes = new();
			foreach (FlujoEcoinventAgregado item in padre.GetDatosBase().FlujoEcoinventAgregadoFK)
			{
				agregados.Add(item.IdElementoAgregado);
				pendientes.Enqueue(item.IdElementoAgregado);
			}
			while (pendientes.Count > 0)
			{
				ushort idElemento = pendientes.Dequeue();
				foreach (CElemento el in padre.GetElementosCV())
				{
					if (el.GetDatosBase().Id == idElemento)
					{
						foreach (FlujoEcoinventAgregado item in el.GetDatosBase().FlujoEcoinventAgregadoFK)
						{
							agregados.Add(item.IdElementoAgregado);
							pendientes.Enqueue(item.IdElementoAgregado);
						}
						break;
					}
				}
			}
			foreach (ushort idEl in agregados)
			{
				foreach (CElemento el in padre.GetElementosCV())
				{
					if (el.GetDatosBase().Id == idEl)
					{
						el.RefrescarAgregacion();
						break;
					}
				}
			}
		}
		/// <summary>
		/// Expands each pending aggregate into flows taken from its dataset's UPRs. Elemental flows
		/// with ids from 0x100004 to 0x100009 go to the parent element, scaled to the aggregate
		/// amount; other elemental and non-elemental flows go to the new box, and only when soloACV
		/// is false.
		/// </summary>
		private void UPRsNuevosAgregados(bool soloACV, Elemento elPadre)
		{
			foreach ((ulong idEcoinvent, FlujoEcoinventAgregado copiaAgregado) in nuevosAgregados)
			{
				Elemento elementoAgregado = nuevosCuadros.Find(x => x.GetDatosBase().Id == copiaAgregado.IdElementoAgregado)!.GetDatosBase();
				List<UPR> lista = [];
				GCFuentes.Ecoinvent.Flujos.GetUPRs(idEcoinvent, ref lista);
				foreach (UPR item in lista)
				{
					if (item.Tipo == GEnums.TipoFlujo.Elemental)
					{
						FlujoElemental fe = new()
						{
							Id = (ushort)(elementoAgregado.FlujoElementalFK.Count + 1),
							IdElemento = elementoAgregado.Id,
							IdEntorno = elementoAgregado.IdEntorno,
							Nombre = "",
							IdFlujoElemental = (uint)item.IdCompuesto!,
							Cantidad = (double)item.Cantidad,
							IduCantidad = item.IdU_Cantidad,
							Calidad = (uint)item.Calidad,
						};
						if (item.IdCompuesto!.Value < 0x100004 || item.IdCompuesto!.Value > 0x100009)
						{
							if (!soloACV)
								elementoAgregado.FlujoElementalFK.Add(fe);
						}
						else
						{
							// Parent flows are added only when the parent box is not itself
							// aggregated.
							if (!padre.EstaAgregado())
							{
								// factor undoes the SI size of the reference unit and cant is the
								// aggregate quantity in SI: a reference unit of 1000 SI and a
								// quantity of 2000 SI scale the UPR amount by 2.
								double factor = 1 / GCUnidades.ConvertirSI(copiaAgregado.IduElementoAgregado, 1);
								if (copiaAgregado.IduElementoAgregado2 is not null)
									factor *= 1 / GCUnidades.ConvertirSI((short)copiaAgregado.IduElementoAgregado2, 1);

								double cant = GCUnidades.ConvertirSI(copiaAgregado.IduCantidad, padre.GetDataset().GetValor(copiaAgregado.Cantidad, copiaAgregado.IdtCantidad));
								if (copiaAgregado.IduCantidad2 is not null)
									cant *= GCUnidades.ConvertirSI((short)copiaAgregado.IduCantidad2, padre.GetDataset().GetValor((double)copiaAgregado.Cantidad2!, copiaAgregado.IdtCantidad2));
								fe.Cantidad *= factor * cant;
								// Renumbered and reassigned because the flow moves to the parent
								// element.
								fe.Id = (ushort)(elPadre.FlujoElementalFK.Count + 1);
								fe.IdElemento = elPadre.Id;
								elPadre.FlujoElementalFK.Add(fe);
							}
						}
					}
					else if (!soloACV)
					{
						DataSetsBase.Ecoinvent.Ecoinvent ec = GCFuentes.Ecoinvent.GetDatos(item.IdFlujo ?? item.IdDataset);
						FlujoEcoinvent fe = new()
						{
							Id = (ushort)(elementoAgregado.FlujoEcoinventFK.Count + 1),
							IdElemento = elementoAgregado.Id,
							IdEntorno = elementoAgregado.IdEntorno,
							IdEcoinvent = item.IdFlujo ?? item.IdDataset,
							Nombre = ec.Nombre.Length > 30 ? ec.Nombre[..30] : ec.Nombre,
							Cantidad = (double)item.Cantidad,
							IduCantidad = item.IdU_Cantidad,
							Calidad = (uint)item.Calidad,
						};
						if (item.IdU_Cantidad2 is not null)
						{
							// Flows whose UPR has a second unit get a second quantity of 1.
							fe.Cantidad2 = 1;
							fe.IduCantidad2 = (short)item.IdU_Cantidad2;
						}
						elementoAgregado.FlujoEcoinventFK.Add(fe);
					}
				}
			}
		}
		/// <summary>
		/// Adds the new boxes to the canvas and saves the element with them and their new
		/// positions. On failure the boxes are taken out of the dataset and canvas and the pending
		/// lists emptied; on success the moved positions are written to the dataset.
		/// </summary>
		public bool GuardarEnBdTodo(DataSetsBase.ACV.Elemento elemento)
		{
			List<Elemento> datosCuadros = [];
			List<CElemento> cuadros = [];
			foreach (CElemento item in nuevosCuadros)
			{
				padre.GetElementosCV().Add(item);
				datosCuadros.Add(item.GetDatosBase());
				cuadros.Add(item);
			}
			CRecolocarCuadros recolocar = new(padre.GetElementosCV());
			if (!CACV.GuardarElementoEcoinvent(elemento, datosCuadros, recolocar.MoverSinGuardar(cuadros)))
			{
				while (nuevosCuadros.Count > 0)
				{
					padre.GetDataset().Elementos.Remove(nuevosCuadros[0].GetDatosBase());
					padre.GetElementosCV().Remove(nuevosCuadros[0]);
					nuevosCuadros.RemoveAt(0);
				}
				nuevosAgregados.Clear();
				return false;
			}
			recolocar.GuardarMovidosEnDataset();
			return true;
		}
		#endregion
	}
}
