/*
 * Shows the composition rows and the elemental flows of one base source, fBase, with impact values
 * for the method chosen in cbMetodos. On load, listaCo is filled from the UPR entries whose parent
 * is fBase. Each row is completed from the factor table or from the dataset store. If that fails,
 * a warning is shown and the window closes. Otherwise listaEl is filled from the dataset's
 * compounds, impact columns are built for the current method, and each row's impacts are computed.
 * The column headers then get tooltips with totals. A later change of method repeats the columns,
 * the factors and the totals on the same listaEl.
 */
using DataSetsBase.Fuentes_Comunes;
using Globales;
using GMsj;
using ComplementosInterfaz;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace BaseFuentes.Caracterización.SytaLia
{
    public partial class VFactores : ComplementosInterfaz.Ventana
    {
        /// <summary>
        /// Composition rows bound to lsComposicion; filled once, when the window loads.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<BDFuentes.ModelosFlujos.UPR> listaCo = [];
        /// <summary>
        /// Elemental rows bound to lsElementales; cleared and refilled by CargarListaElementales,
        /// and each row's Impactos is rewritten on every change of method.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<BDFuentes.ModelosFlujos.Elemental> listaEl = [];

        private readonly DataSetsBase.Fuentes_Comunes.FuenteBase fBase;
        /// <summary>
        /// Number of fixed leading columns in lsElementales; columns from this index on are the
        /// generated impact columns, which CargarColumnas removes and ActualizarTotales reads.
        /// </summary>
        private const int COLUMNAS_DG_EL = 9;

        public VFactores(DataSetsBase.Fuentes_Comunes.FuenteBase fBase)
        {
            InitializeComponent();
            this.fBase = fBase;
        }

        #region VENTANA
        /// <summary>
        /// Composition is loaded first; if it fails the window closes before the elemental list is
        /// ever filled.
        /// </summary>
        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            var iniOk = IniciarComposicion();
            if (!iniOk.Ok) { MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Database entry not found.") + " " + iniOk.Error, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning); Close(); return; }

            IniciarElementales();
            _ = CargarListaElementales();
        }

        /// <summary>
        /// A click on the ListaUnidad column sorts by unit, then by Cantidad, both in the same
        /// direction. The direction becomes descending only when the current primary sort is
        /// ListaUnidad ascending, so clicks go ascending, descending, ascending. Handled stops the
        /// grid's default single-key sort; other columns keep the default.
        /// </summary>
        private void FlsComposicion_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.SortMemberPath == "ListaUnidad")
            {
                bool asc = true;
                if (lsComposicion.Items.SortDescriptions.Count != 0)
                {
                    if (lsComposicion.Items.SortDescriptions[0].PropertyName == "ListaUnidad")
                    {
                        if (lsComposicion.Items.SortDescriptions[0].Direction == ListSortDirection.Ascending)
                        {
                            asc = false;
                        }
                    }
                }

                lsComposicion.Items.SortDescriptions.Clear();
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("ListaUnidad", asc ? ListSortDirection.Ascending : ListSortDirection.Descending));
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Cantidad", asc ? ListSortDirection.Ascending : ListSortDirection.Descending));

                e.Column.SortDirection = asc ? ListSortDirection.Ascending : ListSortDirection.Descending;
                e.Handled = true;
            }
        }

        private void FlsElementales_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.SortMemberPath == "ListaUnidad")
            {
                bool asc = true;
                if (lsComposicion.Items.SortDescriptions.Count != 0)
                {
                    if (lsComposicion.Items.SortDescriptions[0].PropertyName == "ListaUnidad")
                    {
                        if (lsComposicion.Items.SortDescriptions[0].Direction == ListSortDirection.Ascending)
                        {
                            asc = false;
                        }
                    }
                }

                lsComposicion.Items.SortDescriptions.Clear();
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("ListaUnidad", asc ? ListSortDirection.Ascending : ListSortDirection.Descending));
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Cantidad", asc ? ListSortDirection.Ascending : ListSortDirection.Descending));

                e.Column.SortDirection = asc ? ListSortDirection.Ascending : ListSortDirection.Descending;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ignores changes that arrive before the window has loaded, because the load itself
        /// computes factors and totals, and ignores an empty selection.
        /// </summary>
        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded && cbMetodos.SelectedIndex != -1)
            {
                CargarFactores(cbMetodos.GetMetodo());
                ActualizarTotales();
            }
        }
        #endregion

        #region INICIO
        /// <summary>
        /// Default order is by Nombre; column 0's arrow is set by hand, since adding a
        /// SortDescription does not mark the column header.
        /// </summary>
        private void IniciarElementales()
        {
            lsElementales.DataContext = listaEl;
            lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", ListSortDirection.Ascending));
            lsElementales.Columns[0].SortDirection = ListSortDirection.Ascending;
        }

        /// <summary>
        /// On success Error is null; on failure it carries the bracketed code from
        /// CargarListaComposicion.
        /// </summary>
        private (bool Ok, string Error) IniciarComposicion()
        {
            if (!CargarListaComposicion(out var error)) { return (false, error); }

            return (true, null);
        }

        #endregion

        #region ASIGNAR DATOS
        /// <summary>
        /// Builds one row per UPR entry whose IdPadre equals fBase.Id. Elemental entries take their
        /// name, CAS, categories, country and Io from the factor table, looked up by IdCompuesto.
        /// Other entries take their data from the dataset found by IdSytaLia. A false return leaves
        /// error with a short bracketed code, which the caller appends to its message.
        /// </summary>
        private bool CargarListaComposicion(out string error)
        {
            lsComposicion.DataContext = listaCo;
            lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", ListSortDirection.Ascending));
            lsComposicion.Columns[0].SortDirection = ListSortDirection.Ascending;
            // Stays empty when every entry loads.
            error = "";

            foreach (BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetUPR flujo in Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == fBase.Id))
            {
                BDFuentes.ModelosFlujos.UPR upr = new();
                upr.CopiarDesdeUPR(flujo);
                if (flujo.Tipo == GEnums.TipoFlujo.Elemental)
                {
                    var rFactor = Globales.FlujosElementales.GCFactores.Tabla[flujo.IdCompuesto.Value];
                    upr.Nombre = rFactor.Nombre;
                    upr.CAS = rFactor.CAS;
                    // The three factor categories are joined with ", ", so an empty category still
                    // leaves its comma.
                    upr.Categorias = $"{rFactor.Categoria1}, {rFactor.Categoria2}, {rFactor.Categoria3}";
                    upr.Ubicacion = rFactor.Pais;
                    upr.Io = rFactor.Io;
                }
                else
                {
                    if (flujo.Tipo == GEnums.TipoFlujo.SytaLia)
                    {
                        // A SytaLia entry without an id aborts the whole load. The rows added so
                        // far stay in listaCo.
                        if (!flujo.IdSytaLia.HasValue) { error = "[Invalid Id]"; return false; }
                    }

                    // A missing dataset aborts the load the same way as a missing id.
                    if (!Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets.TryGetValue(flujo.IdSytaLia.Value, out var rsf))
                    {
                        error = "[SytaLia Db]";
                        return false;
                    }

                    var n = rsf as FuenteBase;

                    upr.Nombre = n.Nombre;
                    upr.Fuente = n.Fuente;
                    upr.Ubicacion = n.Ubicacion;
                    // Collects the names of the categories whose keys appear in the dataset's
                    // category links, sorted by name and joined with " / ", as in "Energy /
                    // Transport".
                    upr.Categorias = string.Join(" / ", Globales.Fuentes.GCFuentes.SytaLia.GetDS.Categorias.Where(x => rsf.DatasetCategorias_FK.Select(y => y.IdCategoria).Contains(x.Key)).OrderBy(x => x.Value.Nombre).Select(x => x.Value.Nombre));
                    upr.Seccion = n.Seccion;
                    // A missing start or end leaves that side blank, so only " .. " shows when
                    // both are absent.
                    upr.Fecha = $"{n.FechaInicio?.ToShortDateString()} .. {n.FechaFin?.ToShortDateString()}";
                }

                listaCo.Add(upr);
            }

            return true;
        }

        /// <summary>
        /// Fills listaEl from the compounds whose IdDataset is fBase.Id, then computes factors and
        /// totals for the method currently selected. Anual is true when the factor row has a second
        /// unit id; ActualizarTotales uses it to split totals. The busy cursor is on for the whole
        /// load.
        /// </summary>
        private bool CargarListaElementales()
        {
            GCursor.Estado.ActivarAsync(true);
            // Cleared first so a repeated load does not duplicate rows.
            listaEl.Clear();

            foreach (DatasetCompuesto rComp in Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == fBase.Id))
            {
                var n = Globales.FlujosElementales.GCFactores.Tabla[rComp.IdCompuesto];
                listaEl.Add(new BDFuentes.ModelosFlujos.Elemental { Id = n.Id, CAS = n.CAS, Categoria1 = n.Categoria1, Categoria2 = n.Categoria2, Categoria3 = n.Categoria3, Nombre = n.Nombre, Sinonimos = n.Sinonimos, Pais = n.Pais, Io = n.Io, Cantidad = rComp.Cantidad, IdUCantidad = rComp.IduCantidad, Anual = n.IdUnidad2 != null });
            }

            CargarFactores(cbMetodos.GetMetodo());
            ActualizarTotales();

            GCursor.Estado.DesactivarAsync();
            return true;
        }

        /// <summary>
        /// Rebuilds the impact columns first, so they match the method whose values are computed
        /// next. A dictionary with one empty list per distinct element id is then filled by
        /// GetFactoresCompuestos. Each impact value is the quantity in SI units times the factor.
        /// Example: a quantity of 2 in SI with a factor of 0.5 gives Valor 1 and Texto "1.00E+000".
        /// </summary>
        private void CargarFactores(GEnums.Metodos metodo)
        {
            CargarColumnas(metodo);
            System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<Globales.CDSFactor>> diccFactores = [];
            foreach (BDFuentes.ModelosFlujos.Elemental el in listaEl)
            {
                // Several rows can share an Id; the guard keeps one key per id, and those rows
                // then share the same factor list.
                if (!diccFactores.ContainsKey(el.Id))
                {
                    diccFactores.Add(el.Id, []);
                }
            }

            Globales.FlujosElementales.GCFactores.GetFactoresCompuestos(ref diccFactores, metodo);

            foreach (BDFuentes.ModelosFlujos.Elemental el in listaEl)
            {
                // Clearing first keeps impacts of a previously selected method from remaining in
                // the row.
                el.Impactos.Clear();

                double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(el.IdUCantidad, el.Cantidad);
                foreach (var f in diccFactores[el.Id])
                {
                    el.Impactos.Add(f.Impacto, new BDFuentes.ModelosFlujos.Elemental.DatoImpacto() { Valor = cantidad * f.Valor, Texto = (cantidad * f.Valor).ToString("0.00######E+000") });
                }
            }
        }

        /// <summary>
        /// Removes every column after the fixed ones, then adds one column per impact that
        /// GetImpactos returns for the method. If a removed column held the sort, the sort falls
        /// back to Nombre ascending. Otherwise the grid would keep sorting by a column that is
        /// gone.
        /// </summary>
        private void CargarColumnas(GEnums.Metodos metodo)
        {
            bool reordenar = false;
            while (lsElementales.Columns.Count > COLUMNAS_DG_EL)
            {
                if (lsElementales.Columns[COLUMNAS_DG_EL].SortDirection != null)
                {
                    reordenar = true;
                }

                lsElementales.Columns.RemoveAt(COLUMNAS_DG_EL);
            }

            if (reordenar)
            {
                lsElementales.Columns[0].SortDirection = ListSortDirection.Ascending;
                lsElementales.Items.SortDescriptions.Clear();
                lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", ListSortDirection.Ascending));
            }

            System.Collections.Generic.List<GEnums.TipoImpacto> impactos = [];
            Globales.FlujosElementales.GCFactores.GetImpactos(ref impactos, metodo);
            var convertidor = new CConversorVFactores_Elemental();
            foreach (var imp in impactos)
            {
                // The binding passes the whole Impactos to the converter, which picks the entry
                // named by ConverterParameter. SortMemberPath points at Impactos[imp].Valor, so
                // sorting uses the number rather than the formatted text.
                var col = new DataGridTextColumn
                {
                    Binding = new Binding("Impactos"),
                    ElementStyle = (Style)lsElementales.FindResource("alnRight"),
                    SortMemberPath = $"{"Impactos"}[{imp}].{"Valor"}"
                };
                ((Binding)col.Binding).Converter = convertidor;
                ((Binding)col.Binding).ConverterParameter = imp;

                // The header is named "sp" plus the impact's numeric value, for example "sp12".
                // ActualizarTotales parses that name back into the impact, so both must change
                // together.
                var sp = new StackPanel
                {
                    Name = "sp" + ((byte)imp).ToString(),
                    Orientation = Orientation.Horizontal
                };

                _ = sp.Children.Add(new Image { });
                _ = sp.Children.Add(new TextBlock { });

                ((Image)sp.Children[0]).Source = new BitmapImage(Globales.FlujosElementales.GCFactores.GetRutaImagen(imp));
                ((Image)sp.Children[0]).Height = 16;
                ((TextBlock)sp.Children[1]).Text = "  " + Globales.FlujosElementales.GCFactores.GetNombreUnidad(metodo, imp) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(metodo, imp);
                ((TextBlock)sp.Children[1]).FontSize = 10;

                col.Header = sp;

                lsElementales.Columns.Add(col);
            }
        }

        /// <summary>
        /// Fetches the factors again and sums quantity times factor per impact over all rows. Row 0
        /// holds non-annual elements and row 1 annual ones. The flags in imp mark impacts that
        /// received at least one factor. Example: two non-annual rows giving 1.5 and 2.5 for one
        /// impact yield a total of 4 in row 0.
        /// </summary>
        private void ActualizarTotales()
        {
            // Indexed as [0 non-annual or 1 annual, impact cast to int].
            bool[,] imp = new bool[2, 130];
            double[,] totales = new double[2, 130];

            System.Collections.Generic.Dictionary<uint, System.Collections.Generic.List<Globales.CDSFactor>> diccFactores = [];
            foreach (BDFuentes.ModelosFlujos.Elemental el in listaEl)
            {
                if (!diccFactores.ContainsKey(el.Id))
                {
                    diccFactores.Add(el.Id, []);
                }
            }

            Globales.FlujosElementales.GCFactores.GetFactoresCompuestos(ref diccFactores, cbMetodos.GetMetodo());
            foreach (BDFuentes.ModelosFlujos.Elemental el in listaEl)
            {
                var facts = diccFactores[el.Id];

                double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(el.IdUCantidad, el.Cantidad);
                foreach (var f in facts)
                {
                    if (el.Anual)
                    {
                        imp[1, (int)f.Impacto] = true;
                        totales[1, (int)f.Impacto] += cantidad * f.Valor;
                    }
                    else
                    {
                        imp[0, (int)f.Impacto] = true;
                        totales[0, (int)f.Impacto] += cantidad * f.Valor;
                    }
                }
            }

            // Only the generated impact columns are visited; the fixed columns have no StackPanel
            // header.
            for (int i = COLUMNAS_DG_EL; i < lsElementales.Columns.Count; i++)
            {
                var sp = (StackPanel)lsElementales.Columns[i].Header;
                // Drops the "sp" prefix, so "sp12" yields impact 12.
                byte ind = byte.Parse(sp.Name.Remove(0, 2));
                // The tooltip is reset to the impact name each time, so totals from an earlier
                // method do not pile up.
                sp.ToolTip = Globales.FlujosElementales.GCFactores.GetNombreImpacto(cbMetodos.GetMetodo(), (GEnums.TipoImpacto)ind);

                // A total line appears only when some element contributed to this impact, even if
                // that total sums to zero.
                if (imp[0, (int)ind])
                {
                    sp.ToolTip += "\n" + Traductor.UILocal.Cadena<Ventana>("Total") + Globales.Unidades.GCUnidades.GetNombreNormalizado(totales[0, (int)ind], Globales.FlujosElementales.GCFactores.GetIdUnidad(cbMetodos.GetMetodo(), (GEnums.TipoImpacto)ind)) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(cbMetodos.GetMetodo(), (GEnums.TipoImpacto)ind);
                }

                if (imp[1, (int)ind])
                {
                    sp.ToolTip += "\n" + Traductor.UILocal.Cadena<Ventana>("Total annual") + Globales.Unidades.GCUnidades.GetNombreNormalizado(totales[1, (int)ind], Globales.FlujosElementales.GCFactores.GetIdUnidad(cbMetodos.GetMetodo(), (GEnums.TipoImpacto)ind)) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(cbMetodos.GetMetodo(), (GEnums.TipoImpacto)ind);
                }
            }
        }
        #endregion
    }
}
