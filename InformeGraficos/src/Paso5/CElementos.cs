/*
 * Lists impacts per element. Every selected, non-aggregated element has its impacts summed across
 * all methods and yields one row per enabled impact category, named after the element and labelled
 * with its type. The rows are then sorted, bound to the grid and charted.
 */
using BaseElementos.Totales;
using GEnums;
using static Traductor.UILocal;
using static Globales.FlujosElementales;

namespace InformeGraficos.Paso5;

internal class CElementos : CCalculoGrafico
{
    public CElementos(VInforme wnd) : base(wnd) { }

    public void Iniciar()
    {
        dts.Rows.Clear();

        foreach (var item in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(item) && !item.EstaAgregado())
            {
                // res2 collects the per-method results, so each element becomes one row set
                // whatever the number of methods.
                CResultado res2 = new CResultado();
                for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                {
                    CResultado res = new CResultado();
                    item.GetImpactos(ref res, (Metodos)i);
                    res2.Sumar(res, (Metodos)i);
                }

                foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (impacto.sino)
                    {
                        string u = GCFactores.GetNombreUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto);
                        // The unit is passed by ref, so the row receives the unit as GetValorFinal
                        // leaves it after conversion.
                        dts.AddSELECCIONRow(false, true, item.GetDatosBase().Nombre, item.GetDatosBase().Tipo.ToString(), impacto.nmetodo + ", " + impacto.nimpacto, wnd.Paso4.GetValorFinal((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, res2.Get()[impacto.metodo, impacto.impacto], ref u), u, GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto));
                    }
                }
            }
        }
        dts.DefaultView.Sort = "nombre";
        wnd.dgSeleccion.DataContext = dts.DefaultView;
        AplicarPaso5();
        GenerarGrafico(true);
    }
}
