/*
 * Scales an aggregated element's result by following the chain of aggregated Ecoinvent flows that
 * point at it. The walk starts from the element's Id. Each flow whose IdElementoAgregado matches
 * undoes the SI unit factor, applies the flow's quantity, allocation and FactorUAaUF, and moves
 * the current Id to the element that owns the flow. It repeats until a pass finds no match, and
 * then the last element's allocation and repetitions finish the scaling.
 */
using DataSetsBase.ACV;
using Globales;
using static Globales.Unidades;
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;

namespace InformeTablas.Paso5
{
	abstract class CFlujoAgregado : CCalculoTabla
    {
        protected CFlujoAgregado(VInforme wnd) : base(wnd) { }
        protected static void CalcularFlujoAgregado(ref CResultado totales, CElemento el)
        {
            bool cambios;
            // idActual is the element whose incoming aggregated flow is sought next.
            ushort idActual = el.GetDatosBase().Id;
            do
            {
                // cambios is set only when a step was taken, which makes the scan restart from the
                // first element.
                cambios = false;
                foreach (Elemento elemento in el.GetDataset().Elementos)
                {
                    if (elemento.FlujoEcoinventAgregadoFK != null)
                    {
                        foreach (FlujoEcoinventAgregado flujo in elemento.FlujoEcoinventAgregadoFK)
                        {
                            if (idActual == flujo.IdElementoAgregado)
                            {
                                ISeccionElemento seccion = flujo;
                                //Anulamos las cantidades representadas en el flujo y se las calculamos una a una ya que están duplicadas entre la cantidad del elemento y el agregado
                                double div = 1 / GCUnidades.ConvertirSI(seccion.IduCantidad, 1);
                                totales.MultiplicarPor(div);
                                if (seccion.IduCantidad2.HasValue)
                                {
                                    div = 1 / GCUnidades.ConvertirSI(seccion.IduCantidad2.Value, 1);
                                    totales.MultiplicarPor(div);
                                }
                                // Example: a quantity with an SI value of 3, an allocation of 50
                                // and a FactorUAaUF of 2 give a multiplier of 3 × 0.5 × 2 = 3.
                                double cant = GCUnidades.ConvertirSI(seccion.IduCantidad, el.GetDataset().GetValor(seccion.Cantidad, seccion.IdtCantidad));
                                if (seccion.IduCantidad2.HasValue)
                                {
                                    cant *= GCUnidades.ConvertirSI(seccion.IduCantidad2.Value, el.GetDataset().GetValor((double)seccion.Cantidad2, seccion.IdtCantidad2));
                                }
                                cant *= el.GetDataset().GetValor(seccion.Asignacion, seccion.IdtAsignacion) / 100;
                                cant *= GCUnidades.FactorUAaUF(el.GetDataset(), seccion);
                                totales.MultiplicarPor(cant);
                                idActual = seccion.IdElemento;
                                cambios = true;
                                // The break leaves only this element's flows. The outer loop goes
                                // on with the new idActual, so one pass can take several steps.
                                break;
                            }
                        }
                    }
                }
            } while (cambios);

            // If no element has the final Id, this allocation step is skipped.
            foreach (Elemento elemento in el.GetDataset().Elementos)
            {
                if (elemento.Id == idActual)
                {
                    double asig = el.GetDataset().GetValor(elemento.Asignacion, elemento.IdtAsignacion) / 100;
                    asig *= el.GetDataset().GetValor(elemento.Repeticiones, elemento.IdtRepeticiones);
                    totales.MultiplicarPor(asig);
                }
            }
        }
    }
}
