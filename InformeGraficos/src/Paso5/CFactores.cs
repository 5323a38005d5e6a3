/*
 * Turns stored emission factors into impact results for report elements. CargarFactor adds
 * factor-weighted quantities straight into a result matrix. The Factor* methods instead scale a
 * result that is already filled: each builds a calculable for its element kind and derives a
 * quantity by comparing that calculable's own impacts with the looked-up factors. It then applies
 * either the element's allocation and repetitions or, for aggregated elements, the chain walk in
 * CFlujoAgregado. GetCantidad holds the shared derivation, and FactorEcoinvent repeats it inline
 * with a lookup that returns the unit id directly.
 */
using DataSetsBase.ACV;
using GEnums;
using System.Collections.Generic;

namespace InformeGraficos.Paso5
{
    abstract class CFactores : CContador
    {
        protected CFactores(VInforme wnd) : base(wnd)
        {
        }
        /// <summary>
        /// Adds into res rather than overwriting it, so repeated calls for several ids under the
        /// same method accumulate in the cells [metodo, impacto]. Each cell gains the SI-converted
        /// quantity times the factor value; for example, an SI quantity of 2 and a factor of 0.5
        /// add 1.
        /// </summary>
        protected static void CargarFactor(ref BaseElementos.Totales.CResultado res, uint id, short idu_cantidad, double cantidad, GEnums.Metodos metodo)
        {
            List<Globales.CDSFactor> lstFactores = new List<Globales.CDSFactor>();

            Globales.FlujosElementales.GCFactores.GetFactoresCompuesto(ref lstFactores, id, metodo);

            var cantidadSI = Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, cantidad);
            foreach (var factor in lstFactores)
            {
                res.Get()[(byte)metodo, (byte)factor.Impacto] += cantidadSI * factor.Valor;
            }

            lstFactores.Clear();
        }


        /// <summary>
        /// Scales res by the element's quantity, recovered as the calculable's impact divided by
        /// the matching factor value. Returns false only when the IdDataset factor lookup fails,
        /// leaving res untouched. Returns true without any scaling when the flow has neither
        /// IdDataset nor IdSytaLia.
        /// </summary>
        static private bool GetCantidad(FlujoDataset r, BaseElementos.Totales.CResultado res, BaseElementos.ICalculable calculable)
        {
            double resFinal = 0;
            // The lookups fill idu_cantidad and idu_cantidad2 through ref, and these keep the
            // values from the last method tried. Those are the units used for the final scaling
            // after the loop.
            short idu_cantidad = -1;
            short? idu_cantidad2;

            idu_cantidad2 = null;


            List<Globales.CDSFactor> lstFactores = new List<Globales.CDSFactor>();
            // Methods are tried in enum order, and the first one that yields a usable ratio stops
            // the loop; later methods are not evaluated.
            for (byte metAdd = 0; metAdd < (byte)Metodos.MAXV; metAdd++)
            {
                // A fresh result is built for each method, so impacts computed for an earlier
                // method do not leak into this method's ratio.
                BaseElementos.Totales.CResultado resFactorCargado = new BaseElementos.Totales.CResultado();
                calculable.CalcularImpactos(ref resFactorCargado, (GEnums.Metodos)metAdd);

                lstFactores.Clear();
                if (r.IdDataset != null)
                {
                    if (!BaseFuentes.Factor.CFactor.Get(ref lstFactores, (uint)r.IdDataset!, false, ref idu_cantidad, ref idu_cantidad2, (GEnums.Metodos)metAdd))
                    {
                        return false;
                    }
                }
                else
                if (r.IdSytaLia != null)
                {
                    BaseFuentes.Factor.CFactor.Get(ref lstFactores, (uint)r.IdSytaLia, true, ref idu_cantidad, ref idu_cantidad2, (GEnums.Metodos)metAdd);
                }
                else
                {
                    return true;
                }

                foreach (var factor in lstFactores)
                {
                    double resFactor;

                    // Dividing the impact by the factor gives the quantity in the factor's unit,
                    // which is then converted to SI using the first unit and, when present, the
                    // second.
                    if (idu_cantidad2 == null)
                    {
                        resFactor = resFactorCargado.Get()[metAdd, (byte)factor.Impacto] / factor.Valor * Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1);
                    }
                    else
                    {
                        resFactor = resFactorCargado.Get()[metAdd, (byte)factor.Impacto] / factor.Valor * Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1) * Globales.Unidades.GCUnidades.ConvertirSI((short)idu_cantidad2, 1);
                    }

                    // A zero ratio or NaN (0/0 gives NaN) is skipped, so the next factor, or the
                    // next method, is tried instead.
                    if (resFactor != 0 && !double.IsNaN(resFactor))
                    {
                        resFinal = resFactor;
                        break;
                    }
                }

