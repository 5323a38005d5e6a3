/*
 * Builds the report chart from a table of selection rows. Each row carries a name, a methodology,
 * a quantity, a unit id and the flags selected and enabled. A derived class fills dts, using
 * GetElementoSeleccionado to decide which elements enter step 1, and AplicarPaso5 to pick or prune
 * rows. GenerarGrafico then rebuilds the chart in two stages: one method turns the selected rows
 * into series and points, and another sets the chart type and axes for the chosen layout.
 * RefrescarGrafico redraws with the current colours kept.
 */
using DataSetsBase.ACV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.DataVisualization.Charting;
using static DSSeleccion;
using static DSListaImpactos;
using GEnums;

namespace InformeGraficos.Paso5
{ 
    internal abstract class CCalculoGrafico
    { //Breve : Clase para el cálculo del gráfico.
      //
      //El cálculo del gráfico se realizará en varios pasos:
      // Paso 1 : Elegir los valores que contendrán las series (valores sumados, con procesos de subVN o de subVA, etc.)
      // Paso 2 : Elegir una variable estructural para los campos hijos.
      // Paso 3 : Filtrar los datos de las series.
      // Paso 4 : Ordenar y seleccionar las series (impactos).
      // Paso 5: Seleccionar los valores de las series para el gráfico.

        #region . Declaraciones .

        /// <summary>
        /// Columna de valores (dt_ truncado).
        /// </summary>
        protected SELECCIONDataTable dts;

        /// <summary>
        /// Ventana que contiene el grafico.
        /// </summary>
        protected VInforme wnd;

        #endregion

        #region . Constructores .

        /// <summary>
        /// Starts with an empty selection table bound to the window whose controls drive every
        /// later step.
        /// </summary>
        protected CCalculoGrafico(VInforme wnd)
        {
            dts = new SELECCIONDataTable();

            this.wnd = wnd;
        }

        #endregion

        #region . Public .

        /// <summary>
        /// Passes false so the palette from the previous drawing is not reset, which keeps series
        /// colours stable while the user changes other options.
        /// </summary>
        public void RefrescarGrafico()
        { //Breve : Vuelve a generar el grafico en funcion de los parametros seleccionados,
          //        sin limpiar la paleta de colores.

            GenerarGrafico(false);
        }

        #endregion

        #region . Protected .

        /// <summary>
        /// Devuelve si un determinado elemento cumple las condiciones del paso 1.
        /// </summary>
        protected bool GetElementoSeleccionado(BaseElementos.Elementos.CElemento el)
        {
            // The three step-1 radio buttons are read through the window Dispatcher, so this
            // method can run off the UI thread; AplicarPaso5 and GenerarGrafico read controls
            // directly.
            bool todo = wnd.Dispatcher.Invoke(() => wnd.p1rb1.IsChecked.GetValueOrDefault());
            bool seleccionados = wnd.Dispatcher.Invoke(() => wnd.p1rb2.IsChecked.GetValueOrDefault());
            bool filtroArea = wnd.Dispatcher.Invoke(() => wnd.p1rb3.IsChecked.GetValueOrDefault());

            // The area filter takes precedence: when it is active, the element's own selection
            // state is ignored.
            if (filtroArea)
            {
                int idArea = wnd.Dispatcher.Invoke(() => wnd.cbAreas.SelectedIndex);
                // With no area picked in the combo box, no element passes the area filter.
                if (idArea == -1)
                    return false;
                // The selected index is only a presence check; the area's real Id comes from the
                // selected item and is used to find the matching drawing in the dataset.
                idArea = wnd.Dispatcher.Invoke(() => (wnd.cbAreas.SelectedItem as CDatoArea).Id);
                Dibujo area = wnd.ACV.GetDataset().Dibujos.Find(x => x.Id == idArea);

                // The element is treated as a 100 by 50 box anchored at its base X,Y, and it
                // passes if any of the four corners lies strictly inside the area. For an area at
                // X 0 with width 200, an element at X 150 passes through its left corners, but one
                // whose left corner sits exactly on X 0 needs another corner inside, because edges
                // do not count.
                bool valores = ((el.GetDatosBase().X > area.X && el.GetDatosBase().X < area.X + area.Ancho &&
                                 el.GetDatosBase().Y > area.Y && el.GetDatosBase().Y < area.Y + area.Alto)
                            || (el.GetDatosBase().X + 100 > area.X && el.GetDatosBase().X + 100 < area.X + area.Ancho &&
                                el.GetDatosBase().Y > area.Y && el.GetDatosBase().Y < area.Y + area.Alto)
                            || (el.GetDatosBase().X + 100 > area.X && el.GetDatosBase().X + 100 < area.X + area.Ancho &&
                                el.GetDatosBase().Y + 50 > area.Y && el.GetDatosBase().Y + 50 < area.Y + area.Alto)
                            || (el.GetDatosBase().X > area.X && el.GetDatosBase().X < area.X + area.Ancho &&
                                el.GetDatosBase().Y + 50 > area.Y && el.GetDatosBase().Y + 50 < area.Y + area.Alto));

                filtroArea = valores;
            }
            else
                filtroArea = todo || (seleccionados && el.EstaSeleccionado());

            // Outside the area filter, the result is true for "all", true for "selected" only if
            // the element is selected, and false when neither is checked.
            return filtroArea;
        }

