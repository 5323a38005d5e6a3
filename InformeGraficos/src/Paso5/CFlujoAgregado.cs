/*
 * Walks an element's aggregation chain inside its dataset and folds each link's quantity,
 * allocation and unit factor into a result. Starting from the element's id, it repeatedly looks
 * for a flow whose IdElementoAgregado matches the current id. For each match it rescales the
 * totals and moves on to that flow's IdElemento, stopping when a full pass finds no match. The
 * element reached last then contributes its own allocation and repetitions.
 */
using DataSetsBase.ACV;

namespace InformeGraficos.Paso5
{
    abstract class CFlujoAgregado : CCalculoGrafico
    {
        protected CFlujoAgregado(VInforme wnd) : base(wnd)
        {
        }

        protected static void CalcularFlujoAgregado(ref BaseElementos.Totales.CResultado totales, BaseElementos.Elementos.CElemento el)
        {
            bool cambios;
            ushort idActual = el.GetDatosBase().Id;

            do
            {
                cambios = false;
                // The break below leaves only the flow loop, so later elements in the same pass
                // can already match the updated idActual. Setting cambios forces another full
                // pass, which catches links to elements earlier in the list.
                foreach (var elemento in el.GetDataset().Elementos)
                {
                    if (elemento.FlujoEcoinventAgregadoFK != null)
                    {
                        foreach (var flujo in elemento.FlujoEcoinventAgregadoFK)
                        {
                            if (idActual == flujo.IdElementoAgregado)
                            {
                                ISeccionElemento seccion = flujo;
                                double multiplicador;

                                // Divides out the SI size of one unit and multiplies by the stored
                                // quantity converted to SI. If ConvertirSI gives 1000 for one unit
                                // and 2000 for the quantity, the net factor is 2 before allocation
                                // and FactorUAaUF are applied.
                                multiplicador = 1.0 / Globales.Unidades.GCUnidades.ConvertirSI(seccion.IduCantidad, 1);
                                totales.MultiplicarPor(multiplicador);

                                if (seccion.IduCantidad2 != null)
                                {
                                    multiplicador = 1.0 / Globales.Unidades.GCUnidades.ConvertirSI(seccion.IduCantidad2.Value, 1);
                                    totales.MultiplicarPor(multiplicador);
                                }

                                multiplicador = Globales.Unidades.GCUnidades.ConvertirSI(seccion.IduCantidad, el.GetDataset().GetValor(seccion.Cantidad, seccion.IdtCantidad));

                                if (seccion.IduCantidad2 != null)
                                {
                                    multiplicador *= Globales.Unidades.GCUnidades.ConvertirSI(seccion.IduCantidad2.Value, el.GetDataset().GetValor(seccion.Cantidad2.Value, seccion.IdtCantidad2));
                                }

                                // Asignacion is a percentage, so a value of 25 becomes 0.25.
                                multiplicador *= el.GetDataset().GetValor(seccion.Asignacion, seccion.IdtAsignacion) / 100.0;
                                multiplicador *= Globales.Unidades.GCUnidades.FactorUAaUF(el.GetDataset(), seccion);

                                totales.MultiplicarPor(multiplicador);
                                // Moves up to the element that owns this flow, so the next search
                                // matches flows aggregated into that element.
                                idActual = seccion.IdElemento;

                                cambios = true;

                                break;
                            }
                        }
                    }
                }
            } while (cambios);

            // Once the chain ends, applies the allocation percentage and repetitions of each
            // element whose id matches the last id reached.
            foreach (var elemento in el.GetDataset().Elementos)
            {
                if (elemento.Id == idActual)
                {
                    double multiplicador;
                    multiplicador = el.GetDataset().GetValor(elemento.Asignacion, elemento.IdtAsignacion) / 100.0;

                    multiplicador *= el.GetDataset().GetValor(elemento.Repeticiones, elemento.IdtRepeticiones);

                    totales.MultiplicarPor(multiplicador);
                }
            }
        }
    }
}
