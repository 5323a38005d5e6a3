/*
 * Calculates a flow that points to another element in the shared list and reuses that element's
 * computed impacts. Impacts are found by matching IdElementoAgregado against the list. The matched
 * element is recalculated into its own result, divided by its reference units, scaled by this
 * flow's quantity in SI, and added to the caller's totals for one method. The DQR averages this
 * flow's packed quality score with the referenced element's DQR. Soil always returns 0.
 */
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using static Globales.Unidades;
using System.Collections.Generic;
using GEnums;

namespace ElEcoinvent
{
    public class CElAgregado : CCalculable
    {
        private readonly FlujoEcoinventAgregado eaRow;
        private readonly List<CElemento> listaElementos;

        public CElAgregado(DatasetACV dsa, FlujoEcoinventAgregado row, List<CElemento> listaElementos)
        {
            this.dsa = dsa;
            eaRow = row;
            this.listaElementos = listaElementos;
        }

        protected override void ICalcularImpactos(ref CResultado totales, Metodos metodo)
        {
            CalcularFlujoAgregado(ref totales, metodo);
        }

        protected override double ICalcularDQR()
        {
            // Four 3-bit fields at bit offsets 0, 3, 6 and 12 are averaged; for example, fields 1,
            // 2, 3 and 2 give 8 / 4 = 2.
            double valor = ((((ISeccionElemento)eaRow).Calidad & 0x7) + ((((ISeccionElemento)eaRow).Calidad >> 3) & 0x7) + ((((ISeccionElemento)eaRow).Calidad >> 6) & 0x7) + ((((ISeccionElemento)eaRow).Calidad >> 12) & 0x7)) / 4d; //Calculo del DQR de calidad

            //Pedigree de los inputs
            foreach (CElemento ele in listaElementos)
            {
                // Each element whose id matches adds its DQR. If none matches, only the quality
                // average is halved below.
                if (ele.GetDatosBase().Id == eaRow.IdElementoAgregado)
                {
                    valor += ele.GetDQR();
                }
            }

            // Halving averages the quality score with the referenced element's DQR, for example (2
            // + 4) / 2 = 3.
            valor /= 2;

            return valor;
        }

        /// <summary>
        /// Agrega un subsistema al total de resultados.
        /// </summary>
        /// <param name="totales">Variable donde se guardarán los datos calculados</param>
        /// <param name="metodo">Método de cálculo</param>
        private void CalcularFlujoAgregado(ref CResultado totales, Metodos metodo)
        {
            //El cálculo en este lado es diferente
            //Se obtienen los datos directamente del subsistema y se suman los impactos en vez de multiplicar
            foreach (CElemento el in listaElementos)
            {
                if (el.GetDatosBase().Id == eaRow.IdElementoAgregado)
                {
                    // The element that holds this subsystem's flow in its parent is found by
                    // IdElemento and asked whether it is itself aggregated. That decides below
                    // whether allocation and the UA-to-UF factor apply.
                    bool estaAgregado = listaElementos.Find(x => x.GetDatosBase().Id == ((ISeccionElemento)el.FlujoAgregadoEnPadre).IdElemento).EstaAgregado();
                    // A separate result keeps the subsystem's own impacts apart from the caller's
                    // totals until they have been scaled.
                    CResultado totalAux = new();

                    el.ActualizarCalculos();
                    el.GetImpactos(ref totalAux, metodo);

                    //Convertir unidades de flujos precalculados (siempre a SI)
                    double factorConversion = 1 / GCUnidades.ConvertirSI(eaRow.IduElementoAgregado, 1);
                    totalAux.MultiplicarPor(factorConversion);
                    if (eaRow.IduElementoAgregado2 != null)
                    {
                        factorConversion = 1 / GCUnidades.ConvertirSI(eaRow.IduElementoAgregado2.Value, 1);
                        totalAux.MultiplicarPor(factorConversion);
                    }

                    // The flow quantity is converted to SI and, when a second quantity exists,
                    // multiplied by it in SI as well.
                    double cantidadSI = GCUnidades.ConvertirSI(((ISeccionElemento)eaRow).IduCantidad, dsa.GetValor(((ISeccionElemento)eaRow).Cantidad, ((ISeccionElemento)eaRow).IdtCantidad));
                    if (((ISeccionElemento)eaRow).IduCantidad2 != null) { cantidadSI *= GCUnidades.ConvertirSI(((ISeccionElemento)eaRow).IduCantidad2.Value, dsa.GetValor(((ISeccionElemento)eaRow).Cantidad2.Value, ((ISeccionElemento)eaRow).IdtCantidad2)); }
                    // When the holding element is aggregated, allocation and the UA-to-UF factor
                    // are left out here.
                    if (!estaAgregado)
                    {
                        cantidadSI *= dsa.GetValor(((ISeccionElemento)eaRow).Asignacion, ((ISeccionElemento)eaRow).IdtAsignacion) / 100; //Asignacion
                        cantidadSI *= GCUnidades.FactorUAaUF(dsa, eaRow);
                    }
                    totalAux.MultiplicarPor(cantidadSI);

                    //Sumar valores calculados
                    for (byte i = 0; i < (byte)TipoImpacto.MAXV; i++)
                    {
                        totales.Get()[(int)metodo, i] += totalAux.Get()[(int)metodo, i];
                        totales.GetA1()[(int)metodo, i] += totalAux.GetA1()[(int)metodo, i];
                        totales.GetA2()[(int)metodo, i] += totalAux.GetA2()[(int)metodo, i];
                        totales.GetA3()[(int)metodo, i] += totalAux.GetA3()[(int)metodo, i];
                    }

                    // Only the first matching element is added, so a duplicate id does not count
                    // twice.
                    break;
                }
            }
        }

        protected override double ICalcularSuelo(Metodos metodo)
        {
            return 0;
        }
    }
}
