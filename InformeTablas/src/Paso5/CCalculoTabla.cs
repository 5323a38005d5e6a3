/*
 * Supports the report window's result tables: a base class keeps the window and the row list bound
 * to its selection grid, decides which elements are in scope from the window's option buttons,
 * rescales and formats row quantities, and exports the selected rows as tab-separated text. A
 * subclass fills dts after LimpiarColumnas has emptied it, binds it to the grid and then calls
 * AplicarFormato. AplicarFormato converts units first, because hiding zero rows and formatting
 * both read the converted Cantidad. A second abstract class, derived from CContador, adds static
 * helpers that turn a dataset, vehicle or ecoinvent flow row into a quantity factor. These helpers
 * scale by allocation percentages, the functional-unit factor and repetitions, or pass aggregated
 * elements to CFlujoAgregado.CalcularFlujoAgregado.
 */
using BaseElementos.Elementos;
using DataSetsBase.ACV;
using Globales;
using InformeGraficos;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace InformeTablas.Paso5
{
    internal abstract class CCalculoTabla
    {
        /// <summary>
        /// Every read and change of grid, option button or dataset goes through this window.
        /// </summary>
        protected readonly VInforme wnd;
        /// <summary>
        /// Rows shown in dgSeleccion; every method enumerates it with
        /// Cast&lt;Modelo_DSSeleccion&gt;, so each entry must be that type or a subclass, or
        /// enumeration throws InvalidCastException.
        /// </summary>
        protected readonly List<IModelo_DSSeleccion> dts = [];

        /// <summary>
        /// Crea la base de cada calculador de tablas de resultados.
        /// </summary>
        /// <param name="wnd">Ventana de informe que contiene el grafico y la lista de seleccion.</param>
        protected CCalculoTabla(VInforme wnd)
        {
            this.wnd = wnd;
        }

        /// <summary>
        /// Indica si un elemento debe incluirse en el calculo actual.
        /// </summary>
        /// <param name="el">Elemento que se comprueba.</param>
        /// <returns>Verdadero cuando el elemento esta seleccionado o cae dentro del area activa.</returns>
        protected bool GetElementoSeleccionado(CElemento el)
        {
            // Each control is read through Dispatcher.Invoke so the method can run off the UI
            // thread; each read is its own synchronous call.
            bool todo = wnd.Dispatcher.Invoke(() => wnd.p1rb1.IsChecked.GetValueOrDefault());
            bool seleccionados = wnd.Dispatcher.Invoke(() => wnd.p1rb2.IsChecked.GetValueOrDefault());
            bool area = wnd.Dispatcher.Invoke(() => wnd.p1rb3.IsChecked.GetValueOrDefault());

            // Area mode is checked first and takes precedence over the other two options.
            if (area)
            {
                // With no area chosen in cbAreas, no element is included.
                if (wnd.Dispatcher.Invoke(() => wnd.cbAreas.SelectedIndex) == -1)
                {
                    return false;
                }

                int id = wnd.Dispatcher.Invoke(() => ((CDatoArea)wnd.cbAreas.SelectedItem).Id);
                DataSetsBase.ACV.Dibujo dib = wnd.ACV.GetDataset().Dibujos.Find(x => x.Id == id);
                // The element counts as inside when any corner of a 100 by 50 box at its X,Y lies
                // strictly inside the drawing rectangle; e.g. drawing X=0, Ancho=200, Y=0,
                // Alto=100 and element X=-50, Y=10: the corner at X+100=50 is inside, so true. A
                // corner exactly on an edge does not count.
                return
                    (el.GetDatosBase().X > dib.X && el.GetDatosBase().X < dib.X + dib.Ancho && el.GetDatosBase().Y > dib.Y && el.GetDatosBase().Y < dib.Y + dib.Alto) ||
                    (el.GetDatosBase().X + 100 > dib.X && el.GetDatosBase().X + 100 < dib.X + dib.Ancho && el.GetDatosBase().Y > dib.Y && el.GetDatosBase().Y < dib.Y + dib.Alto) ||
                    (el.GetDatosBase().X + 100 > dib.X && el.GetDatosBase().X + 100 < dib.X + dib.Ancho && el.GetDatosBase().Y + 50 > dib.Y && el.GetDatosBase().Y + 50 < dib.Y + dib.Alto) ||
                    (el.GetDatosBase().X > dib.X && el.GetDatosBase().X < dib.X + dib.Ancho && el.GetDatosBase().Y + 50 > dib.Y && el.GetDatosBase().Y + 50 < dib.Y + dib.Alto);
            }
            else
            {
                // With the first option every element is included; with the second only selected
                // ones; with no option checked nothing is.
                return todo || (seleccionados && el.EstaSeleccionado());
            }
        }

        /// <summary>
        /// Aplica los criterios de filtrado, unidad y formato visibles en la lista.
        /// </summary>
        protected void AplicarFormato()
        {
            // CambiarUnidad recomputes Cantidad and already ends by formatting, so QuitarNulos
            // runs after it to test the converted values.
            CambiarUnidad();
            QuitarNulos();
            // This extra reformat runs only for 1 to 9 decimals; the format applied inside
            // CambiarUnidad does not check this range.
            if (wnd.txtDecimales.GetValor() > 0 && wnd.txtDecimales.GetValor() < 10)
            {
                CambiarFormatoCantidad();
            }
        }

        /// <summary>
        /// Elimina las columnas existentes conservando solo las que forman parte del informe.
        /// </summary>
        protected void LimpiarColumnas()
        {
            // Rows are dropped here so the caller refills dts from empty.
            dts.Clear();
            // Text columns stay only when their binding path is one of these fields.
            string[] coinciden = ["Nombre", "Metodologia", "NCantidad", "Unidad", "DQR"];
            // Columns are walked backwards so RemoveAt does not shift indices not yet visited.
            for (int i = wnd.dgSeleccion.Columns.Count - 1; i >= 0; i--)
            {
                if (wnd.dgSeleccion.Columns[i] is DataGridTextColumn txt)
                {
                    // The binding path names the row property the column shows.
                    string campo = ((Binding)txt.Binding).Path.Path;
                    if (!coinciden.Any(x => x == campo))
                    {
                        wnd.dgSeleccion.Columns.RemoveAt(i);
                    }
                    continue;
                }
                // Template columns go unless their header is a CheckBox; columns of other kinds
                // stay.
                if (wnd.dgSeleccion.Columns[i] is DataGridTemplateColumn plantilla && plantilla.Header is not CheckBox)
                {
                    wnd.dgSeleccion.Columns.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Oculta registros sin cantidad cuando el usuario lo pide y refresca la lista.
        /// </summary>
        public void QuitarNulos()
        {
            // Before the window is loaded nothing changes.
            if (wnd.IsLoaded)
            {
                // With chkNulos checked, rows whose Cantidad is exactly 0 are disabled and
                // deselected; unchecked, they are enabled again.
                bool on = wnd.chkNulos.IsChecked.GetValueOrDefault();
                foreach (Modelo_DSSeleccion it in dts.Cast<Modelo_DSSeleccion>())
                {
                    if (it.Cantidad == 0)
                    {
                        it.Enabled = !on;
                        if (!it.Enabled)
                        {
                            it.Seleccionado = false;
                        }
                        continue;
                    }
                    // Non-zero rows are always re-enabled, undoing an earlier pass that disabled
                    // them.
                    it.Enabled = true;
                }
                // Refresh makes the grid re-read the rows whose properties were just set.
                wnd.dgSeleccion.Items.Refresh();
            }
        }

        /// <summary>
        /// Aplica el formato numerico configurado por el usuario a las cantidades visibles.
        /// </summary>
        public void CambiarFormatoCantidad()
        {
            if (wnd.IsLoaded)
            {
                foreach (Modelo_DSSeleccion it in dts.Cast<Modelo_DSSeleccion>())
                {
                    if (wnd.chkExponencial.IsChecked.GetValueOrDefault())
                    {
                        // Exponential text: with 3 decimals, 1234.5 becomes 1.235E+003 in a
                        // culture with a dot as decimal separator.
                        it.NCantidad = it.Cantidad.ToString("E" + (byte)wnd.txtDecimales.GetValor(), System.Globalization.CultureInfo.CurrentCulture);
                        continue;
                    }
                    // Fixed text: 3 decimals builds the format "0.000", so 2.5 becomes 2.500; the
                    // decimals value is truncated by the byte cast.
                    it.NCantidad = it.Cantidad.ToString("0." + string.Empty.PadLeft((byte)wnd.txtDecimales.GetValor(), '0'), System.Globalization.CultureInfo.CurrentCulture);
                }
                wnd.dgSeleccion.Items.Refresh();
            }
        }

        /// <summary>
        /// Convierte las cantidades segun la unidad funcional seleccionada.
        /// </summary>
        public void CambiarUnidad()
        {
            if (wnd.IsLoaded)
            {
                // A flow of one unit in the cbPara unit, used only to ask for the factor from that
                // unit to the functional unit.
                DataSetsBase.ACV.ISeccionElemento flujoUA = new DataSetsBase.ACV.FlujoElemental
                {
                    CantidadUA = 1,
                    IduCantidadUA = wnd.cbPara.ID
                };
                // aNorm is the reciprocal of that factor; e.g. a factor of 4 gives aNorm 0.25.
                double aNorm = 1 / Globales.Unidades.GCUnidades.FactorUAaUF(wnd.ACV.GetDataset(), flujoUA);
                // With p3rb4 checked, or a normalization method above -2, only the base quantity
                // is rescaled and Unidad is left as it is.
                if (wnd.p3rb4.IsChecked.GetValueOrDefault() || ((CPaso4.CI)wnd.cbNormalizacion.SelectedItem).metodo > -2)
                {
                    foreach (Modelo_DSSeleccion item in dts.Cast<Modelo_DSSeleccion>())
                    {
                        item.Cantidad = item.CantidadBase * aNorm;
                    }
                }
                else if (!wnd.p3rb1.IsChecked.GetValueOrDefault())
                {
                    // Reached only when p3rb1 is unchecked; with p3rb1 checked neither loop runs
                    // and Cantidad and Unidad keep their earlier values.
                    foreach (Modelo_DSSeleccion item in dts.Cast<Modelo_DSSeleccion>())
                    {
                        // Reset to 1 for each row because GetUnidadGrafico receives it by ref.
                        double factor = 1;
                        // factor is filled by GetUnidadGrafico and multiplies the SI value, for
                        // example 2500 in SI with factor 0.001 and aNorm 1 gives 2.5.
                        item.Unidad = wnd.Paso4.GetUnidadGrafico(ref factor);
                        item.Cantidad = Globales.Unidades.GCUnidades.ConvertirSI(item.IduCantidadBase, item.CantidadBase) * factor * aNorm;
                    }
                }
                // NCantidad is rebuilt from the new Cantidad values.
                CambiarFormatoCantidad();
            }
        }

        /// <summary>
        /// Marca o desmarca todos los registros disponibles y actualiza la lista.
        /// </summary>
        /// <param name="seleccionar">Verdadero para seleccionar todos los registros disponibles.</param>
        public void SeleccionarTodo(bool seleccionar)
        {
            // Only enabled rows change, so rows disabled by QuitarNulos stay unselected.
            foreach (Modelo_DSSeleccion item in dts.Cast<Modelo_DSSeleccion>())
            {
                if (item.Enabled)
                {
                    item.Seleccionado = seleccionar;
                }
            }
            wnd.dgSeleccion.Items.Refresh();
        }

        /// <summary>
        /// Convierte la tabla actual a texto separado por tabulaciones.
        /// </summary>
        /// <param name="datos">Texto de salida donde se anexan cabecera y filas seleccionadas.</param>
        public void GetTablaEnTexto(ref string datos)
        {
            // The cache lives only for one call, so getters are compiled again on each export.
            Dictionary<string, Func<object, object>> _getterCache = [];

            //Aceleradores de propiedades en esta clase
            Func<object, object> GetValProp(Type tipo, string propiedad)
            {
                // Key joins the type's full name and the property name, so the same property on
                // different row types gets separate getters.
                string key = tipo.FullName + "." + propiedad;
                if (_getterCache.TryGetValue(key, out Func<object, object> getter))
                    return getter;

                // The next lines build obj => (object)((tipo)obj).propiedad; the final Convert
                // boxes value-type properties. Expression.Property throws ArgumentException when
                // tipo has no such property.
                var instancia = System.Linq.Expressions.Expression.Parameter(typeof(object), "obj");
                var convertido = System.Linq.Expressions.Expression.Convert(instancia, tipo);
                var prop = System.Linq.Expressions.Expression.Property(convertido, propiedad);
                var aobjeto = System.Linq.Expressions.Expression.Convert(prop, typeof(object));

                getter = System.Linq.Expressions.Expression.Lambda<Func<object, object>>(aobjeto, instancia).Compile();
                _getterCache[key] = getter;
                return getter;
            }

            List<string> columna = [];
            // Only columns with a string header are exported, in grid order, so the
            // CheckBox-headed column is left out; SortMemberPath names the row property.
            foreach (DataGridColumn column in wnd.dgSeleccion.Columns)
            {
                if (column.Header is string cabecera)
                {
                    datos += "\t" + cabecera;
                    columna.Add(column.SortMemberPath);
                }
            }
            // This drops the first character of the whole string, which is the leading tab only
            // when datos came in empty.
            datos = datos[1..] + "\r\n";
            // Rows are exported by Nombre then Metodologia, whatever sort the grid shows, and only
            // rows with Seleccionado set.
            foreach (var item in dts.OrderBy(x => x.Nombre).ThenBy(y => y.Metodologia))
            {
                if (item.Seleccionado)
                {
                    string points = "";
                    foreach (string cod in columna)
                    {
                        if (cod == "NCantidad" || cod == "Unidad")
                        {
                            // With p3rb1 checked the SI value is exported, not the converted one;
                            // the e format turns 2500 into 2.500000e+003.
                            if (wnd.p3rb1.IsChecked.GetValueOrDefault())
                            {
                                if (cod == "NCantidad")
                                {
                                    points += $"\t{Globales.Unidades.GCUnidades.ConvertirSI(item.IduCantidadBase, item.CantidadBase):e}";
                                }
                                else
                                {
                                    // SI unit name plus the part of Unidad from its first space;
                                    // e.g. Unidad "kg CO2 eq" gives the SI name followed by " CO2
                                    // eq", while a Unidad without spaces gives the name plus one
                                    // space.
                                    points += "\t" + Globales.Unidades.GCUnidades.GetNombreUnidadSI(item.IduCantidadBase) + (item.Unidad.Split(' ').Length > 1 ? item.Unidad[item.Unidad.IndexOf(' ')..] : " ");
                                }
                                continue;
                            }
                            else if (cod == "NCantidad")
                            {
                                // Cantidad is exported in e format, not the NCantidad text, so the
                                // decimals setting does not affect export.
                                points += $"\t{item.Cantidad:e}";
                            }
                            else
                            {
                                points += "\t" + item.Unidad;
                            }
                        }
                        else
                        {
                            // Getters are built for the row's runtime type, so subclass properties
                            // such as Color resolve; null values export as empty text.
                            object valor = GetValProp(item.GetType(), cod).Invoke(item);
                            points += "\t" + (valor == null ? "" : valor.ToString());
                        }
                    }
                    datos += points[1..] + "\r\n";
                }
            }
        }
    }

    /// <summary>
    /// Passes wnd to CContador through the primary constructor; the helpers below are static and
    /// use only their arguments.
    /// </summary>
    internal abstract class CCantidades(VInforme wnd) : CContador(wnd)
    {
        /// <summary>
        /// Calcula el factor de cantidad para un flujo general.
        /// </summary>
        /// <param name="el">Elemento que contiene el flujo.</param>
        /// <param name="dsu">Dataset con fuentes del usuario.</param>
        /// <param name="row">Flujo que se convierte a unidades base.</param>
        /// <returns>Factor aplicado a la cantidad del flujo general.</returns>
        protected static double FactorCFlujoGeneral(CElemento el, DataSetsBase.DatasetsUsuario dsu, FlujoDataset row)
        {
            // Reference unit of the source dataset: a user dataset when IdDataset is set,
            // otherwise the SytaLia one.
            short unidadPara;
            short? unidadPara2 = null;
            if (row.IdDataset.HasValue)
            {
                _ = dsu.Datasets.TryCogerValor(row.IdDataset.Value, out DataSetsBase.Fuentes.Dataset datos);
                unidadPara = datos.IdUnidadPara;
                unidadPara2 = datos.IdUnidadPara2;
            }
            else if (row.IdSytaLia.HasValue)
            {
                unidadPara = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[row.IdSytaLia.Value].IdUnidadPara;
                unidadPara2 = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[row.IdSytaLia.Value].IdUnidadPara2;
            }
            else
            {
                // A flow with neither source contributes 0.
                return 0;
            }
            // The stored value is resolved through the element's dataset and converted to SI
            // before any scaling.
            double cantidad = el.GetDataset().GetValor(row.Cantidad, row.IdtCantidad);
            cantidad = Globales.Unidades.GCUnidades.ConvertirSI(row.IduCantidad, cantidad);

            //Conversion factor 2
            if (unidadPara2.HasValue)
            {
                // The dataset's second unit takes precedence over the row's Idu2Cantidad as
                // divisor.
                cantidad /= Globales.Unidades.GCUnidades.ConvertirSI(unidadPara2.Value, 1);
            }
            else if (row.Idu2Cantidad.HasValue)
            {
                cantidad /= Globales.Unidades.GCUnidades.ConvertirSI(row.Idu2Cantidad.Value, 1);
            }

            if (row.Cantidad2.HasValue)
            {
                // When Cantidad2 is set, IduCantidad2 must also be set, or Value throws.
                cantidad *= Globales.Unidades.GCUnidades.ConvertirSI(row.IduCantidad2.Value, el.GetDataset().GetValor(row.Cantidad2.Value, row.IdtCantidad2));
            }

            // For a non-aggregated element the flow allocation is a percentage, so 50 multiplies
            // by 0.5, then the UA to UF factor applies.
            if (!el.EstaAgregado())
            {
                cantidad *= el.GetDataset().GetValor(row.Asignacion, row.IdtAsignacion) / 100;
                cantidad *= Globales.Unidades.GCUnidades.FactorUAaUF(el.GetDataset(), row);
            }
            // Dividing by the SI size of one reference unit expresses the quantity per reference
            // unit; if that size is 1000, 2500 becomes 2.5.
            cantidad /= Globales.Unidades.GCUnidades.ConvertirSI(unidadPara, 1);
            if (!el.EstaAgregado())
            {
                // Element allocation and repetitions: with 50 and 4, 2.5 becomes 2.5 × 0.5 × 4 =
                // 5.
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            }
            else
            {
                // For aggregated elements the value goes into cell [0,0] of a CResultado and
                // CalcularFlujoAgregado replaces the element-level scaling.
                BaseElementos.Totales.CResultado res = new();
                res.Get()[0, 0] = cantidad;
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                cantidad = res.Get()[0, 0];
            }
            return cantidad;
        }

        /// <summary>
        /// Calcula el factor de cantidad para un flujo de vehiculos.
        /// </summary>
        /// <param name="el">Elemento que contiene el flujo.</param>
        /// <param name="dsu">Dataset con fuentes del usuario.</param>
        /// <param name="vRow">Flujo de vehiculos que se convierte a unidades base.</param>
        /// <returns>Factor aplicado a la cantidad del flujo de vehiculos.</returns>
        protected static double FactorCVehiculo(CElemento el, DataSetsBase.DatasetsUsuario dsu, FlujoDataset vRow)
        {
            short unidadPara;
            bool porPasajero = false;
            if (vRow.IdDataset.HasValue)
            {
                _ = dsu.Datasets.TryCogerValor(vRow.IdDataset.Value, out DataSetsBase.Fuentes.Dataset datos);
                unidadPara = datos.IdUnidadPara;
                // Only datasets of the vehicle section give the per-passenger flag; others leave
                // it false.
                if (datos.Seccion == GEnums.TipoSeccion.Vehiculo)
                {
                    porPasajero = datos.Vehiculo_FK.PorPasajero;
                }
            }
            else if (vRow.IdSytaLia.HasValue)
            {
                unidadPara = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[vRow.IdSytaLia.Value].IdUnidadPara;
                if (Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[vRow.IdSytaLia.Value].Seccion == GEnums.TipoSeccion.Vehiculo)
                {
                    porPasajero = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[vRow.IdSytaLia.Value].Vehiculo_FK.PorPasajero;
                }
            }
            else
            {
                return 0;
            }
            double asignacion = el.GetDataset().GetValor(vRow.Asignacion, vRow.IdtAsignacion);
            // Unlike the general flow, the second quantity is added to the first, not multiplied.
            double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(vRow.IduCantidad, el.GetDataset().GetValor(vRow.Cantidad, vRow.IdtCantidad));
            if (vRow.Cantidad2.HasValue)
            {
                cantidad += Globales.Unidades.GCUnidades.ConvertirSI(vRow.IduCantidad2.Value, el.GetDataset().GetValor(vRow.Cantidad2.Value, vRow.IdtCantidad2));
            }

            double factor;
            // With a fuel quantity, the VehiculoFK flag overrides the dataset's, and factor is
            // fuel amount × SI(fuel unit) / SI(Idu2Cantidad unit) × distance; PorPasajero,
            // IduCombustible and Idu2Cantidad must then be set.
            if (vRow.VehiculoFK.CantidadCombustible.HasValue)
            {
                porPasajero = vRow.VehiculoFK.PorPasajero.Value;
                factor = el.GetDataset().GetValor(vRow.VehiculoFK.CantidadCombustible.Value, vRow.VehiculoFK.IdtCantidadCombustible);
                factor *= Globales.Unidades.GCUnidades.ConvertirSI(vRow.VehiculoFK.IduCombustible.Value, 1) / Globales.Unidades.GCUnidades.ConvertirSI(vRow.Idu2Cantidad.Value, 1);
                factor *= cantidad;
            }
            else
            {
                factor = cantidad;
            }
            // Scaled by the number of trips.
            factor *= el.GetDataset().GetValor(vRow.VehiculoFK.Viajes, vRow.VehiculoFK.IdtViajes);

            // Per passenger, allocation multiplies as it stands; otherwise it is a percentage, so
            // 40 becomes 0.4.
            if (!porPasajero)
            {
                asignacion /= 100;
            }
            // Non-aggregated elements get allocation and the UA to UF factor; aggregated ones get
            // allocation only when per passenger.
            if (!el.EstaAgregado())
            {
                factor *= asignacion;
                factor *= Globales.Unidades.GCUnidades.FactorUAaUF(el.GetDataset(), vRow);
            }
            else if (porPasajero)
            {
                factor *= asignacion;
            }
            // Expressed per reference unit, as in FactorCFlujoGeneral.
            factor /= Globales.Unidades.GCUnidades.ConvertirSI(unidadPara, 1);
            if (!el.EstaAgregado())
            {
                factor *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                factor *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            }
            else
            {
                BaseElementos.Totales.CResultado res = new();
                res.Get()[0, 0] = factor;
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                factor = res.Get()[0, 0];
            }
            return factor;
        }

        /// <summary>
        /// Calcula el factor de cantidad para un flujo ecoinvent.
        /// </summary>
        /// <param name="el">Elemento que contiene el flujo.</param>
        /// <param name="sRow">Flujo ecoinvent que se convierte a unidades base.</param>
        /// <returns>Factor aplicado a la cantidad del flujo ecoinvent.</returns>
        protected static double FactorCEcoinvent(CElemento el, FlujoEcoinvent sRow)
        {
            List<CDSFactor> factores = [];
            short? unidadBD = null;
            // Get fills a list of factors that is not used here; the returned unit divides the
            // quantity, and unidadBD is set when the process has a second reference unit.
            short unidadFactor = Ecoinvent.CFactor.Get(ref factores, sRow.IdEcoinvent, ref unidadBD, GEnums.Metodos.ILCD);
            factores.Clear();
            // The stored quantity is converted to SI before any scaling.
            double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad, el.GetDataset().GetValor(sRow.Cantidad, sRow.IdtCantidad));

            //Conversion factor 2
            if (unidadBD.HasValue)
            {
                // When unidadBD is set, the flow must carry Cantidad2 and IduCantidad2, or Value
                // throws.
                cantidad *= Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad2.Value, el.GetDataset().GetValor(sRow.Cantidad2.Value, sRow.IdtCantidad2));
                cantidad /= Globales.Unidades.GCUnidades.ConvertirSI(unidadBD.Value, 1);
            }

            // Unlike the other two helpers, flow allocation and the UA to UF factor apply here to
            // aggregated elements as well.
            cantidad *= el.GetDataset().GetValor(sRow.Asignacion, sRow.IdtAsignacion) / 100;
            cantidad *= Globales.Unidades.GCUnidades.FactorUAaUF(el.GetDataset(), sRow);
            // The unit returned by CFactor.Get divides the quantity, giving it per unit of that
            // factor.
            cantidad /= Globales.Unidades.GCUnidades.ConvertirSI(unidadFactor, 1);
            if (!el.EstaAgregado())
            {
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            }
            else
            {
                BaseElementos.Totales.CResultado res = new();
                res.Get()[0, 0] = cantidad;
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                cantidad = res.Get()[0, 0];
            }
            return cantidad;
        }

        /// <summary>
        /// Guarda los datos de un flujo o indicador para construir salidas de inventario.
        /// </summary>
        protected class CicCFlujo
        {
            /// <summary>
            /// categoria starts empty; the other fields keep their type defaults until set.
            /// </summary>
            public string categoria = "";
            public string nombre;
            public string ntipo;
            public short unidad1;
            public short? unidad2;
            public double cantidad;
            public double dqr;
        }
    }
}
