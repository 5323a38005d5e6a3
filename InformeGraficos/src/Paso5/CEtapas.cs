/*
 * Groups impacts by stage. Each selected, non-aggregated element's impacts, summed across all
 * methods, are added to the total of the stage it names, and one extra total holds elements that
 * name no stage. Each total then gives one row per enabled impact category, named after its stage.
 * The rows are then sorted, bound and charted.
 */
using System.Linq;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using static Globales.FlujosElementales;
using static Traductor.UILocal;

namespace InformeGraficos.Paso5;

internal class CEtapas : CCalculoGrafico
{
    public CEtapas(VInforme wnd) : base(wnd) { }

    public void Iniciar()
    {
        dts.Rows.Clear();
        // With zero stages only the undefined slot exists, so every element's totals go there.
        int numEtapas = wnd.ACV.GetDataset().Entorno.EtapaFK.Count;
        // Index numEtapas is the undefined slot; with 3 stages, indexes 0–2 are the stages and 3
        // holds unassigned elements.
        CResultado[] resEtapas = new CResultado[numEtapas + 1];
        for (int e = 0; e < numEtapas + 1; e++)
        {
            resEtapas[e] = new CResultado();
        }

        foreach (var item in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(item) && !item.EstaAgregado())
            {
                CResultado res2 = new CResultado();
                for (byte i = 0; i < (byte)GEnums.Metodos.MAXV; i++)
                {
                    CResultado res = new CResultado();
                    item.GetImpactos(ref res, (GEnums.Metodos)i);
                    res2.Sumar(res, (GEnums.Metodos)i);
                }

                // Elements with no stage id go straight to the undefined slot without searching.
                if (item.GetDatosBase().IdEtapa is null)
                {
                    resEtapas[numEtapas].Sumar(res2);
                }
                else
                {
                    // The stage index is the position of the matching Id in EtapaFK, so stage
                    // order must match the order used for names later; if no stage matches,
                    // posicion equals numEtapas and the totals land in the undefined slot.
                    int posicion = 0;
                    foreach (Etapa etapa in wnd.ACV.GetDataset().Entorno.EtapaFK)
                    {
                        if (etapa.Id == item.GetDatosBase().IdEtapa)
                        {
                            break;
                        }

                        posicion++;
                    }

                    resEtapas[posicion].Sumar(res2);
                }
            }
        }

        for (int e = 0; e < numEtapas + 1; e++)
        {
            // Names are taken by position through ElementAt, matching the positions used when the
            // totals were summed; the last index uses the localized undefined label.
            string nombreEtapa = e == numEtapas ? Cadena<VInforme>("(Undefined)") : wnd.ACV.GetDataset().Entorno.EtapaFK.ElementAt(e).Nombre;
            foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
            {
                // The undefined stage adds a row for an impact only when its total for that impact
                // is non-zero, while real stages list every enabled impact even at zero; e.g. if
                // every element has a stage, the undefined slot stays zero and contributes no
                // rows.
                if (impacto.sino && (e != numEtapas || resEtapas[e].Get()[impacto.metodo, impacto.impacto] != 0))
                {
                    string unidad = GCFactores.GetNombreUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto) + GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto);
                    dts.AddSELECCIONRow(false, true, nombreEtapa, "", impacto.nmetodo + ", " + impacto.nimpacto, wnd.Paso4.GetValorFinal((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto, resEtapas[e].Get()[impacto.metodo, impacto.impacto], ref unidad), unidad, GCFactores.GetIdUnidad((GEnums.Metodos)impacto.metodo, (GEnums.TipoImpacto)impacto.impacto));
                }
            }
        }

        dts.DefaultView.Sort = "nombre";
        wnd.dgSeleccion.DataContext = dts.DefaultView;
        AplicarPaso5();
        GenerarGrafico(true);
    }
}
