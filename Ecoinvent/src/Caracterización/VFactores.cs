/*
 * Shows, for one ecoinvent dataset whose database id is passed to the constructor, two grids: its
 * composition (UPR rows) and its elementary flows with characterization factors for the method
 * chosen in the combo. On Loaded the composition list is filled first; if that fails the window
 * warns and closes, otherwise the elementary list is filled and its factors loaded. Each grid is
 * bound to its own ObservableCollection through DataContext. Choosing "customise" on a composition
 * row stores that row's id and flow type and closes with DialogResult true, after which the caller
 * reads them through GetIrA.
 */
using Ecoinvent.ModelosFlujos;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using System.ComponentModel;
using System.Linq;
using Traductor;

namespace Ecoinvent.Caracterización;

/// <summary>
/// Ventana para ver la caracterización
/// </summary>
public partial class VFactores : ComplementosInterfaz.Ventana
{
    /// <summary>
    /// Rows of the composition grid, filled once by CargarListaComposicion and bound as the
    /// DataContext of lsComposicion.
    /// </summary>
    private readonly System.Collections.ObjectModel.ObservableCollection<ModelosFlujos.UPR> listaCo = [];
    /// <summary>
    /// Elementary flows of the dataset, cleared and refilled by CargarListaElementales and handed
    /// to CargarFactores together with lsElementales whenever factors are loaded.
    /// </summary>
    private readonly System.Collections.ObjectModel.ObservableCollection<BDFuentes.ModelosFlujos.Elemental> listaEl = [];

    private readonly ulong idBase;          // Id en la BD del dataset
    /// <summary>
    /// ulong.MaxValue means nothing was chosen; it keeps that value unless MnPersonalizar_Click
    /// runs, so GetIrA returns it whenever the window closes any other way.
    /// </summary>
    private ulong idIrA = ulong.MaxValue;   // Id de lo que se tiene que personalizar del proceso
    private GEnums.TipoFlujo tipoIrA;       // Tipo de flujo del toque en la composición

    /// <summary>
    /// No data is read here; both lists are filled in Ventana_Loaded.
    /// </summary>
    public VFactores(ulong id)
    {
        InitializeComponent();
        idBase = id;
    }

    /// <summary>
    /// What the user chose to customise: the id and the flow type of the composition row.
    /// </summary>
    public void GetIrA(ref ulong id, ref GEnums.TipoFlujo tipo)
    {
        // Overwrites the caller's variables with the stored choice; the pair only describes a real
        // row after the window closed with DialogResult true.
        id = idIrA;
        tipo = tipoIrA;
    }

    // Loaded
    private void Ventana_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        (bool ok, string err) = IniciarComposicion();

        // A failed composition load closes the window before the elementary list is touched, so no
        // factors are loaded for a dataset that could not be read.
        if (!ok)
        {
            GMsj.MsgBox.Ver(UILocal.Cadena<CtlEcoinvent>("Database entry not found.") + " " + err, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            Close();
            return;
        }

        // The sort description is set up before loading, so rows appear ordered by name as they
        // are added.
        IniciarElementales();
        // The result is discarded; on failure the elementary list simply stays empty and the busy
        // cursor is switched off inside the call.
        _ = CargarListaElementales();
    }