                if (resFinal != 0)
                {
                    break;
                }
            }

            // The SI conversion is undone before resFinal is applied, so the net multiplier is
            // impact / factor value. Example: impact 20, factor 4 and ConvertirSI(idu,1) = 1000
            // give resFinal = 5000; res is scaled by 1/1000 and then by 5000, a net factor of 5.
            // If no ratio was usable, resFinal stays 0 and res becomes zero.
            res.MultiplicarPor(1.0 / Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1));

            if (idu_cantidad2 != null)
            {
                res.MultiplicarPor(1.0 / Globales.Unidades.GCUnidades.ConvertirSI((short)idu_cantidad2, 1));
            }

            res.MultiplicarPor(resFinal);

            return true;
        }

        /// <summary>
        /// Scales res for a generic element's flow. When GetCantidad fails, the method returns
        /// before any allocation or aggregation is applied.
        /// </summary>
        static protected void FactorGeneral(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoDataset r)
        {
            var calculable = new BaseElementos.Elementos.CElementoCalculo(el.GetDataset(), r, el);

            if (!GetCantidad(r, res, calculable))
            {
                return;
            }


            // Non-aggregated elements take Asignacion as a percentage times Repeticiones: 50 and 3
            // give 0.5 * 3 = 1.5. Aggregated elements get their multiplier from the chain walk in
            // CFlujoAgregado instead.
            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }

        /// <summary>
        /// Same steps as FactorGeneral, but with a fuel calculable.
        /// </summary>
        static protected void FactorCombustible(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoDataset r)
        {
            var calculable = new BaseElementos.Combustibles.CCombustible(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable))
            {
                return;
            }

            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }

        /// <summary>
        /// Same as FactorGeneral with a storage calculable, except that res is negated first. The
        /// sign flip therefore remains even when GetCantidad returns false.
        /// </summary>
        static protected void FactorAlmacen(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoDataset r)
        {
            var calculable = new BaseElementos.Almacenes.CAlmacen(el.GetDataset(), r, el);
            res.MultiplicarPor(-1);
            if (!GetCantidad(r, res, calculable))
            {
                return;
            }

            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }

        /// <summary>
        /// Same steps as FactorGeneral, but with a vehicle calculable.
        /// </summary>
        static protected void FactorVehiculo(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoDataset r)
        {
            var calculable = new BaseElementos.Vehículos.CVehiculo(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable))
            {
                return;
            }

            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }

        /// <summary>
        /// Same steps as FactorGeneral, but with an energy consumption calculable.
        /// </summary>
        static protected void FactorEnergia(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoDataset r)
        {
            var calculable = new BaseElementos.Consumos_energías.CConsumoEnergia(el.GetDataset(), r, el);
            if (!GetCantidad(r, res, calculable))
            {
                return;
            }

            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }

        /// <summary>
        /// Unlike the other Factor methods, this one is an instance method. It repeats the
        /// GetCantidad derivation inline for Ecoinvent flows and has no early exit, so allocation
        /// or aggregation is always applied.
        /// </summary>
        protected void FactorEcoinvent(BaseElementos.Elementos.CElemento el, ref BaseElementos.Totales.CResultado res, FlujoEcoinvent r)
        {
            var calculable = new ElEcoinvent.CElEcoinvent(el.GetDataset(), r);

            double resFinal = 0;
            short idu_cantidad = -1;
            short? idu_cantidad2 = null;

            for (byte metAdd = 0; metAdd < (byte)Metodos.MAXV; metAdd++)
            {
                BaseElementos.Totales.CResultado resFactorCargado = new BaseElementos.Totales.CResultado();
                calculable.CalcularImpactos(ref resFactorCargado, (GEnums.Metodos)metAdd);

                List<Globales.CDSFactor> lstFactores = new List<Globales.CDSFactor>();

                // The lookup returns the first unit id and fills the second through ref. Both are
                // overwritten for each method tried, so the final scaling uses the units of the
                // method where the loop stopped.
                idu_cantidad = Ecoinvent.CFactor.Get(ref lstFactores, r.IdEcoinvent, ref idu_cantidad2, (GEnums.Metodos)metAdd);

                foreach (var factor in lstFactores)
                {
                    double resFactor;

                    if (idu_cantidad2 == null)
                    {
                        resFactor = resFactorCargado.Get()[metAdd, (byte)factor.Impacto] / factor.Valor * Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1);
                    }
                    else
                    {
                        resFactor = resFactorCargado.Get()[metAdd, (byte)factor.Impacto] / factor.Valor * Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1) * Globales.Unidades.GCUnidades.ConvertirSI((short)idu_cantidad2!, 1);
                    }

                    if (resFactor != 0 && !double.IsNaN(resFactor))
                    {
                        resFinal = resFactor;
                        break;
                    }
                }

                lstFactores.Clear();

                if (resFinal != 0)
                {
                    break;
                }
            }

            // As in GetCantidad, the net effect multiplies res by impact / factor value of the
            // first usable factor, or zeroes res if none was found.
            res.MultiplicarPor(1.0 / Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, 1));

            if (idu_cantidad2 != null)
            {
                res.MultiplicarPor(1.0 / Globales.Unidades.GCUnidades.ConvertirSI((short)idu_cantidad2, 1));
            }

            res.MultiplicarPor(resFinal);

            if (!el.EstaAgregado())
            {
                var asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                res.MultiplicarPor(asignacion);
            }
            else
            {
                CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
            }
        }
    }
}
