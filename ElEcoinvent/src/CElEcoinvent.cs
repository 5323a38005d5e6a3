/*
 * Calculates impacts, DQR and soil values for a single Ecoinvent flow. Per-unit factors come from
 * CFactor and are scaled by a conversion factor built from the flow's quantities. Allocation and
 * the UA-to-UF factor are applied only when the flow is not inside an aggregated element. The
 * aggregation state and its electricity and internal flags are fixed at construction from the
 * owning element. The scaled factors go, with costs for EF31, to CalculosTotalesConAgregados,
 * which adds them to the caller's totals.
 */
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using Ecoinvent;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using System.Collections.Generic;
using GEnums;

namespace ElEcoinvent
{
    public class CElEcoinvent : CCalculable
    {
        private readonly FlujoEcoinvent ecoRow;

        /// <summary>
        /// Ecoinvent no agregado o que está en el primer nivel de un agregado, usa los valores del própio elemento
        /// </summary>
        public CElEcoinvent(DatasetACV dsa, FlujoEcoinvent row)
            : this(dsa, row, null) { }

        /// <summary>
        /// Ecoinvent en un subsistema a nivel inferior del primero
        /// </summary>
        public CElEcoinvent(DatasetACV dsa, FlujoEcoinvent row, CElemento elemento)
        {
            this.dsa = dsa;
            ecoRow = row;
            // A null element leaves agregado false, so the flow is treated as top level.
            IniciarAgregado(elemento);
        }

        protected override void IniciarAgregado(CElemento elemento)
        {
            // Only an element that is itself aggregated makes this flow aggregated.
            if (elemento is not null && elemento.EstaAgregado())
            {
                agregado = true;
                // The electricity flag is taken from the root aggregated flow, not from the
                // immediate parent.
                SetAgregadoElectricidad(((IFlujoElectricidad)elemento.FlujoAgregadoEnRaiz).Electricidad);
                if (((IFlujoElectricidad)elemento.FlujoAgregadoEnRaiz).Electricidad)
                {
                    // The internal flag holds only when the root flow and the parent flow are the
                    // same object, tested by reference through the object casts, and the root is
                    // internal.
                    SetAgregadoInterno((object)elemento.FlujoAgregadoEnRaiz == (object)elemento.FlujoAgregadoEnPadre && ((ISeccionElemento)elemento.FlujoAgregadoEnRaiz).Interno);
                }
                else
                { SetAgregadoInterno(false); }
            }
            else { agregado = false; }
        }

        protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
        {
            CalcularFlujoEcoinvent(ref totales, metodo);
        }

        protected override double ICalcularDQR()
        {
            // Same packed quality average as for aggregated flows: four 3-bit fields at offsets 0,
            // 3, 6 and 12 divided by 4.
            double valor = ((((ISeccionElemento)ecoRow).Calidad & 0x7) + ((((ISeccionElemento)ecoRow).Calidad >> 3) & 0x7) + ((((ISeccionElemento)ecoRow).Calidad >> 6) & 0x7) + ((((ISeccionElemento)ecoRow).Calidad >> 12) & 0x7)) / 4d; //Calculo del DQR de calidad

            //Ecoinvent
            DataSetsBase.Ecoinvent.Ecoinvent eco = GCFuentes.Ecoinvent.GetDatos(ecoRow.IdEcoinvent);
            // The Ecoinvent dataset's own DQR is added and then averaged with the quality score by
            // halving.
            valor += eco.DQR;

            valor /= 2;

            return valor;
        }

