using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using BaseElementos.Elementos;
using BaseFuentes.Factor;
using BDFuentes.ConvertirDataset;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using FlujosElementalesDS;
using GEnums;
using Globales;
using static Globales.Fuentes;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using GMsj;
using Traductor;

namespace Aire.ConvertirADataset
{
    // Clase que presenta el formulario para ver el progreso, llama a la clase que calcula los flujos elementales de los elementos
    // y presenta diferentes mensajes informativos.
    class CConvertir
    {
        readonly CicloVida.CCicloVida acv;
        VCalculando vcalc;
        TaskScheduler uiContext;
        readonly VConvertir padre;
        readonly TipoSeccion tabla;
        readonly short idUnidad1;
        readonly short? idUnidad2;
        readonly bool por_pasajero;
        readonly bool aereo;

        // Factor del elemento si es agregado
        static void CalcularFlujoAgregado(ref double totales,CElemento el)
        {
            // Walks the chain of aggregated links upward, starting from this element. Each step
            // divides out the units of the aggregated element and multiplies in quantity,
            // allocation and the FactorUAaUF conversion of the linking row. This continues until
            // no element aggregates the current id.
            DataSetsBase.DatasetACV dsa = el.GetDataset();
            ushort idElemento = el.GetDatosBase().Id;
            bool bucle = true;
            // The loop ends only after a match sets bucle to false and no further element
            // aggregates the new idElemento. If no row ever matches idElemento, bucle stays true and the outer
            // while never finishes.
            while (bucle)
                foreach (DataSetsBase.ACV.Elemento e in dsa.Elementos)
                    if (e.FlujoEcoinventAgregadoFK != null)
                        foreach (DataSetsBase.ACV.FlujoEcoinventAgregado rea in e.FlujoEcoinventAgregadoFK)
                        {
                            // Only the row whose aggregated element is the current one
                            // contributes. Its factor is applied once, and the chain then moves on
                            // to the aggregating element.
                            if (idElemento == rea.IdElementoAgregado)
                            {
                                double valfactor;
                                // Divides by the SI size of the aggregated element's unit, so the
                                // total is expressed per one SI unit. For example, a unit whose
                                // ConvertirSI(u, 1) is 1000 scales totales by 1/1000.
                                valfactor = 1 / GCUnidades.ConvertirSI(rea.IduElementoAgregado, 1);
                                totales = totales * valfactor ;
                                if (rea.IduElementoAgregado2.HasValue)
                                {
                                    valfactor =1 / GCUnidades.ConvertirSI(rea.IduElementoAgregado2.Value, 1);
                                    totales = totales * valfactor ;
                                }
                                // The quantity read from the dataset is already converted to SI.
                                // The second quantity multiplies in only when its unit is set.
                                double valfactortemp = GCUnidades.ConvertirSI(rea.IduCantidad, dsa.GetValor(rea.Cantidad, rea.IdtCantidad));
                                if (rea.IduCantidad2.HasValue)
                                {
                                    valfactortemp*=GCUnidades.ConvertirSI(rea.IduCantidad2.Value, dsa.GetValor(rea.Cantidad2.Value, rea.IdtCantidad2));
                                }
                                // Allocation is stored as a percentage. A value of 50 halves the
                                // factor.
                                valfactortemp *= dsa.GetValor(rea.Asignacion, rea.IdtAsignacion) / 100;
                                valfactortemp *= GCUnidades.FactorUAaUF(dsa, rea);
                                totales = totales * valfactortemp;

                                // Moves up one level. The scan below decides whether that element
                                // is itself aggregated and the chain must continue.
                                idElemento = rea.IdElemento;
                                bucle = false;
                                 
                                foreach (DataSetsBase.ACV.Elemento ea in dsa.Elementos)
                                    if (ea.FlujoEcoinventAgregadoFK != null)
                                        foreach (DataSetsBase.ACV.FlujoEcoinventAgregado fuea in ea.FlujoEcoinventAgregadoFK)
                                            if (fuea.IdElementoAgregado == idElemento)
                                            {
                                                bucle = true;
                                                break;
                                            }
                                // Leaves the inner foreach because idElemento has changed. The outer
                                // while then restarts the scan with the new id.
                                if (bucle)
                                    break;
                            }
                        }
        }
        // Factor de un flujo de un proceso genérico.
        static bool FactorCGeneral(out double ret, CElemento el, FlujoDataset row)
        {
            short idu = 0;
            short? idu2 = null;
            List<Globales.CDSFactor> factores = new List<Globales.CDSFactor>();
            // A row linked to a user dataset fails the whole conversion if its factor cannot be
            // read. A SytaLia row ignores the result of CFactor.Get. A row with neither source
            // contributes zero but still counts as success.
            if (row.IdDataset.HasValue)
            {
                if (!CFactor.Get(ref factores, row.IdDataset.Value, false, ref idu, ref idu2, Metodos.IPCC2013))
                {
                    ret = 0;
                    return false;
                }
            }
            else if (row.IdSytaLia.HasValue)
                CFactor.Get(ref factores, row.IdSytaLia.Value, true, ref idu, ref idu2, Metodos.IPCC2013);
            else
            {
                ret = 0;
                return true;
            }
            double f = el.GetDataset().GetValor(row.Cantidad, row.IdtCantidad);
            // Cantidad1 * u1 / (u2)
            f *= GCUnidades.ConvertirSI(row.IduCantidad, 1);
            // The row's own second unit is used only when the source factor declares no reference
            // unit of its own. When idu2 is set, it takes precedence.
            if (row.Idu2Cantidad.HasValue && !idu2.HasValue)
                f /= GCUnidades.ConvertirSI(row.Idu2Cantidad.Value, 1);
            if (idu2.HasValue)
                f /= GCUnidades.ConvertirSI(idu2.Value, 1);

            // Con u2: Cantidad1 * u1 / (u2 / Cantidad2 * u2)
            if (idu2.HasValue || row.Idu2Cantidad.HasValue)
            {
                if (row.Cantidad2.HasValue)
                {
                    f *= el.GetDataset().GetValor(row.Cantidad2.Value, row.IdtCantidad2);
                    f *= GCUnidades.ConvertirSI(row.IduCantidad2.Value, 1);
                }
            }
            // Row allocation and the FactorUAaUF conversion are skipped for aggregated elements.
            // CalcularFlujoAgregado applies the equivalent allocation and conversion from the
            // linking row instead.
            if (!el.EstaAgregado())
            {
                f *= el.GetDataset().GetValor(row.Asignacion, row.IdtAsignacion) / 100;
                f *= GCUnidades.FactorUAaUF(el.GetDataset(), row);
            }
            // Divides by the SI size of the factor's unit, so the result multiplies compound
            // quantities that are expressed per factor unit.
            f /= GCUnidades.ConvertirSI(idu,1);
            // Element allocation (a percentage) and repetitions apply only to elements that are
            // not aggregated. For example, 80 % allocation with 3 repetitions multiplies f by 2.4.
            if (!el.EstaAgregado())
            { f *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones); }
            else
            {
                CalcularFlujoAgregado(ref f, el); //Si es un flujo de un agregado obtenemos el factor principal y multiplicamos por el factor del agregado
            }
            ret = f;
            return true;
        }

