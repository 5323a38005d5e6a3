/*
 * Builds a table of impact categories, one row per method and impact, and keeps the two grouped
 * impact grids of the report window in step with it. The table changes as the user picks
 * normalization and weighting, checks rows or groups, or picks a radio button. GenerarCompleta
 * refills the table from every method, keeping only impacts that are available in the session and
 * that pass GetEndpoint for the current normalization and weighting choices. GenerarCompatibles
 * narrows the table to rows whose unit matches a checked row, and SetComboUnidad sets up the unit
 * combo from the checked rows. GetValorFinal and GetUnidadGrafico later read the same combo
 * selections to scale a raw value and to name the chart unit. Most handlers also paint btCalcular
 * Tomato whenever the selection changes.
 */
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Traductor;
using static Traductor.UILocal;

namespace InformeTablas
{
    class CPaso4
    {
        private readonly VInforme wnd;
        /// <summary>
        /// Both grids show this table's DefaultView, so removing or clearing rows here changes both
        /// grids at once. The sino column is the check flag that every handler and calculation
        /// reads.
        /// </summary>
        private readonly DSListaImpactos.LISTADataTable listaM = new();

        public CPaso4(VInforme wnd)
        {
            this.wnd = wnd;
            // Iniciar must run first, because GenerarCompleta reaches GetEndpoint, which casts the
            // normalization and weighting combos' SelectedItem to CI, and those items only exist
            // once Iniciar has added them.
            Iniciar();
            GenerarCompleta();

            //Impacto por defecto y elimina huella de carbono en agua
            listaM.FindBymetodoimpacto(18,1).sino=true;
            // Without carbon footprint, the default check moves from the (18,1) row to the (2,1)
            // row, but only when that row was listed. Otherwise (18,1) stays checked.
            if (!wnd.ACV.GetDataset().Entorno.HuellaDeCarbono)
            {
                DSListaImpactos.LISTARow? fila = listaM.FindBymetodoimpacto(2, 1);
                if (fila != null)
                {
                    listaM.FindBymetodoimpacto(18, 1).sino = false;
                    fila.sino = true;
                }
            }

        }
        private void Iniciar()
        {
            // Each grid gets its own CollectionViewSource over the same view, grouped by nmetodo.
            // The group headers are therefore the method names that Precargar compares with
            // Expander.Header.
            wnd.dgImpactosVarios.DataContext = new CollectionViewSource();
            (wnd.dgImpactosVarios.DataContext as CollectionViewSource).Source = listaM.DefaultView;
            (wnd.dgImpactosVarios.DataContext as CollectionViewSource).GroupDescriptions.Clear();
            (wnd.dgImpactosVarios.DataContext as CollectionViewSource).GroupDescriptions.Add(new PropertyGroupDescription("nmetodo"));
            wnd.dgImpactosUno.DataContext = new CollectionViewSource();
            (wnd.dgImpactosUno.DataContext as CollectionViewSource).Source = listaM.DefaultView;
            (wnd.dgImpactosUno.DataContext as CollectionViewSource).GroupDescriptions.Clear();
            (wnd.dgImpactosUno.DataContext as CollectionViewSource).GroupDescriptions.Add(new PropertyGroupDescription("nmetodo"));

            // The sentinel metodo values are tested throughout the class: -2 means no factor is
            // applied, and -1 means the factors come from the environment's NormalizacionFK or
            // PonderacionFK lists. Real methods use their index 0 and up, together with a region.
            wnd.cbPonderacion.Items.Add(new CI(-2, Cadena<VInforme>("(None)"), ""));
            wnd.cbPonderacion.SelectedIndex = 0;
            wnd.cbPonderacion.Items.Add(new CI(-1, Cadena<VInforme>("(Custom)"), ""));
            wnd.cbNormalizacion.Items.Add(new CI(-2, Cadena<VInforme>("(None)"), ""));
            wnd.cbNormalizacion.SelectedIndex = 0;
            wnd.cbNormalizacion.Items.Add(new CI(-1, Cadena<VInforme>("(Custom)"), ""));

            // Each method adds one normalization item and one weighting item per region it
            // reports, labelled "name {region}". The regions list is shared, so it is emptied
            // after each pass over it.
            for (byte m = 0; m < (byte)Metodos.MAXV; m++)
            {
                List<string> regiones = new();

                GCFactores.GetRegionesNormalizacion((Metodos)m, ref regiones);
                foreach (string s in regiones)
                    wnd.cbNormalizacion.Items.Add(new CI(m, GCFactores.GetNombreMetodo((Metodos)m) + " {" + s + "}", s));
                regiones.Clear();

                GCFactores.GetRegionesPonderacion((Metodos)m,ref regiones);
                foreach (string s in regiones)
                    wnd.cbPonderacion.Items.Add(new CI(m, GCFactores.GetNombreMetodo((Metodos)m) + " {" + s + "}", s));
                regiones.Clear();
            }

            wnd.cbNormalizacion.Items.SortDescriptions.Clear();
            wnd.cbPonderacion.Items.SortDescriptions.Clear();
            // The items are ordered by their displayed text, so their position in the list is not
            // the order they were added in. The code always reads a choice through the CI's metodo
            // field, never through its index.
            wnd.cbNormalizacion.Items.SortDescriptions.Add(new SortDescription("Content",ListSortDirection.Ascending));
            wnd.cbPonderacion.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));
            // These handlers are attached only after the combos are filled, so the Items.Add and
            // SelectedIndex calls above do not reach them.
            wnd.cbPonderacion.SelectionChanged+= FcbPonderacion_SelectionChanged;
            wnd.cbNormalizacion.SelectionChanged+= FcbNormalizacion_SelectionChanged;
        }
        private void FcbPonderacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing happens before the window has loaded. After that, the list is rebuilt from
            // scratch, so every row comes back unchecked, and the unit combo is reset.
            if (wnd.IsLoaded)
            {
                wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
                GenerarCompleta();
                SetComboUnidad();
            }
        }
        private void FcbNormalizacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (wnd.IsLoaded)
            {
                wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
                // Weighting can only be chosen once some normalization is chosen, either custom
                // (-1) or a method (0 and up). With None (-2) the weighting combo is disabled.
                wnd.cbPonderacion.IsEnabled = ((CI)wnd.cbNormalizacion.SelectedItem).metodo > -2;
                GenerarCompleta();
                SetComboUnidad();
            }
        }
        public void CheckBoxGrupo_Checked(object sender, RoutedEventArgs e)
        {
            // The group header checkbox's DataContext is the CollectionViewGroup, and each of its
            // items is a DataRowView of listaM.
            CollectionViewGroup group = (CollectionViewGroup)((CheckBox)sender).DataContext;
            for (int i=0;i<group.Items.Count;i++)
            {
                DataRowView drv = (DataRowView)group.Items[i];
                drv.Row["sino"] = true;

                //Expander cerrado
                if (!((Expander)((CheckBox)sender).Parent).IsExpanded)
                {
                    int before = group.Items.Count;
                    GenerarCompatibles((DSListaImpactos.LISTARow)(drv.Row));
                    if (group.Items.Count != before)
                        i = -1;//Rehago el for
                }
            }
        }
        public void CheckBoxGrupo_Unchecked(object sender, RoutedEventArgs e)
        {
            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
            try
            {
                // If the group's items change while they are being enumerated,
                // InvalidOperationException ends the loop quietly. Rows not reached by then stay
                // checked.
                foreach (DataRowView drv in ((CollectionViewGroup)((CheckBox)sender).DataContext).Items)
                    drv.Row["sino"] = false;
            }
            catch (System.InvalidOperationException) { }
            // For a collapsed group, the full list is rebuilt only when no row is left checked.
            // That brings back rows that GenerarCompatibles had removed. If any row is still
            // checked, the method returns without rebuilding.
            if (!((Expander)((CheckBox)sender).Parent).IsExpanded)
            {
                foreach (DSListaImpactos.LISTARow fila in listaM)
                    if (fila.sino)
                        return;
                GenerarCompleta();
            }
        }
        public void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // This only acts for the multi-select grid. The single-choice grid goes through
            // RadioButton_Checked instead.
            if (wnd.dgImpactosVarios.IsVisible)
            {
                GenerarCompatibles((DSListaImpactos.LISTARow)((DataRowView)((CheckBox)sender).DataContext).Row);
                SetComboUnidad();
            }
        }
        public void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (wnd.dgImpactosVarios.IsVisible)
            {
                wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
                // The filtered list is kept while any row is still checked. Only clearing the last
                // check rebuilds the list and resets the unit combo.
                foreach (DSListaImpactos.LISTARow fila in listaM)
                    if (fila.sino)
                        return;
                GenerarCompleta();
                SetComboUnidad();
            }
        }
        public void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (wnd.dgImpactosUno.IsVisible)
            {
                wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
                // The row checked by the sender is left alone, and every other row in the
                // single-choice grid is cleared, so at most one row keeps sino set by this
                // handler.
                foreach (DataRowView drv in wnd.dgImpactosUno.Items)
                    if (drv != ((RadioButton)sender).DataContext)
                        drv.Row["sino"] = false;
                SetComboUnidad();
            }
        }
        private void SetComboUnidad()
        {
            //Endpoint
            if (wnd.p3rb4.IsChecked == true)
            {
                // NINGUNA as the fixed unit type is the value checked elsewhere to mean "no unit
                // conversion". Cargar(-10) reloads the unit combo for that state.
                wnd.cbUnidad.Fija1 = TipoUnidad.NINGUNA;
                wnd.cbUnidad.Cargar(-10);
                return;
            }

            // With no normalization, the unit type comes from the first checked row in listaM
            // order. If no row is checked, the type stays NINGUNA and IsEnabled is left as it was.
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2)
            {
                wnd.cbUnidad.Fija1 = TipoUnidad.NINGUNA;
                wnd.cbUnidad.Cargar(-10);
                foreach (DSListaImpactos.LISTARow fila in listaM.Rows)
                    if (fila.sino)
                    {
                        wnd.cbUnidad.IsEnabled = true;
                        // GenerarCompatibles leaves only rows with the same unit id checked
                        // together, so the first checked row stands for all of them.
                        short idUnidad = GCFactores.GetIdUnidad((Metodos)fila.metodo, (TipoImpacto)fila.impacto);
                        wnd.cbUnidad.Fija1 = GCUnidades.GetTipoUnidad(idUnidad);
                        if (wnd.cbUnidad.Fija1 == TipoUnidad.NINGUNA)
                            wnd.cbUnidad.IsEnabled = false;

                        wnd.cbUnidad.Cargar(-10);
                        break;
                    }
            }
            else
            {
                // With a normalization chosen, no unit is set. GetValorFinal clears the unit text
                // in that case too.
                wnd.cbUnidad.Fija1 = TipoUnidad.NINGUNA;
                wnd.cbUnidad.Cargar(-10);
            }
        }
        //Recorro las categorias y me quedo con las compatibles con la seleccionada
        private void GenerarCompatibles(DSListaImpactos.LISTARow filaMarcada)
        {
            wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
            // Rows are only removed when no normalization is chosen and p3rb4 is unchecked.
            // Otherwise every row stays listed.
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo != -2 || wnd.p3rb4.IsChecked == true) return;

            // Goes backwards so RemoveAt(i) does not shift rows that have not been visited yet.
            // The row filaMarcada is compared with itself and so always stays.
            for (int i = listaM.Count - 1; i >= 0; i--)
            {
                DSListaImpactos.LISTARow fila = listaM[i];

                //Si tienen diferentes unidades quito
                if ((GCFactores.GetIdUnidad((Metodos)fila.metodo, (TipoImpacto)fila.impacto)
                    != GCFactores.GetIdUnidad((Metodos)filaMarcada.metodo, (TipoImpacto)filaMarcada.impacto))
                    || GCFactores.GetNombreUnidadIndicador((Metodos)fila.metodo, (TipoImpacto)fila.impacto)
                    != GCFactores.GetNombreUnidadIndicador((Metodos)filaMarcada.metodo, (TipoImpacto)filaMarcada.impacto))
                    listaM.Rows.RemoveAt(i);
            }
        }
        private bool GetEndpoint(Metodos metodo, TipoImpacto impacto)
        {
            // With both combos chosen, an impact must pass both tests. With normalization None it
            // is always listed, whatever the weighting combo shows. With normalization only, just
            // the normalization test applies.
            if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -2 && ((CI)wnd.cbNormalizacion.SelectedItem).metodo != -2)
                return GetPonderacion(metodo, impacto) && GetNormalizacion(metodo, impacto);

            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2)
                return true;

            return GetNormalizacion(metodo, impacto);
        }
        private bool GetNormalizacion(Metodos metodo, TipoImpacto impacto)
        {
            switch (((CI)wnd.cbNormalizacion.SelectedItem).metodo)
            {
                case -2:
                    return true;
                case -1:
                    // Custom normalization accepts the impact if any environment entry has the
                    // same impact and its method gives the same indicator unit name for that
                    // impact as the listed method. With no entries, or a null list, the result is
                    // false.
                    if (wnd.ACV.GetDatosEntorno().NormalizacionFK != null)
                        foreach (DataSetsBase.ACV.Normalizacion fila in wnd.ACV.GetDatosEntorno().NormalizacionFK)
                            if (fila.Impacto == impacto && (GCFactores.GetNombreUnidadIndicador(metodo, impacto)
                                == GCFactores.GetNombreUnidadIndicador(fila.Metodo, impacto)))
                                return true;
                    return false;
                default:
                    // A method choice accepts the impact only if that method has a factor for this
                    // impact and region, and its indicator unit name matches the listed method's.
                    if (GCFactores.GetNormalizacion((Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo, impacto,
                        ((CI)wnd.cbNormalizacion.SelectedItem).region) == null)
                        return false;
                    return (GCFactores.GetNombreUnidadIndicador((Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo, impacto)
                        == GCFactores.GetNombreUnidadIndicador(metodo, impacto));
            }
        }
        private bool GetPonderacion(Metodos metodo, TipoImpacto impacto)
        {
            // This works the same way as GetNormalizacion, but uses the weighting combo, the
            // PonderacionFK entries and GCFactores.GetPonderacion.
            switch (((CI)wnd.cbPonderacion.SelectedItem).metodo)
            {
                case -2:
                    return true;
                case -1:
                    if (wnd.ACV.GetDatosEntorno().PonderacionFK != null)
                        foreach (DataSetsBase.ACV.Ponderacion fila in wnd.ACV.GetDatosEntorno().PonderacionFK)
                            if (fila.Impacto == impacto && (GCFactores.GetNombreUnidadIndicador(metodo, impacto)
                                == GCFactores.GetNombreUnidadIndicador(fila.Metodo, impacto)))
                                return true;
                    return false;
                default:
                    if (GCFactores.GetPonderacion((Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo, impacto,
                        ((CI)wnd.cbPonderacion.SelectedItem).region) == null)
                        return false;
                    return (GCFactores.GetNombreUnidadIndicador((Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo, impacto)
                        == GCFactores.GetNombreUnidadIndicador(metodo, impacto));
            }
        }
        public DSListaImpactos.LISTADataTable GetListaImpactos()
        {
            // The method returns the field itself, so callers see later rebuilds and check
            // changes.
            return listaM;
        }
        public void Precargar()
        {
            //Busco el elemento seleccionado
            foreach (DataRowView fila in wnd.dgImpactosUno.Items)
                if (((DSListaImpactos.LISTARow)fila.Row).sino)
                {
                    // The fixed child indexes walk down the single-choice grid's visual template
                    // to its scroll viewer and then to the element that holds the group
                    // containers. This depends on that template's layout.
                    DependencyObject child = VisualTreeHelper.GetChild(wnd.dgImpactosUno, 0);
                    var scrollViewer = (ScrollViewer)VisualTreeHelper.GetChild(child, 0);
                    child = VisualTreeHelper.GetChild(scrollViewer, 0);
                    child = VisualTreeHelper.GetChild(child, 2);
                    child = VisualTreeHelper.GetChild(child, 0);
                    child = VisualTreeHelper.GetChild(child, 0);
                    //Expando su nodo de fila
                    for (byte m = 0; m < (byte)Metodos.MAXV; m++)
                    {
                        // Up to MAXV group containers are checked in turn. Each one's expander
                        // header is compared with the method name of the selected row.
                        Expander expander = (Expander)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(child, m), 0), 0);
                        if ((string)expander.Header == ((DSListaImpactos.LISTARow)fila.Row).nmetodo)
                        {
                            expander.IsExpanded = true;
                            // The layout is updated so the row inside the just-expanded group has
                            // a container before ContainerFromItem is called below.
                            wnd.dgImpactosUno.UpdateLayout();
                            break;
                        }
                    }

                    //Llevo al seleccionado
                    wnd.dgImpactosUno.SelectedItem = fila;
                    // The scroll target is the row's point (0,-10), converted into scroll viewer
                    // coordinates, which places the row a little below the top edge.
                    scrollViewer.ScrollToVerticalOffset(((Visual)wnd.dgImpactosUno.ItemContainerGenerator.ContainerFromItem(wnd.dgImpactosUno.SelectedItem)).TransformToAncestor(scrollViewer).Transform(new Point(0, -10)).Y);
                    break;
                }
        }
        public void GenerarCompleta()
        {
            // Clearing drops every check. Rows are added back unchecked, with methods in
            // display-name order and impacts in name order within each method. SortedList.Add
            // throws on a duplicate key, so method names, and impact names within one method, must
            // be unique.
            listaM.Clear();
            SortedList<string, Metodos> sortedList = new();
            for (byte m = 0; m < (byte)Metodos.MAXV; m++)
                sortedList.Add(GCFactores.GetNombreMetodo(((Metodos)m)), (Metodos)m);

            foreach(KeyValuePair<string, Metodos> metodo in sortedList)
            {
                List<TipoImpacto> impactos = new();
                SortedList<string, TipoImpacto> impactosOrdenados = new();
                GCFactores.GetImpactos(ref impactos, metodo.Value);

                // When p2rb4 is checked, the blue and green water categories are left out of the list.
                if (wnd.p2rb4.IsChecked == true)
                {
                    for (int i = impactos.Count - 1; i >= 0; i--)
                        if (impactos[i] == TipoImpacto.agua_azul || impactos[i] == TipoImpacto.agua_verde)
                            impactos.RemoveAt(i);
                }

                foreach (TipoImpacto impacto in impactos)
                    if (GCSesion.GetImpactoDisponible(metodo.Value, impacto, wnd.ACV.GetDataset().Entorno.HuellaDeCarbono))
                        if (GetEndpoint(metodo.Value, impacto))
                            impactosOrdenados.Add(GCFactores.GetNombreImpacto(metodo.Value, impacto), impacto);
                impactos.Clear();

                foreach (KeyValuePair<string, TipoImpacto> impacto in impactosOrdenados)
                    listaM.AddLISTARow((byte)metodo.Value, (byte)impacto.Value, false, GCFactores.GetRutaImagen(impacto.Value).AbsolutePath, metodo.Key, impacto.Key);
            }
        }
        public double GetValorFinal(Metodos metodo, TipoImpacto impacto, double v, ref string unidad)
        {
            // With normalization None, the value is returned unchanged and unidad is not touched.
            // For example, with a method normalization factor of 4 and a method weighting factor
            // of 0.5, v=10 becomes 10*(1/4)=2.5 and then 2.5*0.5=1.25.
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo == -2)
                return v;
            double r = v;
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo != -1)
            {
                double? normalizacion = GCFactores.GetNormalizacion((Metodos)((CI)wnd.cbNormalizacion.SelectedItem).metodo, impacto, ((CI)wnd.cbNormalizacion.SelectedItem).region);
                // normalizacion.Value is read without a null check. This relies on GenerarCompleta
                // having listed only impacts whose factor is not null, because GetNormalizacion
                // filtered them.
                r *= 1.0 / normalizacion.Value;
                unidad = "";
            }
            else
            {
                // For custom normalization, the value is divided by the first matching entry's
                // quantity after GetValor converts it. If no entry matches, r stays v and unidad
                // keeps its value.
                if (wnd.ACV.GetDatosEntorno().NormalizacionFK != null)
                    foreach (DataSetsBase.ACV.Normalizacion fila in wnd.ACV.GetDatosEntorno().NormalizacionFK)
                        if (fila.Impacto == impacto && (GCFactores.GetNombreUnidadIndicador(metodo, impacto)
                            == GCFactores.GetNombreUnidadIndicador(fila.Metodo, impacto)))
                        {
                            r *= 1.0 / wnd.ACV.GetDataset().GetValor(fila.Cantidad, fila.IdtCantidad);
                            unidad = "";
                            break;
                        }
            }
            // Weighting is only reached when a normalization is chosen, which is the case where
            // GetEndpoint applied GetPonderacion when it built the list. Weighting never changes
            // unidad.
            if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -2)
            {
                if (((CI)wnd.cbPonderacion.SelectedItem).metodo != -1)
                {
                    double? ponderacion = GCFactores.GetPonderacion((Metodos)((CI)wnd.cbPonderacion.SelectedItem).metodo, impacto, ((CI)wnd.cbPonderacion.SelectedItem).region);
                    r *= ponderacion.Value;
                }
                else
                {
                    if (wnd.ACV.GetDatosEntorno().PonderacionFK != null)
                        foreach (DataSetsBase.ACV.Ponderacion fila in wnd.ACV.GetDatosEntorno().PonderacionFK)
                            if (fila.Impacto == impacto && (GCFactores.GetNombreUnidadIndicador(metodo, impacto)
                                == GCFactores.GetNombreUnidadIndicador(fila.Metodo, impacto)))
                            {
                                r *= wnd.ACV.GetDataset().GetValor(fila.Cantidad, fila.IdtCantidad);
                                break;
                            }
                }
            }
            return r;
        }
        public string GetUnidadGrafico(ref double factor)
        {
            // Normalized values have no chart unit, so the result is empty and factor is not
            // touched.
            if (((CI)wnd.cbNormalizacion.SelectedItem).metodo != -2)
                return "";
            foreach (DSListaImpactos.LISTARow fila in listaM.Rows)
                if (fila.sino)
                {
                    string v = GCFactores.GetNombreUnidadIndicador((Metodos)fila.metodo, (TipoImpacto)fila.impacto);
                    // Fija1 does not depend on the row. If it is NINGUNA, the loop simply ends and
                    // returns "". Otherwise the first checked row gives a label made of the unit
                    // name followed by its indicator name, and factor becomes the value of 1 SI
                    // unit in the chosen unit.
                    if (wnd.cbUnidad.Fija1 != TipoUnidad.NINGUNA)
                    {
                        v = GCUnidades.GetNombreUnidad(wnd.cbUnidad.ID) + v;
                        factor = GCUnidades.ConvertirSIaUnidad(wnd.cbUnidad.ID, 1);
                        return v;
                    }
                }
            return "";
        }
        /// <summary>
        /// Each combo item keeps the metodo sentinel or method index and the region used for factor
        /// lookups. Content is set to nombre, which is the text the combos sort by.
        /// </summary>
        internal class CI : ComboBoxItem
        {
            public string? region;
            public string nombre;
            public short metodo;
            public CI(short metodo, string nombre, string? region)
            {
                this.region = region;
                this.metodo = metodo;
                this.nombre = nombre;
                Content = nombre;
            }
        }
    }
}
