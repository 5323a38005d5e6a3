/*
 * Builds the report table that the window's option buttons select, each time Calcular is clicked
 * or IniciarCalculos is called. The checked p2rb radio picks one table builder, and for p2rb3 and
 * p2rb4 the p3rb1 radio also chooses between two variants. The chosen builder is stored in `tabla`
 * before it starts. The later calls for removing nulls, quantity format, unit, select-all and text
 * export all go to the last builder stored. Before the first calculation they do nothing.
 */
using InformeTablas.Paso5;
using System.Windows.Media;

namespace InformeTablas {
    class CPaso5 {
        readonly VInforme wnd;
        /// <summary>
        /// The builder most recently started. It is null until the first IniciarCalculos. If no
        /// p2rb radio is checked, the previous builder stays here and keeps receiving the forwarded
        /// calls.
        /// </summary>
        CCalculoTabla tabla;

        /// <summary>
        /// Slots of the section totals, in the order of the section names the builders give them.
        /// </summary>
        internal enum Tipos { MaMateriasPrimas, MaCombustibles, MaAlmacenes, MaFEs, MaTerreno, MaVehiculos, MaResiduos, MaEnergias, MaProcesos, MaEcoinvent, MaProducto, MaTransporte, MAX_MALOS }

        public CPaso5(VInforme wnd) {
            this.wnd = wnd;
            wnd.btCalcular.Click += FbtCalcular_Click;
        }

        private void FbtCalcular_Click(object sender, System.Windows.RoutedEventArgs e) {
            IniciarCalculos();
        }

        /// <summary>
        /// Every run creates a fresh builder, so nothing computed earlier is reused. The button is
        /// recoloured and chkCol is cleared before the radios are read.
        /// </summary>
        public void IniciarCalculos() {
            wnd.btCalcular.Background = new SolidColorBrush(System.Windows.Media.Colors.GreenYellow);
            wnd.chkCol.IsChecked = false;
            // The radios are tested in order and only the first checked one is used. IsChecked is
            // a nullable bool, so each test compares with true.
            if (wnd.p2rb1.IsChecked == true) {
                CElementos elementos = new CElementos(wnd);
                tabla = elementos;
                elementos.Iniciar();
            } else if (wnd.p2rb2.IsChecked == true) {
                CEtapas etapas = new CEtapas(wnd);
                tabla = etapas;
                etapas.Iniciar();
            } else if (wnd.p2rb3.IsChecked == true) {
                // For flows, and likewise for elementary flows below, p3rb1 chooses the quantities
                // builder; otherwise the plain flows builder is used.
                if (wnd.p3rb1.IsChecked == true) {
                    CCantidadesFlujos cantidadesFlujos = new CCantidadesFlujos(wnd);
                    tabla = cantidadesFlujos;
                    cantidadesFlujos.Iniciar();
                } else {
                    CFlujos flujos = new CFlujos(wnd);
                    tabla = flujos;
                    flujos.Iniciar();
                }
            } else if (wnd.p2rb4.IsChecked == true) {
                if (wnd.p3rb1.IsChecked == true) {
                    CCantidadesFlujosElementales cantidadesFlujosElementales = new CCantidadesFlujosElementales(wnd);
                    tabla = cantidadesFlujosElementales;
                    cantidadesFlujosElementales.Iniciar();
                } else {
                    CFlujosElementales flujosElementales = new CFlujosElementales(wnd);
                    tabla = flujosElementales;
                    flujosElementales.Iniciar();
                }
            } else if (wnd.p2rb5.IsChecked == true) {
                CColor color = new CColor(wnd);
                tabla = color;
                color.Iniciar();
            } else if (wnd.p2rb6.IsChecked == true) {
                CSecciones secciones = new CSecciones(wnd);
                tabla = secciones;
                secciones.Iniciar();
            } else if (wnd.p2rb7.IsChecked == true) {
                CContenidos contenidos = new CContenidos(wnd);
                tabla = contenidos;
                contenidos.Iniciar();
            } else if (wnd.p2rb8.IsChecked == true) {
                CAreas areas = new CAreas(wnd);
                tabla = areas;
                areas.Iniciar();
            } else if (wnd.p2rb9.IsChecked == true) {
                CTotal total = new CTotal(wnd);
                tabla = total;
                total.Iniciar();
            }
        }
        /// <summary>
        /// These forwarders use `?.`, so calling them before any table exists is a no-op.
        /// </summary>
        public void QuitarNulos() {
            tabla?.QuitarNulos();
        }
        public void CambiarFormatoCantidad() {
            tabla?.CambiarFormatoCantidad();
        }
        public void CambiarUnidad() {
            tabla?.CambiarUnidad();
        }
        public void SeleccionarTodo(bool seleccionado) {
            tabla?.SeleccionarTodo(seleccionado);
        }
        /// <summary>
        /// The text is handed to the builder by reference; with no table, `datos` keeps whatever
        /// the caller passed in.
        /// </summary>
        public void GetTablaEnTexto(ref string datos) {
            tabla?.GetTablaEnTexto(ref datos);
        }
    }
}
