/*
 * Fills the ETAPAS report table with impact results split by life-cycle stage, then loads the
 * stages page. For each selected impact, CargarDatos first sums the impacts of non-aggregated
 * elements that have no stage into an "(Undefined)" row. It then sums the elements of each stage
 * into a row named after that stage. Every value is converted to SI, then either normalized and
 * weighted or converted to the impact row's unit. GetDataSource hands the filled table to the
 * report when the subreport asks for "DataSetEtapas", so CargarDatos runs before the page is
 * loaded.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using GenericoE.DataSetInformes;
using GFormatos;
using static Globales.Fuentes;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;
using Traductor;

namespace InformesHA
{
    class CEtapas
    {
        /// <summary>
        /// The subpagina flag only picks which report page the stage results go into; the table is
        /// filled the same way in both cases.
        /// </summary>
        public static void CargarInforme(VisorInforme informe, bool subpagina)
        {
            CargarDatos(informe);

            if (subpagina)
                informe.CargarPagina("Etapas", "Etapas");
            else
                informe.CargarPagina("Seccion2", "Etapas");
        }
        /// <summary>
        /// Answers only the "DataSetEtapas" request; any other name adds no data source.
        /// </summary>
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetEtapas")
                e.DataSources.Add(new ReportDataSource("DataSetEtapas", informe.GetDSInforme().ETAPAS));
        }

        private static void CargarDatos(VisorInforme informe)
        {
            CCicloVida ciclovida = informe.GetCicloVida();
            DataSetHA ds = informe.GetDSInforme();

            DSListaImpactos.LISTADataTable listad = informe.GetImpactos();

            // ifila groups output rows by pairs of selected impacts, and isino marks the position
            // in a pair: it flips between 1 and -2 (~1 is -2, ~-2 is 1), and ifila rises after the
            // second of each pair.
            int ifila = 0;
            int isino = 1;

            foreach (DSListaImpactos.LISTARow l in listad.Rows)
            {
                // Unselected impacts add no rows, but they still advance ifila when no pair is
                // open.
                if (!l.sino)
                {
                    if (isino == 1)
                        ifila++;
                    continue;
                }

                isino = ~isino;
                string si = $"[{l.nmetodo}] {l.nimpacto}";

                // Aggregated elements are skipped, and only elements without a stage feed this
                // result; resultados_validos stays false when there are none, so the "(Undefined)"
                // row is written only if such an element exists.
                CResultado res = new CResultado();
                bool resultados_validos = false;
                foreach (CElemento elem in ciclovida.GetElementos())
                {
                    if (!elem.EstaAgregado() && elem.GetDatosBase().IdEtapa == null)
                    {
                        elem.GetImpactos(ref res);
                        resultados_validos = true;
                    }
                }
                if (resultados_validos)
                {
                    double valor = res.Get()[l.metodo, l.impacto];

                    // The raw value is first brought to SI from the indicator's unit id; if
                    // NormalizarYPonderar returns false it is converted from SI to the unit chosen
                    // on the impact row, otherwise the adjusted value and unit are kept.
                    valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto), valor);
                    string unidad = GCUnidades.GetNombreUnidad(l.unidad) + GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto);
                    if (!informe.NormalizarYPonderar((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto, ref valor, ref unidad))
                        valor = GCUnidades.ConvertirSIaUnidad(l.unidad, valor);

                    ds.ETAPAS.AddETAPASRow(ifila, isino, si, ResC.Cadena("(Undefined)"), unidad, valor);
                }

                // A row is written for every stage of the environment, even one with no elements,
                // each from a fresh CResultado so totals never carry over between stages.
                if (ciclovida.GetDatosEntorno().EtapaFK != null)
                {
                    foreach (DataSetsBase.ACV.Etapa eta in ciclovida.GetDatosEntorno().EtapaFK)
                    {
                        res = new CResultado();
                        foreach (CElemento elem in ciclovida.GetElementos())
                        {
                            // The null check keeps elements without a stage, already counted in
                            // the "(Undefined)" row, out of every stage total.
                            if (!elem.EstaAgregado() && elem.GetDatosBase().IdEtapa != null && elem.GetDatosBase().IdEtapa == eta.Id)
                            {
                                elem.GetImpactos(ref res);
                            }
                        }
                        double valor = res.Get()[l.metodo, l.impacto];

                        valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto), valor);
                        string unidad = GCUnidades.GetNombreUnidad(l.unidad) + GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto);
                        if (!informe.NormalizarYPonderar((GEnums.Metodos)l.metodo, (GEnums.TipoImpacto)l.impacto, ref valor, ref unidad))
                            valor = GCUnidades.ConvertirSIaUnidad(l.unidad, valor);

                        ds.ETAPAS.AddETAPASRow(ifila, isino, si, eta.Nombre, unidad, valor);
                    }
                }

                // Trace: with ifila 0 and isino 1, selected A sets isino to -2 and writes rows
                // with ifila 0; selected B sets isino to 1, writes ifila 0, then ifila becomes 1;
                // an unselected C after them bumps it to 2.
                if (isino == 1)
                    ifila++;
            }
        }

    }
}
