/*
 * Abstract base that sizes a progress indicator by the number of flows the selected elements
 * carry.
 */
using System.Threading.Tasks;
using BaseElementos.Elementos;

namespace InformeGraficos.Paso5;

internal abstract class CContador : CFlujoAgregado
{
    protected VCalculando vcalc;

    protected TaskScheduler uiContext;

    protected CContador(VInforme wnd) : base(wnd) { }

    /// <summary>
    /// Counts the dataset, elemental and ecoinvent flow entries of every selected element,
    /// aggregated or not, and skips null collections; e.g. 3 dataset flows plus 2 elemental flows
    /// give a maximum of 5. vcalc must be set beforehand.
    /// </summary>
    protected void HIniciarContadorFlujos()
    {
        int max = 0;
        foreach (CElemento elemento in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(elemento))
            {
                if (elemento.GetDatosBase().FlujoDatasetFK != null)
                {
                    max += elemento.GetDatosBase().FlujoDatasetFK.Count;
                }

                if (elemento.GetDatosBase().FlujoElementalFK != null)
                {
                    max += elemento.GetDatosBase().FlujoElementalFK.Count;
                }

                if (elemento.GetDatosBase().FlujoEcoinventFK != null)
                {
                    max += elemento.GetDatosBase().FlujoEcoinventFK.Count;
                }
            }
        }

        vcalc.SetMaximo(max);
        vcalc.SetValor(0);
    }
}
