/*
 * Builds the environment section of a verification report. It loads three embedded RDLC
 * definitions as subreports into a LocalReport, then fills a local typed dataset with one
 * calculations row and one chart row. The calculations row adds up the totals already loaded by
 * the coproduct, subenvironment, Ecoinvent and generic reports, so those must be filled before
 * CargarInforme runs. The chart row then reads that summed total, so calculations must come before
 * the chart. GetReportDataSource hands one of the two tables to the report by dataset name, and
 * Dispose releases the dataset the instance owns.
 */
using System;
using System.IO;
using System.Reflection;
using Traductor;

namespace InformeEntorno
{
    class CInforme : IDisposable
    {
        #region atributos
        /// <summary>
        /// Holds the CalculosEntorno and Totales tables; the static loaders receive it by ref and
        /// only add rows to it.
        /// </summary>
        DataSetVerificacion dsLocal;
        private bool disposedValue;

        #endregion

        #region constructores y destructores


        public CInforme()
        {
            dsLocal = new DataSetVerificacion();
        }

                /// <summary>
                /// disposedValue makes repeated calls harmless; the dataset is released only on the
                /// disposing path.
                /// </summary>
                protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    dsLocal?.Dispose();
                }

                disposedValue = true;
            }
        }

                public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region metodos públicos

        /// <summary>
        /// Page definitions are loaded first, then the calculations, then the chart row that reads
        /// the calculations total.
        /// </summary>
        public void CargarInforme(GEnums.Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DataSetsBase.DatasetACV origen,
            InformeCoproducto.CInforme iCoproducto, InformeSubentorno.CInforme iSubentorno, InformeEcoinvent.CInforme iEcoinvent, InformeGenerico.CInforme iGenerico)
        {
            CargarPaginas(lrep);

            CargarCalculos(metodo, origen, ref dsLocal, iCoproducto, iSubentorno, iEcoinvent, iGenerico);
            CargarDatasetGrafico(metodo, origen, ref dsLocal);
        }

        /// <summary>
        /// Any name other than "DataSet2_Etapas", null included, falls back to the CalculosEntorno
        /// table.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource(string dataset)
        {
            Microsoft.Reporting.WinForms.ReportDataSource rds;

            if (dataset == "DataSet2_Etapas")
            {
                rds = new Microsoft.Reporting.WinForms.ReportDataSource
                    ("DataSet2_Etapas", dsLocal.Totales);
            }
            else
            {
                rds = new Microsoft.Reporting.WinForms.ReportDataSource
                    ("DataSetVerificacion_CalculosEntorno", dsLocal.CalculosEntorno);
            }


            return rds;
        }

        #endregion

        #region metodos

        /// <summary>
        /// The calculations and chart definitions are looked up through GetLngInforme, while the
        /// container definition uses a fixed resource name. If a resource is missing,
        /// GetManifestResourceStream returns null and the StreamReader constructor throws.
        /// </summary>
        private static void CargarPaginas(Microsoft.Reporting.WinForms.LocalReport lrep)
        {
            Assembly a = Assembly.GetAssembly(typeof(CInforme));
            Stream s; StreamReader sr;

            s = a.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Entorno", "Calculos.rdlc"));
            sr = new StreamReader(s);
            lrep.LoadSubreportDefinition("Entorno.calculos", sr);
            sr.Close();

            s = a.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Entorno", "GraficoTotales.rdlc"));
            sr = new StreamReader(s);
            lrep.LoadSubreportDefinition("Entorno.grafico", sr);
            sr.Close();

            s = a.GetManifestResourceStream("InformeSuelo.Entorno.Informe.rdlc");
            sr = new StreamReader(s);
            lrep.LoadSubreportDefinition("Entorno", sr);
            sr.Close();
        }


        /// <summary>
        /// Reads the first CalculosEntorno row, so CargarCalculos must have added it, otherwise the
        /// index throws.
        /// </summary>
        private static void CargarDatasetGrafico(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
        {
            DataSetsBase.ACV.Entorno objeto = origen.Entorno;

            using (CicloVida.CCicloVida cv = new CicloVida.CCicloVida())
            {
                // The life cycle must be assigned to the environment id before impacts are
                // calculated for it.
                cv.AsignarCicloVida(objeto.Id);
                BaseElementos.Totales.CResultado r = new BaseElementos.Totales.CResultado();
                cv.CalcularImpactos(ref r, metodo);

                // The chart row pairs the summed section total with the life-cycle impact for the
                // chosen method, read in the climate column. The method value is cast to byte to
                // serve as the first index.
                ds.Totales.AddTotalesRow(ds.CalculosEntorno[0].total, r.Get()[(byte)metodo, (int)GEnums.TipoImpacto.clima]);
            }
        }
        #endregion

        #region totales

        /// <summary>
        /// Creates a single row whose subtotals start at zero and then adds every row of the four
        /// source tables into it.
        /// </summary>
        private static void CargarCalculos(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds,
            InformeCoproducto.CInforme iCoproducto, InformeSubentorno.CInforme iSubentorno, InformeEcoinvent.CInforme iEcoinvent, InformeGenerico.CInforme iGenerico)
        {
            DataSetsBase.ACV.Entorno objeto = origen.Entorno;

            DataSetVerificacion.CalculosEntornoRow dr;

            using (CicloVida.CCicloVida cv = new CicloVida.CCicloVida())
            {
                cv.AsignarCicloVida(objeto.Id);
                // Gives a description such as the localized prefix, a space, the method name and
                // ". ".
                string metodoevaluacion = ResC.CadenaV("sf310") + " ";
                metodoevaluacion += Globales.FlujosElementales.GCFactores.GetNombreMetodo(metodo) + ". ";

                // Nine numeric columns start at 0 and totalf starts empty; the row outlives the
                // using block that disposes the life-cycle object.
                dr = ds.CalculosEntorno.AddCalculosEntornoRow(cv.GetDatosEntorno().Nombre, objeto.UnidadFuncional, "v. " + objeto.Version,
                    metodoevaluacion, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, "");
            }

            // Each loop adds to its own subtotal and to total, so total ends as the sum of the
            // four subtotals; coproduct rows 2 and 3 plus a generic row of 5 give
            // total_coproductos 5, total_genericos 5 and total 10.
            foreach (InformeCoproducto.DataSetVerificacion.CoproductoRow copr in iCoproducto.GetDataset().Coproducto.Rows)
            {
                dr.total_coproductos += copr.total;
                dr.total += copr.total;
            }

            foreach (InformeSubentorno.DataSetVerificacion.SubentornoRow subent in iSubentorno.GetDataset().Subentorno.Rows)
            {
                dr.total_subentornos += subent.total;
                dr.total += subent.total;
            }

            foreach (InformeEcoinvent.DataSetVerificacion.EcoinventCalculosRow sub in iEcoinvent.GetDataset().EcoinventCalculos.Rows)
            {
                dr.total_ecoinvent += sub.total;
                dr.total += sub.total;
            }

            foreach (InformeGenerico.DataSetVerificacion.GenericoRow gen in iGenerico.GetDataset().Generico.Rows)
            {
                dr.total_genericos += gen.total;
                dr.total += gen.total;
            }

            // Runs last so the formatted text reflects the complete total, normalized with unit
            // code 33.
            dr.totalf = Globales.Unidades.GCUnidades.GetNombreNormalizado(dr.total, 33);
        }
        #endregion

    }
}