        /// <summary>
        /// Añade los impactos calculados del flujo de Ecoinvent.
        /// </summary>
        /// <param name="totales">Resultado donde se suman los impactos</param>
        /// <param name="metodo">Método de cálculo</param>
        private void CalcularFlujoEcoinvent(ref CResultado totales, Metodos metodo)
        {
            List<CResultadoItem> factorProceso = new();
            List<CDSFactor> factores = new();
            short? unidadBD = null;
            // CFactor.Get fills the factor list, may set a database unit in unidadBD, and returns
            // the unit the factors are expressed per.
            short unidadFactor = CFactor.Get(ref factores, ecoRow.IdEcoinvent, ref unidadBD, metodo);
            //Factor de cambio entre una unidad y la otra (todo se pasa a SI excepto que se especifique que sea en UF)
            double factorConversion = GCUnidades.ConvertirSI(((ISeccionElemento)ecoRow).IduCantidad, dsa.GetValor(((ISeccionElemento)ecoRow).Cantidad, ((ISeccionElemento)ecoRow).IdtCantidad));
            // With a database unit, the second quantity in SI is multiplied in and the SI size of
            // that unit is divided out.
            if (unidadBD != null)
            {
                factorConversion *= GCUnidades.ConvertirSI(((ISeccionElemento)ecoRow).IduCantidad2.Value, dsa.GetValor(((ISeccionElemento)ecoRow).Cantidad2.Value, ((ISeccionElemento)ecoRow).IdtCantidad2));
                factorConversion /= GCUnidades.ConvertirSI(unidadBD.Value, 1);
            }
            // At top level, allocation and the UA-to-UF factor are applied here; inside an
            // aggregate they are left out.
            if (!agregado)
            {
                factorConversion *= dsa.GetValor(((ISeccionElemento)ecoRow).Asignacion, ((ISeccionElemento)ecoRow).IdtAsignacion) / 100; //Asignacion
                factorConversion *= GCUnidades.FactorUAaUF(dsa, ecoRow);
            }
            factorConversion /= GCUnidades.ConvertirSI(unidadFactor, 1);
            foreach (CDSFactor f in factores)
            {
                // Inside an aggregate, the three climate categories and the three waste categories
                // are skipped for this flow.
                if (agregado && (f.Impacto == TipoImpacto.clima_bio || f.Impacto == TipoImpacto.clima_fosil || f.Impacto == TipoImpacto.clima_absorciones || f.Impacto == TipoImpacto.hazardous_waste || f.Impacto == TipoImpacto.nhazardous_waste || f.Impacto == TipoImpacto.radioactive_waste))
                {
                    continue;
                }

                if (((IFlujoElectricidad)ecoRow).Electricidad || !((ISeccionElemento)ecoRow).Interno)
                {
                    if (f.Impacto == TipoImpacto.ecotoxicidad)
                    {
                        factorProceso.Add(new CResultadoItem(metodo, TipoImpacto.recursos_agua, f.Valor * factorConversion));
                        continue;
                    }
                }

                factorProceso.Add(new CResultadoItem(metodo, f.Impacto, f.Valor * factorConversion));
            }
            factores.Clear();

            // Costs are added only for the EF31 method.
            if (metodo == Metodos.EF31)
            {
                CalcularCoste(dsa, ecoRow, false, ref factorProceso);
            }
            // The internal and electricity flags are passed so that aggregated totals can be split
            // by them.
            CalculosTotalesConAgregados(ref factorProceso, ref totales, metodo, false, ((ISeccionElemento)ecoRow).Interno, ((IFlujoElectricidad)ecoRow).Electricidad);
            factorProceso.Clear();
        }

        protected override double ICalcularSuelo(Metodos metodo)
        {
            double resultado = 0;
            short? unidadBD = null;
            // GetSuelo writes the raw soil value into resultado and returns the unit the value is
            // expressed per.
            short unidadFactor = CFactor.GetSuelo(ref resultado, ecoRow.IdEcoinvent, ref unidadBD, metodo);

            //Factor de cambio entre una unidad y la otra
            double factorConversion = GCUnidades.ConvertirSI(((ISeccionElemento)ecoRow).IduCantidad, dsa.GetValor(((ISeccionElemento)ecoRow).Cantidad, ((ISeccionElemento)ecoRow).IdtCantidad));
            if (unidadBD != null)
            {
                factorConversion *= GCUnidades.ConvertirSI(((ISeccionElemento)ecoRow).IduCantidad2.Value, dsa.GetValor(((ISeccionElemento)ecoRow).Cantidad2.Value, ((ISeccionElemento)ecoRow).IdtCantidad2));
                factorConversion /= GCUnidades.ConvertirSI(unidadBD.Value, 1);
            }

            // Here allocation and the UA-to-UF factor are applied whether or not the flow is
            // aggregated.
            factorConversion *= dsa.GetValor(((ISeccionElemento)ecoRow).Asignacion, ((ISeccionElemento)ecoRow).IdtAsignacion) / 100; //Asignacion
            factorConversion *= GCUnidades.FactorUAaUF(dsa, ecoRow);
            factorConversion /= GCUnidades.ConvertirSI(unidadFactor, 1);

            // The raw soil value is scaled by the same kind of SI conversion used for impacts.
            return resultado * factorConversion;
        }
    }
}
