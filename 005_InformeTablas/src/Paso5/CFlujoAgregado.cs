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
        /// <summary>
        /// Follows the aggregation chain upward. At each link, the SI scaling in totales is undone,
        /// and the link's quantity, allocation and UA-to-UF factor are applied. The chain continues
        /// with the parent element, until no aggregated flow references the current id.
        /// </summary>
        protected static void CalcularFlujoAgregado(ref CResultado totales, CElemento el)
        {
            bool cambios;
            ushort ida = el.GetDatosBase().Id;
            do
            {
                // The loop ends only when a pass finds no link; a cycle in the aggregation
                // references would never end it.
                cambios = false;
                foreach (Elemento ela in el.GetDataset().Elementos)
                {
                    if (ela.FlujoEcoinventAgregadoFK != null)
                    {
                        foreach (FlujoEcoinventAgregado fa in ela.FlujoEcoinventAgregadoFK)
                        {
                            if (ida == fa.IdElementoAgregado)
                            {
                                ISeccionElemento sec = fa;
                                //Anulamos las cantidades representadas en el flujo y se las calculamos una a una ya que están duplicadas entre la cantidad del elemento y el agregado
                                double div = 1 / GCUnidades.ConvertirSI(sec.IduCantidad, 1);
                                totales.MultiplicarPor(div);
                                if (sec.IduCantidad2.HasValue)
                                {
                                    div = 1 / GCUnidades.ConvertirSI(sec.IduCantidad2.Value, 1);
                                    totales.MultiplicarPor(div);
                                }
                                double cant = GCUnidades.ConvertirSI(sec.IduCantidad, el.GetDataset().GetValor(sec.Cantidad, sec.IdtCantidad));
                                if (sec.IduCantidad2.HasValue)
                                {
                                    cant *= GCUnidades.ConvertirSI(sec.IduCantidad2.Value, el.GetDataset().GetValor((double)sec.Cantidad2, sec.IdtCantidad2));
                                }
                                cant *= el.GetDataset().GetValor(sec.Asignacion, sec.IdtAsignacion) / 100;
                                cant *= GCUnidades.FactorUAaUF(el.GetDataset(), sec);
                                totales.MultiplicarPor(cant);
                                // Moves up to the parent; the break restarts the scan so each pass
                                // follows one link.
                                ida = sec.IdElemento;
                                cambios = true;
                                break;
                            }
                        }
                    }
                }
            } while (cambios);

            // Only the element at the top of the chain adds its own allocation and repetitions;
            // the ones below were already handled per link.
            foreach (Elemento e in el.GetDataset().Elementos)
            {
                if (e.Id == ida)
                {
                    double asig = el.GetDataset().GetValor(e.Asignacion, e.IdtAsignacion) / 100;
                    asig *= el.GetDataset().GetValor(e.Repeticiones, e.IdtRepeticiones);
                    totales.MultiplicarPor(asig);
                }
            }
        }
    }
}
