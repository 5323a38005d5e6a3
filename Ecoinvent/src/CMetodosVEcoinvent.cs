/*
 * Drives the Ecoinvent dataset picker. It fills the model, location and category filter combos,
 * turns the filter inputs into one LINQ predicate for the grid's view, and decides which target
 * menus apply to the selected dataset. Iniciar must run first: it creates the
 * DatagridEcoinventVista that Filtrar, VentanaFactores and the selection casts rely on, and it
 * hooks that view's FiltradoTerminado event. Filtrar disables the filter group and shows the busy
 * cursor, and Lista_EvFinFiltro undoes both when filtering ends. Personalizar and VentanaFactores
 * store their result in idPersonalizado, which GetPersonalizado reads back, and close the host
 * dialog with DialogResult true.
 */
namespace Ecoinvent;

using ComplementosInterfaz;
using Globales;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

internal class CMetodosVEcoinvent
{
	private readonly TextBoxFiltro txtFProducto, txtFDescripcion;
	private readonly ComplementosInterfaz.ComboDatos cbFCategoria;
	private readonly CtlEcoinvent gui;
	/// <summary>
	/// Result handed back after the dialog closes: a user dataset from Personalizar or an elemental
	/// factor from VentanaFactores. It stays null until one of them succeeds.
	/// </summary>
	object idPersonalizado;
	private readonly ComplementosInterfaz.ComboDatos cbFUbicacion;
	private readonly GroupBox gbFiltro;
	private readonly uint version;
	private readonly UserControl wnd;
	private readonly DataGrid lista;
	private readonly ComboBox cbFFuente;
	private readonly TextBoxFiltro txtFNombre;

	public CMetodosVEcoinvent(uint version, UserControl wnd, DataGrid lista, ComplementosInterfaz.ComboDatos cbFCategoria, ComboBox cbFFuente, ComplementosInterfaz.ComboDatos cbFUbicacion, TextBoxFiltro txtFNombre, TextBoxFiltro txtFProducto, TextBoxFiltro txtFDescripcion, GroupBox gbFiltro)
	{
		this.wnd = wnd;
		this.lista = lista;
		this.cbFCategoria = cbFCategoria;
		this.cbFFuente = cbFFuente;
		this.txtFNombre = txtFNombre;

		// wnd must be a CtlEcoinvent or this cast throws; gui gives PrepararPersonalizar access to
		// its target menus.
		gui = (CtlEcoinvent)wnd;
		this.version = version;
		this.txtFProducto = txtFProducto;
		this.txtFDescripcion = txtFDescripcion;
		this.cbFCategoria = cbFCategoria;
		this.cbFUbicacion = cbFUbicacion;
		this.gbFiltro = gbFiltro;
	}

	public object GetPersonalizado() => idPersonalizado;

	/// <summary>
	/// The version goes in the upper 32 bits, with 1 in the lower ones, before formatting; for
	/// version 3 the value is 0x0000000300000001.
	/// </summary>
	public void SetTitulo() => ((Window)(Ventana)wnd.Parent).Title = $"Ecoinvent v.{GEnums.VersionEcoinvent.GetTxtVersion(((ulong)version << 32) + 1)}";

