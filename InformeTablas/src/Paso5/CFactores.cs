/*
 * Turns a flow's impacts into report results by means of impact factors. CargarFactor adds a
 * quantity in SI times each factor into a result. The Factor methods share one pattern: a
 * calculable object built for the flow yields impacts, and dividing those by factor values
 * recovers the flow's amount. res is then rescaled from SI to that amount and scaled again, either
 * by the element's allocation and repetitions or, for aggregated elements, by
 * CalcularFlujoAgregado. FactorEcoinvent repeats GetCantidad's logic inline using Ecoinvent
 * factors, and it has no failure exit.
 */
using System.Collections.Generic;
using DataSetsBase.ACV;
using GEnums;
using BDFuentes;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using BaseElementos;
using ElEcoinvent;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseElementos.Combustibles;
using BaseElementos.Almacenes;
using BaseElementos.Consumos_energías;
using BaseElementos.Vehículos;
using BaseFuentes.Factor;

namespace InformeTablas.Paso5
{
	abstract class CFactores : CContador
    {
        protected CFactores(VInforme wnd) : base(wnd) { }
        /// <summary>
        /// Example: a quantity of 2 whose unit has an SI value of 1000 gives 2000, and a factor of
        /// 0.5 adds 1000 to that method's impact cell. Factors that share an impact add up in the
        /// same cell.
        /// </summary>
        protected static void CargarFactor(ref CResultado res, uint id, short idu_cantidad, double cantidad, Metodos metodo)
        {
            List<CDSFactor> lstFactores = [];
            GCFactores.GetFactoresCompuesto(ref lstFactores, id, metodo);
            double cantidadSI = GCUnidades.ConvertirSI(idu_cantidad, cantidad);
            foreach (CDSFactor f in lstFactores)
            {
                res.Get()[(byte)metodo, (byte)f.Impacto] += cantidadSI * f.Valor;
            }
            lstFactores.Clear();
        }

