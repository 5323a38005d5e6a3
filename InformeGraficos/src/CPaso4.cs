/*
 * Builds and keeps the table of method/impact categories that the user picks from, and turns a raw
 * result into its final normalized and weighted value. Iniciar binds one table to two grouped
 * grids, one for multiple choice and one for a single choice, and fills the normalization and
 * weighting combos from GCFactores. GenerarCompleta rebuilds the table, and the constructor, combo
 * changes and emptied selections all call it. Only categories with the factors the combos require
 * are listed. Checking rows in the multi-choice grid deletes rows whose units do not match, and
 * only a later GenerarCompleta brings them back. SetComboUnidad keeps the unit combo in step with
 * the selection, and GetValorFinal applies the same combo choices to a value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DataSetsBase.ACV;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using Traductor;

namespace InformeGraficos
{
    /// <summary>
    /// Holds no state other than listaM and the window, so all choices are read from the window's
    /// controls each time they are needed.
    /// </summary>
    class CPaso4
    {
        /// <summary>
        /// Backs both grids. Its sino column marks the chosen rows, and nmetodo is the method's
        /// display name used for grouping. Rows are deleted and re-added here, so selections do not
        /// survive a rebuild.
        /// </summary>
        private readonly DSListaImpactos.LISTADataTable listaM = new DSListaImpactos.LISTADataTable();
        private readonly VInforme wnd;

        /// <summary>
        /// Iniciar must run before GenerarCompleta, because GetEndpoint and SetComboUnidad cast the
        /// combos' SelectedItem to CI and Iniciar is what sets those selections.
        /// </summary>
        public CPaso4(VInforme wnd)
        {
            this.wnd = wnd;

            Iniciar();
            GenerarCompleta();

            // This row is preselected by default. When carbon footprint mode is off and row (2,1)
            // exists, the choice moves to that row instead.
            listaM.FindBymetodoimpacto(18, 1).sino = true;
            if (!wnd.ACV.GetDataset().Entorno.HuellaDeCarbono)
            {
                var fila = listaM.FindBymetodoimpacto(2, 1);
                if (fila != null)
                {
                    listaM.FindBymetodoimpacto(18, 1).sino = false;
                    fila.sino = true;
                }
            }
        }

        private void Iniciar()
        {
            // Each grid gets its own CollectionViewSource over the same DefaultView. Grouping by
            // nmetodo is therefore set per grid, while a sino change made in one grid is seen in
            // the other.
            wnd.dgImpactosVarios.DataContext = new CollectionViewSource(); 
            ((CollectionViewSource)wnd.dgImpactosVarios.DataContext).Source = listaM.DefaultView;
            ((CollectionViewSource)wnd.dgImpactosVarios.DataContext).GroupDescriptions.Clear();
            ((CollectionViewSource)wnd.dgImpactosVarios.DataContext).GroupDescriptions.Add(new PropertyGroupDescription
                                                                                       ("nmetodo"));

            wnd.dgImpactosUno.DataContext = new CollectionViewSource();
            ((CollectionViewSource)wnd.dgImpactosUno.DataContext).Source = listaM.DefaultView;
            ((CollectionViewSource)wnd.dgImpactosUno.DataContext).GroupDescriptions.Clear();
            ((CollectionViewSource)wnd.dgImpactosUno.DataContext).GroupDescriptions.Add(new PropertyGroupDescription
                                                                                       ("nmetodo"));


            // Sentinel metodo values are used in the rest of the class: -2 means no factor is
            // applied, and -1 means the factors come from the dataset environment's
            // NormalizacionFK or PonderacionFK lists.
            wnd.cbPonderacion.Items.Add(new CI(-2, UILocal.Cadena<VInforme>("(None)"), ""));
            wnd.cbPonderacion.SelectedIndex = 0;
            wnd.cbPonderacion.Items.Add(new CI(-1, UILocal.Cadena<VInforme>("(Custom)"), ""));

            wnd.cbNormalizacion.Items.Add(new CI(-2, UILocal.Cadena<VInforme>("(None)"), ""));
            wnd.cbNormalizacion.SelectedIndex = 0;
            wnd.cbNormalizacion.Items.Add(new CI(-1, UILocal.Cadena<VInforme>("(Custom)"), ""));

            // Adds one item per method and region pair. For example, a method named M with region
            // R yields the text "M {R}" with R stored as the region that later factor lookups use.
            for (byte metodo = 0; metodo < (byte)GEnums.Metodos.MAXV; metodo++)
            {
                var regiones = new List<string>();
                GCFactores.GetRegionesNormalizacion((GEnums.Metodos)metodo, ref regiones);

                foreach (var item in regiones)
                {
                    wnd.cbNormalizacion.Items.Add(new CI(metodo,
                                                            GCFactores.GetNombreMetodo((GEnums.Metodos)metodo) +
                                                            " {" + item + "}", item));
                }

                // The same list is reused for the weighting regions, so it is emptied between the
                // two fills and again before the next method.
                regiones.Clear();
                GCFactores.GetRegionesPonderacion((GEnums.Metodos)metodo, ref regiones);

                foreach (var item in regiones)
                {
                    wnd.cbPonderacion.Items.Add(new CI(metodo,
                                                         GCFactores.GetNombreMetodo((GEnums.Metodos)metodo) +
                                                         " {" + item + "}", item));
                }

                regiones.Clear();
            }
            
            wnd.cbNormalizacion.Items.SortDescriptions.Clear();
            wnd.cbPonderacion.Items.SortDescriptions.Clear();

            // Both combos are sorted by the CI items' Content, so the order shown does not follow
            // insertion order.
            wnd.cbNormalizacion.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));
            wnd.cbPonderacion.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));


            // Handlers are attached only after SelectedIndex is set, so the initial selection does
            // not trigger a rebuild.
            wnd.cbPonderacion.SelectionChanged += FcbPonderacion_SelectionChanged;
            wnd.cbNormalizacion.SelectionChanged += FcbNormalizacion_SelectionChanged;
        }

        private void FcbPonderacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes made before the window has loaded are ignored. After loading, a change flags
            // the calculate button and rebuilds the list, which clears every selection.
            if (!wnd.IsLoaded)
            {
                return;
            }

            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
            GenerarCompleta();
        }

        private void FcbNormalizacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!wnd.IsLoaded)
            {
                return;
            }

            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
            // Weighting is enabled only while a real normalization is chosen. GetValorFinal
            // returns the value untouched when normalization is "(None)", so weighting would have
            // no effect then.
            wnd.cbPonderacion.IsEnabled = ((CI)wnd.cbNormalizacion.SelectedItem).metodo > -2;

            GenerarCompleta();
        }

        /// <summary>
        /// The header checkbox of a group marks all of its rows. When the group is collapsed, each
        /// marked row also prunes incompatible rows from the table.
        /// </summary>
        public void CheckBoxGrupo_Checked(object sender, RoutedEventArgs e)
        {
            var g = (CollectionViewGroup)((CheckBox)sender).DataContext;

            for (var i = 0; i < g.Items.Count; i++)
            {
                var rs = (DataRowView)g.Items[i];
                rs.Row["sino"] = true;

                if (!((Expander)((CheckBox)sender).Parent).IsExpanded)
                {
                    var cnt = g.Items.Count;

                    GenerarCompatibles((DSListaImpactos.LISTARow)rs.Row);

                    // Pruning can delete rows from the group being walked. When the count changes,
                    // i is set to -1 so the loop restarts at 0. For example, if three rows drop to
                    // two, the pass starts over, and the loop ends once a full pass removes
                    // nothing.
                    if (g.Items.Count != cnt)
                    {
                        i = -1;
                    }
                }
            }
        }

        public void CheckBoxGrupo_Unchecked(object sender, RoutedEventArgs e)
        {
            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);

            // An InvalidOperationException raised while walking the group ends the loop silently,
            // leaving the remaining rows as they were.
            try
            {
                var g = (CollectionViewGroup)((CheckBox)sender).DataContext;

                foreach (DataRowView rs in g.Items)
                {
                    rs.Row["sino"] = false;
                }
            }
            catch (InvalidOperationException)
            {
            }

            // If the group is collapsed and no row anywhere is still marked, the full list is
            // rebuilt to restore rows removed by earlier pruning.
            if (((Expander)((CheckBox)sender).Parent).IsExpanded)
            {
                return;
            }

            foreach (var item in listaM)
            {
                if (item.sino)
                {
                    return;
                }
            }

            GenerarCompleta();
        }

        public void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Runs only for the multi-choice grid. Marking a row prunes rows with other units and
            // then refreshes the unit combo from the first marked row.
            if (!wnd.dgImpactosVarios.IsVisible)
            {
                return;
            }

            var rs = (DataRowView)((CheckBox)sender).DataContext;

            GenerarCompatibles((DSListaImpactos.LISTARow)rs.Row);
            SetComboUnidad();
        }

        public void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!wnd.dgImpactosVarios.IsVisible)
            {
                return;
            }

            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);

            // Only unchecking the last marked row triggers a rebuild. Until then, rows removed by
            // pruning stay removed.
            foreach (var item in listaM)
            {
                if (item.sino)
                {
                    return;
                }
            }

            GenerarCompleta();
        }

        /// <summary>
        /// Makes single choice: every other row of the single grid loses its sino mark. No pruning
        /// happens here, since only one row can stay marked.
        /// </summary>
        public void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (!wnd.dgImpactosUno.IsVisible)
            {
                return;
            }

            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);

            foreach (DataRowView item in wnd.dgImpactosUno.Items)
            {
                if (item != ((RadioButton)sender).DataContext)
                {
                    item.Row["sino"] = false;
                }
            }

            SetComboUnidad();
        }

        private void GenerarCompatibles(DSListaImpactos.LISTARow filaMarcada)
        {
            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);

            // Pruning happens only with no normalization and with p3rb4 unchecked, which are the
            // same conditions under which SetComboUnidad takes the unit from the marked row.
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo !=
                -2 || wnd.p3rb4.IsChecked == true)
            {
                return;
            }

            // Walks the table backward so that RemoveAt does not shift rows that have not been
            // checked yet. The marked row always matches itself and stays. Rows are deleted from
            // the table, not hidden.
            for (var i = listaM.Count - 1; i >= 0; i--)
            {
                var fila = listaM[i];

                if (GCFactores.GetIdUnidad((GEnums.Metodos)fila.metodo, (GEnums.TipoImpacto)fila.impacto) !=
                    GCFactores.GetIdUnidad((GEnums.Metodos)filaMarcada.metodo, (GEnums.TipoImpacto)filaMarcada.impacto) ||
                    GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)fila.metodo, (GEnums.TipoImpacto)fila.impacto) !=
                    GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)filaMarcada.metodo, (GEnums.TipoImpacto)filaMarcada.impacto))
                {
                    listaM.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Configures the unit combo. With p3rb4 checked, it loads without a fixed unit type. With
        /// no normalization, it takes the unit type from the first marked row in table order, and
        /// the combo stays disabled if no row is marked or the type is NINGUNA. Otherwise the combo
        /// is disabled, matching GetValorFinal, which clears the unit when it normalizes.
        /// </summary>
        private void SetComboUnidad()
        {
            if (wnd.p3rb4.IsChecked == true)
            {
                wnd.cbUnidad.Fija1 = TipoUnidad.NINGUNA;
                wnd.cbUnidad.Cargar(-10);

                return;
            }

            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2)
            {
                wnd.cbUnidad.IsEnabled = false;

                foreach (DSListaImpactos.LISTARow fila in listaM.Rows)
                {
                    if (!fila.sino)
                    {
                        continue;
                    }

                    wnd.cbUnidad.IsEnabled = true;

                    short idUnidad =GCFactores.GetIdUnidad((GEnums.Metodos)fila.metodo, (GEnums.TipoImpacto)fila.impacto);
                    wnd.cbUnidad.Fija1 = GCUnidades.GetTipoUnidad(idUnidad);

                    if (wnd.cbUnidad.Fija1 == TipoUnidad.NINGUNA)
                    {
                        wnd.cbUnidad.IsEnabled = false;
                    }

                    wnd.cbUnidad.Cargar(-10);

                    return;
                }
            }
            else
            {
                wnd.cbUnidad.IsEnabled = false;
            }
        }

        /// <summary>
        /// Decides whether a category can be listed: with weighting selected and some
        /// normalization chosen it needs both a weighting and a normalization factor; otherwise
        /// it needs only normalization, if any is chosen.
        /// </summary>
        private bool GetEndpoint(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            // For example, with weighting set to "(Custom)" and normalization set to "(None)",
            // this test fails and the result is true whatever the weighting factors are.
            if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -2 &&
                ((CI)wnd.cbNormalizacion.SelectedItem).metodo != -2)
            {
                return GetPonderacion(metodo, impacto) && GetNormalizacion(metodo, impacto);
            }

            return ((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2 ||
                   GetNormalizacion(metodo, impacto);
        }

        /// <summary>
        /// Returns true for "(None)". For "(Custom)", it needs an environment entry for the same
        /// impact whose method shares the row method's indicator unit name. For a built-in choice,
        /// it needs a non-null factor for the chosen method, impact and region, and the chosen
        /// method's indicator unit name must equal the row method's. A category can therefore be
        /// normalized by another method's factors when the indicator units agree.
        /// </summary>
        private bool GetNormalizacion(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            switch (((CI)wnd.cbNormalizacion.SelectedItem).metodo)
            {
                case -2:
                    return true;
                case -1:
                    if (wnd.ACV.GetDatosEntorno().NormalizacionFK != null)
                    {
                        foreach (Normalizacion item in wnd.ACV.GetDatosEntorno().NormalizacionFK)
                        {
                            if (item.Impacto == impacto &&
                                GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
                                GCFactores.GetNombreUnidadIndicador(item.Metodo, impacto))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                default:
                    if (GCFactores.GetNormalizacion((GEnums.Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo,
                                                    impacto,
                                                    ((CI)wnd.cbNormalizacion.SelectedItem).region) == null)
                    {
                        return false;
                    }

                    return GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo, impacto) ==
                           GCFactores.GetNombreUnidadIndicador(metodo, impacto);
            }
        }

        /// <summary>
        /// Follows the same rules as GetNormalizacion, but uses the weighting combo, PonderacionFK
        /// and GCFactores.GetPonderacion.
        /// </summary>
        private bool GetPonderacion(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            switch (((CI)wnd.cbPonderacion.SelectedItem).metodo)
            {
                case -2:
                    return true;
                case -1:
                    if (wnd.ACV.GetDatosEntorno().PonderacionFK != null)
                    {
                        foreach (DataSetsBase.ACV.Ponderacion item in wnd.ACV.GetDatosEntorno().PonderacionFK)
                        {
                            if (item.Impacto == impacto &&
                                GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
                                GCFactores.GetNombreUnidadIndicador(item.Metodo, impacto))
                            {
                                return true;
                            }
                        }
                    }

                    return false;

                default:

                    if (GCFactores.GetPonderacion((GEnums.Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo,
                                                  impacto,
                                                  ((CI)wnd.cbPonderacion.SelectedItem).region) == null)
                    {
                        return false;
                    }

                    return GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo, impacto) ==
                           GCFactores.GetNombreUnidadIndicador(metodo, impacto);
            }
        }

        /// <summary>
        /// Returns the table object itself, so callers see later rebuilds and sino changes.
        /// </summary>
        public DSListaImpactos.LISTADataTable GetListaImpactos()
        {
            return listaM;
        }

        /// <summary>
        /// Brings the first marked row of the single-choice grid into view and then returns. Later
        /// marked rows are not handled.
        /// </summary>
        public void Precargar()
        {
            foreach (DataRowView item in wnd.dgImpactosUno.Items)
            {
                if (!((DSListaImpactos.LISTARow)item.Row).sino)
                {
                    continue;
                }

                // The fixed child indices follow the grid's visual tree down to its ScrollViewer
                // and then to the panel holding one item per method group. A different grid
                // template would change these paths.
                var depObj = VisualTreeHelper.GetChild(wnd.dgImpactosUno, 0);
                var scrollViewer = (ScrollViewer)VisualTreeHelper.GetChild(depObj, 0);

                depObj = VisualTreeHelper.GetChild(scrollViewer, 0);
                depObj = VisualTreeHelper.GetChild(depObj, 2);
                depObj = VisualTreeHelper.GetChild(depObj, 0);
                depObj = VisualTreeHelper.GetChild(depObj, 0);

                for (byte metodo = 0; metodo < (byte)GEnums.Metodos.MAXV; metodo++)
                {
                    // Child index metodo reaches the group at that position. The search stops at
                    // the group whose Expander header equals the row's nmetodo.
                    var expander = (Expander)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(depObj, metodo), 0), 0);

                    if ((string)expander.Header != ((DSListaImpactos.LISTARow)item.Row).nmetodo)
                    {
                        continue;
                    }

                    expander.IsExpanded = true;
                    // The group is expanded and the layout updated, so that a container exists for
                    // the row before ContainerFromItem is called.
                    wnd.dgImpactosUno.UpdateLayout();

                    break;
                }

                wnd.dgImpactosUno.SelectedItem = item;

                // The row's position relative to the scroll viewer, shifted 10 units up, becomes
                // the new vertical offset, which leaves a small gap above the row.
                var transform =
                    ((FrameworkElement)wnd.dgImpactosUno .ItemContainerGenerator.ContainerFromItem(wnd.dgImpactosUno.SelectedItem))
                                  .TransformToAncestor(scrollViewer);
                var posicion = transform.Transform(new Point(0, -10));

                scrollViewer.ScrollToVerticalOffset(posicion.Y);

                return;
            }
        }

        /// <summary>
        /// Clears the table, losing every selection, and refills it ordered by method display name
        /// and then by impact display name. Names must be unique within each SortedList, because
        /// SortedList.Add throws on a duplicate key.
        /// </summary>
        public void GenerarCompleta()
        {
            listaM.Clear();

            var l = new SortedList<string, GEnums.Metodos>();

            for (byte metodo = 0; metodo < (byte)GEnums.Metodos.MAXV; metodo++)
            {
                l.Add(GCFactores.GetNombreMetodo((GEnums.Metodos)metodo), (GEnums.Metodos)metodo);
            }

            foreach (var metodo in l)
            {
                var listImpactosSDisponibles = new List<GEnums.TipoImpacto>();
                var listImpactosCDisponibles = new SortedList<string, GEnums.TipoImpacto>();

                GCFactores.GetImpactos(ref listImpactosSDisponibles, metodo.Value);

                // With p2rb4 checked, the agua_azul and agua_verde impacts are dropped. The list
                // is walked backward so that RemoveAt skips nothing.
                if (wnd.p2rb4.IsChecked == true)
                {
                    for (var i = listImpactosSDisponibles.Count - 1; i >= 0; i--)
                    {
                        if (listImpactosSDisponibles[i] == GEnums.TipoImpacto.agua_azul ||
                            listImpactosSDisponibles[i] == GEnums.TipoImpacto.agua_verde)
                        {
                            listImpactosSDisponibles.RemoveAt(i);
                        }
                    }
                }

                foreach (var impacto in listImpactosSDisponibles)
                {
                    // A category is listed only when the session allows it under the current
                    // carbon footprint setting and when GetEndpoint finds the factors the combos
                    // require.
                    if (!GCSesion.GetImpactoDisponible(metodo.Value,impacto, wnd.ACV.GetDataset().Entorno.HuellaDeCarbono))
                    {
                        continue;
                    }

                    if (!GetEndpoint(metodo.Value, impacto))
                    {
                        continue;
                    }

                    listImpactosCDisponibles.Add(GCFactores.GetNombreImpacto(metodo.Value, impacto),
                                                 impacto);
                }

                listImpactosSDisponibles.Clear();

                foreach (var impacto in listImpactosCDisponibles)
                {
                    // Every row starts unmarked and stores the image path, method name and impact
                    // name used for display and grouping.
                    listaM.AddLISTARow((byte)metodo.Value, (byte)impacto.Value,
                                    false,
                                    GCFactores.GetRutaImagen(impacto.Value).AbsolutePath,
                                    metodo.Key,
                                    impacto.Key);
                }
            }
            // Every row is unmarked at this point, so with normalization "(None)" the unit combo
            // ends up disabled.
            SetComboUnidad();
        }

        /// <summary>
        /// Normalization divides the value and weighting then multiplies it. For example, v=50 with
        /// a normalization factor of 200 gives 0.25, and a weighting factor of 4 then gives 1.0.
        /// When normalization is "(None)", v is returned with the unit untouched.
        /// </summary>
        public double GetValorFinal(GEnums.Metodos metodo,GEnums.TipoImpacto impacto, double v, ref string unidad)
        {
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2)
            {
                return v;
            }

            double retorno = v;

            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo != -1)
            {
                double? normalizacion = GCFactores.GetNormalizacion(
                    (GEnums.Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo,
                    impacto,
                    ((CI)wnd.cbNormalizacion.SelectedItem).region);

                // .Value relies on GetEndpoint having listed only categories with a non-null
                // factor for the current combo choice. Normalizing leaves the result without a
                // unit, so unidad is cleared.
                retorno *= 1 / normalizacion.Value;
                unidad = "";
            }
            else
            {
                if (wnd.ACV.GetDatosEntorno().NormalizacionFK != null)
                {
                    // Only the first matching environment entry is used, and its quantity is
                    // resolved through the dataset's GetValor. When no entry matches, the value
                    // and unidad pass through unchanged.
                    foreach (Normalizacion item in wnd.ACV.GetDatosEntorno().NormalizacionFK)
                    {
                        if (item.Impacto == impacto &&
                            GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
                            GCFactores.GetNombreUnidadIndicador(item.Metodo, impacto))
                        {
                            retorno *= 1 / wnd.ACV.GetDataset().GetValor(item.Cantidad, item.IdtCantidad);
                            unidad = "";

                            break;
                        }
                    }
                }
            }

            if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -2)
            {
                if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -1)
                {
                    double? ponderacion = GCFactores.GetPonderacion(
                        (GEnums.Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo,
                        impacto,
                        ((CI)wnd.cbPonderacion.SelectedItem).region);
                    // As with normalization, a null factor would throw here. Weighting does not
                    // change the unit.
                    retorno *= ponderacion.Value;
                }
                else
                {
                    if (wnd.ACV.GetDatosEntorno().PonderacionFK != null)
                    {
                        // Uses the first matching custom weighting entry. When none matches, the
                        // value is left as it is.
                        foreach (DataSetsBase.ACV.Ponderacion item in wnd.ACV.GetDatosEntorno().PonderacionFK)
                        {
                            if (item.Impacto == impacto &&
                                GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
                                GCFactores.GetNombreUnidadIndicador(item.Metodo, impacto))
                            {
                                retorno *= wnd.ACV.GetDataset().GetValor(item.Cantidad, item.IdtCantidad);

                                break;
                            }
                        }
                    }
                }
            }

            return retorno;
        }
    }
}