	public void Iniciar()
	{
		GCursor.Estado.ActivarAsync();
		// Current selections are read before the combos are cleared so that a repeated call
		// restores them; on a first call nothing is selected and the defaults apply.
		uint? idCat = cbFCategoria.SelectedItem != null ? cbFCategoria.Get<uint>() : null;
		cbFCategoria.Items.Clear();

		int indexFuente = cbFFuente.SelectedIndex;
		cbFFuente.Items.Clear();

		ushort? idUbi = cbFUbicacion.SelectedItem != null ? cbFUbicacion.Get<ushort>() : null;
		cbFUbicacion.Items.Clear();

		// Each call replaces any earlier view, and its end-of-filter event is hooked so the filter
		// group is enabled again.
		lista.DataContext = new DatagridEcoinventVista();
		((DatagridEcoinventVista)lista.DataContext).FiltradoTerminado += Lista_EvFinFiltro;

		// Filtrar casts the selected index straight to TipoModelo, so the order of these entries
		// must match that enum; EN15804 is added only when the licence allows it.
		cbFFuente.Items.Add("APOS");
		cbFFuente.Items.Add("Consequential");
		cbFFuente.Items.Add("Cut-off");
		if (Globales.Sesion.GCSesion.LicenciaConEcoinventEN15804())
		{ cbFFuente.Items.Add("EN15804"); }

		//Ubicaciones
		int idxDefUbicacion = -1;
		// The "(All)" entry has id 0 and sits at index 0; Filtrar treats index 0 as no location
		// filter, which depends on this list staying unsorted.
		cbFUbicacion.AñadirItem(0, Traductor.UILocal.Cadena<CtlEcoinvent>("(All)"));
		foreach (var ubicacion in Fuentes.GCFuentes.Ecoinvent.GetUbicaciones())
		{
			int idxAdd = cbFUbicacion.AñadirItem(ubicacion.Id, ubicacion.Nombre);
			if (idUbi != null && idUbi == ubicacion.Id)
			{ idxDefUbicacion = idxAdd; }
		}
		// Falls back to "(All)" when the earlier location is no longer listed.
		cbFUbicacion.SelectedIndex = idxDefUbicacion == -1 ? 0 : idxDefUbicacion;

		//Categorías
		int idxDefCategoria = -1;
		// Category ids are hierarchical: the top level is in bits 16–23, then bits 8–15, 4–7 and
		// 0–3. For 0x010234 the label joins the names of 0x010000, 0x010200, 0x010230 and the item
		// itself with "->", and levels whose bits are zero are skipped.
		foreach (var item in Fuentes.GCFuentes.Ecoinvent.GetCategorias())
		{
			// Id 0 is skipped; the categories' "(All)" entry uses 0xFFFFFFFF instead.
			if (item.Id == 0)
			{ continue; }
			// The null-forgiving operator assumes every id's top-level parent is listed; if one is
			// missing, reading Nombre throws.
			string txtMostrar = Fuentes.GCFuentes.Ecoinvent.GetCategorias().Find((DataSetsBase.Ecoinvent.Categoria x) => x.Id == (item.Id & 0xFF0000u))!.Nombre;
			if ((item.Id & 0xFF00u) != 0)
			{
				DataSetsBase.Ecoinvent.Categoria? cat = Fuentes.GCFuentes.Ecoinvent.GetCategorias().Find((DataSetsBase.Ecoinvent.Categoria x) => x.Id == (item.Id & 0xFFFF00u));
				if (cat != null)
				{ txtMostrar += "->" + cat.Nombre; }
			}
			if ((item.Id & 0xF0u) != 0)
			{
				DataSetsBase.Ecoinvent.Categoria? cat = Fuentes.GCFuentes.Ecoinvent.GetCategorias().Find((DataSetsBase.Ecoinvent.Categoria x) => x.Id == (item.Id & 0xFFFFF0u));
				if (cat != null)
				{ txtMostrar += "->" + cat.Nombre; }
			}
			if ((item.Id & 0xFu) != 0)
			{ txtMostrar += "->" + item.Nombre; }

			int idxAdd = cbFCategoria.AñadirItem(item.Id, txtMostrar);
			if (idCat != null && idCat == item.Id)
			{ idxDefCategoria = idxAdd; }
		}
		// The "(All)" entry is added in both branches but is selected only when the earlier
		// category was not found.
		if (idxDefCategoria == -1)
		{ cbFCategoria.SelectedIndex = cbFCategoria.AñadirItem(0xFFFFFFFF, Traductor.UILocal.Cadena<CtlEcoinvent>("(All)")); }
		else
		{
			cbFCategoria.AñadirItem(0xFFFFFFFF, Traductor.UILocal.Cadena<CtlEcoinvent>("(All)"));
			cbFCategoria.SelectedIndex = idxDefCategoria;
		}
		// Sorting by Content orders entries by label, so a parent comes before its children, and
		// positions no longer follow insertion order.
		cbFCategoria.Items.SortDescriptions.Clear();
		cbFCategoria.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

		// Restores the earlier model, or picks index 2 (Cut-off) on a first call.
		cbFFuente.SelectedIndex = indexFuente != -1 ? indexFuente : 2;

		GCursor.Estado.DesactivarAsync();
	}

