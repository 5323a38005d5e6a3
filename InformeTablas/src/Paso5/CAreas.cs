/*
 * Lists impact results per drawn area of the life-cycle model. For each drawing with a position,
 * it takes the elements that are in scope, not aggregated and have a corner inside the drawing's
 * rectangle, and sums their impacts over every calculation method. It then adds one row for each
 * impact enabled in Paso4's list. Normal mode gives one row per area and impact, with the summed
 * result and an average DQR. One-by-one mode gives rows per element and inserts an element-name
 * column. All rows are sorted by area name and bound to dgSeleccion.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using static Globales.FlujosElementales;
using System.Windows.Controls;
using System.Windows.Data;

namespace InformeTablas.Paso5 {
    internal class CAreas : CCalculoTabla {
        public CAreas(VInforme wnd) : base(wnd) {
        }

        /// <summary>
        /// chk1por1 chooses between per-element rows and per-area totals. Either way the rows go
        /// into `dts` before the sort and binding below.
        /// </summary>
        public void Iniciar() {
            LimpiarColumnas();
            if (wnd.chk1por1.IsChecked == true) {
                Iniciar1a1();
            } else {
                IniciarNormal();
            }
            // The comparison is case-sensitive. A null name sorts before any string, but Nombre is
            // always set from `dibujo.Texto ?? ""`, so names are not null.
            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre, false));
            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
        }

        private void IniciarNormal() {
            foreach (DataSetsBase.ACV.Dibujo dibujo in wnd.ACV.GetDataset().Dibujos) {
                // Drawings without a position are skipped entirely and produce no rows.
                if (!dibujo.Posicion.HasValue) continue;

                var resultado = new CResultado();
                double dqr = 0;
                ushort numDqr = 0;
                foreach (CElemento elemento in wnd.ACV.GetElementos()) {
                    // If p1rb1 is checked, every element is in scope. If only p1rb2 is checked,
                    // just the selected elements count. With neither checked, no element is used,
                    // and the area's rows carry zero results.
                    if (wnd.p1rb1.IsChecked != true && (wnd.p1rb2.IsChecked != true || !elemento.EstaSeleccionado())) continue;
                    if (elemento.EstaAgregado() || !EnArea(elemento, dibujo)) continue;

                    var resultadoElemento = new CResultado();
                    // Impacts are fetched separately for each method index and added under that
                    // method, so `resultadoElemento` holds every method's results before they are
                    // added to the area total.
                    for (byte metodo = 0; metodo < PasoCalculo.NumMetodos; metodo++) {
                        var impactos = new CResultado();
                        elemento.GetImpactos(ref impactos, (GEnums.Metodos)metodo);
                        resultadoElemento.Sumar(impactos, (GEnums.Metodos)metodo);
                        if (elemento.GetDQR() != 0) {
                            dqr += elemento.GetDQR();
                            numDqr++;
                        }
                    }
                    resultado.Sumar(resultadoElemento);
                }
                // Average DQR of the area's elements with nonzero DQR, e.g. 2 and 4 give
                // (24·2+24·4)/48 = 3. With none, the DQR stays 0.
                if (numDqr != 0) dqr /= numDqr;

                // Each enabled (`sino`) row of Paso4's impact list gives one row for this area.
                // GetValorFinal takes the unit by reference, so Unidad records whatever unit it
                // leaves there.
                foreach (DSListaImpactos.LISTARow fila in wnd.Paso4.GetListaImpactos().Rows) {
                    if (!fila.sino) continue;
                    var metodo = (GEnums.Metodos)fila.metodo;
                    var impacto = (GEnums.TipoImpacto)fila.impacto;
                    string unidad = GCFactores.GetNombreUnidad(metodo, impacto) + GCFactores.GetNombreUnidadIndicador(metodo, impacto);
                    dts.Add(new Modelo_DSSeleccion {
                        Seleccionado = false,
                        Enabled = true,
                        Nombre = dibujo.Texto ?? "",
                        Metodologia = fila.nmetodo + ", " + fila.nimpacto,
                        CantidadBase = wnd.Paso4.GetValorFinal(metodo, impacto, resultado.Get()[(int)fila.metodo, (int)fila.impacto], ref unidad),
                        IduCantidadBase = GCFactores.GetIdUnidad(metodo, impacto),
                        Unidad = unidad,
                        DQR = dqr
                    });
                }
            }

            // An element counts as inside when any corner of a 100×50 box placed at its X,Y lies
            // inside the drawing. For example, with a drawing at X=0, width 200, Y=0, height 100,
            // an element at (-50,10) is inside because its corner (50,10) is.
            static bool EnArea(CElemento elemento, DataSetsBase.ACV.Dibujo dibujo) {
                var x = elemento.GetDatosBase().X;
                var y = elemento.GetDatosBase().Y;
                return Dentro(dibujo, x, y) || Dentro(dibujo, x + 100, y) || Dentro(dibujo, x + 100, y + 50) || Dentro(dibujo, x, y + 50);
            }

            // The inequalities are strict, so a point exactly on the rectangle's edge is outside.
            static bool Dentro(DataSetsBase.ACV.Dibujo dibujo, double x, double y) {
                return x > dibujo.X && x < dibujo.X + dibujo.Ancho && y > dibujo.Y && y < dibujo.Y + dibujo.Alto;
            }
        }

        /// <summary>
        /// One-by-one mode: the same area and element tests as IniciarNormal, but each element gets
        /// its own rows, and its DQR is taken directly instead of being averaged.
        /// </summary>
        private void Iniciar1a1() {
            foreach (DataSetsBase.ACV.Dibujo dibujo in wnd.ACV.GetDataset().Dibujos) {
                if (!dibujo.Posicion.HasValue) continue;

                foreach (CElemento elemento in wnd.ACV.GetElementos()) {
                    if (wnd.p1rb1.IsChecked != true && (wnd.p1rb2.IsChecked != true || !elemento.EstaSeleccionado())) continue;
                    if (elemento.EstaAgregado() || !EnArea(elemento, dibujo)) continue;

                    // The result is fresh for each element, so nothing is summed across elements
                    // of the same area.
                    var resultado = new CResultado();
                    double dqr = elemento.GetDQR();
                    for (byte metodo = 0; metodo < PasoCalculo.NumMetodos; metodo++) {
                        var impactos = new CResultado();
                        elemento.GetImpactos(ref impactos, (GEnums.Metodos)metodo);
                        resultado.Sumar(impactos, (GEnums.Metodos)metodo);
                    }

                    foreach (DSListaImpactos.LISTARow fila in wnd.Paso4.GetListaImpactos().Rows) {
                        if (!fila.sino) continue;
                        var metodo = (GEnums.Metodos)fila.metodo;
                        var impacto = (GEnums.TipoImpacto)fila.impacto;
                        string unidad = GCFactores.GetNombreUnidad(metodo, impacto) + GCFactores.GetNombreUnidadIndicador(metodo, impacto);
                        var modelo = new Modelo {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = dibujo.Texto ?? "",
                            NombreElemento = elemento.GetDatosBase().Nombre,
                            Metodologia = fila.nmetodo + ", " + fila.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal(metodo, impacto, resultado.Get()[(int)fila.metodo, (int)fila.impacto], ref unidad),
                            IduCantidadBase = GCFactores.GetIdUnidad(metodo, impacto),
                            Unidad = unidad
                        };
                        // A zero DQR is stored as null here, whereas IniciarNormal stores 0 for an
                        // area with no DQR.
                        modelo.DQR = dqr != 0 ? dqr : (double?)null;
                        dts.Add(modelo);
                    }
                }
            }

            // This column binds to NombreElemento, which only exists on the Modelo subclass below.
            // It is inserted at index 1, right after the first column.
            var columna = new DataGridTextColumn {
                Binding = new Binding("NombreElemento"),
                Header = Traductor.UILocal.Cadena<VInforme>("sf279")
            };
            wnd.dgSeleccion.Columns.Insert(1, columna);

            // Same corner test as in IniciarNormal, with the same 100×50 box and strict bounds.
            static bool EnArea(CElemento elemento, DataSetsBase.ACV.Dibujo dibujo) {
                var x = elemento.GetDatosBase().X;
                var y = elemento.GetDatosBase().Y;
                return Dentro(dibujo, x, y) || Dentro(dibujo, x + 100, y) || Dentro(dibujo, x + 100, y + 50) || Dentro(dibujo, x, y + 50);
            }

            static bool Dentro(DataSetsBase.ACV.Dibujo dibujo, double x, double y) {
                return x > dibujo.X && x < dibujo.X + dibujo.Ancho && y > dibujo.Y && y < dibujo.Y + dibujo.Alto;
            }
        }

        /// <summary>
        /// Adds the element name that one-by-one rows need on top of the shared selection row
        /// model.
        /// </summary>
        private class Modelo : Modelo_DSSeleccion {
            public string NombreElemento { get; set; }
        }
    }
}
