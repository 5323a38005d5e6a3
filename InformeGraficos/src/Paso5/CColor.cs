/*
 * Builds the chart data by colour. Impacts of selected, non-aggregated elements are summed over
 * every method and pooled under each element's colour key. Each pooled total then yields one row
 * per enabled impact category. The colour keys become ARGB colours, in the same dictionary order,
 * and form the chart's custom palette once the rows are bound, filtered and charted.
 */
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Media;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using GEnums;
using static Globales.FlujosElementales;
using Color = System.Drawing.Color;
using static Traductor.UILocal;

namespace InformeGraficos.Paso5;

internal class CColor : CCalculoGrafico
{
    public CColor(VInforme wnd) : base(wnd) { }

    public void Iniciar()
    {
        dts.Rows.Clear();
        // Keyed by the element's colour value, so elements sharing a colour add into one result;
        // the first element seen with a colour creates its entry.
        Dictionary<uint, CResultado> DicImp = new Dictionary<uint, CResultado>();
        foreach (CElemento elemento in wnd.ACV.GetElementos())
        {
            if (GetElementoSeleccionado(elemento) && !elemento.EstaAgregado())
            {
                if (!DicImp.TryGetValue(elemento.GetDatosBase().Color, out CResultado Res))
                {
                    Res = new CResultado();
                    DicImp.Add(elemento.GetDatosBase().Color, Res);
                }

                // Per-element total across every method index below MAXV; it is added to the
                // colour's pooled result only once it is complete.
                CResultado res2 = new CResultado();
                for (byte i = 0; i < (byte)Metodos.MAXV; i++)
                {
                    CResultado res = new CResultado();
                    elemento.GetImpactos(ref res, (Metodos)i);
                    res2.Sumar(res, (Metodos)i);
                }

                Res.Sumar(res2);
            }
        }

        Color[] colores = new Color[DicImp.Count];
        ushort j = 0;

        foreach (KeyValuePair<uint, CResultado> color in DicImp)
        {
            foreach (DSListaImpactos.LISTARow impacto in wnd.Paso4.GetListaImpactos().Rows)
            {
                if (impacto.sino)
                {
                    string u = GCFactores.GetNombreUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto);
                    // The unit string is passed by ref and arguments are evaluated left to right,
                    // so the row receives the unit as GetValorFinal leaves it.
                    dts.AddSELECCIONRow(false, true, " ", "", impacto.nmetodo + ", " + impacto.nimpacto, wnd.Paso4.GetValorFinal((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto, color.Value.Get()[impacto.metodo, impacto.impacto], ref u), u, GCFactores.GetIdUnidad((Metodos)impacto.metodo, (TipoImpacto)impacto.impacto));
                }
            }
            // The uint key is reinterpreted as a signed ARGB value; colores gets one entry per
            // dictionary key, in the order the rows were added.
            colores[j++] = Color.FromArgb((int)color.Key);
        }
        dts.DefaultView.Sort = "nombre";

        wnd.dgSeleccion.DataContext = dts.DefaultView;
        AplicarPaso5();
        GenerarGrafico(true);
        // Clearing the built-in palette lets the gathered custom colours drive the series.
        wnd.grafico.Palette = ChartColorPalette.None;
        wnd.grafico.PaletteCustomColors = colores;
    }
}