        // Factor de un flujo elemental de origen vehiculo, transporte, soportes de información, etc.
        static bool FactorCVehiculo(out double ret, CElemento el, FlujoDataset sRow)
        {
            List<Globales.CDSFactor> factores = new List<Globales.CDSFactor>();
            short idu = 0;
            short? idu2 = null;
            bool ppasajero = false;
            Vehiculo row = sRow.VehiculoFK;
            if (sRow.IdDataset.HasValue)
            {
                // The per-passenger flag is taken from the user dataset only if the dataset
                // section is Vehiculos. A failed user-dataset read is not treated as an error
                // here, and the flag then stays false.
                if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) != ResultadoBDOnline.Error)
                {
                    if (!dsu.Datasets.TryCogerValor(sRow.IdDataset.Value, out DataSetsBase.Fuentes.Dataset dioFuente))
                    {
                        ret = 0;
                        return false;
                    }
                    if (dioFuente.Seccion == TipoSeccion.Vehiculo)
                        ppasajero = dioFuente.Vehiculo_FK.PorPasajero;
                }
                if (!CFactor.Get(ref factores, sRow.IdDataset.Value, false, ref idu, ref idu2, Metodos.IPCC2013))
                {
                    ret = 0;
                    return false;
                }
            }
            else if (sRow.IdSytaLia.HasValue)
            {
                CFactor.Get(ref factores, sRow.IdSytaLia.Value, true, ref idu, ref idu2, Metodos.IPCC2013);
                // Datasets is indexed directly, so IdSytaLia must exist in the SytaLia source.
                if (GCFuentes.SytaLia.GetDS.Datasets[sRow.IdSytaLia.Value].Seccion == TipoSeccion.Vehiculo)
                    ppasajero = GCFuentes.SytaLia.GetDS.Datasets[sRow.IdSytaLia.Value].Vehiculo_FK.PorPasajero;
            }
            else
            {
                ret = 0;
                return true;
                }
            double f;



            //Sin por pasajero = denominador * distancia * repeticiones * numero usuario
            //Con por pasajero = consumo * denominador * % usuario * distancia * repeticiones * numero usuario
            // El numador número de usuario / 100 si no es por pasajero en el elemento.
            double numerador = el.GetDataset().GetValor(sRow.Asignacion, sRow.IdtAsignacion);

            // Distancia + distancia2
            double distancia = GCUnidades.ConvertirSI(sRow.IduCantidad, el.GetDataset().GetValor(sRow.Cantidad, sRow.IdtCantidad));
            if (sRow.Cantidad2.HasValue)
                distancia += GCUnidades.ConvertirSI(sRow.IduCantidad2.Value, el.GetDataset().GetValor(sRow.Cantidad2.Value, sRow.IdtCantidad2));

            // Without a fuel quantity, the factor is distance only and keeps the per-passenger
            // flag from the source dataset. With a fuel quantity, the row's own PorPasajero
            // replaces that flag. Consumption is converted from fuel units per the row's second
            // unit, and Idu2Cantidad and IduCombustible must then be set.
            if (!row.CantidadCombustible.HasValue)
            {
                f = distancia;
            }
            else
            {
                ppasajero = row.PorPasajero.Value;
                f = el.GetDataset().GetValor(row.CantidadCombustible.Value, row.IdtCantidadCombustible);
                f *= GCUnidades.ConvertirSI(row.IduCombustible.Value, 1) / GCUnidades.ConvertirSI(sRow.Idu2Cantidad.Value, 1);
                f *= distancia;
            }
            // Multiplies by the number of trips.
            f *= el.GetDataset().GetValor(row.Viajes, row.IdtViajes);

            // En caso de ser por pasajero ignoramos el número de usuario
            if (!ppasajero)
                numerador /= 100;

            // For aggregated elements, the passenger count is still applied, but the percentage
            // allocation and FactorUAaUF are left to CalcularFlujoAgregado.
            if (!el.EstaAgregado())
            {
                f *= numerador;
                f *= GCUnidades.FactorUAaUF(el.GetDataset(), sRow);
            }
            else if(ppasajero)
                f *= numerador;


            f /= GCUnidades.ConvertirSI(idu,1);

            if (!el.EstaAgregado())
                f *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            else
            {
                CalcularFlujoAgregado(ref f, el); //Si es un flujo de un agregado obtenemos el factor principal y multiplicamos por el factor del agregado
            }
            ret = f;
            return true;
        }

        // Factor de un flujo asociado con un proceso de la base de datos Ecoinvent.
        static double FactorCEcoinvent(CElemento el, FlujoEcoinvent sRow)
        {
            List<Globales.CDSFactor> factores = new List<Globales.CDSFactor>();
            short? idu2 = null;
            // Only the unit information from the factor is needed here, so the compound list is
            // cleared straight away.
            short idu = Ecoinvent.CFactor.Get(ref factores, sRow.IdEcoinvent, ref idu2, Metodos.IPCC2013);
            factores.Clear();

            double f = GCUnidades.ConvertirSI(sRow.IduCantidad, el.GetDataset().GetValor(sRow.Cantidad, sRow.IdtCantidad));
            // The second quantity and the division by the reference unit apply only when the
            // Ecoinvent factor has a reference unit. IduCantidad2 and Cantidad2 must then be set.
            if (idu2.HasValue)
            {
                f *= GCUnidades.ConvertirSI(sRow.IduCantidad2.Value, el.GetDataset().GetValor(sRow.Cantidad2.Value, sRow.IdtCantidad2));
                f /= GCUnidades.ConvertirSI(idu2.Value, 1);
            }
            f *= el.GetDataset().GetValor(sRow.Asignacion, sRow.IdtAsignacion) / 100;
            f *= GCUnidades.FactorUAaUF(el.GetDataset(), sRow);
            f /= GCUnidades.ConvertirSI(idu, 1);

            if (!el.EstaAgregado())
                f *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            else
            {
                CalcularFlujoAgregado(ref f, el); //Si es un flujo de un agregado obtenemos el factor principal y multiplicamos por el factor del agregado
            }
            return f;
        }

        // Constructor. Se le proporciona el ciclo de vida que queremos obtener sus flujos elementales,
        // el padre que ejecuta esta clase y mensajes que hay que presentar.
        public CConvertir(CicloVida.CCicloVida acv, VConvertir padre, TipoSeccion tabla, short idUnidad1, short? idUnidad2, bool por_pasajero, bool aereo)
        { 
            this.acv = acv;
            this.padre = padre;
            this.tabla = tabla;
            this.idUnidad1 = idUnidad1;
            this.idUnidad2 = idUnidad2;
            this.por_pasajero = por_pasajero;
            this.aereo = aereo;

        }

        // Muestra la ventana de calculo. Lanza el cálculo de los flujos y añade un método finalizador al terminar.
        public void Iniciar()
        {
            // A failure reading user datasets closes the window without computing anything.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                padre.Cerrar();
                return;
            }

            //Comprobar nombre
            if (GCFuentes.SytaLia.GetDS.Datasets.Any(x => x.Value.Nombre.EsIgual(acv.GetDatosEntorno().Nombre)))
            {
                MsgBox.Ver(UILocal.Cadena<App>("Dataset already exists."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                padre.Cerrar();
                return;
            }
            if (dsu.Datasets.Any(x => x.Value.Nombre.EsIgual(acv.GetDatosEntorno().Nombre)))
            {
                if (MsgBox.Ver(UILocal.Cadena<App>("Dataset already exists. Do you want to overwrite it?"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    padre.Cerrar();
                    return;
                }
            }

            // The progress window is created on the UI thread. The scheduler is captured here so
            // the final step can return to this thread.
            vcalc = new VCalculando() { Owner = Application.Current.MainWindow};
            vcalc.Show();
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() =>
            {
                HcIniciarFlujosElementales();
            });
        }

        /// <summary>
        /// Runs on the UI thread. A cancelled calculation is not saved, and the window closes
        /// either way. The success message appears only when Guardar reports success.
        /// </summary>
        private void F_cFinFlujosElementales(ref Dictionary<long, CFlujo> flujos, bool cancelado,double dqr)
        {
            bool correcto = false;
            if (!cancelado)
                correcto = BDFuentes.ConvertirDataset.CConvertir.Guardar(tabla, flujos, dqr, acv.GetDatosEntorno().Nombre, acv.GetDatosEntorno().Descripcion, acv.GetDatosEntorno().HuellaDeCarbono, idUnidad1, idUnidad2, por_pasajero, aereo);
            vcalc.Close();
            vcalc = null;
            flujos = null;
            if (correcto)
                MsgBox.Ver(UILocal.Cadena<App>("LCA Converted OK"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
            padre.Cerrar();
        }
        // Método que inicializa el contador de progreso con los flujos elementales de todo el ciclo de vida.
        void HIniciarContadorFlujos(CicloVida.CCicloVida cv)
        {
            // The progress maximum is the number of rows in the three flow lists of this life
            // cycle only. It is reset at each recursion into a subenvironment.
            int max = 0;
            foreach (CElemento e in cv.GetElementos())
            {
                if (e.GetDatosBase().FlujoDatasetFK != null)
                    max += e.GetDatosBase().FlujoDatasetFK.Count;
                if (e.GetDatosBase().FlujoElementalFK != null)
                    max += e.GetDatosBase().FlujoElementalFK.Count;
                if (e.GetDatosBase().FlujoEcoinventFK != null)
                    max += e.GetDatosBase().FlujoEcoinventFK.Count;
            }
            vcalc.SetMaximo(max);
            vcalc.SetValor(0);
        }
        // Método que inicializa el cálculo de los flujos elementales.
        void HcIniciarFlujosElementales()
        {
            Dictionary<long, CFlujo> flujos = new Dictionary<long, CFlujo>(); // Diccionario que almacena los flujos elementales agrupados por id del flujo.
            // CalcularElementos returns true when cancelled. It also returns true when reading
            // the compounds or a factor fails, and the result is then not saved.
            bool cancelado = CalcularElementos(acv, ref flujos, 1);
            double dqr = 0;
            ushort cEl = 0;
            foreach (var e in acv.GetElementos())
            {
                dqr += e.GetDQR();
                cEl++;
            }
            // The DQR is the plain mean over top-level elements. With no elements, cEl is zero and
            // the division gives NaN.
            dqr /= cEl;
            // Nos volvemos al main thread para actualizar la ventana de calculo que esta en 
            // el main thread y para añadir una tarea final despues del calculo de los flujos elementales
            _ = Task.Factory.StartNew(() =>
            {
                F_cFinFlujosElementales(ref flujos, cancelado,dqr);
            }, CancellationToken.None, TaskCreationOptions.None, uiContext);
        }
        // Método que calcula elemento a elemento recursivamente los flujos elementales.
        bool CalcularElementos(CicloVida.CCicloVida cv, ref Dictionary<long, CFlujo> flujos, double factor)
        {
            // Each level, including subenvironments, reinitialises the progress counter.
            HIniciarContadorFlujos(cv);
            if (GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> compuestos) == ResultadoBDOnline.Error)
                return true;

            foreach (CElemento el in cv.GetElementos())
            {
                vcalc.SetTexto(el.GetDatosBase().Nombre);
                // Tipo datasets.
                if (el.GetDatosBase().FlujoDatasetFK != null)
                {
                    foreach (var r in el.GetDatosBase().FlujoDatasetFK)
                    {
                        // Storage rows subtract their flows, because CantidadFlujoElementalAlmacen
                        // passes a negated factor. Vehicle rows use the vehicle factor, and
                        // everything else uses the general one.
                        if (r.Tipo == TipoSeccion.Almacen)
                        {
                            if(!CantidadFlujoElementalAlmacen(cv,el,r,compuestos, ref flujos, factor)) return true;
                        }
                        else if (r.Tipo == TipoSeccion.Vehiculo)
                        {
                            if (!CantidadFlujoElementalVehiculo(cv, el, r, compuestos, ref flujos, factor)) return true;
                        }
                        else
                            if (!CantidadFlujoElementalGeneral(cv, el, r, compuestos, ref flujos, factor)) return true;
                        if (vcalc.GetCancelado())
                            return true;
                    }

                }
                // Tipo flujos elementales
                if (el.GetDatosBase().FlujoElementalFK != null)
                {
                    foreach (var r in el.GetDatosBase().FlujoElementalFK) 
                    {
                        CantidadFlujoElementalFlujoElemental(cv,el,r, ref flujos,factor);
                        if (vcalc.GetCancelado()) 
                            return true;
                    }

                }
                // Tipo Ecoinvent
                if (el.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                {
                    if (!CantidadFlujoElementalEcoinvent(cv, el, ref flujos,factor)) return true;
                    if (vcalc.GetCancelado())
                        return true;
                }

            }

            // Calculamos flujos de subentornos si el calculo no se ha cancelado
            if (!vcalc.GetCancelado())
                foreach (CElemento el in cv.GetElementos())
                    if (el.GetDatosBase().Tipo == TipoElemento.Subentorno)
                        if (!CantidadFlujoElementalSubentorno(cv, el, ref flujos,factor)) return true;

            return false;
        }

        // Método que añade a los flujos elementales totales un flujo en base a un flujo elemental de una fuente.
        static void CantidadFlujoElementalFuente(ref Dictionary<long, CFlujo> flujos, DatasetCompuesto rowfe, double factor)
        {
            bool esNuevo = false;
            // Flows are keyed by compound id, so the same compound from different sources
            // accumulates into one entry. The unit is fixed by the first contribution.
            if (!flujos.TryGetValue(rowfe.IdCompuesto, out CFlujo item))
            {
                item = new CFlujo();
                flujos.Add(rowfe.IdCompuesto, item);
                esNuevo = true;
            }
            if (esNuevo)
            {
                Compuesto fe = GCFactores.Tabla[rowfe.IdCompuesto];
                item.id = fe.Id;
                item.unidad1 = GCUnidades.GetIdUnidadSI(rowfe.IduCantidad);
            }
            double f = factor;
            // Converts the compound quantity to SI before scaling by the accumulated factor.
            f *= GCUnidades.ConvertirSI(rowfe.IduCantidad, rowfe.Cantidad);
            item.cantidad += f;
        }

        // Factor por si el elemento es coproducto en relación con otro elemento.
        static double GetFactorCoproducto(CicloVida.CCicloVida cv, CElemento el)
        {
            // Starts from 100 %. Each co-product whose upstream chain contains this element
            // subtracts its allocation percentage. For example, one co-product with 30 % leaves
            // 0.7.
            double factor = 100;
            foreach (CElemento e in cv.GetElementos())
                if (e.GetDatosBase().Tipo == TipoElemento.Coproducto) /*Sistema de sustitución*/
                {
                    // Breadth-first search over relations toward the origin, starting at the
                    // co-product. lips collects every element that feeds it, with no duplicates.
                    LinkedList<int> lips = new LinkedList<int>();
                    lips.AddLast((int)e.GetDatosBase().Id);
                    LinkedListNode<int> ltemp = lips.First;
                    while (ltemp != null)
                    {
                        foreach (var r in el.GetDataset().Relaciones)
                            if (r.IdDestino == ltemp.Value)
                                if (lips.Find(r.IdOrigen) == null)
                                    lips.AddLast(r.IdOrigen);
                        ltemp = ltemp.Next;
                    }
                    ltemp = lips.Last;
                    while (ltemp != null)
                    {
                        if (el.GetDatosBase().Id == ltemp.Value)
                        {
                            factor -= el.GetDataset().GetValor(e.GetDatosBase().Asignacion, e.GetDatosBase().IdtAsignacion);
                            break;
                        }
                        ltemp = ltemp.Previous;
                    }
                    lips.Clear();
                }
            return factor/100;
        }

        // Método que añade a los flujos elementales totales un flujo en base a un flujo elemental general.
        bool CantidadFlujoElementalGeneral(CicloVida.CCicloVida cv,CElemento el, FlujoDataset r,List<DatasetCompuesto> compuestos, ref Dictionary<long, CFlujo> flujos, double factor)
        {
            if (!FactorCGeneral(out double ret, el, r)) return false;
            ret *= factor * GetFactorCoproducto(cv,el);
            if (r.IdDataset != null)
                foreach (DatasetCompuesto rowfe in compuestos.Where(x => x.IdDataset == r.IdDataset.Value))
                {
                    CantidadFlujoElementalFuente(ref flujos, rowfe, ret);
                    if (vcalc.GetCancelado()) break;
                }
            if (r.IdSytaLia != null)
                foreach (DatasetCompuesto rowfe in GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia.Value))
                {
                    CantidadFlujoElementalFuente(ref flujos, rowfe, ret);
                    if (vcalc.GetCancelado()) break;
                }
            vcalc.Añadir();
            return true;
        }

        // Método que añade a los flujos elementales totales un flujo en base a un flujo elemental de almacen.
        bool CantidadFlujoElementalAlmacen(CicloVida.CCicloVida cv,CElemento el, FlujoDataset r,List<DatasetCompuesto> compuestos, ref Dictionary<long, CFlujo> flujos,double factor)
        {
            if (!FactorCGeneral(out double ret, el, r)) return false;
            ret *= factor * GetFactorCoproducto(cv, el);
            if (r.IdDataset != null)
                foreach (DatasetCompuesto rowfe in compuestos.Where(x => x.IdDataset == r.IdDataset.Value))
                {
                    // Storage flows are subtracted from the totals.
                    CantidadFlujoElementalFuente(ref flujos, rowfe, -ret);
                    if (vcalc.GetCancelado()) break;
                }
            if (r.IdSytaLia != null)
                foreach (DatasetCompuesto rowfe in GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia.Value))
                {
                    CantidadFlujoElementalFuente(ref flujos, rowfe, -ret);
                    if (vcalc.GetCancelado()) break;
                }
            vcalc.Añadir();
            return true;
        }

        // Método que añade a los flujos elementales totales un flujo en base a un flujo elemental de vehiculos, transportes, etc.
        bool CantidadFlujoElementalVehiculo(CicloVida.CCicloVida cv,CElemento el, FlujoDataset r,List<DatasetCompuesto> compuestos, ref Dictionary<long, CFlujo> flujos,double factor)
        {
            if (!FactorCVehiculo(out double ret, el, r)) return false;
            ret *= factor * GetFactorCoproducto(cv, el);
            if (r.IdDataset != null)
                foreach (DatasetCompuesto rowfe in compuestos.Where(x => x.IdDataset == r.IdDataset.Value))
                {
                    CantidadFlujoElementalFuente(ref flujos, rowfe, ret);
                    if (vcalc.GetCancelado()) break;
                }
            if (r.IdSytaLia != null)
                foreach (DatasetCompuesto rowfe in GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia.Value))
                {
                    CantidadFlujoElementalFuente(ref flujos, rowfe, ret);
                    if (vcalc.GetCancelado()) break;
                }
            vcalc.Añadir();
            return true;
        }

        // Método que añade a los flujos elementales totales un flujo en base a un flujo elemental sin rellenar.
        void CantidadFlujoElementalFlujoElemental(CicloVida.CCicloVida cv,CElemento el, FlujoElemental r, ref Dictionary<long, CFlujo> flujos, double factor)
        {
            // Unlike source flows, the unit here is overwritten by every contribution, so the last
            // row decides the unit stored for this compound.
            if (!flujos.TryGetValue(r.IdFlujoElemental, out CFlujo item))
            {
                item = new CFlujo();
                Compuesto fe = GCFactores.Tabla[r.IdFlujoElemental];
                item.id = fe.Id;
                flujos.Add(r.IdFlujoElemental, item);
            }

            double cant = el.GetDataset().GetValor(r.Cantidad,r.IdtCantidad);
            cant *= GCUnidades.ConvertirSI(r.IduCantidad, 1);

            cant *= factor;
            if (!el.EstaAgregado())
            {
                cant *= el.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion) / 100;
                cant *= GCUnidades.FactorUAaUF(el.GetDataset(), r);
            }
            if (!el.EstaAgregado())
                cant *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
            else
            {
                CalcularFlujoAgregado(ref cant, el); //Si es un flujo de un agregado obtenemos el factor principal y multiplicamos por el factor del agregado
            }
            // The co-product factor is applied after the aggregated-chain factor, so both scale
            // the same quantity.
            item.cantidad += cant * GetFactorCoproducto(cv, el);
            item.unidad1 = GCUnidades.GetIdUnidadSI(r.IduCantidad);

            vcalc.Añadir();
        }

        // Método que añade a los flujos elementales totales los flujos en base a flujos de ecoinvent.
        bool CantidadFlujoElementalEcoinvent(CicloVida.CCicloVida cv,CElemento el, ref Dictionary<long, CFlujo> flujos,double factor)
        {
            foreach (var e in el.GetDatosBase().FlujoEcoinventFK)
            {
                double factortemp = FactorCEcoinvent(el, e);
                factortemp *= factor * GetFactorCoproducto(cv, el);
                List<DataSetsBase.Ecoinvent.Compuesto> compEco = new List<DataSetsBase.Ecoinvent.Compuesto>();
                // A failure loading the Ecoinvent compounds aborts the calculation. Cancellation
                // only stops the loop and still reports success.
                if (!GCFuentes.Ecoinvent.Flujos.GetCompuestos(e.IdEcoinvent, ref compEco)) return false;

                foreach (DataSetsBase.Ecoinvent.Compuesto ce in compEco)
                {
                    CantidadFlujoElementalFuente(ref flujos, new DatasetCompuesto() { IdCompuesto = ce.IdCompuesto, Cantidad = (double)ce.Cantidad, IduCantidad = ce.IdU_Cantidad }, factortemp);
                    if (vcalc.GetCancelado()) break;
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado()) break;
            }
            return true;
        }

        // Método que añade a los flujos elementales totales un proceso de un subentorno. Llamada recursiva.
        bool CantidadFlujoElementalSubentorno(CicloVida.CCicloVida cv,CElemento el, ref Dictionary<long, CFlujo> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;
            // A subenvironment with no target environment contributes nothing and is not an error.
            if (!sub.IdEntornoApuntado.HasValue)
                return true;
            // Scales by the ratio of functional units. For example, a subenvironment FU of 2
            // against an environment FU of 4 gives 0.5, before repetitions and allocation are
            // applied.
            double repeticiones = el.GetDataset().GetValor(sub.UFSubentorno,sub.IdtUFSubentorno);
            repeticiones /= el.GetDataset().GetValor(sub.UFEntorno,sub.IdtUFEntorno);
            if (!el.EstaAgregado())
            {
                repeticiones *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                repeticiones *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
            }

            repeticiones *= factor * GetFactorCoproducto(cv, el);

            using (var cvtemp = new CicloVida.CCicloVida())
            {
                // The nested life cycle is loaded into a temporary object that is disposed after
                // use. Its flows accumulate into the same dictionary with the combined factor.
                cvtemp.AsignarCicloVida(sub.IdEntornoApuntado.Value);

                // Inverts the cancel flag, so false means the caller must stop.
                return !CalcularElementos(cvtemp, ref flujos, repeticiones);
            }

        }

    }
}
