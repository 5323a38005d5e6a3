/*
 * Shows a fuel or source's unit-process composition and its elementary flows in two grids, with
 * every quantity scaled to a given consumption. When the window loads it fills the composition
 * list first. If any referenced entry cannot be resolved, it shows a warning with a bracketed
 * reason and closes; otherwise it fills the elementary list and applies factors for the method
 * chosen in the combo box. Both grids are bound to collections held in fields, and changing the
 * method later reloads factors into the same elementary list.
 */
using BDFuentes;
using BDFuentes.ClasesInternas;
using BDFuentes.ModelosFlujos;
using BDFuentes.BDEnMemoria.ELCD.Modelo;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using FlujosElementalesDS;
using Globales;
using static Globales.Fuentes;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using GMsj;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Traductor;
using Elemental = BDFuentes.ModelosFlujos.Elemental;
using UPR = BDFuentes.ModelosFlujos.UPR;
using UPRComun = DataSetsBase.Fuentes_Comunes.UPR;
using static BaseFuentes.Caracterización.VFactores;
using static GEnums.TipoFlujo;

namespace Vehiculos.Caracterización
{
    /// <summary>Lista los factores elementales de un flujo.</summary>
    public partial class VFactores : Ventana
    {
        /// <summary>
        /// Composition rows bound to lsComposicion, filled once by CargarListaComposicion.
        /// </summary>
        private readonly ObservableCollection<UPR> listaCo = [];
        /// <summary>
        /// Elementary-flow rows bound to lsElementales; cleared and refilled by
        /// CargarListaElementales.
        /// </summary>
        private readonly ObservableCollection<Elemental> listaEl = [];
        /// <summary>
        /// Source whose UPRs and compounds are listed; its Id filters both lists, and its
        /// IdUnidadPara is the target unit for scaling.
        /// </summary>
        private readonly FuenteBase combustible;
        /// <summary>
        /// Consumption amount, expressed in the unit iduConsumo; together they give the multiplier
        /// applied to every listed quantity.
        /// </summary>
        private readonly double consumo;
        private readonly short iduConsumo;

        /// <summary>Lista los factores elementales de un flujo.</summary>
        public VFactores(FuenteBase combustible, double consumo, short iduConsumo)
        {
            // The constructor only stores its arguments; all loading waits for the Loaded event,
            // so these fields are set before any of them is read.
            InitializeComponent();
            this.combustible = combustible;
            this.consumo = consumo;
            this.iduConsumo = iduConsumo;
        }

        /// <summary>
        /// Composition loads before elementary flows because a composition failure closes the
        /// window, so the elementary list is never built for an unresolved source.
        /// </summary>
        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            //Ventana se acaba de mostrar.
            (bool correcto, string? error) = IniciarComposicion();
            if (!correcto)
            {
                // The error text is a bracketed tag such as "[SytaLia Db]", or an empty string
                // when the user datasets could not be read, in which case only the translated
                // message appears.
                MsgBox.Ver(UILocal.Cadena<CtlVehiculos>("Database entry not found.") + " " + error, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                Close();
                return;
            }
            IniciarElementales();
            CargarListaElementales();
        }

        /// <summary>
        /// Only the unit column is intercepted; other columns keep the grid's default sorting. The
        /// direction toggles: if the primary sort is already unit ascending the next click is
        /// descending; in any other state it is ascending.
        /// </summary>
        private void FlsComposicion_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.SortMemberPath == nameof(UPR.ListaUnidad))
            {
                bool sort = true;
                if (lsComposicion.Items.SortDescriptions.Count != 0)
                    if (lsComposicion.Items.SortDescriptions[0].PropertyName == nameof(UPR.ListaUnidad))
                        if (lsComposicion.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                            sort = false;
                // Clearing drops any earlier sort, including the initial sort by name, so the unit
                // becomes the primary key.
                lsComposicion.Items.SortDescriptions.Clear();
                lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(UPR.ListaUnidad), sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                // Quantity is the secondary key in the same direction, so rows with the same unit
                // are ordered by amount.
                lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(UPR.Cantidad), sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                e.Column.SortDirection = sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
                // Marking the event handled stops the grid from replacing these two descriptions
                // with its own single-column sort.
                e.Handled = true;//Ganar control
            }
        }