    // Change de orden en la composición
    private void FlsComposicion_Sorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
    {
        // Only the unit column gets this handling; any other column keeps the DataGrid's default
        // sorting because e.Handled stays false.
        if (e.Column.SortMemberPath == nameof(ModelosFlujos.UPR.ListaUnidad))
        {
            // The direction toggles on each click: it becomes descending only when the current
            // primary sort is already ascending by unit. Example: first click gives ascending, the
            // second sees Ascending on ListaUnidad and gives descending, the third sees Descending
            // and gives ascending again.
            bool asc = true;

            if (lsComposicion.Items.SortDescriptions.Count != 0)
                if (lsComposicion.Items.SortDescriptions[0].PropertyName == nameof(ModelosFlujos.UPR.ListaUnidad))
                    if (lsComposicion.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                        asc = false;

            lsComposicion.Items.SortDescriptions.Clear();
            lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(ModelosFlujos.UPR.ListaUnidad), asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
            // Quantity is the secondary key in the same direction, so rows sharing a unit are
            // ordered by amount.
            lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(ModelosFlujos.UPR.Cantidad), asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
            e.Column.SortDirection = asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
            // Marking the event handled stops the DataGrid from replacing these two descriptions
            // with its own single-column sort.
            e.Handled = true;
        }
    }

    // Change de orden en la elementales
    private void FlsElementales_Sorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
    {
        // Same toggling as FlsComposicion_Sorting, fired from the elementary grid's unit column;
        // the descriptions it reads and writes are those of lsComposicion.
        if (e.Column.SortMemberPath == nameof(ModelosFlujos.UPR.ListaUnidad))
        {
            bool asc = true;

            if (lsComposicion.Items.SortDescriptions.Count != 0)
                if (lsComposicion.Items.SortDescriptions[0].PropertyName == nameof(ModelosFlujos.UPR.ListaUnidad))
                    if (lsComposicion.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                        asc = false;

            lsComposicion.Items.SortDescriptions.Clear();
            lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(ModelosFlujos.UPR.ListaUnidad), asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
            lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(ModelosFlujos.UPR.Cantidad), asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
            e.Column.SortDirection = asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
            e.Handled = true;
        }
    }

    // Cambio de selección en el combo de método
    private void CbMetodos_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // The IsLoaded check keeps selections made before the window is loaded from loading
        // factors; the first load is done by CargarListaElementales itself.
        if (IsLoaded && cbMetodos.SelectedIndex != -1)
            BaseFuentes.Caracterización.VFactores.CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);
    }