        /// <summary>
        /// Wrapper para la resolución del paso 5.
        /// </summary>
        protected void AplicarPaso5()
        {
            // With no rows there is nothing to rank or cut.
            if (dts.Rows.Count == 0)
                return;

            // In ranking mode, the txtMax rows with the largest absolute quantity are marked as
            // selected. Otherwise, rows are selected wholesale and small contributions may be
            // deleted by a percentage cut.
            if (wnd.p5rb1.IsChecked.GetValueOrDefault())
            {
                // When this option is checked, zero-quantity rows are disabled first so they can
                // never be ranked.
                if (wnd.p5rb2.IsChecked.GetValueOrDefault())
                    foreach (SELECCIONRow r in dts.Rows)
                        if (r.cantidad == 0)
                            r.enabled = false;

                // Each pass picks one row, so at most txtMax rows end up selected. The count is
                // cast to byte.
                for (byte i = 0; i < (byte)wnd.txtMax.GetValor(); i++)
                {
                    // The search starts from the first enabled row in table order. A pass that
                    // finds no enabled row ends the ranking early.
                    SELECCIONRow primero = null;
                    foreach (SELECCIONRow r in dts.Rows)
                        if (r.enabled)
                        {
                            primero = r;
                            break;
                        }
                    if (primero == null)
                        break;
                    // The comparison is strict, so on ties the earlier row wins. With quantities
                    // -8, 5 and 3 and txtMax 2, the first pass picks -8 and the second picks 5.
                    foreach (SELECCIONRow r in dts.Rows)
                        if (Math.Abs(r.cantidad) > Math.Abs(primero.cantidad)
                            && r.enabled
                            && !r.seleccionado)
                            primero = r;

                    // Disabling the chosen row removes it from later passes, so the same row
                    // cannot be picked twice.
                    primero.seleccionado = true;
                    primero.enabled = false;
                }

                // Unless this option is checked, every row, ranked or not, is left disabled after
                // ranking. A null IsChecked does not match == false and leaves the flags as they
                // are.
                if (wnd.p5rb3.IsChecked == false)
                    foreach (SELECCIONRow r in dts.Rows)
                        r.enabled = false;
            }
            else
            {
                // With this option every row is charted, and it also switches GenerarGrafico to
                // the several-impacts layout without a unit text.
                if (wnd.p3rb4.IsChecked.GetValueOrDefault())
                {
                    foreach (SELECCIONRow r in dts.Rows)
                        r.seleccionado = true;
                }

                // The cut applies only for values strictly between 0 and 100; 0, 100 and anything
                // outside that range leave the table untouched.
                if (wnd.txtCorte.GetValor() > 0 && wnd.txtCorte.GetValor() < 100)
                {
                    List<string> metodologias = new List<string>();
                    List<double> totales = new List<double>();

                    // Methodologies are gathered in first-seen order, so the totals list lines up
                    // with them index by index.
                    foreach (SELECCIONRow r in dts.Rows)
                        if (metodologias.IndexOf(r.metodologia) == -1)
                            metodologias.Add(r.metodologia);

                    // Totals are signed sums of the raw quantities, with no unit conversion.
                    foreach (string s in metodologias)
                    {
                        double total = 0;
                        foreach (SELECCIONRow r in dts.Rows)
                            if (r.metodologia == s)
                                total += r.cantidad;
                        totales.Add(total);
                    }

                    for (int i = 0; i < metodologias.Count; i++)
                    {
                        // Each methodology gets its own threshold, a txtCorte percentage of its
                        // own total. Rows at or below it are deleted, including negative and zero
                        // ones when the total is positive.
                        double umbral = totales[i] * (wnd.txtCorte.GetValor() / 100);

                        // The walk goes from the last row to the first, so deleting a row does not
                        // shift any row still to be visited.
                        for (int y = dts.Rows.Count; y > 0; y--)
                            if (dts[y - 1].metodologia == metodologias[i] && dts[y - 1].cantidad <= umbral)
                                dts[y - 1].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Función para generar el gráfico en función los parámetros seleccionados por el usuario.
        /// </summary>
        protected void GenerarGrafico(bool limpiarPaleta = true)
        {
            // Every title, area, series and legend is cleared, so each call builds the chart from
            // nothing.
            wnd.grafico.Titles.Clear();
            wnd.grafico.ChartAreas.Clear();
            wnd.grafico.Series.Clear();
            wnd.grafico.Legends.Clear();

            // Resetting to the built-in pastel palette with no custom colours happens only on a
            // full generation; RefrescarGrafico skips it.
            if (limpiarPaleta)
            {
                wnd.grafico.Palette = ChartColorPalette.BrightPastel;
                wnd.grafico.PaletteCustomColors = Array.Empty<Color>();
            }

            // Only one chart area is ever created. The Configurar methods rely on it being at
            // index 0.
            wnd.grafico.ChartAreas.Add(new ChartArea());

            wnd.grafico.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gainsboro;
            wnd.grafico.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            wnd.grafico.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Segoe UI", 9, GraphicsUnit.Pixel);
            wnd.grafico.ChartAreas[0].AxisX.IsLabelAutoFit = true;

            wnd.grafico.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gainsboro;
            wnd.grafico.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            wnd.grafico.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Segoe UI", 9, GraphicsUnit.Pixel);
            wnd.grafico.ChartAreas[0].AxisY.IsLabelAutoFit = true;

            wnd.grafico.Legends.Add(new Legend());
            wnd.grafico.Legends[0].Docking = Docking.Bottom;

            // The factor starts at 1 and can be changed by GetUnidadGrafico. It multiplies every
            // converted SI value before plotting.
            double factorUnidad = 1;
            // When all rows are charted through p3rb4, no unit text is produced and the factor
            // stays at 1 before the UA division.
            string textoUnidad = wnd.p3rb4.IsChecked.GetValueOrDefault() ? "" : GetUnidadGrafico(ref factorUnidad);

            var unidades = Globales.Unidades.GCUnidades;

            // Convertidor de unidad para FE.
            var ds = wnd.ACV.GetDataset();
            // A flow of quantity 1 expressed in the cbPara unit gives the factor between that unit
            // and the functional unit.
            ISeccionElemento flujoUA = new FlujoElemental();
            flujoUA.CantidadUA = 1;
            flujoUA.IduCantidadUA = wnd.cbPara.ID;
            double factorUA = unidades.FactorUAaUF(ds, flujoUA);
            // Dividing by the UA factor rescales every plotted value to the unit chosen in cbPara.
            // A unit factor of 1000 and a UA factor of 2 give 500.
            factorUnidad /= factorUA;

            // The series are built here, and the layout method below only restyles them. It must
            // run afterwards because it iterates and can remove these series.
            if (wnd.rbTarta.IsChecked.GetValueOrDefault())
                ConfigurarTarta(factorUnidad, textoUnidad);
            else if (wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault())
                ConfigurarSerieVariosImpactos(factorUnidad);
            else
                ConfigurarSerie1Impacto(factorUnidad);

            // Both the absolute and the 100% stacked buttons go to ConfigurarApilado, which tells
            // them apart by checking rbApiladoH and rbApiladoV.
            if (wnd.rbApiladoH.IsChecked.GetValueOrDefault() || wnd.rbApiladoH100.IsChecked.GetValueOrDefault())
                ConfigurarApilado(horizontal: true, unidad: textoUnidad);
            else if (wnd.rbApiladoV.IsChecked.GetValueOrDefault() || wnd.rbApiladoV100.IsChecked.GetValueOrDefault())
                ConfigurarApilado(horizontal: false, unidad: textoUnidad);
            else if (wnd.rbBarrasH.IsChecked.GetValueOrDefault())
                ConfigurarBarrasH(unidad: textoUnidad);
            else if (wnd.rbBarrasV.IsChecked.GetValueOrDefault())
                ConfigurarBarrasV(unidad: textoUnidad);
        }

        /// <summary>
        /// Returns the axis unit text and may overwrite factor. Both apply only when the
        /// normalization item's metodo is -2; any other method returns an empty text and leaves
        /// factor at its incoming value.
        /// </summary>
        private string GetUnidadGrafico(ref double factor)
        {
            CI cbItem = (wnd.cbNormalizacion.SelectedItem as CI);
            if (cbItem.metodo != -2) return "";

            // The indicator unit is taken from the first impact row marked sino. If cbUnidad is
            // disabled, that text is dropped and the loop simply continues.
            foreach (LISTARow lr in wnd.Paso4.GetListaImpactos().Rows)
                if (lr.sino)
                {
                    string txt = Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((Metodos)lr.metodo, (TipoImpacto)lr.impacto);
                    // A unit prefix and its conversion factor are applied only when cbUnidad is
                    // enabled. The factor is what 1 SI unit is worth in that unit.
                    if (wnd.cbUnidad.IsEnabled)
                    {
                        txt = Globales.Unidades.GCUnidades.GetNombreUnidad(wnd.cbUnidad.ID) + txt;
                        factor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(wnd.cbUnidad.ID, 1);
                        return txt;
                    }
                }
            // Reached when no marked impact exists or cbUnidad is disabled. The unit text is empty
            // and factor is unchanged.
            return "";
        }

        /// <summary>
        /// One series per selected row, each with a single point at X 0, so every row is its own
        /// legend entry and its own stack segment or bar.
        /// </summary>
        private void ConfigurarSerie1Impacto(double factorUnidad)
        {
            // The view sorted by name fixes both the series order and the legend order.
            DataView dv = new DataView(dts);
            dv.Sort = "nombre";
            foreach (DataRowView drv in dv)
            {
                SELECCIONRow r = (drv.Row as SELECCIONRow);
                if (r.seleccionado)
                {
                    wnd.grafico.Series.Add(new Series());
                    // The plotted height is always the converted value times the factor, whatever
                    // the label later shows.
                    DataPoint dp = new DataPoint(0, Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad);
                    if (!wnd.rbApiladoH100.IsChecked.GetValueOrDefault() && !wnd.rbApiladoV100.IsChecked.GetValueOrDefault())
                    {
                        double valor = Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad;
                        // For normalization methods other than -2 and below, the label shows the
                        // raw quantity instead of the converted value, so the label text and the
                        // plotted height can differ.
                        if ((wnd.cbNormalizacion.SelectedItem as CI).metodo > -2)
                            valor = r.cantidad;
                        // txtDecimales sets the digits, either in exponent form (3 gives E3) or as
                        // fixed decimals (3 gives "0.000"), formatted with the current culture.
                        if (wnd.chkExponencial.IsChecked.GetValueOrDefault())
                            dp.Label = valor.ToString($"E{(byte)wnd.txtDecimales.GetValor()}", System.Globalization.CultureInfo.CurrentCulture);
                        else
                            dp.Label = valor.ToString("0." + new string('0', (byte)wnd.txtDecimales.GetValor()), System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        // In 100% stacked mode the label is cleared later by ConfigurarApilado,
                        // leaving this automatic value label with the {f}% format.
                        dp.IsValueShownAsLabel = true;
                        dp.LabelFormat = "{f}%";
                    }
                    wnd.grafico.Series[wnd.grafico.Series.Count - 1].LegendText = r.nombre;
                    wnd.grafico.Series[wnd.grafico.Series.Count - 1].Points.Add(dp);
                }
            }
        }

        /// <summary>
        /// Groups rows into one series per name with one point per methodology, so methodologies
        /// become the X categories shared across the series.
        /// </summary>
        private void ConfigurarSerieVariosImpactos(double factorUnidad)
        {
            DataView dv = new DataView(dts);
            // Sorting by name first keeps each name's rows contiguous, which the change-of-name
            // check below relies on to open one series per name.
            dv.Sort = "nombre,metodologia";

            // Starting from an empty string means a row with an empty name opens no series of its
            // own.
            string actual = "";
            foreach (DataRowView drv in dv)
            {
                SELECCIONRow r = (drv.Row as SELECCIONRow);
                if (r.seleccionado)
                {
                    // Rows (A,m1), (A,m2) and (B,m1) produce series A with points m1 and m2, and
                    // series B with point m1.
                    if (r.nombre != actual)
                    {
                        actual = r.nombre;
                        wnd.grafico.Series.Add(new Series());
                        wnd.grafico.Series[wnd.grafico.Series.Count - 1].LegendText = r.nombre;

                    }
                    // Unlike the single-impact labels, this label is always the converted, scaled
                    // value.
                    DataPoint dp = new DataPoint(0, Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad) { AxisLabel = r.metodologia };
                    if (!wnd.rbApiladoH100.IsChecked.GetValueOrDefault() && !wnd.rbApiladoV100.IsChecked.GetValueOrDefault())
                    {
                        if (wnd.chkExponencial.IsChecked.GetValueOrDefault())
                            dp.Label = dp.YValues[0].ToString($"E{(byte)wnd.txtDecimales.GetValor()}", System.Globalization.CultureInfo.CurrentCulture);
                        else
                            dp.Label = dp.YValues[0].ToString("0." + new string('0', (byte)wnd.txtDecimales.GetValor()), System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        dp.IsValueShownAsLabel = true;
                        dp.LabelFormat = "{f}%";
                    }
                    // This guard avoids indexing an empty collection when the first selected row
                    // has an empty name and so opened no series.
                    if (wnd.grafico.Series.Count > 0)
                        wnd.grafico.Series[wnd.grafico.Series.Count - 1].Points.Add(dp);
                }
            }
        }

        /// <summary>
        /// Stacks the existing series in either direction. The absolute and 100% variants are
        /// chosen from rbApiladoH or rbApiladoV, and anything else counts as 100%.
        /// </summary>
        private void ConfigurarApilado(bool horizontal, string unidad)
        {
            wnd.grafico.ChartAreas[0].AxisY.TitleFont = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
            // X labels appear only when methodologies are the categories; in single-impact mode
            // every point sits at X 0 and has no label.
            wnd.grafico.ChartAreas[0].AxisX.LabelStyle.Enabled = wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault();
            wnd.grafico.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            wnd.grafico.ChartAreas[0].AxisX.Interval = 1;
            if (horizontal)
            {
                // The axis shows the unit text for absolute stacks and "%" for 100% stacks.
                wnd.grafico.ChartAreas[0].AxisY.Title = wnd.rbApiladoH.IsChecked.GetValueOrDefault() ? unidad : "%";
                wnd.grafico.ChartAreas[0].AxisX.MaximumAutoSize = 25;
            }
            else
            {
                wnd.grafico.ChartAreas[0].AxisY.Title = wnd.rbApiladoV.IsChecked.GetValueOrDefault() ? unidad : "%";
                wnd.grafico.ChartAreas[0].AxisX.MaximumAutoSize = 30;
            }

            int maxPuntos = 0;
            foreach (Series s in wnd.grafico.Series)
            {
                // Clearing the custom labels in 100% mode lets the automatic {f}% value label set
                // by the series builders take over.
                if (wnd.rbApiladoV100.IsChecked.GetValueOrDefault() || wnd.rbApiladoH100.IsChecked.GetValueOrDefault())
                    foreach (DataPoint dp in s.Points)
                        dp.Label = "";

                if (horizontal)
                    s.ChartType = wnd.rbApiladoH.IsChecked.GetValueOrDefault() ? SeriesChartType.StackedBar : SeriesChartType.StackedBar100;
                else
                    s.ChartType = wnd.rbApiladoV.IsChecked.GetValueOrDefault() ? SeriesChartType.StackedColumn : SeriesChartType.StackedColumn100;

                s.SmartLabelStyle.CalloutStyle = LabelCalloutStyle.Underlined;
                s.SmartLabelStyle.CalloutLineAnchorCapStyle = LineAnchorCapStyle.Round;
                s.SmartLabelStyle.MinMovingDistance = 20;
                s.SmartLabelStyle.MaxMovingDistance = 80;
                const LabelAlignmentStyles ALIGN_ALL = LabelAlignmentStyles.TopRight | LabelAlignmentStyles.TopLeft | LabelAlignmentStyles.Right | LabelAlignmentStyles.Left | LabelAlignmentStyles.BottomRight | LabelAlignmentStyles.BottomLeft;
                s.SmartLabelStyle.MovingDirection = ALIGN_ALL;
                s.Font = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
                s.CustomProperties = "DrawingStyle = Cylinder";
                if (s.Points.Count > maxPuntos)
                    maxPuntos = s.Points.Count;
            }

            // Only series with the largest point count are kept, so all stacks share the same
            // categories. If A has 3 points and B has 2, B is removed. The walk runs backwards so
            // RemoveAt does not skip a series.
            for (int i = wnd.grafico.Series.Count - 1; i >= 0; i--)
                if (wnd.grafico.Series[i].Points.Count < maxPuntos)
                    wnd.grafico.Series.RemoveAt(i);
        }

        /// <summary>
        /// The horizontal bar layout shows the category axis only for several-impacts data, and
        /// drops the axis margin when more than one series is drawn.
        /// </summary>
        private void ConfigurarBarrasH(string unidad)
        {
            wnd.grafico.ChartAreas[0].AxisX.Enabled = wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault() ? AxisEnabled.True : AxisEnabled.False;
            wnd.grafico.ChartAreas[0].AxisY.Title = unidad;
            wnd.grafico.ChartAreas[0].AxisY.TitleFont = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
            wnd.grafico.ChartAreas[0].AxisX.LabelStyle.Enabled = wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault();
            wnd.grafico.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            wnd.grafico.ChartAreas[0].AxisX.MaximumAutoSize = 25;
            if (wnd.grafico.Series.Count > 1)
                wnd.grafico.ChartAreas[0].AxisX.IsMarginVisible = false;

            foreach (Series s in wnd.grafico.Series)
            {
                s.ChartType = SeriesChartType.Bar;
                s.Font = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
                // Bars are narrowed to 0.85 of the slot only with p3rb3; otherwise they fill it.
                s.CustomProperties = "DrawingStyle = Cylinder, PointWidth = " + (wnd.p3rb3.IsChecked.GetValueOrDefault() ? "0.85" : "1");
            }
        }

        /// <summary>
        /// The vertical counterpart of ConfigurarBarrasH. It uses columns and a 30% label area, and
        /// adds smart-label callouts so labels that overlap can be moved apart.
        /// </summary>
        private void ConfigurarBarrasV(string unidad)
        {
            wnd.grafico.ChartAreas[0].AxisX.Enabled = wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault() ? AxisEnabled.True : AxisEnabled.False;
            wnd.grafico.ChartAreas[0].AxisY.Title = unidad;
            wnd.grafico.ChartAreas[0].AxisY.TitleFont = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
            wnd.grafico.ChartAreas[0].AxisX.LabelStyle.Enabled = wnd.p3rb3.IsChecked.GetValueOrDefault() || wnd.p3rb4.IsChecked.GetValueOrDefault();
            wnd.grafico.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            wnd.grafico.ChartAreas[0].AxisX.MaximumAutoSize = 30;
            if (wnd.grafico.Series.Count > 1)
                wnd.grafico.ChartAreas[0].AxisX.IsMarginVisible = false;

            foreach (Series s in wnd.grafico.Series)
            {
                s.ChartType = SeriesChartType.Column;
                s.Font = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
                s.SmartLabelStyle.CalloutStyle = LabelCalloutStyle.Underlined;
                s.SmartLabelStyle.CalloutLineAnchorCapStyle = LineAnchorCapStyle.Round;
                s.SmartLabelStyle.MinMovingDistance = 20;
                s.SmartLabelStyle.MaxMovingDistance = 50;
                s.CustomProperties = "DrawingStyle = Cylinder, PointWidth = " + (wnd.p3rb3.IsChecked.GetValueOrDefault() ? "0.85" : "1");
            }
        }

        /// <summary>
        /// A pie chart always uses a single series, where each selected row becomes one slice. The
        /// unit is shown as the chart title instead of an axis title.
        /// </summary>
        private void ConfigurarTarta(double factorUnidad, string unidad)
        {
            wnd.grafico.Series.Add(new Series());
            DataView dv = new DataView(dts);
            // With p3rb3, slices are grouped by methodology before name, matching the legend text
            // built below.
            if (wnd.p3rb3.IsChecked.GetValueOrDefault())
                dv.Sort = "metodologia,nombre";
            else
                dv.Sort = "nombre";

            foreach (DataRowView drv in dv)
            {
                SELECCIONRow r = drv.Row as SELECCIONRow;
                if (r.seleccionado)
                {
                    DataPoint dp = new DataPoint(0, Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad);
                    if (wnd.chkExponencial.IsChecked.GetValueOrDefault())
                        dp.Label = (Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad).ToString($"E{(byte)wnd.txtDecimales.GetValor()}", System.Globalization.CultureInfo.CurrentCulture);
                    else
                        dp.Label = (Globales.Unidades.GCUnidades.ConvertirSI(r.id_unidad, r.cantidad) * factorUnidad).ToString("0." + new string('0', (byte)wnd.txtDecimales.GetValor()), System.Globalization.CultureInfo.CurrentCulture);

                    // The legend reads "methodology / name" with p3rb3 and just the name
                    // otherwise.
                    dp.LegendText = $"{(wnd.p3rb3.IsChecked.GetValueOrDefault() ? r.metodologia + " / " : "")}{r.nombre}";
                    wnd.grafico.Series[0].Points.Add(dp);
                }
            }
            // The title is added even when the unit text is empty.
            wnd.grafico.Titles.Add(new Title(unidad));
            wnd.grafico.Titles[0].Font = new Font("Segoe UI", 8.25f, GraphicsUnit.Point);
            // The pie is drawn in 3D with no tilt and a rotation of 10.
            wnd.grafico.ChartAreas[0].Area3DStyle.Enable3D = true;
            wnd.grafico.ChartAreas[0].Area3DStyle.Inclination = 0;
            wnd.grafico.ChartAreas[0].Area3DStyle.Rotation = 10;

            foreach (Series s in wnd.grafico.Series)
            {
                s.ChartType = SeriesChartType.Pie;
                s.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                s.CustomProperties = "PieLabelStyle = Outside";
            }
        }
        #endregion
    }
}
