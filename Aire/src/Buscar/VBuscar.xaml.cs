/*
 * Searches the environments for matches and fills a results grid. The constructor sets one of two
 * modes: a text search on the names and descriptions of elements and flows, or a listing of every
 * flow that uses one data source. Buscar_Click starts the chosen search on a worker task, which
 * opens each environment in turn, scans it, releases it, and sends progress and matches back to
 * the UI thread through Progress callbacks. A continuation then calls Terminar on the UI thread.
 * The int cancelar holds the run state and is changed with Interlocked by the click handler, the
 * worker and the closing handler. After a row is picked and Open is pressed, GetResultado gives
 * the caller that row's environment and element ids.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Sesion;
using Traductor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Aire.Buscar
{
    /// <summary>
    /// Lógica de interacción para VBuscar.xaml
    /// </summary>
    public partial class VBuscar : ComplementosInterfaz.Ventana
    {
        /// <summary>
        /// One row of the results grid. Nombre, Tipo and Ruta are properties because WPF bindings
        /// read properties. The two ids are plain fields, which bindings do not read; they are only
        /// read back in DataGrid_SelectionChanged.
        /// </summary>
        private class ModeloDatos
        {
            public ushort id_entorno;
            public ushort id_elemento;

            public string Nombre { get; set; }
            public string Tipo { get; set; }
            public string Ruta { get; set; }

            /// <summary>
            /// Used for element rows. The element kind becomes a localized label, and any kind
            /// other than the three handled leaves Tipo null.
            /// </summary>
            public ModeloDatos(ushort id_entorno, ushort id_elemento, string nombre, TipoElemento tipo, string ruta)
            {
                this.id_entorno = id_entorno;
                this.id_elemento = id_elemento;
                Nombre = nombre;
                switch (tipo)
                {
                    case TipoElemento.Generico:
                        Tipo = UILocal.Cadena<App>("sf143");// "Proceso";
                        break;
                    case TipoElemento.Coproducto:
                        Tipo = UILocal.Cadena<App>("sf194");// "Escenario";
                        break;
                    case TipoElemento.Subentorno:
                        Tipo = UILocal.Cadena<App>("sf245");
                        break;
                }
                Ruta = ruta;
            }

            /// <summary>
            /// Used for flow rows, whose Tipo label comes ready-made from GetNombreTabla.
            /// </summary>
            public ModeloDatos(ushort id_entorno, ushort id_elemento, string nombre, string tipo, string ruta)
            {
                this.id_entorno = id_entorno;
                this.id_elemento = id_elemento;
                Nombre = nombre;
                Tipo = tipo;
                Ruta = ruta;
            }
        }

        /// <summary>
        /// The cycle whose environment is searched when rbCiclo is checked. It may be null; both
        /// constructors then turn that option off.
        /// </summary>
        private readonly CicloVida.CCicloVida cicloActivo;

        private readonly System.Collections.ObjectModel.ObservableCollection<ModeloDatos> encontrados = [];

        /// <summary>
        /// Ids of the last selected row. They are null until a row is selected, and clearing the
        /// selection leaves them unchanged.
        /// </summary>
        ushort? idEntornoRes;
        ushort? idElementoRes;

        /// <summary>
        /// These are set only by the source constructor. In text mode they keep their defaults and
        /// the source search is not run.
        /// </summary>
        readonly long id_fuente;
        readonly bool fuente_sf;
        readonly TipoSeccion tablaFuente;

        public VBuscar(CicloVida.CCicloVida cicloActivo)
        {
            InitializeComponent();

            this.cicloActivo = cicloActivo;

            // With no cycle, rbCiclo is disabled and unchecked and rbTodos is chosen. Buscar_Click
            // then passes false, and the search takes the all-environments branch instead of
            // calling cicloActivo.
            if (cicloActivo == null)
            {
                rbCiclo.IsEnabled = false;
                rbCiclo.IsChecked = false;
                rbTodos.IsChecked = true;
            }

            // The grid is bound once. Each search clears and refills this same collection, so the
            // grid follows additions without being rebound.
            dgResultados.ItemsSource = encontrados;
        }

        /// <summary>
        /// Mode that lists where a data source is used. The source kind fixes id_fuente, fuente_sf
        /// and tablaFuente; any object that is neither Ecoinvent nor Dataset is cast to the SytaLia
        /// Dataset and throws InvalidCastException if it is something else.
        /// </summary>
        public VBuscar(CicloVida.CCicloVida cicloActivo, object fuente)
        {
            this.cicloActivo = cicloActivo;
            // fuente_sf decides which id field of a dataset flow BuscarFuenteAsync compares with
            // id_fuente. It is false for Ecoinvent and user datasets (IdDataset) and true for a
            // SytaLia dataset (IdSytaLia).
            switch (fuente)
            {
                case DataSetsBase.Ecoinvent.Ecoinvent e:
                    id_fuente = (long)e.Id; fuente_sf = false; tablaFuente = TipoSeccion.Ecoinvent;
                    break;
                case DataSetsBase.Fuentes.Dataset d:
                    id_fuente = d.Id; fuente_sf = false; tablaFuente = d.Seccion; 
                    break;
                default:
                    var ds = (BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)fuente;
                    id_fuente = ds.Id; fuente_sf = true; tablaFuente = ds.Seccion;
                    break;
            }
            InitializeComponent();

            if (cicloActivo == null)
            {
                rbCiclo.IsEnabled = false;
                rbCiclo.IsChecked = false;
                rbTodos.IsChecked = true;
            }

            // Buscar_Click checks whether the name box is disabled to pick the source search over
            // the text search. In this mode the box only shows the source's name.
            txtNombre.IsEnabled = false;
            if (tablaFuente == TipoSeccion.Ecoinvent)
            {
                txtNombre.Text = GCFuentes.Ecoinvent.GetDatos((ulong)id_fuente).Nombre;
            }
            else
            {
                if (!fuente_sf)
                {
                    // If there are no user datasets, or the id is not in them, the name box stays
                    // empty.
                    if (GCFuentes.Usuario.GetDatasetsUsuario(out var su) != default)
                    {
                        su.Datasets.TryCogerValor((uint)id_fuente, out var d);
                        if (d != null)
                        {
                            txtNombre.Text = d.Nombre;
                        }
                    }
                }
                else
                {
                    txtNombre.Text = GCFuentes.SytaLia.GetDS.Datasets[(uint)id_fuente].Nombre;
                }
            }

            txtDescripcion.IsEnabled = false;

            dgResultados.ItemsSource = encontrados;
        }

        private void Ventana_Closing(object sender, CancelEventArgs e)
        {
            // CompareExchange with equal compare and new values is an atomic read. Any state other
            // than Normal (0) means a search is running or stopping, so closing is refused until
            // Terminar resets it.
            if (Interlocked.CompareExchange(ref cancelar, 0, 0) != 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Holds an EstadoCancelarTarea as an int so Interlocked can change it from both the UI
        /// thread and the worker.
        /// </summary>
        int cancelar;

        private void Buscar_Click(object sender, RoutedEventArgs e)
        {
            // This atomically moves Normal to Cancelar and starts a search only when idle. While a
            // search runs, the same button cancels. For example, the first click sets 0 to 1 and
            // starts; a second click sets 2; after its current environment the worker sees 2,
            // writes 0 back and stops.
            if (Interlocked.CompareExchange(ref cancelar, (int)EstadoCancelarTarea.Cancelar, (int)EstadoCancelarTarea.Normal) == (int)EstadoCancelarTarea.Normal)
            {
                encontrados.Clear();
                pb1.Value = 0;
                gBuscando.Visibility = Visibility.Visible;
                btAbrir.IsEnabled = false;
                btBuscar.Content = UILocal.Cadena<App>("sf104");// "CANCELAR";
                if (txtNombre.IsEnabled)
                {
                    // The trimmed, lower-cased terms are written back into the boxes, and these
                    // are the values the search receives.
                    txtNombre.Text = txtNombre.Text.Trim().ToLower();
                    txtDescripcion.Text = txtDescripcion.Text.Trim().ToLower();
                    BuscarElementosAsync(txtNombre.Text, txtDescripcion.Text, rbCiclo.IsChecked.GetValueOrDefault());
                }
                else
                {
                    BuscarFuenteAsync(rbCiclo.IsChecked.GetValueOrDefault());
                }
            }
            else
            {
                // The button stays disabled until Terminar runs. Otherwise a click after the
                // worker resets cancelar to Normal could start a second search before the first
                // has ended.
                btBuscar.IsEnabled = false;
                Interlocked.Exchange(ref cancelar, (int)EstadoCancelarTarea.CancelarRequerido);
            }
        }

        /// <summary>
        /// The Progress objects are built here on the UI thread, so their callbacks run there while
        /// the scan runs on a pool thread. The continuation calls Terminar on the UI context
        /// whether the task finished, returned early or threw.
        /// </summary>
        private async void BuscarElementosAsync(string nombre, string descripcion, bool uno)
        {
            IProgress<int> stMax = new Progress<int>(EstadoMax);
            IProgress<bool> stUpdate = new Progress<bool>(EstadoUpdate);
            IProgress<ModeloDatos> stAñadir = new Progress<ModeloDatos>(EstadoAñadir);
            await Task.Run(() =>
            {
                var lista = new List<ushort>();
                // uno comes from rbCiclo and limits the search to the active cycle's environment.
                // Otherwise every listed environment is searched. If the list cannot be read,
                // nothing is searched, but Terminar still runs.
                if (uno)
                {
                    lista.Add(cicloActivo.GetDatosEntorno().Id);
                }
                else
                {
                    var le = new List<DataSetsBase.ACV.Entorno>();
                    if (!Sesion.Entornos.CEntornos.LeerLista(le))
                    {
                        return;
                    }
                    foreach (var item in le)
                    {
                        lista.Add(item.Id);
                    }
                }
                // There are two passes over the same environments, and each step is one bar unit.
                // With 3 environments, Maximum is 6: this loop adds 3 and
                // BuscarDentroDeCuadroAsync adds the other 3.
                stMax.Report(lista.Count * 2);

                foreach (var item in lista)
                {
                    // Progress is reported before the environment is opened. An environment that
                    // fails to open still moves the bar and is skipped.
                    stUpdate.Report(true);
                    if (GCSesion.Entornos.Abrir(item, true, false))
                    {
                        var dsa = GCSesion.Entornos.Get(item);
                        BuscarCuadroAsync(item, nombre, descripcion, dsa, stAñadir);
                        // Each environment is released right after its scan, so this loop holds
                        // only one open at a time.
                        GCSesion.Entornos.Liberar(item, true);
                        // Cancellation is checked once per opened environment. Seeing
                        // CancelarRequerido resets cancelar to Normal and skips the remaining
                        // environments, including the second pass.
                        if (Interlocked.CompareExchange(ref cancelar, (int)EstadoCancelarTarea.Normal, (int)EstadoCancelarTarea.CancelarRequerido) == (int)EstadoCancelarTarea.CancelarRequerido)
                        {
                            return;
                        }
                    }
                }

                BuscarDentroDeCuadroAsync(lista, nombre, descripcion,
                    stUpdate, stAñadir);
            }).ContinueWith((p) =>
            {
                Terminar();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Matches elements first, then their flows. An empty term matches everything, but when
        /// both terms are empty coincideDescripcion stays false, so nothing is added.
        /// </summary>
        private static void BuscarCuadroAsync(ushort id, string nombre, string descripcion,
            DatasetACV dsa, IProgress<ModeloDatos> stAñadir)
        {
            // For example, with nombre "ace" and an empty descripcion, coincideDescripcion is set
            // true because nombre is present. An element is then listed if Contiene finds "ace" in
            // its name, so the name alone decides.
            foreach (var e in dsa.Elementos)
            {
                var coincideNombre = false;
                var coincideDescripcion = false;
                if (!string.IsNullOrEmpty(nombre))
                {
                    if (StringExtensions.Contiene(e.Nombre, nombre))
                    {
                        coincideNombre = true;
                    }
                }
                else
                {
                    coincideNombre = true;
                }

                if (!string.IsNullOrEmpty(descripcion))
                {
                    if (StringExtensions.Contiene(e.Descripcion, descripcion))
                    {
                        coincideDescripcion = true;
                    }
                }
                else if (!string.IsNullOrEmpty(nombre))
                {
                    coincideDescripcion = true;
                }

                if (coincideNombre && coincideDescripcion)
                {
                    // The route is only the environment name, because the element itself is the
                    // result.
                    stAñadir.Report(new ModeloDatos(id, e.Id, e.Nombre, e.Tipo, dsa.Entorno.Nombre));
                }
            }

            // Flows are matched only after all elements of this environment. Within an
            // environment, matching elements therefore reach the grid before matching flows.
            foreach (var e in dsa.Elementos)
            {
                if (e.FlujoDatasetFK != null)
                {
                    foreach (var f in e.FlujoDatasetFK)
                    {
                        BuscarCuadroAñadir(f, id, nombre, descripcion, dsa, stAñadir);
                    }
                }

                if (e.FlujoElementalFK != null)
                {
                    foreach (var f in e.FlujoElementalFK)
                    {
                        BuscarCuadroAñadir(f, id, nombre, descripcion, dsa, stAñadir);
                    }
                }

                if (e.FlujoEcoinventFK != null)
                {
                    foreach (var f in e.FlujoEcoinventFK)
                    {
                        BuscarCuadroAñadir(f, id, nombre, descripcion, dsa, stAñadir);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same match rule as for elements to one flow. The row carries the owning
        /// element's id (IdElemento), so Open leads to that element. The route is the environment
        /// name followed by that element's name, found in dsa.Elementos.
        /// </summary>
        private static void BuscarCuadroAñadir(ISeccionElemento el, ushort id, string nombre, string descripcion,
            DatasetACV dsa, IProgress<ModeloDatos> stAñadir)
        {
            var coincideNombre = false;
            var coincideDescripcion = false;
            if (!string.IsNullOrEmpty(nombre))
            {
                if (StringExtensions.Contiene(el.Nombre, nombre))
                {
                    coincideNombre = true;
                }
            }
            else
            {
                coincideNombre = true;
            }

            if (!string.IsNullOrEmpty(descripcion))
            {
                if (StringExtensions.Contiene(el.Descripcion, descripcion))
                {
                    coincideDescripcion = true;
                }
            }
            else if (!string.IsNullOrEmpty(nombre))
            {
                coincideDescripcion = true;
            }

            if (coincideNombre && coincideDescripcion)
            {
                stAñadir.Report(new ModeloDatos(id, el.IdElemento, el.Nombre, GetNombreTabla(el), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == el.IdElemento).Nombre));
            }
        }

        /// <summary>
        /// Second pass: finds flows whose linked source (user dataset, SytaLia dataset, Ecoinvent
        /// record or elemental flow factor) matches the terms. With no user datasets it returns
        /// without touching the bar, so the bar stops at half.
        /// </summary>
        private void BuscarDentroDeCuadroAsync(List<ushort> ids, string nombre, string descripcion,
            IProgress<bool> stUpdate, IProgress<ModeloDatos> stAñadir)
        {
            if (GCFuentes.Usuario.GetDatasetsUsuario(out var su) == default)
            {
                return;
            }

            // These map matching dataset ids to names. User and SytaLia datasets are kept apart
            // because a flow stores the two ids in different fields. A map stays empty when the
            // term it would filter on is shorter than 3 characters.
            var dfusu = new Dictionary<uint, string>();
            var dfsf = new Dictionary<uint, string>();
            if (string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(descripcion))
            {
                if (descripcion.Length >= 3)
                {
                    dfusu = su.Datasets.Where(x => (x.Value.Descripcion.Contiene(descripcion))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                    dfsf = GCFuentes.SytaLia.GetDS.Datasets.Where(x => (x.Value.Descripcion.Contiene(descripcion))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                }
            }
            else if (!string.IsNullOrEmpty(nombre) && string.IsNullOrEmpty(descripcion))
            {
                if (nombre.Length >= 3)
                {
                    dfusu = su.Datasets.Where(x => (x.Value.Nombre.Contiene(nombre))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                    dfsf = GCFuentes.SytaLia.GetDS.Datasets.Where(x => (x.Value.Nombre.Contiene(nombre))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                }
            }
            else if (!string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(descripcion))
            {
                // With both terms, one term of 3 or more characters is enough to run the filter,
                // but each dataset must contain both. For example, nombre "ab" and descripcion
                // "acero" runs the filter with both conditions.
                if (nombre.Length >= 3 || descripcion.Length >= 3)
                {
                    dfusu = su.Datasets.Where(x => (x.Value.Nombre.Contiene(nombre) && x.Value.Descripcion.Contiene(descripcion))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                    dfsf = GCFuentes.SytaLia.GetDS.Datasets.Where(x => (x.Value.Nombre.Contiene(nombre) && x.Value.Descripcion.Contiene(descripcion))).ToDictionary(k => k.Key, v => v.Value.Nombre);
                }
            }

            // Collects the ids of matching Ecoinvent records across every installed version. Name
            // checks also search Synonyms, and description checks search Comment and ProductoInfo.
            // The same 3-character rules as for datasets apply.
            var ecos = new List<ulong>();
            foreach (var eco in VersionEcoinvent.GetLista())
            {
                if (GCFuentes.Ecoinvent.TieneEcoinvent(eco))
                {
                    if (string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(descripcion))
                    {
                        if (descripcion.Length >= 3)
                        {
                            ecos.AddRange(GCFuentes.Ecoinvent.FiltrarYOrdenarPor<bool>(eco, x => x.Comment.Contiene(descripcion) || x.ProductoInfo.Contiene(descripcion), null));
                        }
                    }
                    else if (!string.IsNullOrEmpty(nombre) && string.IsNullOrEmpty(descripcion))
                    {
                        if (nombre.Length >= 3)
                        {
                            ecos.AddRange(GCFuentes.Ecoinvent.FiltrarYOrdenarPor<bool>(eco, x => x.Nombre.Contiene(nombre) || x.Synonyms.Contiene(nombre), null));
                        }
                    }
                    else if (!string.IsNullOrEmpty(nombre) && !string.IsNullOrEmpty(descripcion))
                    {
                        if (nombre.Length >= 3 || descripcion.Length >= 3)
                        {
                            ecos.AddRange(GCFuentes.Ecoinvent.FiltrarYOrdenarPor<bool>(eco, x =>
                            (x.Nombre.Contiene(nombre) || x.Synonyms.Contiene(nombre))
                            && (x.Comment.Contiene(descripcion) || x.ProductoInfo.Contiene(descripcion)), null));
                        }
                    }
                }
            }

            // Goes over the same environments as the first pass, and each adds one bar unit.
            foreach (var item in ids)
            {
                stUpdate.Report(true);
                if (GCSesion.Entornos.Abrir(item, true, false))
                {
                    var dsa = GCSesion.Entornos.Get(item);

                    // Elemental flows are matched only on the factor table's name or synonyms, and
                    // only for a name of 3 or more characters; descripcion is ignored. nombre
                    // cannot be null here because it comes from Trim().ToLower().
                    if (nombre.Length >= 3)
                    {
                        foreach (var item2 in GCFactores.Tabla)
                        {
                            bool sn = item2.Value.Sinonimos != null && StringExtensions.Contiene(item2.Value.Sinonimos, nombre);

                            if (StringExtensions.Contiene(item2.Value.Nombre, nombre) || sn)
                            {
                                foreach (var e in dsa.Elementos)
                                {
                                    if (e.FlujoElementalFK != null)
                                    {
                                        foreach (var ec in e.FlujoElementalFK)
                                        {
                                            if (ec.IdFlujoElemental == item2.Key)
                                            {
                                                // The row shows the factor's name, not the flow's
                                                // own name.
                                                stAñadir.Report(new ModeloDatos(item, ec.IdElemento, item2.Value.Nombre, GetNombreTabla(ec), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == ec.IdElemento).Nombre));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (var el in dsa.Elementos)
                    {
                        if (el.FlujoDatasetFK != null)
                        {
                            foreach (var ec in el.FlujoDatasetFK)
                            {
                                if (ec.IdDataset.HasValue)
                                {
                                    // A flow can match through both IdDataset and IdSytaLia, and
                                    // then it is listed twice.
                                    if (dfusu.TryGetValue(ec.IdDataset.Value, out var n))
                                    {
                                        stAñadir.Report(new ModeloDatos(item, el.Id, ec.Nombre, GetNombreTabla(ec), dsa.Entorno.Nombre + "->" + el.Nombre + "->" + n));
                                    }
                                }

                                if (ec.IdSytaLia.HasValue)
                                {
                                    if (dfsf.TryGetValue(ec.IdSytaLia.Value, out var n))
                                    {
                                        stAñadir.Report(new ModeloDatos(item, el.Id, ec.Nombre, GetNombreTabla(ec), dsa.Entorno.Nombre + "->" + el.Nombre + "->" + n));
                                    }
                                }
                            }
                        }

                        if (el.FlujoEcoinventFK != null)
                        {
                            foreach (var ec in el.FlujoEcoinventFK)
                            {
                                if (ecos.Contains(ec.IdEcoinvent))
                                {
                                    // The route ends with the name of the linked Ecoinvent record.
                                    stAñadir.Report(new ModeloDatos(item, el.Id, ec.Nombre, GetNombreTabla(ec), dsa.Entorno.Nombre + "->" + el.Nombre + "->" + GCFuentes.Ecoinvent.GetDatos(ec.IdEcoinvent).Nombre));
                                }
                            }
                        }
                    }

                    GCSesion.Entornos.Liberar(item, true);

                    // Uses the same per-environment cancel check as the first pass. Returning here
                    // ends the task, and the continuation runs Terminar.
                    if (Interlocked.CompareExchange(ref cancelar, (int)EstadoCancelarTarea.Normal, (int)EstadoCancelarTarea.CancelarRequerido) == (int)EstadoCancelarTarea.CancelarRequerido)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the label for a flow row's Tipo column. Ecoinvent flows get fixed text, elemental
        /// flows a localized label, and dataset flows a localized label chosen by their section,
        /// all upper-cased. Any other kind or section gives an empty string.
        /// </summary>
        private static string GetNombreTabla(ISeccionElemento se)
        {
            return se switch
            {
                FlujoEcoinvent => "ECOINVENT",
                FlujoElemental => UILocal.Cadena<App>("sf81").ToUpper(),
                FlujoDataset fd => fd.Tipo switch
                {
                    TipoSeccion.Almacen => UILocal.Cadena<App>("sf82").ToUpper(),
                    TipoSeccion.Combustible => UILocal.Cadena<App>("sf64").ToUpper(),
                    TipoSeccion.Energia => UILocal.Cadena<App>("sf65").ToUpper(),
                    TipoSeccion.MateriaPrima => UILocal.Cadena<App>("sf52").ToUpper(),
                    TipoSeccion.Residuo => UILocal.Cadena<App>("sf66").ToUpper(),
                    TipoSeccion.Servicio => UILocal.Cadena<App>("sf68").ToUpper(),
                    TipoSeccion.UsoTerreno => UILocal.Cadena<App>("sf72").ToUpper(),
                    TipoSeccion.Vehiculo => UILocal.Cadena<App>("sf74").ToUpper(),
                    _ => ""
                },
                _ => ""
            };
        }

        /// <summary>
        /// Runs a single pass, so the bar's Maximum equals the environment count. It uses the same
        /// open, scan, release and cancel pattern as the text search, except that cancelling breaks
        /// out of the loop.
        /// </summary>
        private async void BuscarFuenteAsync(bool uno)
        {
            IProgress<int> stMax = new Progress<int>(EstadoMax);
            IProgress<bool> stUpdate = new Progress<bool>(EstadoUpdate);
            IProgress<ModeloDatos> stAñadir = new Progress<ModeloDatos>(EstadoAñadir);
            await Task.Run(() =>
            {
                var lista = new List<ushort>();

                if (uno)
                {
                    lista.Add(cicloActivo.GetDatosEntorno().Id);
                }
                else
                {
                    var le = new List<DataSetsBase.ACV.Entorno>();
                    if (!Sesion.Entornos.CEntornos.LeerLista(le))
                    {
                        return;
                    }
                    foreach (var item in le)
                    {
                        lista.Add(item.Id);
                    }
                }

                stMax.Report(lista.Count);

                foreach (var item in lista)
                {
                    stUpdate.Report(true);
                    if (GCSesion.Entornos.Abrir(item, true, false))
                    {
                        var dsa = GCSesion.Entornos.Get(item);

                        foreach (var el in dsa.Elementos)
                        {
                            if (el.FlujoElementalFK != null)
                            {
                                foreach (var f in el.FlujoElementalFK)
                                {
                                    // Elemental flows match only a source from the elemental flow
                                    // table, so a dataset or Ecoinvent record with the same id
                                    // number does not list them.
                                    if (tablaFuente == TipoSeccion.FlujoElemental && (uint)f.IdFlujoElemental == id_fuente)
                                    {
                                        // Elemental rows are added with an empty name.
                                        stAñadir.Report(new ModeloDatos(item, f.IdElemento, "", GetNombreTabla(f), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == f.IdElemento).Nombre));
                                    }
                                }
                            }

                            if (el.FlujoEcoinventFK != null)
                            {
                                foreach (var f in el.FlujoEcoinventFK)
                                {
                                    if ((long)f.IdEcoinvent == id_fuente)
                                    {
                                        stAñadir.Report(new ModeloDatos(item, f.IdElemento, f.Descripcion, GetNombreTabla(f), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == f.IdElemento).Nombre));
                                    }
                                }
                            }

                            if (el.FlujoDatasetFK != null)
                            {
                                foreach (var f in el.FlujoDatasetFK)
                                {
                                    // fuente_sf decides whether the id is compared with the user
                                    // dataset id or with the SytaLia id.
                                    if (!fuente_sf)
                                    {
                                        // IdDataset is nullable. A flow without it compares as not
                                        // equal to id_fuente through the lifted comparison, so it
                                        // is never listed here.
                                        if (f.IdDataset == id_fuente)
                                        {
                                            stAñadir.Report(new ModeloDatos(item, f.IdElemento, f.Descripcion, GetNombreTabla(f), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == f.IdElemento).Nombre));
                                        }
                                    }

                                    if (fuente_sf)
                                    {
                                        if (f.IdSytaLia == id_fuente)
                                        {
                                            stAñadir.Report(new ModeloDatos(item, f.IdElemento, f.Descripcion, GetNombreTabla(f), dsa.Entorno.Nombre + "->" + dsa.Elementos.Find(x => x.Id == f.IdElemento).Nombre));
                                        }
                                    }
                                }
                            }
                        }

                        GCSesion.Entornos.Liberar(item, true);

                        if (Interlocked.CompareExchange(ref cancelar, (int)EstadoCancelarTarea.Normal, (int)EstadoCancelarTarea.CancelarRequerido) == (int)EstadoCancelarTarea.CancelarRequerido)
                        {
                            break;
                        }
                    }
                }
                lista.Clear();
            }).ContinueWith((p) =>
            {
                Terminar();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Runs on the UI thread after either search. It hides the progress panel, restores the
        /// Buscar button, and puts cancelar back to Normal, so a new search can start and the
        /// window can close.
        /// </summary>
        private void Terminar()
        {
            gBuscando.Visibility = Visibility.Hidden;
            btBuscar.Content = UILocal.Cadena<App>("sf123");// "BUSCAR";
            btAbrir.IsEnabled = true;
            btBuscar.IsEnabled = true;
            cancelar = (int)EstadoCancelarTarea.Normal;
        }

        private void EstadoMax(int max)
        {
            // Called once per search with the total number of steps.
            pb1.Maximum = max;
        }

        private void EstadoUpdate(bool b)
        {
            // The bool is ignored; each report moves the bar one step.
            pb1.Value += 1;
        }

        private void EstadoAñadir(ModeloDatos datos)
        {
            // Adding to the bound collection makes the row appear in the grid at once.
            encontrados.Add(datos);
        }

        private void BtAbrir_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult true tells the caller to read the selected ids through GetResultado.
            DialogResult = true;
            Close();
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgResultados.SelectedIndex == -1)
            {
                btAbrir.IsEnabled = false;
            }
            else
            {
                btAbrir.IsEnabled = true;
                // The ids are taken from the selected row object, not from the grid index, so they
                // stay correct in whatever order the grid shows its rows.
                idEntornoRes = ((ModeloDatos)dgResultados.SelectedItem).id_entorno;
                idElementoRes = ((ModeloDatos)dgResultados.SelectedItem).id_elemento;
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Search needs at least 3 trimmed characters in either box, the same minimum the
            // dataset and Ecoinvent filters use.
            btBuscar.IsEnabled = txtNombre.Text.Trim().Length >= 3 || (txtDescripcion.Text.Trim().Length >= 3);
        }

        public void GetResultado(ref ushort? idEntorno, ref ushort? idElemento)
        {
            // Copies the stored ids into the caller's variables. They are null if no row was ever
            // selected.
            idEntorno = idEntornoRes;
            idElemento = idElementoRes;
        }
    }
    /// <summary>
    /// State of a cancellable search held in an int: Normal (0) idle, Cancelar running,
    /// CancelarRequerido asked to stop.
    /// </summary>
    internal enum EstadoCancelarTarea
    {
        Normal,
        Cancelar,
        CancelarRequerido
    }

}