    // Personalizar proceso
    private void MnPersonalizar_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        // With no row selected nothing happens and the window stays open.
        if (lsComposicion.SelectedIndex != -1)
        {
            // Elementary rows are identified by their compound id, every other type by its flow
            // id; the null-forgiving access expects the matching id to be set for that type.
            idIrA   = ((ModelosFlujos.UPR)lsComposicion.SelectedItem).Tipo == GEnums.TipoFlujo.Elemental ? 
                        ((ModelosFlujos.UPR)lsComposicion.SelectedItem).IdCompuesto!.Value : ((ModelosFlujos.UPR)lsComposicion.SelectedItem).IdFlujo!.Value;
            tipoIrA = ((ModelosFlujos.UPR)lsComposicion.SelectedItem).Tipo;
            // Setting DialogResult closes the dialog and signals the caller that GetIrA now holds
            // a choice.
            DialogResult = true;
        }
    }

    private void IniciarElementales()
    {
        lsElementales.DataContext = listaEl;
        lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(nameof(BDFuentes.ModelosFlujos.Elemental.Nombre), System.ComponentModel.ListSortDirection.Ascending));

        // Shows the sort arrow on the first column to match the initial ascending sort by name.
        lsElementales.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;
    }

    /// <summary>
    /// Iniciar la lista de composición
    /// </summary>
    private (bool ok, string err) IniciarComposicion()
    {
        // Turns the out parameter into the tuple that Ventana_Loaded reads.
        if (!CargarListaComposicion(out string err))
            return (false, err);

        // The error text is null on success; it is only read when ok is false.
        return (true, null!);
    }

    /// <summary>
    /// Carga la lista de composición
    /// </summary>
    /// <param name="error">Descripción del error (*[Ecoinvent vX UPR] [Fila] mensaje) </param>
    /// <returns>-true- ok</returns>
    private bool CargarListaComposicion(out string error)
    {
        // Binding and sorting are set before rows are added, so the grid picks up each addition
        // through the ObservableCollection.
        lsComposicion.DataContext = listaCo;
        lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(ModelosFlujos.UPR.Nombre), System.ComponentModel.ListSortDirection.Ascending));
        lsComposicion.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;
       
        // The error stays empty when the user's datasets cannot be read, so the warning then
        // carries no detail.
        error = "";

        // Coger todos los nombres de los datasets
        if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario ds) ==
            GEnums.ResultadoBDOnline.Error)
            return false;

        // Coger lo que compone el ecoinvent
        System.Collections.Generic.List<DataSetsBase.Ecoinvent.UPR> uprs = [];             // Lo que agregó esto
       
        // When the UPRs cannot be read, the message names the ecoinvent version if that version is
        // not installed, otherwise it carries a generic tag.
        if (!GCFuentes.Ecoinvent.Flujos.GetUPRs(idBase, ref uprs))
        {
            if (!GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(idBase)))
                error = $"[Ecoinvent v.{GEnums.VersionEcoinvent.GetTxtVersion(idBase)} UPR]";
            else
                error = "[GetUPR]";
            return false;
        }

        // Cargar una tabla donde están cargados los datos necesario para llenar todos los datos
        GCFuentes.Ecoinvent.Cargar([.. uprs.Where(x => x.Tipo == GEnums.TipoFlujo.EcoInvent && x.IdFlujo.HasValue).DistinctBy(x => x.IdFlujo).Select(x => x.IdFlujo!.Value)]);

        // Each stored UPR becomes one row: common fields come from CopiarDesdeUPR, then
        // type-specific details are filled in.
        foreach (DataSetsBase.Ecoinvent.UPR r in uprs)
        {
            ModelosFlujos.UPR upr = new();
            upr.CopiarDesdeUPR(r);

            // Elementary rows take their descriptive data from GCFactores.Tabla indexed by
            // compound id.
            if (r.Tipo == GEnums.TipoFlujo.Elemental)
            {
                // Coger los datos y copiarlos
                FlujosElementalesDS.Compuesto c = GCFactores.Tabla[r.IdCompuesto!.Value];

                upr.Nombre = c.Nombre;
                upr.CAS = c.CAS;

                // Empty categories still keep their separator, so a missing third category leaves
                // a trailing ", ".
                upr.Categorias = $"{c.Categoria1}, {c.Categoria2}, {c.Categoria3}";

                upr.Ubicacion = c.Pais;
                upr.Io = c.Io;
            }
            else if (r.Tipo == GEnums.TipoFlujo.EcoInvent)
            {
                // EcoInvent rows without a flow id, and rows of any other type, keep only what
                // CopiarDesdeUPR copied.
                if (r.IdFlujo.HasValue)
                {
                    // Cargar el dataset del flujo
                    DataSetsBase.Ecoinvent.Ecoinvent oEco = GCFuentes.Ecoinvent.GetDatos(r.IdFlujo.Value);

                    // Coger los datos y copiarlos
                    upr.Nombre = oEco.Nombre;

                    // The source enum indexes four labels by position; for example a value of 2
                    // gives "Cut-off".
                    upr.Fuente = new string[] { "APOS", "Consequential", "Cut-off", "EN15804" }[(int)oEco.Fuente];

                    upr.Categorias = oEco.CategoriaNav.Nombre;

                    upr.ProductoReferencia = oEco.ProductoReferencia;

                    upr.Ubicacion = oEco.UbicacionNav.Nombre;

                    upr.ValorReferencia = oEco.ValorReferencia;

                    // Each date uses the current culture's short format; a missing date leaves its
                    // side of " .. " empty.
                    upr.Fecha = $"{oEco.FechaInicio?.ToShortDateString()} .. {oEco.FechaFin?.ToShortDateString()}";
                }
            }

            // Every UPR produces a row, whatever branch it took.
            listaCo.Add(upr);
        }

        return true;
    }

    private bool CargarListaElementales()
    {
        // Busy cursor on; both return paths switch it off again.
        GCursor.Estado.ActivarAsync(true);

        // Clearing first keeps a repeated call from duplicating rows.
        listaEl.Clear();
        
        System.Collections.Generic.List<DataSetsBase.Ecoinvent.Compuesto> compuestos = [];

        if (!GCFuentes.Ecoinvent.Flujos.GetCompuestos(idBase, ref compuestos))
        {
            GCursor.Estado.DesactivarAsync();
            return false;
        }

        foreach (DataSetsBase.Ecoinvent.Compuesto r in compuestos)
        {
            // Cargar el compuesto de la lista
            FlujosElementalesDS.Compuesto c = GCFactores.Tabla[r.IdCompuesto];

            // Anual is true when the compound has a second unit.
            listaEl.Add(new BDFuentes.ModelosFlujos.Elemental
            {
                Id = c.Id,
                CAS = c.CAS,
                Categoria1 = c.Categoria1,
                Categoria2 = c.Categoria2,
                Categoria3 = c.Categoria3,
                Nombre = c.Nombre,
                Sinonimos = c.Sinonimos,
                Pais = c.Pais,
                Io = c.Io,
                Cantidad = (double)r.Cantidad,
                IdUCantidad = r.IdU_Cantidad,
                Anual = c.IdUnidad2.HasValue
            });
        }

        // Factors are computed once the list is complete, for the method currently selected in the
        // combo.
        BaseFuentes.Caracterización.VFactores.CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);

        GCursor.Estado.DesactivarAsync();

        return true;
    }
}
#nullable restore