        /// <summary>
        /// Same unit-then-quantity toggle as the composition grid, applied to the elementary-flow
        /// grid.
        /// </summary>
        private void FlsElementales_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.SortMemberPath == nameof(UPR.ListaUnidad))
            {
                bool sort = true;
                if (lsElementales.Items.SortDescriptions.Count != 0)
                    if (lsElementales.Items.SortDescriptions[0].PropertyName == nameof(UPR.ListaUnidad))
                        if (lsElementales.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                            sort = false;
                lsElementales.Items.SortDescriptions.Clear();
                lsElementales.Items.SortDescriptions.Add(new SortDescription(nameof(UPR.ListaUnidad), sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                lsElementales.Items.SortDescriptions.Add(new SortDescription(nameof(UPR.Cantidad), sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                e.Column.SortDirection = sort ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
                e.Handled = true;//Ganar control
            }
        }

        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // IsLoaded skips selection changes raised before loading, when listaEl is still empty;
            // -1 means nothing is selected.
            if (IsLoaded && cbMetodos.SelectedIndex != -1)
                CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);
        }

        //Iniciar datagrids
        private void IniciarElementales()
        {
            // Sorting starts by name ascending, and the first column's header arrow is set to
            // match.
            lsElementales.DataContext = listaEl;
            lsElementales.Items.SortDescriptions.Add(new SortDescription(nameof(Elemental.Nombre), ListSortDirection.Ascending));
            lsElementales.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;
        }
        /// <summary>
        /// Wraps CargarListaComposicion into the tuple used by Ventana_Loaded; the error is null on
        /// success.
        /// </summary>
        private (bool correcto, string? error) IniciarComposicion()
        {
            //Iniciar
            if (!CargarListaComposicion(out string? error))
                return (false, error);
            return (true, null);
        }

        //Cargar
        private bool CargarListaComposicion(out string error)
        {
            // Binding and the default name sort are set before any data is read, so they are in
            // place even when the load stops early.
            lsComposicion.DataContext = listaCo;
            lsComposicion.Items.SortDescriptions.Add(new SortDescription(nameof(UPR.Nombre), ListSortDirection.Ascending));
            lsComposicion.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;
            // Each failure below overwrites this with a bracketed tag; a failure to read the user
            // datasets leaves it empty.
            error = "";
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? dsUsuario) == GEnums.ResultadoBDOnline.Error)
                return false;
            List<UPRComun> upr;
            // A user Dataset fuel reads its UPRs from the user's data, and any other fuel reads
            // them from SytaLia. Only the first branch dereferences dsUsuario.
            if (combustible is Dataset)
                upr = dsUsuario!.Flujos.UPRs.AsParallel().Where(x => x.IdPadre == combustible.Id).ToList<UPRComun>();
            else
                upr = GCFuentes.SytaLia.GetDS.UPRs.AsParallel().Where(x => x.IdPadre == combustible.Id).ToList<UPRComun>();//No requiere dsUsuario
            // Loads the Ecoinvent records for the distinct Ecoinvent ids of these UPRs in one
            // call, before the loop reads them row by row with GetDatos.
            GCFuentes.Ecoinvent.Cargar(upr.Where(x => x.Tipo == EcoInvent && x.IdEcoinvent != null).DistinctBy(x => x.IdEcoinvent).Select(x => x.IdEcoinvent!.Value).ToList());
            foreach (UPRComun r in upr)
            {
                UPR u = new();
                u.CopiarDesdeUPR(r);
                // The multiplier converts the consumption to SI and then to the source's reference
                // unit. For example, if the consumption comes to 3 reference units, a stored
                // quantity of 0.5 becomes 1.5.
                u.Cantidad *= GCUnidades.ConvertirSIaUnidad(combustible.IdUnidadPara, GCUnidades.ConvertirSI(iduConsumo, consumo));
                if (r.Tipo == GEnums.TipoFlujo.Elemental)
                {
                    // Elementary rows take their descriptive fields from the factor table by
                    // IdCompuesto; the three categories are joined as "c1, c2, c3".
                    Compuesto flu = GCFactores.Tabla[r.IdCompuesto!.Value];
                    u.Nombre = flu.Nombre;
                    u.CAS = flu.CAS;
                    u.Categorias = $"{flu.Categoria1}, {flu.Categoria2}, {flu.Categoria3}";
                    u.Ubicacion = flu.Pais;
                    u.Io = flu.Io;
                }
                else if (r.Tipo == EcoInvent)
                {
                    if (r.IdEcoinvent != null)
                    {
                        // A missing Ecoinvent version stops the whole load. The rows already added
                        // to listaCo stay in it.
                        if (!GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(r.IdEcoinvent.Value)))
                        {
                            error = $"[Ecoinvent v.{GEnums.VersionEcoinvent.GetTxtVersion(r.IdEcoinvent.Value)}]";
                            return false;
                        }
                        DataSetsBase.Ecoinvent.Ecoinvent ecoSQL = GCFuentes.Ecoinvent.GetDatos(r.IdEcoinvent.Value);
                        // Rows from the EN15804 model also need the session licence that covers
                        // it.
                        if (ecoSQL.Fuente == DataSetsBase.Ecoinvent.TipoModelo.EN15804 && !GCSesion.LicenciaConEcoinventEN15804())
                        {
                            error = $"[Ecoinvent EN15804]";
                            return false;
                        }
                        u.Nombre = ecoSQL.Nombre;
                        // The array is indexed by the numeric value of ecoSQL.Fuente, so its order
                        // has to follow that enum's values.
                        u.Fuente = new string[] { "APOS", "Consequential", "Cut-off", "EN15804" }[(int)ecoSQL.Fuente];
                        u.Categorias = ecoSQL.CategoriaNav!.Nombre;
                        u.ProductoReferencia = ecoSQL.ProductoReferencia;
                        u.Ubicacion = ecoSQL.UbicacionNav!.Nombre;
                        // Each date is optional; a null start or end leaves that side empty,
                        // giving for example " .. " followed by only the end date.
                        u.Fecha = ecoSQL.FechaInicio?.ToShortDateString() + " .. " + ecoSQL.FechaFin?.ToShortDateString();
                    }
                }
                else if (r.Tipo == GEnums.TipoFlujo.Fantasma || r.Tipo == FantasmaSinCaracterizar)
                {
                    // A phantom row without IdFantasma keeps only the fields copied from the UPR.
                    if (r.IdFantasma != null)
                    {
                        Fantasma dsFantasma = GCFuentes.Fantasmas.GetTabla[r.IdFantasma.Value];
                        u.Nombre = dsFantasma.Nombre;
                        u.Categorias = dsFantasma.Categoria;
                    }
                }
                else
                {
                    FuenteBase rsf;
                    // && binds tighter than ||, so the check is true when a SytaLia row lacks
                    // IdSytaLia or a Dataset row lacks IdDataset. This guards the ! dereferences
                    // below.
                    if (r.Tipo == SytaLia && r.IdSytaLia == null || r.Tipo == GEnums.TipoFlujo.DatasetUsuario && r.IdDataset == null)
                    {
                        error = "[Invalid Id]";
                        return false;
                    }
                    if (r.Tipo == SytaLia)
                    {
                        // A SytaLia id that is not in the in-memory dataset table stops the load.
                        if (!GCFuentes.SytaLia.GetDS.Datasets.TryGetValue(r.IdSytaLia!.Value, out BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset? dsSytaLia))
                        {
                            error = "[SytaLia Db]";
                            return false;
                        }
                        rsf = dsSytaLia;
                        u.Nombre = dsSytaLia.Nombre;
                        u.Fuente = dsSytaLia.Fuente;
                        u.Ubicacion = dsSytaLia.Ubicacion;
                        // Category names are the SytaLia categories linked to this dataset, sorted
                        // alphabetically and joined with " / ".
                        u.Categorias = string.Join(" / ", GCFuentes.SytaLia.GetDS.Categorias.Where(x => dsSytaLia.DatasetCategorias_FK.Select(x => x.IdCategoria).Contains(x.Key)).Select(x => x.Value.Nombre!).OrderBy(x => x));
                    }
                    else
                    {
                        // A user dataset id that no longer exists stops the load.
                        if (!dsUsuario!.Datasets.ExisteId(r.IdDataset!.Value))
                        {
                            error = "[Deleted by another user]";
                            return false;
                        }
                        rsf = dsUsuario.Datasets[r.IdDataset.Value];
                        u.Nombre = rsf.Nombre;
                        u.Fuente = rsf.Fuente;
                        u.Ubicacion = rsf.Ubicacion;
                        // Same category join as the SytaLia branch, but taken from the user's
                        // categories; rsf is cast back to Dataset to reach its category links.
                        u.Categorias = string.Join(" / ", dsUsuario.Categorias.Where(x => ((Dataset)rsf).DatasetCategorias_FK.Select(x => x.IdCategoria).Contains(x.Key)).Select(x => x.Value.Nombre!).OrderBy(x => x));
                    }
                    // Section and date come from whichever dataset the branch resolved.
                    u.Seccion = rsf.Seccion;
                    u.Fecha = rsf.FechaInicio?.ToShortDateString() + " .. " + rsf.FechaFin?.ToShortDateString();
                }
                // A row is added only after all of its lookups succeed.
                listaCo.Add(u);
            }
            return true;
        }
        /// <summary>
        /// Rebuilds listaEl from the source's compounds and then applies the selected method's
        /// factors. It returns false only when the user datasets cannot be read.
        /// </summary>
        private bool CargarListaElementales()
        {
            GCursor.Estado.ActivarAsync(true);
            // Clearing first prevents duplicate rows if this runs more than once.
            listaEl.Clear();
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? dsUsuario) == GEnums.ResultadoBDOnline.Error)
                return false;
            DatasetCompuesto[] flujosElementales;
            // Uses the same source choice as the composition list: user data for a Dataset,
            // SytaLia for anything else.
            if (combustible is Dataset)
                flujosElementales = [.. dsUsuario!.Flujos.Compuestos.AsParallel().Where(x => x.IdDataset == combustible.Id)];
            else
                flujosElementales = [.. GCFuentes.SytaLia.GetDS.Compuestos.AsParallel().Where(x => x.IdDataset == combustible.Id)];
            foreach (DatasetCompuesto dsCompuesto in flujosElementales)
            {
                // Compound details come from the factor table, and the quantity comes from the
                // dataset's link row.
                Compuesto datoFE = GCFactores.Tabla[dsCompuesto.IdCompuesto];
                // The quantity uses the same consumption multiplier as the composition rows. Anual
                // is true when the compound has a second unit id.
                listaEl.Add(new Elemental()
                {
                    Id = datoFE.Id,
                    CAS = datoFE.CAS,
                    Categoria1 = datoFE.Categoria1,
                    Categoria2 = datoFE.Categoria2,
                    Categoria3 = datoFE.Categoria3,
                    Nombre = datoFE.Nombre,
                    Sinonimos = datoFE.Sinonimos,
                    Pais = datoFE.Pais,
                    Io = datoFE.Io,
                    Cantidad = dsCompuesto.Cantidad * GCUnidades.ConvertirSIaUnidad(combustible.IdUnidadPara, GCUnidades.ConvertirSI(iduConsumo, consumo)),
                    IdUCantidad = dsCompuesto.IduCantidad,
                    Anual = datoFE.IdUnidad2 != null
                });
            }
            // Uses the same call as the method combo's handler, so factors shown after loading
            // match those shown after a later method change.
            CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);
            GCursor.Estado.DesactivarAsync();
            return true;
        }
    }
}