	public void Filtrar()
	{
		// Each entry pairs a predicate with a text tag; the tags are concatenated in the same
		// order and passed along with the expression.
		List<(Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>, string)> filtros = [];

		// Text filters need at least three non-blank characters; shorter input adds no condition.
		if (txtFNombre.Text.Trim().Length > 2)
		{
			string txt = txtFNombre.Text.Trim();
			filtros.Add((x => x.Nombre.Contiene(txt) || x.Synonyms.Contiene(txt), $"$f0-{txt}$"));
		}
		if (txtFProducto.Text.Trim().Length > 2)
		{
			string txt = txtFProducto.Text.Trim();
			filtros.Add((x => x.ProductoReferencia.Contiene(txt), $"$f1-{txt}$"));
		}
		if (txtFDescripcion.Text.Trim().Length > 2)
		{
			string txt = txtFDescripcion.Text.Trim();
			filtros.Add((x => x.Comment.Contiene(txt) || x.ProductoInfo.Contiene(txt), $"$f2-{txt}$"));
		}

		// The mask picks the deepest level set in the chosen id and matches every dataset below
		// it. For 0x010230 the low nibble is zero but bits 4–7 are not, so IdCategoria / 16 * 16
		// must equal it, which matches 0x010230 through 0x01023F.
		if (cbFCategoria.SelectedIndex != -1 && cbFCategoria.Get<uint>() != 0xFFFFFFFF)
		{
			uint idCat = cbFCategoria.Get<uint>();
			if ((idCat & 0xFu) != 0)
			{ filtros.Add((x => x.IdCategoria == idCat, $"$1-{idCat}$")); }
			else if ((idCat & 0xF0u) != 0)
			{ filtros.Add((x => x.IdCategoria / 16 * 16 == idCat, $"$16-{idCat}$")); }
			else if ((idCat & 0xFF00u) != 0)
			{ filtros.Add((x => x.IdCategoria / 256 * 256 == idCat, $"$256-{idCat}$")); }
			else if ((idCat & 0xFF0000u) != 0)
			{ filtros.Add((x => x.IdCategoria / 65536 * 65536 == idCat, $"$65536-{idCat}$")); }
		}

		// Index 0 is "(All)", so only a real location adds a condition.
		if (cbFUbicacion.SelectedIndex > 0)
		{
			ushort idUb = cbFUbicacion.Get<ushort>();
			filtros.Add((x => x.IdUbicacion == idUb, $"$f3-{idUb}$"));
		}

		Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> filtrosCombinados = null!;
		string? filtrosStr = "";
		// The first predicate is taken as it is. Each later body goes through PrepararExpression
		// with both lambdas' parameters and is joined with AndAlso under the first lambda's
		// parameters, giving one lambda that requires every condition.
		foreach ((var item, var txt) in filtros)
		{
			if (filtrosCombinados == null)
			{
				filtrosCombinados = item;
				filtrosStr = txt;
			}
			else
			{
				System.Linq.Expressions.Expression other = new PrepararExpression(item.Parameters[0], filtrosCombinados.Parameters[0]).Visit(item.Body);
				filtrosCombinados = System.Linq.Expressions.Expression.Lambda<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>(System.Linq.Expressions.Expression.AndAlso(filtrosCombinados.Body, other), filtrosCombinados.Parameters);
				filtrosStr += txt;
			}
		}
		// With no conditions, a predicate that accepts every dataset is used.
		filtrosCombinados ??= x => true;

		// Cut-off applies when no model is selected.
		var tipo = DataSetsBase.Ecoinvent.TipoModelo.CutOff;
		if (cbFFuente.SelectedIndex > -1)
		{ tipo = (DataSetsBase.Ecoinvent.TipoModelo)cbFFuente.SelectedIndex; }

		// The filter group stays disabled until FiltradoTerminado fires; VentanaFactores polls
		// IsEnabled to learn that filtering has ended.
		gbFiltro.IsEnabled = false;
		GCursor.Estado.ActivarAsync();
		((DatagridEcoinventVista)lista.DataContext).Filtrar((version, tipo), filtrosCombinados, filtrosStr + $"$fvm-{version}{tipo}$");
	}

	private void Lista_EvFinFiltro(object? sender, EventArgs d)
	{
		gbFiltro.IsEnabled = true;
		GCursor.Estado.DesactivarAsync();
	}

