/*
 * Drives a WPF editing panel for a list of flow rows, each tied to either a user dataset or a
 * SytaLia dataset, and keeps the selected-row and overall impact totals up to date. IniciarFiltros
 * and EvFiltroObsoleto fill the filter combos from both dataset sources, and Filtrar turns the
 * filter controls into one combined expression that it hands to cbFuente. Seleccionar loads a grid
 * row into the editing controls, Recalcular computes impacts for the values being edited, and
 * Guardar writes them back into the row before RecalcularTotal sums every row. The shared flags
 * mutexFiltro and mutexCalculos are raised while controls are changed from code, so the handlers
 * they fire skip refiltering and recalculation.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Globales;
using GMsj;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using static Globales.Fuentes;
using static Globales.Unidades;

namespace BaseElementos;

internal abstract partial class CtlMetodosComunes<TFlujoDS> : IDisposable, IBGuardable, IComprobable, IActualizado
	where TFlujoDS : FlujoDataset, ICtlModeloComunes, IActualizarItem

{
	#region Disposable

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Detaches every handler the constructor attached, plus DATOS_Ev and the last external
	/// handler, so the data sources and controls stop calling back into this instance. The flag is
	/// set even when disposing is false, so a later call does nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing) {
		if (!disposed) {
			if (disposing) {
				cbFuente.SeleccionCambiada -= CbFuente_SeleccionCambiada;
				dsa.Calculos.CollectionChanged -= Calculos_CollectionChanged;
				dsa.Calculos.PropertyChanged -= Calculos_PropertyChanged;
				chkPor.Checked -= ChkPor_CheckCambiado;
				chkPor.Unchecked -= ChkPor_CheckCambiado;
				// Only one handler can be removed here, because evCogido holds just the last
				// delegate passed to CogerEventoActualizado.
				if (evCogido != null)
					EvActualizado -= evCogido;
				CerrarEvento();
				ctlTotales.SoltarEventoCambiado(Totales_Ev);
				cbFuente.Dispose();
				tablaDatos = null;
				txtCantidad?.Dispose();
				txtCoste.Dispose();
				txtPara.Dispose();
				txtProporcion.Dispose();
			}
		}
		disposed = true;
	}

	#endregion Disposable

	protected EventHandler? evCogido;
	/// <summary>
	/// Average DQR across all rows, written by RecalcularTotal and merged into callers' values by
	/// GetTotal.
	/// </summary>
	protected double totalDQR;
	protected CElemento elPadre;
	protected DatasetACV dsa;
	protected ListaObservable<TFlujoDS> tablaDatos;
	/// <summary>
	/// Section value that decides which datasets from either source feed the filter combos.
	/// </summary>
	private readonly TipoSeccion tablaFuente;
	/// <summary>
	/// Impact totals for the whole list. RecalcularTotal replaces this object each time rather than
	/// clearing it.
	/// </summary>
	protected CResultado totales = new();
	/// <summary>
	/// While true, Filtrar, Seleccionar and DATOS_Ev return at once. It is raised around every
	/// programmatic change to filter combos or cbFuente.
	/// </summary>
	protected bool mutexFiltro;
	/// <summary>
	/// While true, Recalcular returns at once. Seleccionar raises it while loading a row so that
	/// each control it sets does not trigger a recalculation.
	/// </summary>
	protected bool mutexCalculos;
	protected bool disposed;

	/// <summary>
	/// Only stores the controls and subscribes to their events. It neither fills the filter combos
	/// nor attaches DATOS_Ev; IniciarFiltros and AñadirEvento have to be called separately.
	/// </summary>
	public CtlMetodosComunes(CElemento elPadre,
		ListaObservable<TFlujoDS> ctlTabla, TipoSeccion tablaFuente,
		UserControl ctl, DataGrid lista,
		ComboBox cbFFuente, ComboBox cbFCategoria,
		ComboBox cbFUbicacion, Calendar dpFFecha,
		ComboBox cbCalidadFlTe, ComboBox cbCalidadFlG,
		ComboBox cbCalidadFlT, ComboBox cbCalidadFlI,
		ComboFuenteDataset cbFuente,
		CtlTotales ctlTotales, CtlTotales ctlTotalesSel,
		TextBox txtNombre, TextBox txtDescripcion, TextBox txtFDescripcion,
		TextBoxNumerico txtCantidad, TextBoxNumerico txtDuracion,
		TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste,
		ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidad2Cantidad,
		ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste,
		CheckBox chkFObsoleto, CheckBox chkPor, CheckBox chkInterno, Button btGuardar,
		TextBlock lblPara, GroupBox panSoloLectura, StackPanel spPor, StackPanel spAsignacion) {
		this.elPadre = elPadre;
		dsa = elPadre.GetDataset();
		tablaDatos = ctlTabla;
		this.tablaFuente = tablaFuente;
		this.ctl = ctl;
		this.lista = lista;
		this.cbFFuente = cbFFuente;
		this.cbFCategoria = cbFCategoria;
		this.cbFUbicacion = cbFUbicacion;
		this.dpFFecha = dpFFecha;
		this.cbCalidadFlTe = cbCalidadFlTe;
		this.cbCalidadFlG = cbCalidadFlG;
		this.cbCalidadFlT = cbCalidadFlT;
		this.cbCalidadFlI = cbCalidadFlI;
		this.cbFuente = cbFuente;
		this.ctlTotales = ctlTotales;
		this.ctlTotalesSel = ctlTotalesSel;
		this.txtNombre = txtNombre;
		this.txtDescripcion = txtDescripcion;
		this.txtFDescripcion = txtFDescripcion;
		this.txtCantidad = txtCantidad;
		this.txtDuracion = txtDuracion;
		this.txtPara = txtPara;
		this.txtProporcion = txtProporcion;
		this.txtCoste = txtCoste;
		this.cbUnidadCantidad = cbUnidadCantidad;
		this.cbUnidad2Cantidad = cbUnidad2Cantidad;
		this.cbUnidadDuracion = cbUnidadDuracion;
		this.cbUnidadPara = cbUnidadPara;
		this.cbUnidadCoste = cbUnidadCoste;
		this.chkFObsoleto = chkFObsoleto;
		this.chkPor = chkPor;
		this.chkInterno = chkInterno;
		this.btGuardar = btGuardar;
		this.lblPara = lblPara;
		this.panSoloLectura = panSoloLectura;
		this.spPor = spPor;
		this.spAsignacion = spAsignacion;

		// Both totals panels follow the environment's carbon-footprint setting.
		ctlTotales.SoloHC = dsa.Entorno.HuellaDeCarbono;
		ctlTotalesSel.SoloHC = dsa.Entorno.HuellaDeCarbono;

		// Any change to the dataset's calculations, whether to the collection or to a property,
		// refreshes the grid rows through RefrecarCalculosLista.
		dsa.Calculos.CollectionChanged += Calculos_CollectionChanged;
		dsa.Calculos.PropertyChanged += Calculos_PropertyChanged;

		//Coger eventos
		this.cbFuente.SeleccionCambiada += CbFuente_SeleccionCambiada;
		this.chkPor.Checked += ChkPor_CheckCambiado;
		this.chkPor.Unchecked += ChkPor_CheckCambiado;
	}

	#region Inicio

	/// <summary>
	/// Rebuilds the source, category and location filter combos. It captures the current selections
	/// before clearing so they can be restored afterwards. When iniciando is true, no refilter is
	/// done even if a selection had to change.
	/// </summary>
	protected virtual void IniciarFiltros(bool iniciando) {
		bool filtroCorregido = false;
		// Clearing and refilling the combos changes their selection, and this flag makes the
		// resulting Filtrar calls return early.
		mutexFiltro = true;
		string flFuenteActual = (string?)cbFFuente.SelectedItem;
		string flCategoriaActual = (string?)cbFCategoria.SelectedItem;
		string flUbicacionActual = (string?)cbFUbicacion.SelectedItem;
		cbFFuente.Items.Clear();
		cbFCategoria.Items.Clear();
		cbFUbicacion.Items.Clear();

		// User datasets contribute only when they can be fetched. The SytaLia block below always
		// runs.
		if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dataset) != ResultadoBDOnline.Error) {
			List<ushort> catsUsadas = new();
			foreach (KeyValuePair<uint, Dataset> ds in dataset.Datasets) {
				// Carbon-footprint datasets are ignored unless the environment is a
				// carbon-footprint one.
				if (!dsa.Entorno.HuellaDeCarbono && ds.Value.Tipo == TipoFuente.HuellaCarbono) continue;
				if (ds.Value.Seccion == tablaFuente) {
					// Collects category ids of matching datasets, skipping ids already in the
					// list.
					catsUsadas.AddRange(ds.Value.DatasetCategorias_FK.Where(x => !catsUsadas.Contains(x.IdCategoria)).Select(x => x.IdCategoria));
					if (ds.Value.Fuente != null)
						if (cbFFuente.Items.IndexOf(ds.Value.Fuente) == -1) cbFFuente.Items.Add(ds.Value.Fuente);
					if (ds.Value.Ubicacion != null)
						if (cbFUbicacion.Items.IndexOf(ds.Value.Ubicacion) == -1) cbFUbicacion.Items.Add(ds.Value.Ubicacion);
				}
			}
			foreach (KeyValuePair<ushort, Categoria> cat in dataset.Categorias.Where(x => catsUsadas.Contains(x.Key)))
				cbFCategoria.Items.Add(cat.Value.Nombre);
		}
		{
			// Kept in its own block so a fresh catsUsadas list can be used for the SytaLia
			// categories.
			List<ushort> catsUsadas = new();
			foreach (KeyValuePair<uint, BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset> ds in GCFuentes.SytaLia.GetDS.Datasets) {
				if (!dsa.Entorno.HuellaDeCarbono && ds.Value.Tipo == TipoFuente.HuellaCarbono) continue;
				if (ds.Value.Seccion == tablaFuente) {
					catsUsadas.AddRange(ds.Value.DatasetCategorias_FK.Where(x => !catsUsadas.Contains(x.IdCategoria)).Select(x => x.IdCategoria));
					// An obsolete SytaLia dataset adds its source only when chkFObsoleto is
					// checked. Its categories and location are added either way.
					if ((!chkFObsoleto.IsChecked.GetValueOrDefault() && ds.Value.Obsoleto == false) || chkFObsoleto.IsChecked.GetValueOrDefault()) {
						if (ds.Value.Fuente != null)
							if (cbFFuente.Items.IndexOf(ds.Value.Fuente) == -1) cbFFuente.Items.Add(ds.Value.Fuente);
					}
					if (ds.Value.Ubicacion != null)
						if (cbFUbicacion.Items.IndexOf(ds.Value.Ubicacion) == -1) cbFUbicacion.Items.Add(ds.Value.Ubicacion);
				}
			}
			foreach (KeyValuePair<ushort, BDFuentes.BDEnMemoria.SytaLia.Modelo.Categoria> cat in GCFuentes.SytaLia.GetDS.Categorias.Where(x => catsUsadas.Contains(x.Key))) {
				// A duplicate check is needed here because the user datasets may already have
				// added the same category name.
				if (cbFCategoria.Items.IndexOf(cat.Value.Nombre) == -1) cbFCategoria.Items.Add(cat.Value.Nombre);
			}
		}

		// "(All)" is added as an ordinary item, so it is sorted together with the real values.
		cbFCategoria.Items.Add(Traductor.ResC.Cadena("(All)"));
		cbFFuente.Items.Add(Traductor.ResC.Cadena("(All)"));
		cbFUbicacion.Items.Add(Traductor.ResC.Cadena("(All)"));

		cbFFuente.Items.SortDescriptions.Clear();
		cbFCategoria.Items.SortDescriptions.Clear();
		cbFUbicacion.Items.SortDescriptions.Clear();

		// An empty property name sorts the items by their own string value.
		cbFFuente.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
		cbFCategoria.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
		cbFUbicacion.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));

		// A previous source that no longer exists falls back to "(All)"; other previous selections
		// that no longer exist are still assigned. Either way filtroCorregido forces a refilter.
		// Null falls back to "(All)".
		if (flFuenteActual != null && cbFFuente.Items.Contains(flFuenteActual))
			cbFFuente.SelectedItem = flFuenteActual;
		else {
			cbFFuente.SelectedItem = Traductor.ResC.Cadena("(All)");
			filtroCorregido = true;
		}
		if (flUbicacionActual != null && cbFUbicacion.Items.Contains(flUbicacionActual))
			cbFUbicacion.SelectedItem = flUbicacionActual;
		else {
			cbFUbicacion.SelectedItem = flUbicacionActual ?? Traductor.ResC.Cadena("(All)");
			filtroCorregido = true;
		}
		if (flCategoriaActual != null && cbFCategoria.Items.Contains(flCategoriaActual))
			cbFCategoria.SelectedItem = flCategoriaActual;
		else {
			cbFCategoria.SelectedItem = flCategoriaActual ?? Traductor.ResC.Cadena("(All)");
			filtroCorregido = true;
		}

		mutexFiltro = false;
		// A refilter is needed only when a selection was replaced, because the cbFuente filter
		// still reflects the old value.
		if (filtroCorregido && !iniciando)
			Filtrar(false);
	}

	/// <summary>
	/// When the totals panel changes its method or impact, cbFuente is given the same values and
	/// both the selection totals and the list totals are recomputed.
	/// </summary>
	protected virtual void Totales_Ev(object? sender, EventArgs e) {
		cbFuente.Metodo = ctlTotales.Metodo;
		cbFuente.Impacto = ctlTotales.Impacto;
		Recalcular();
		RecalcularTotal();
	}

	protected void AñadirEvento() {
		cbFuente.EvCargando += DATOS_Ev;
	}

	protected void CerrarEvento() {
		cbFuente.EvCargando -= DATOS_Ev;
	}

	/// <summary>
	/// Runs each time cbFuente reports a loading state. Work is done only once loading has finished
	/// and no programmatic filter change is in progress; it then rebuilds the filters, re-checks
	/// row datasets and recalculates.
	/// </summary>
	private void DATOS_Ev(object? sender, ComboBusquedaBase.CargandoEventArgs e) {
		if (!e.Cargando && !mutexFiltro) {
			IniciarFiltros(false);
			ComprobarEstadoDatasets();
			Recalcular();
			RecalcularTotal();
		}
	}

	/// <summary>
	/// Refills only the source combo when the obsolete checkbox changes, since that checkbox
	/// affects only which SytaLia sources are listed. Unlike IniciarFiltros, any correction
	/// triggers Filtrar unconditionally.
	/// </summary>
	public void EvFiltroObsoleto() {
		bool filtroCorregido = false;
		mutexFiltro = true;
		string flFuenteActual = (string?)cbFFuente.SelectedItem;
		cbFFuente.Items.Clear();

		if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsUsuario) != ResultadoBDOnline.Error) {
			foreach (KeyValuePair<uint, Dataset> ds in dsUsuario.Datasets) {
				if (!dsa.Entorno.HuellaDeCarbono && ds.Value.Tipo == TipoFuente.HuellaCarbono) continue;
				if (ds.Value.Seccion == tablaFuente) {
					if (ds.Value.Fuente != null)
						if (cbFFuente.Items.IndexOf(ds.Value.Fuente) == -1) cbFFuente.Items.Add(ds.Value.Fuente);
				}
			}
		}

		foreach (KeyValuePair<uint, BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset> ds in GCFuentes.SytaLia.GetDS.Datasets) {
			if (!dsa.Entorno.HuellaDeCarbono && ds.Value.Tipo == TipoFuente.HuellaCarbono) continue;
			if (ds.Value.Seccion == tablaFuente) {
				if ((!chkFObsoleto.IsChecked.GetValueOrDefault() && ds.Value.Obsoleto == false) || chkFObsoleto.IsChecked.GetValueOrDefault()) {
					if (ds.Value.Fuente != null)
						if (cbFFuente.Items.IndexOf(ds.Value.Fuente) == -1) cbFFuente.Items.Add(ds.Value.Fuente);
				}
			}
		}

		cbFFuente.Items.Add(Traductor.ResC.Cadena("(All)"));
		cbFFuente.Items.SortDescriptions.Clear();
		cbFFuente.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));

		if (flFuenteActual != null && cbFFuente.Items.Contains(flFuenteActual))
			cbFFuente.SelectedItem = flFuenteActual;
		else {
			cbFFuente.SelectedItem = Traductor.ResC.Cadena("(All)");
			filtroCorregido = true;
		}

		mutexFiltro = false;
		if (filtroCorregido)
			Filtrar(false);
	}

	#endregion Inicio

	#region Eventos Actualizados

	/// <summary>
	/// Subscribes the handler and remembers it so Dispose can remove it. A second call replaces the
	/// remembered handler but leaves both subscribed.
	/// </summary>
	public void CogerEventoActualizado(EventHandler ev) {
		EvActualizado += ev;
		evCogido = ev;
	}

	/// <summary>
	/// Subscribers receive this instance and null event arguments.
	/// </summary>
	protected void LanzarEvActualizado() {
		if (EvActualizado != null)
			EvActualizado(this, null);
	}

	private void Calculos_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
		RefrecarCalculosLista();
	}

	private void Calculos_PropertyChanged(object? sender, PropertyChangedEventArgs e) {
		RefrecarCalculosLista();
	}

	protected virtual void RefrecarCalculosLista() {
		tablaDatos.Actualizar();
	}

	protected event EventHandler? EvActualizado;

	#endregion Eventos Actualizados

	#region Eventos

	/// <summary>
	/// The loop ends only if each removal from tablaDatos also removes that row from the grid's
	/// selection. Editing is disabled afterwards because no row remains selected.
	/// </summary>
	public void Eliminar() {
		while (lista.SelectedItems.Count > 0)
			tablaDatos.Remove((TFlujoDS)lista.SelectedItems[0]);

		panSoloLectura.IsEnabled = false;
		RecalcularTotal();
	}

	/// <summary>
	/// Loads the single selected row into the editing controls. With zero or several rows selected,
	/// it disables the panel and resets the numeric boxes to 0, except 1 for txtPara and 100 for
	/// txtProporcion.
	/// </summary>
	public virtual async void Seleccionar() {
		if (mutexFiltro) return;
		if (lista.SelectedItems.Count != 1) {
			panSoloLectura.IsEnabled = false;
			txtCantidad.Cargar(0);
			txtDuracion?.Cargar(0);
			txtPara.Cargar(1);
			txtProporcion.Cargar(100);
			txtCoste.Cargar(0);

			return;
		}
		panSoloLectura.IsEnabled = true;

		FlujoDataset ld = (FlujoDataset)lista.SelectedItem;

		// Filters are reset with mutexFiltro set so that each combo change does not trigger
		// Filtrar; the obsolete filter is then set to match the row's own SytaLia dataset so the
		// saved source can still be found.
		mutexFiltro = true;
		txtFDescripcion.Text = "";
		cbFFuente.SelectedItem = Traductor.ResC.Cadena("(All)");
		cbFCategoria.SelectedItem = Traductor.ResC.Cadena("(All)");
		cbFUbicacion.SelectedItem = Traductor.ResC.Cadena("(All)");
		dpFFecha.SelectedDate = null;
		chkFObsoleto.IsChecked = false;
		cbFuente.ResetFiltros();
		cbFuente.IsDropDownOpen = false;

		// The obsolete filter follows the row's SytaLia dataset, so a row saved against an
		// obsolete source can still show that source.
		if (ld.IdSytaLia != null)
			chkFObsoleto.IsChecked = GCFuentes.SytaLia.GetDS.Datasets[ld.IdSytaLia.Value].Obsoleto;
		// Uses the same tag string as the obsolete slot in GetCondicionesFiltrar.
		if (!chkFObsoleto.IsChecked.GetValueOrDefault())
			cbFuente.SetFiltroAdicional(x => !x.Obsoleto, "$f5-false$", null, false);
		mutexFiltro = false;

		// From here until the end, the individual control loads do not recalculate. A single
		// Recalcular runs at the end.
		mutexCalculos = true;
		// Clearing the selection and calling the handler directly puts the unit, duration and save
		// controls into their "no source" state before the row's source is loaded.
		cbFuente.ResetSeleccion();
		CbFuente_SeleccionCambiada(null, null);

		if (ld.IdDataset != null || ld.IdSytaLia != null) {
			// CargarAsync raises loading events, and this flag keeps DATOS_Ev from rebuilding the
			// filters during the load. The method is async void, so other UI events can run while
			// it awaits.
			mutexFiltro = true;
			if (ld.IdDataset != null)
				await cbFuente.CargarAsync(ld.IdDataset.Value, typeof(Dataset));
			else
				await cbFuente.CargarAsync(ld.IdSytaLia.Value, typeof(BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset));

			mutexFiltro = false;
			// The "per" checkbox mirrors whether the row stored a second quantity unit. Its
			// Checked/Unchecked handler does not look at mutexFiltro, so CBFuenteSeleccionada
			// still runs here.
			if (cbFuente.GetIdActual() != null && spPor != null) {
				if (ld.Idu2Cantidad != null)
					cbUnidad2Cantidad.Cargar(ld.Idu2Cantidad.Value);
				mutexFiltro = true;
				chkPor.IsChecked = (ld.Idu2Cantidad != null);
				mutexFiltro = false;
			}
		} else {
			// A row with no dataset id hides the "per" panel and clears the combo's text.
			if (spPor != null)
				spPor.Visibility = System.Windows.Visibility.Collapsed;
			cbFuente.Text = null;
		}

		txtCantidad.Cargar(ld.Cantidad, ld.IdtCantidad);
		cbUnidadCantidad.Cargar(ld.IduCantidad);

		if (txtDuracion != null) {
			if (ld.Cantidad2.HasValue) {
				txtDuracion.Cargar(ld.Cantidad2.Value, ld.IdtCantidad2);
				cbUnidadDuracion.Cargar(ld.IduCantidad2.Value);
			} else {
				txtDuracion.Cargar(0);
			}
		}

		txtPara.Cargar(ld.CantidadUA, ld.IdtCantidadUA);
		cbUnidadPara.Cargar(ld.IduCantidadUA);
		// The checkbox shows the inverse of the row's Interno value.
		chkInterno.IsChecked = !ld.Interno;

		txtProporcion.Cargar(ld.Asignacion, ld.IdtAsignacion);

		// Calidad packs four 3-bit fields at bits 12–14, 6–8, 3–5 and 0–2, and each field minus 1
		// becomes a combo index, so a field of 0 gives -1, which means no selection. Example: 8396
		// gives indexes 1, 2, 0 and 3 for FlI, FlT, FlG and FlTe.
		cbCalidadFlI.SelectedIndex = (((int)ld.Calidad >> 12) & 0x7) - 1;
		cbCalidadFlT.SelectedIndex = (((int)ld.Calidad >> 6) & 0x7) - 1;
		cbCalidadFlG.SelectedIndex = (((int)ld.Calidad >> 3) & 0x7) - 1;
		cbCalidadFlTe.SelectedIndex = (((int)ld.Calidad) & 0x7) - 1;

		txtCoste.Cargar(ld.Coste, ld.IdtCoste);
		cbUnidadCoste.Cargar(ld.IduCoste);

		mutexCalculos = false;
		// Save is re-enabled even though the earlier call to CBFuenteSeleccionada may have
		// disabled it while no source was loaded.
		btGuardar.IsEnabled = true;

		Recalcular();
	}

	/// <summary>
	/// Checks that each row's user dataset still exists and matches its reference units, and flags
	/// mismatches through the row's Error property. The panel is disabled and a busy cursor is
	/// shown while the dataset list is fetched.
	/// </summary>
	public async void ComprobarEstadoDatasets() {
		GCursor.Estado.ActivarAsync(false);
		ctl.IsEnabled = false;

		DatasetsUsuario ? dataset = null;
		byte tries;
		// Two attempts with a 3-second pause between them.
		for (tries = 0; tries < 2; tries++) {          // gets 2 shots
			if (GCFuentes.Usuario.GetDatasetsUsuario(out dataset) != ResultadoBDOnline.Error) {
				break;                          // success → exit loop
			}
			await Task.Delay(3000);          // wait before retry
		}

		// tries reaches 2 only when both attempts failed, because a success breaks out with 0 or
		// 1. The user is then asked repeatedly; answering No closes the window and skips the
		// checks.
		if (tries == 2) {
			do {
				if (GMsj.MsgBox.Ver(Traductor.ResC.Cadena("Air.e couldn't access datasets."), "Air.e", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Error) == System.Windows.MessageBoxResult.No) {
					elPadre.ForzarCerrarVentana();
					return;
				}
			} while (GCFuentes.Usuario.GetDatasetsUsuario(out dataset) == ResultadoBDOnline.Error);
		}

		this.ctl.IsEnabled = true;
		GCursor.Estado.DesactivarAsync();

		// Only rows with a user dataset id are checked; rows that use only a SytaLia id keep their
		// Error value.
		List<TFlujoDS> cambiados = [];
		foreach (TFlujoDS ld in tablaDatos) {
			if (ld.IdDataset == null) continue;
			bool error = ((ICCtlModeloComunes)(FlujoDataset)ld).Error;
			// Units are compared by their SI reference id. The row is flagged if either reference
			// differs or if the dataset no longer exists. Example: the dataset's first unit and
			// the row's IduCantidad map to the same SI id and both second references are null, so
			// Error is false.
			if (dataset.Datasets.ExisteId((uint)ld.IdDataset!)) {
				short unidadReferenciaDataset = GCUnidades.GetIdUnidadSI(dataset.Datasets[(uint)ld.IdDataset!].IdUnidadPara);
				short? unidadReferenciaDataset2 = dataset.Datasets[(uint)ld.IdDataset!].IdUnidadPara2 != null ? GCUnidades.GetIdUnidadSI(dataset.Datasets[(uint)ld.IdDataset!].IdUnidadPara2!.Value) : null;
				short unidadReferenciaFlujoDS = GCUnidades.GetIdUnidadSI(ld.IduCantidad);
				// When the row has Idu2Cantidad, its second reference is treated as null, so it
				// matches only a dataset that has no IdUnidadPara2.
				short? unidadReferenciaFlujoDS2 = ld.Idu2Cantidad != null ? null : (ld.IduCantidad2 != null ? GCUnidades.GetIdUnidadSI(ld.IduCantidad2!.Value) : null);
				((ICCtlModeloComunes)(FlujoDataset)ld).Error = (unidadReferenciaDataset != unidadReferenciaFlujoDS || unidadReferenciaDataset2 != unidadReferenciaFlujoDS2);
			} else {
				((ICCtlModeloComunes)(FlujoDataset)ld).Error = true;
			}
			// Rows are refreshed after the loop, so tablaDatos is not changed while it is being
			// enumerated. Each refresh is wrapped in mutexFiltro.
			if (((ICCtlModeloComunes)(FlujoDataset)ld).Error != error) cambiados.Add(ld);
		}

		foreach (TFlujoDS ld in cambiados) {
			mutexFiltro = true;
			ld.ActualizarItem();
			mutexFiltro = false;
		}
	}

	/// <summary>
	/// Returns Exito combined with Error flags; a null row or a row with neither id returns Error.
	/// A SytaLia id takes precedence over a user dataset id.
	/// </summary>
	protected TResultado SetDatasetDe(TFlujoDS prodS) {
		// In the SytaLia branch, the result of SetIdActual is not combined into res. A user
		// dataset id is passed on only when the user dataset list can be fetched.
		TResultado res = TResultado.Exito;
		if ((object)prodS == null) return res | TResultado.Error;
		if (prodS.IdSytaLia != null) {
			cbFuente.SetIdActual((uint)prodS.IdSytaLia, typeof(BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset));
		} else if (prodS.IdDataset != null) {
			if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dataset) != ResultadoBDOnline.Error) {
				res |= cbFuente.SetIdActual((uint)prodS.IdDataset, typeof(Dataset));
			} else {
				res |= TResultado.Error;
			}
		} else
			res |= TResultado.Error;

		// The second quantity unit is loaded whatever res holds.
		if (prodS.Idu2Cantidad != null)
			cbUnidad2Cantidad.Cargar(prodS.Idu2Cantidad.Value);

		return res;
	}

	#endregion Eventos

	#region Recalculo

	// Cuando se selecciona un elemento de la fuente o una unidad, se recalcula el total y el dqr
	private void CbFuente_SeleccionCambiada(object? sender, EventArgs? e) {
		CBFuenteSeleccionada(); Recalcular();
	}

	/// <summary>
	/// Switches the editing controls between two states. With no source selected, the unit,
	/// duration, "per" and save controls are disabled and hidden. With a source selected, the
	/// layout depends on whether that source has a second reference unit.
	/// </summary>
	protected virtual void CBFuenteSeleccionada() {
		if (!cbFuente.GetIdActual().HasValue) {
			cbUnidadCantidad.IsEnabled = false;
			btGuardar.IsEnabled = false;

			if (txtDuracion != null) {
				txtDuracion.Visibility = System.Windows.Visibility.Collapsed;
				txtDuracion.IsEnabled = false;
				cbUnidadDuracion.IsEnabled = false;
			}
			if (spPor != null) {
				spPor.Visibility = System.Windows.Visibility.Collapsed;
				spPor.IsEnabled = false;
			}

			return;
		} else {
			cbUnidadCantidad.IsEnabled = true;
			btGuardar.IsEnabled = true;
			if (txtDuracion != null) {
				txtDuracion.IsEnabled = true;
				cbUnidadDuracion.IsEnabled = true;
			}
			if (spPor != null) {
				spPor.IsEnabled = true;
			}
		}

		// txtDuracion may be absent, so it is only touched when present.
		if (cbFuente.GetValorActual().IdUnidadPara2 == null) {
			if (txtDuracion != null)
				txtDuracion.Visibility = System.Windows.Visibility.Collapsed;
			//Si estoy usando 2 unidades, dejo visible la segunda
			if (spPor != null) {
				spPor.Visibility = System.Windows.Visibility.Visible;
				// The index is captured before Cargar reloads the combo and is then restored, with
				// -1 falling back to the first entry.
				int sel = cbUnidad2Cantidad.SelectedIndex;
				cbUnidad2Cantidad.Fija1 = Globales.TipoUnidad.Tiempo;
				cbUnidad2Cantidad.Cargar((short)33);
				cbUnidad2Cantidad.SelectedIndex = (sel == -1 ? 0 : sel);
				if (chkPor.IsChecked.GetValueOrDefault() && txtDuracion != null)
					txtDuracion.Visibility = System.Windows.Visibility.Visible;
			}
		} else {
			if (txtDuracion != null)
				txtDuracion.Visibility = System.Windows.Visibility.Visible;
			//Si estoy usando 1 unidad, oculto la segunda
			if (spPor != null) {
				spPor.Visibility = System.Windows.Visibility.Collapsed;
				cbUnidad2Cantidad.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad(cbFuente.GetValorActual().IdUnidadPara2.Value);
				cbUnidad2Cantidad.Cargar(cbFuente.GetValorActual().IdUnidadPara2!.Value);
			}
		}
	}

	// Cuando se cambia la unidad 1 de la segunda referencia
	private void ChkPor_CheckCambiado(object? sender, System.Windows.RoutedEventArgs e) {
		// Toggling "per" only changes whether the duration box is visible, so the layout is
		// recomputed without recalculating.
		CBFuenteSeleccionada();
	}

	// De todas las líneas, realiza los cálculos y los añade al total
	protected virtual void RecalcularTotal() {
		totales = new();
		double cuenta = 0; totalDQR = 0;
		if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dataset) != ResultadoBDOnline.Error) {
			foreach (var p in tablaDatos) {
				var flds = FlujoDatasetDS.CrearCopia(dsa, p);
				if (flds.IdDataset != null)
					if (!dataset.Datasets.ExisteId((uint)flds.IdDataset)) flds.IdDataset = null;

				CElementoCalculo flEl = new(dsa, flds, elPadre);
				flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
				totalDQR += flEl.CalcularDQR();
				cuenta++;
			}
			if (cuenta != 0) totalDQR /= cuenta;
		}

		ctlTotales.SetTotales(totales, totalDQR, dsa);
		LanzarEvActualizado();
	}

	/// <summary>
	/// Returns null when no row is selected, which makes Guardar do nothing.
	/// </summary>
	protected virtual TFlujoDS CogerDatosInterfazParaGuardar() {
		if (lista.SelectedItem == null) return default(TFlujoDS);
		return GuardarCamposInterfazEnFlujoBase();
	}

	/// <summary>
	/// Copies every editable field, including the dataset reference and error state, into the
	/// selected row and then refreshes that row in the list.
	/// </summary>
	protected virtual void ActualizarDatosEntradaLista(FlujoDataset rds) {
		FlujoDataset ld = ((FlujoDataset)lista.SelectedItem);
		ld.Asignacion = rds.Asignacion;
		ld.Calidad = rds.Calidad;
		ld.Cantidad = rds.Cantidad;
		ld.Cantidad2 = rds.Cantidad2;
		ld.CantidadUA = rds.CantidadUA;
		ld.Coste = rds.Coste;
		ld.Descripcion = rds.Descripcion;
		ld.IdDataset = rds.IdDataset;
		ld.IdSytaLia = rds.IdSytaLia;
		ld.IdtAsignacion = rds.IdtAsignacion;
		ld.IdtCantidad = rds.IdtCantidad;
		ld.IdtCantidad2 = rds.IdtCantidad2;
		ld.IdtCantidadUA = rds.IdtCantidadUA;
		ld.IdtCoste = rds.IdtCoste;
		ld.IduCantidad = rds.IduCantidad;
		ld.Idu2Cantidad = rds.Idu2Cantidad;
		ld.IduCantidad2 = rds.IduCantidad2;
		ld.IduCantidadUA = rds.IduCantidadUA;
		ld.IduCoste = rds.IduCoste;
		ld.Interno = rds.Interno;
		ld.Nombre = rds.Nombre;
		((ICCtlModeloComunes)ld).SetDatasetYError(((ICCtlModeloComunes)rds).dataset, ((ICCtlModeloComunes)rds).Error);

		((TFlujoDS)ld).ActualizarItem();
	}
	#endregion Recalculo

	#region ExclusivoFL

	/// <summary>
	/// Fills exactly five slots in a fixed order: description, source, location, date and obsolete.
	/// An inactive slot stays (null, null). Each active slot carries a tag string of the form
	/// "$fN-value$", which Filtrar concatenates.
	/// </summary>
	protected virtual void GetCondicionesFiltrar(List<(System.Linq.Expressions.Expression<Func<FuenteBase, bool>>, string)> filtrosFl) {
		filtrosFl.AddRange(new[] { ((System.Linq.Expressions.Expression<Func<FuenteBase, bool>>)null, (string)null), ((System.Linq.Expressions.Expression<Func<FuenteBase, bool>>)null, (string)null), ((System.Linq.Expressions.Expression<Func<FuenteBase, bool>>)null, (string)null), ((System.Linq.Expressions.Expression<Func<FuenteBase, bool>>)null, (string)null), ((System.Linq.Expressions.Expression<Func<FuenteBase, bool>>)null, (string)null) });

		if (!string.IsNullOrEmpty(txtFDescripcion.Text.Trim())) {
			string flFNombre = txtFDescripcion.Text.Trim();
			filtrosFl[0] = (x => (x.Descripcion != null && x.Descripcion.Contiene(flFNombre)), "$f1-" + flFNombre + "$");
		}
		// "(All)" leaves the slot empty, so no source or location constraint is applied.
		if ((string?)cbFFuente.SelectedValue != Traductor.ResC.Cadena("(All)")) {
			string flFFuente = (string?)cbFFuente.SelectedValue!;
			filtrosFl[1] = (x => (x.Fuente == flFFuente), "$f2-" + flFFuente + "$");
		}

		if ((string?)cbFUbicacion.SelectedValue != Traductor.ResC.Cadena("(All)")) {
			string flFUbicacion = (string?)cbFUbicacion.SelectedValue!;
			filtrosFl[2] = (x => (x.Ubicacion == flFUbicacion), "$f3-" + flFUbicacion + "$");
		}
		if (dpFFecha.SelectedDate.HasValue) {
			// Only the year is used: the filter date is 30 June of that year, and a dataset
			// matches if that day lies within its validity, with a missing start or end treated as
			// open. Example: picking 2020-03-15 tests 2020-06-30, which matches a dataset valid
			// for 2019 through 2020.
			DateTime flFFecha = new DateTime(dpFFecha.SelectedDate.Value.Year, 6, 30);
			filtrosFl[3] = (x => (flFFecha >= (x.FechaInicio ?? DateTime.MinValue) && flFFecha <= (x.FechaFin ?? DateTime.MaxValue)), $"$f4-{flFFecha}$");
		}
		if (!chkFObsoleto.IsChecked.GetValueOrDefault()) {
			filtrosFl[4] = (x => (!x.Obsoleto), "$f5-false$");
		}
	}

	/// <summary>
	/// Writes the interface values into the selected row and then recomputes the list totals.
	/// Nothing happens when no row is selected.
	/// </summary>
	public void Guardar() {
		var ldn = (FlujoDataset)CogerDatosInterfazParaGuardar();
		if (ldn != null) {
			ActualizarDatosEntradaLista(ldn);
			RecalcularTotal();
		}
	}

	/// <summary>
	/// The category is passed separately as a group name rather than as an expression. The active
	/// slot expressions are joined with AndAlso into one lambda, and their tags are concatenated in
	/// slot order, for example "$f1-abc$$f5-false$".
	/// </summary>
	public void Filtrar(bool dropdown) {
		if (mutexFiltro) return;
		List<(System.Linq.Expressions.Expression<Func<FuenteBase, bool>>, string)> filtros = new();
		string? gFiltro = null;
		if (cbFCategoria.SelectedIndex != -1 && (string?)cbFCategoria.SelectedValue != Traductor.ResC.Cadena("(All)")) {
			gFiltro = cbFCategoria.SelectedItem.ToString();
		}

		GetCondicionesFiltrar(filtros);

		System.Linq.Expressions.Expression<Func<FuenteBase, bool>>? filtro = null;
		string? filtroNombres = null;
		for (byte i = 0; i < filtros.Count; i++) {
			if (filtros[i].Item1 != null) {
				if (filtro == null) {
					filtro = filtros[i].Item1!;
					filtroNombres = filtros[i].Item2;
				} else {
					// Each slot lambda has its own parameter, so the slot body is rewritten to use
					// the combined lambda's parameter. Without this, the combined body would refer
					// to a parameter the final lambda does not declare.
					var visitor = new PrepararExpression(filtros[i].Item1!.Parameters[0], filtro.Parameters[0]);
					var mod = visitor.Visit(filtros[i].Item1!.Body);
					filtro =
						System.Linq.Expressions.Expression.Lambda<Func<FuenteBase, bool>>(
							System.Linq.Expressions.Expression.AndAlso(filtro.Body, mod), filtro.Parameters);
					filtroNombres += filtros[i].Item2;
				}
			}
		}

		// Applying the filter makes cbFuente reload, and this flag keeps DATOS_Ev from rebuilding
		// the filter combos during that reload.
		mutexFiltro = true;
		cbFuente.SetFiltroAdicional(filtro, filtroNombres, gFiltro, dropdown);
		mutexFiltro = false;
	}

	/// <summary>
	/// Computes impacts from the unsaved interface values of the selected row, not from the stored
	/// row. Without a source or a selection, the panel shows a warning and zero totals.
	/// </summary>
	public virtual void Recalcular() {
		if (mutexCalculos) return;
		CResultado totsel = new();
		double dqr = 0;

		if (cbFuente.GetIdActual().HasValue && lista.SelectedIndex != -1) {
			var ldn = (FlujoDataset)GuardarCamposInterfazEnFlujoBase();
			CElementoCalculo flEl = new(dsa, ldn, elPadre);
			flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
			dqr = flEl.CalcularDQR();
			ctlTotalesSel.SetAdvertencia(false);
		} else {
			ctlTotalesSel.SetAdvertencia(true);
		}

		ctlTotalesSel.SetTotales(totsel, dqr, dsa);
	}

	/// <summary>
	/// Adds this list's totals into the caller's totals. A caller DQR of 0 takes this list's value
	/// directly; otherwise the two are averaged. Chained calls therefore weight later lists more: 2
	/// and 4 give 3, and then adding 6 gives 4.5.
	/// </summary>
	public void GetTotal(ref CResultado totales, ref double dqr) {
		totales.Sumar(this.totales);
		if (totalDQR != 0) {
			dqr = (dqr + totalDQR) / ((dqr == 0) ? 1 : 2);
		}
	}

	#endregion ExclusivoFL

	#region Controles UI

	/// <summary>
	/// Combo for choosing a dataset from either source. Its selection drives the unit controls and
	/// all calculations.
	/// </summary>
	protected ComboFuenteDataset cbFuente;
	#region Totales
	protected CtlTotales ctlTotales;
	protected CtlTotales ctlTotalesSel;
	#endregion

	#region Detalles
	protected System.Windows.Controls.TextBox txtNombre;
	protected System.Windows.Controls.TextBox txtDescripcion;
	#endregion

	#region Filtros
	private readonly System.Windows.Controls.ComboBox cbFFuente;
	private readonly System.Windows.Controls.ComboBox cbFCategoria;
	private readonly System.Windows.Controls.ComboBox cbFUbicacion;
	private readonly System.Windows.Controls.Calendar dpFFecha;
	private readonly System.Windows.Controls.TextBox txtFDescripcion;
	#endregion

	#region Calidad
	protected System.Windows.Controls.ComboBox cbCalidadFlTe;
	protected System.Windows.Controls.ComboBox cbCalidadFlG;
	protected System.Windows.Controls.ComboBox cbCalidadFlT;
	protected System.Windows.Controls.ComboBox cbCalidadFlI;
	#endregion

	#region Datos Entrada

	protected System.Windows.Controls.DataGrid lista;

	protected TextBoxNumerico txtCantidad;
	/// <summary>
	/// May be null; every use in this code checks for that first.
	/// </summary>
	protected TextBoxNumerico txtDuracion;
	protected TextBoxNumerico txtPara;
	protected TextBoxNumerico txtProporcion;
	protected TextBoxNumerico txtCoste;
	/// <summary>
	/// cbUnidad2Cantidad is the "per" unit, loaded either from the row's Idu2Cantidad or from the
	/// source's second reference unit.
	/// </summary>
	protected ComboUnidadRefFuente cbUnidadCantidad; protected ComboUnidad cbUnidad2Cantidad;
	protected ComboUnidadRefUnidad cbUnidadDuracion; protected ComboUnidad cbUnidadPara;
	protected ComboUnidad cbUnidadCoste;

	protected System.Windows.Controls.CheckBox chkFObsoleto, chkPor, chkInterno;
	#endregion

	#region Añadir
	protected System.Windows.Controls.Button btGuardar;
	#endregion

	#region UI

	protected System.Windows.Controls.GroupBox panSoloLectura;
	protected System.Windows.Controls.TextBlock lblPara;

	/// <summary>
	/// spPor may be null; every use in this code checks for that first.
	/// </summary>
	protected System.Windows.Controls.StackPanel spPor, spAsignacion;
	#endregion

	/// <summary>
	/// The whole panel, disabled while ComprobarEstadoDatasets waits for the dataset list.
	/// </summary>
	protected System.Windows.Controls.UserControl ctl;

	#endregion Controles UI
}
