using BaseElementos.Elementos;
using BaseElementos.Totales;
using Ecoinvent;
using Globales;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace InformeTablas.Paso5
{
    internal class CColorConverter : IValueConverter
    {
        /// <summary>
        /// Convierte la cadena de color en un color usable por la interfaz.
        /// </summary>
        /// <param name="value">Color codificado como cadena hexadecimal.</param>
        /// <param name="targetType">Tipo destino solicitado por WPF.</param>
        /// <param name="parameter">Parametro opcional, sin uso.</param>
        /// <param name="culture">Configuracion regional de la conversion.</param>
        /// <returns>Pincel generado a partir del color convertido.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The first three characters are skipped; what remains must be six hex digits, RRGGBB.
            // The format "#{0:X}" of a 32-bit ARGB colour gives that length only when alpha is
            // 0x10 or more.
            string color = ((string)value)[3..];
            // A non-hex or short string throws here, and a binding error follows.
            byte R = byte.Parse(color[..2], System.Globalization.NumberStyles.HexNumber);
            byte G = byte.Parse(color[2..4], System.Globalization.NumberStyles.HexNumber);
            byte B = byte.Parse(color[4..], System.Globalization.NumberStyles.HexNumber);
            return new SolidColorBrush(Color.FromRgb(R, G, B));
        }

        /// <summary>
        /// Convierte un color de la interfaz en la cadena original.
        /// </summary>
        /// <param name="value">Valor que se desea convertir.</param>
        /// <param name="targetType">Tipo destino solicitado por WPF.</param>
        /// <param name="parameter">Parametro opcional, sin uso.</param>
        /// <param name="culture">Configuracion regional de la conversion.</param>
        /// <returns>Nunca regresa porque la vista solo muestra este valor.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Calcula la tabla de resultados agrupada por el color de los elementos.
    /// </summary>
    internal class CColor(VInforme wnd) : CCalculoTabla(wnd)
    {
        /// <summary>
        /// Calcula las filas de resultados por color y las muestra en la tabla.
        /// </summary>
        public void Iniciar()
        {
            LimpiarColumnas();
            // Per-element mode lists a row for each element; otherwise the rows are totals for
            // each colour.
            if (wnd.chk1por1.IsChecked.GetValueOrDefault())
            {
                Iniciar1a1();
            }
            else
            {
                IniciarNormal();
            }

            DataGridTemplateColumn col = new()
            {
                CellTemplate = (DataTemplate)wnd.dgSeleccion.Resources["dtColor"],
                Header = "Color",
                SortMemberPath = "Color"
            };
            // The Color column goes in at index 1, just after the first column; LimpiarColumnas
            // removes it again on the next run.
            wnd.dgSeleccion.Columns.Insert(1, col);
            // The grid binds to the same list instance, so later edits to the rows show after
            // Items.Refresh.
            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
        }

        /// <summary>
        /// Agrupa los resultados por color y calcula un total por indicador.
        /// </summary>
        private void IniciarNormal()
        {
            Dictionary<uint, CResultado> dicResultado = [];
            Dictionary<uint, double> dicDQR = [];
            Dictionary<uint, int> dicDQRn = [];

            foreach (CElemento el in wnd.ACV.GetElementos())
            {
                // Aggregated elements are left out of the colour tables.
                if (!GetElementoSeleccionado(el) || el.EstaAgregado())
                {
                    continue;
                }
                if (!dicResultado.TryGetValue(el.GetDatosBase().Color, out CResultado res))
                {
                    res = new CResultado();
                    dicResultado.Add(el.GetDatosBase().Color, res);
                    dicDQR.Add(el.GetDatosBase().Color, 0);
                }
                CResultado res2 = new();
                // Every method up to Tamaño is summed, so the totals for a colour hold all methods
                // at once, indexed by method and impact.
                for (int i = 0; i < (int)GEnums.Metodos.MAXV; i++)
                {
                    CResultado resAux = new();
                    el.GetImpactos(ref resAux, (GEnums.Metodos)i);
                    res2.Sumar(resAux);
                }
                res.Sumar(res2);
                // A DQR of 0 means none. The first nonzero value is kept, and each later nonzero
                // one updates the running mean of all nonzero values for the colour.
                if (dicDQR[el.GetDatosBase().Color] == 0)
                {
                    dicDQR[el.GetDatosBase().Color] = el.GetDQR();
                    dicDQRn[el.GetDatosBase().Color] = 1;
                }
                else
                {
                    double dqr = el.GetDQR();
                    if (dqr != 0)
                    {
                        dicDQRn[el.GetDatosBase().Color]++;
                        dicDQR[el.GetDatosBase().Color] += (dqr - dicDQR[el.GetDatosBase().Color]) / dicDQRn[el.GetDatosBase().Color];
                    }
                }
            }
            foreach (var pairColor in dicResultado)
            {
                foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (impacto.sino)
                    {
                        string unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto);
                        dts.Add(new Modelo()
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Color = string.Format("#{0:X}", pairColor.Key),
                            Metodologia = impacto.nmetodo + ", " + impacto.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto, pairColor.Value.Get()[impacto.metodo, impacto.impacto], ref unidad),
                            DQR = dicDQR[pairColor.Key] == 0 ? null : dicDQR[pairColor.Key],
                            IduCantidadBase = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto),
                            Unidad = unidad
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Calcula cada elemento por separado cuando el check 1 por 1 esta activo.
        /// </summary>
        private void Iniciar1a1()
        {
            foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
            {
                if (impacto.sino)
                {
                    foreach (CElemento el in wnd.ACV.GetElementos())
                    {
                        if (!GetElementoSeleccionado(el) || el.EstaAgregado())
                        {
                            continue;
                        }
                        CResultado res = new();
                        // Only the method of this impact is computed for each element, which
                        // avoids summing all methods.
                        el.GetImpactos(ref res, (GEnums.Metodos)impacto.metodo);
                        double dqr = el.GetDQR();
                        string unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto);
                        dts.Add(new Modelo()
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = el.GetDatosBase().Nombre,
                            Color = string.Format("#{0:X}", el.GetDatosBase().Color),
                            Metodologia = impacto.nmetodo + ", " + impacto.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto, res.Get()[impacto.metodo, impacto.impacto], ref unidad),
                            DQR = dqr != 0 ? dqr : null,
                            IduCantidadBase = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto),
                            Unidad = unidad
                        });
                    }
                }
            }
            // Rows are sorted by element name, and the sort handles null names.
            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));
        }

        private class Modelo : Modelo_DSSeleccion
        {
            public string Color{ get; set; }
        }
    }
}