	public void PrepararPersonalizar()
	{
		InternalUnidades.CUnidades uni = Unidades.GCUnidades;

		// Requires a selected row; grid items are KeyValuePair entries whose Value is the dataset.
		// Both units are mapped to their SI ids before the menus are chosen.
		short id = uni.GetIdUnidadSI(((KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>)lista.SelectedItem).Value.IdUnidadPara);
		short? id2 = null;
		if (((KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>)lista.SelectedItem).Value.IdUnidadPara2 != null)
		{ id2 = uni.GetIdUnidadSI(((KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>)lista.SelectedItem).Value.IdUnidadPara2!.Value); }

		// All menus start enabled, then the second unit and the first unit each disable some; a
		// menu stays enabled only if neither step turns it off.
		gui.mnAlmacen.IsEnabled = true;
		gui.mnCombustible.IsEnabled = true;
		gui.mnEnergia.IsEnabled = true;
		gui.mnMateria.IsEnabled = true;
		gui.mnServicio.IsEnabled = true;
		gui.mnResiduo.IsEnabled = true;
		gui.mnUsoTerreno.IsEnabled = true;
		gui.mnVehiculo.IsEnabled = true;

		if (id2 != null)
		{
			// A second unit of -2 leaves only the fuel and vehicle menus on; any other second unit
			// turns the vehicle menu off.
			if (id2 == -2)
			{
				gui.mnAlmacen.IsEnabled = false;
				gui.mnCombustible.IsEnabled = true;
				gui.mnEnergia.IsEnabled = false;
				gui.mnMateria.IsEnabled = false;
				gui.mnServicio.IsEnabled = false;
				gui.mnResiduo.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
			}

			if (id2 != -2)
			{ gui.mnVehiculo.IsEnabled = false; }
		}

		// Each listed first-unit id disables its own set of menus; any id not listed disables all
		// eight.
		switch (id)
		{
			case 4:
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			case 3:
				gui.mnCombustible.IsEnabled = false;
				gui.mnEnergia.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
				break;
			case -3:
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			case 7:
				gui.mnCombustible.IsEnabled = false;
				gui.mnEnergia.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			case 33:
				gui.mnEnergia.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			case 6:
				gui.mnMateria.IsEnabled = false;
				gui.mnCombustible.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			case 2:
				gui.mnCombustible.IsEnabled = false;
				gui.mnEnergia.IsEnabled = false;
				gui.mnMateria.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
			default:
				gui.mnAlmacen.IsEnabled = false;
				gui.mnCombustible.IsEnabled = false;
				gui.mnEnergia.IsEnabled = false;
				gui.mnMateria.IsEnabled = false;
				gui.mnServicio.IsEnabled = false;
				gui.mnResiduo.IsEnabled = false;
				gui.mnUsoTerreno.IsEnabled = false;
				gui.mnVehiculo.IsEnabled = false;
				break;
		}
	}

	public void Personalizar(GEnums.TipoSeccion tabla, bool soloLCI)
	{
		// A null id means no dataset was created, and the dialog stays open.
		uint? id = Fuentes.GCFuentes.Ecoinvent.Personalizar(tabla, soloLCI, ((KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>)lista.SelectedItem).Value);
		if (id == null)
		{ return; }
		idPersonalizado = Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets[id.Value];
		((Ventana)gui.Parent).DialogResult = true;
	}

	public async void VentanaFactores()
	{
		// Takes the key of the first selected row; the host window owns the factors window.
		Caracterización.VFactores vfactores = new(((KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>)lista.SelectedItems[0])!.Key) { Owner = (Window)wnd.Parent };
		if (vfactores.ShowDialog() == true)
		{
			ulong id = ulong.MaxValue;
			GEnums.TipoFlujo tipo = GEnums.TipoFlujo.Elemental;
			// id and tipo start as placeholders and are overwritten with the target chosen in the
			// window.
			vfactores.GetIrA(ref id, ref tipo);
			// An elemental flow is returned at once; any other kind is looked up in this grid
			// instead.
			if (tipo == GEnums.TipoFlujo.Elemental)
			{
				idPersonalizado = Globales.FlujosElementales.GCFactores.Tabla[(uint)id];
				((Ventana)wnd.Parent).DialogResult = true;
			}
			else
			{
				// Clears every filter and the selection before filtering again, so the target
				// dataset can appear in the results.
				txtFNombre.Text = "";
				txtFProducto.Text = "";
				txtFDescripcion.Text = "";
				cbFCategoria.SelectedIndex = 0;
				cbFUbicacion.SelectedIndex = 0;
				lista.SelectedIndex = -1;
				Filtrar();

				// Polls every 300 ms off the UI thread until the filter group is enabled again,
				// which Lista_EvFinFiltro does when filtering ends.
				await Task.Run(() =>
				{
					while (!wnd.Dispatcher.Invoke(() => gbFiltro.IsEnabled))
					{ System.Threading.Thread.Sleep(300); }
				});

				// idx is -1 when the dataset is not in the filtered view, and then nothing is
				// selected.
				int idx = ((DatagridEcoinventVista)lista.DataContext).IndexOf(new KeyValuePair<ulong, DataSetsBase.Ecoinvent.Ecoinvent>(id, Fuentes.GCFuentes.Ecoinvent.GetDatos(id)));
				await lista.Dispatcher.BeginInvoke(async () =>
				{
					if (idx != -1)
					{
						lista.UpdateLayout();
						lista.ScrollIntoView(lista.Items[idx]);
						// Row containers are created lazily after scrolling, so this checks up to
						// 10 times, 150 ms apart (about 1.5 s), for the row, then selects the
						// index whether or not it appeared.
						for (byte i = 0; i < 10; i++)
						{
							await Task.Delay(150);
							var item = lista.ItemContainerGenerator.ContainerFromIndex(idx) as DataGridRow;
							if (item != null)
							{ break; }
						}
						lista.SelectedIndex = idx;
					}
				}, System.Windows.Threading.DispatcherPriority.Background);
			}
		}
	}
}