        /// <summary>
        /// Returns false only when the dataset factor lookup fails, and then res is left unchanged.
        /// The result of the SytaLia lookup is not checked. idu_cantidad and idu_cantidad2 are
        /// shared across method passes, so the rescaling uses the units of the last lookup made.
        /// </summary>
        private static bool GetCantidad(FlujoDataset r, CResultado res, ICalculable calculable)
        {
            double resFinal = 0, resFactor;
            short idu_cantidad = -1;
            short? idu_cantidad2 = null;
            List<CDSFactor> lstFactores = [];
            // Methods are tried in order until one yields a usable amount, and the methods after
            // it are then not computed.
            for (byte m = 0; m < PasoCalculo.NumMetodos; m++)
            {
                CResultado resFactorCargado = new();
                calculable.CalcularImpactos(ref resFactorCargado, (Metodos)m);
                lstFactores.Clear();
                if (r.IdDataset.HasValue)
                {
                    if (!CFactor.Get(ref lstFactores, r.IdDataset.Value, false, ref idu_cantidad, ref idu_cantidad2, (Metodos)m)) return false;
                }
                else if (r.IdSytaLia.HasValue)
                {
                    CFactor.Get(ref lstFactores, r.IdSytaLia.Value, true, ref idu_cantidad, ref idu_cantidad2, (Metodos)m);
                }
                else
                {
                    // A flow with neither a dataset nor a SytaLia id keeps res as given.
                    return true; //Caso del FlujoVacío.
                }
                foreach (CDSFactor f in lstFactores)
                {
                    // The amount is the impact divided by the factor value, times the SI value of
                    // one unit (and of one second unit when there is one). For example, impact 40,
                    // factor 8 and SI value 2 give 10.
                    if (!idu_cantidad2.HasValue)
                        resFactor = resFactorCargado.Get()[m, (byte)f.Impacto] / f.Valor * GCUnidades.ConvertirSI(idu_cantidad, 1);
                    else
                        resFactor = resFactorCargado.Get()[m, (byte)f.Impacto] / f.Valor * GCUnidades.ConvertirSI(idu_cantidad, 1) * GCUnidades.ConvertirSI(idu_cantidad2.Value, 1);
                    
                    // The first factor with a non-zero, non-NaN result is used. A zero factor with
                    // a zero impact gives NaN and is passed over.
                    if (resFactor != 0 && !double.IsNaN(resFactor))
                    {
                        resFinal = resFactor;
                        break;
                    }
                }
                if (resFinal != 0) break;
            }
            // res is in SI units, so it is first brought back to the flow's own unit or units, and
            // then multiplied by the amount found. If no amount was found, resFinal stays 0 and
            // everything is zeroed.
            res.MultiplicarPor(1 / GCUnidades.ConvertirSI(idu_cantidad, 1));
            if (idu_cantidad2.HasValue)
                res.MultiplicarPor(1 / GCUnidades.ConvertirSI(idu_cantidad2.Value, 1));
            res.MultiplicarPor(resFinal);
            return true;
        }
        protected static void FactorGeneral(CElemento el, ref CResultado res, FlujoDataset r)
        {
            // CElementoCalculo supplies the impacts from which GetCantidad recovers the amount.
            // Each sibling method below builds its own calculable type here, and otherwise runs
            // the same steps.
            CElementoCalculo calculable = new(el.GetDataset(), r, el);
            // If the dataset factors cannot be loaded, res is returned with no amount or
            // allocation scaling.
            if (!GetCantidad(r, res, calculable)) return;
            
            if (!el.EstaAgregado())
            {
                // Example: an allocation of 50 (percent) and 3 repetitions scale res by 0.5 × 3 =
                // 1.5.
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                // Aggregated elements take their scaling from the chain of aggregated flows
                // instead of from their own allocation.
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
        protected static void FactorCombustible(CElemento el, ref CResultado res, FlujoDataset r)
        {
            CCombustible calculable = new(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable)) return;
            
            if (!el.EstaAgregado())
            {
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
        protected static void FactorAlmacen(CElemento el, ref CResultado res, FlujoDataset r)
        {
            res.MultiplicarPor(-1); //Entradas y salidas de almacén se marcan como negativas para eliminar los flujos internos (eco. circular)
            CAlmacen calculable = new(el.GetDataset(), r, el);
            // The sign flip above carries through, since every later step only multiplies. If
            // GetCantidad fails, res is returned negated.
            if (!GetCantidad(r, res, calculable)) return;
            
            if (!el.EstaAgregado())
            {
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
        protected static void FactorVehiculo(CElemento el, ref CResultado res, FlujoDataset r)
        {
            CVehiculo calculable = new(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable)) return;
            
            if (!el.EstaAgregado())
            {
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
        protected static void FactorEnergia(CElemento el, ref CResultado res, FlujoDataset r)
        {
            CConsumoEnergia calculable = new(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable)) return;
            
            if (!el.EstaAgregado())
            {
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
        /// <summary>
        /// Unlike the other Factor methods, this is an instance method. Ecoinvent.CFactor.Get
        /// returns the first unit id directly and sets the second one through ref.
        /// </summary>
        protected void FactorEcoinvent(CElemento el, ref CResultado res, FlujoEcoinvent r)
        {
            CElEcoinvent calculable = new(el.GetDataset(), r);
            double resFinal = 0;
            short idu_cantidad = -1;
            short? idu_cantidad2 = null;

            for (byte m = 0; m < PasoCalculo.NumMetodos; m++)
            {
                CResultado resFactorCargado = new();
                calculable.CalcularImpactos(ref resFactorCargado, (Metodos)m);
                // A new factor list is made for each method and is cleared after use.
                List<CDSFactor> lstFactores = [];
                idu_cantidad = Ecoinvent.CFactor.Get(ref lstFactores, r.IdEcoinvent, ref idu_cantidad2, (Metodos)m);
                foreach (CDSFactor f in lstFactores)
                {
                    double resFactor;
                    if (!idu_cantidad2.HasValue)
                        resFactor = resFactorCargado.Get()[m, (byte)f.Impacto] / f.Valor * GCUnidades.ConvertirSI(idu_cantidad, 1);
                    else
                        resFactor = resFactorCargado.Get()[m, (byte)f.Impacto] / f.Valor * GCUnidades.ConvertirSI(idu_cantidad, 1) * GCUnidades.ConvertirSI(idu_cantidad2.Value, 1);

                    if (resFactor != 0 && !double.IsNaN(resFactor))
                    {
                        resFinal = resFactor;
                        break;
                    }
                }
                lstFactores.Clear();
                // As in GetCantidad, a non-zero amount stops the search over methods. If no amount
                // is found, resFinal stays 0 and res is zeroed.
                if (resFinal != 0) break;
            }
            res.MultiplicarPor(1 / GCUnidades.ConvertirSI(idu_cantidad, 1));
            if (idu_cantidad2.HasValue )
                res.MultiplicarPor(1 / GCUnidades.ConvertirSI(idu_cantidad2.Value, 1));
            res.MultiplicarPor(resFinal);
            
            // The final allocation step is the same as in the Factor methods above.
            if (!el.EstaAgregado())
            {
                double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
    }
}
