/*
 * Adds an Ecoinvent section to a report. It loads the General and Detalle subreport definitions
 * for the UI language and fills a typed Ecoinvent table with one row per aggregated Ecoinvent
 * element that no other element's aggregated flows reference. CargarInforme stores the method that
 * CargarDataset and TotalFlujosEcoinvent both read, so it must run first. Each row pairs the
 * climate impact computed by CEcoinvent with the element's own flow total, scaled by its
 * repetitions and allocation percentage.
 */
using System;
using CicloVida;
using ElEcoinvent;
using GEnums;
using Microsoft.Reporting.WinForms;
using BaseElementos;
using BaseElementos.Totales;

namespace ComunesInformes
{
    public class EcoinventBasico : IDisposable
    {
        /// <summary>
        /// Owned by this instance and released by Dispose. Rows accumulate if CargarInforme is
        /// called more than once.
        /// </summary>
        private readonly InformeEcoinvent.DataSet2 dsLocal;
        private Metodos metodo;

        public EcoinventBasico()
        {
            dsLocal = null;
            dsLocal = new InformeEcoinvent.DataSet2();
        }

        #region " IDisposable Support "
        private bool disposedValue; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (dsLocal != null)
                    {
                        dsLocal.Dispose();
                    }
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(ByVal disposing As Boolean) arriba.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void CargarInforme(LocalReport lrep, CCicloVida origen, Metodos metodo)
        {
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician use the Spanish resources, and any other
            // language uses English.
            if (currentCulture != "es" 
                && currentCulture != "ca" 
                && currentCulture != "eu" 
                && currentCulture != "gl")
                currentCulture = "en";
            else
                currentCulture = "es";

            // General
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(EcoinventBasico));
            System.IO.Stream stream;
            // Both subreports come from this assembly under the same language prefix. The stream
            // variable is reused for the second one after the first reader is closed.
            stream = assembly.GetManifestResourceStream(string.Concat("ComunesInformes.", currentCulture, ".EcoinventBasico.General.rdlc"));
            var streamReader = new System.IO.StreamReader(stream);
            lrep.LoadSubreportDefinition("Ecoinvent.General", streamReader);
            streamReader.Close();

           // Detalle
            stream = assembly.GetManifestResourceStream(string.Concat("ComunesInformes.", currentCulture, ".EcoinventBasico.Detalle.rdlc"));
            streamReader = new System.IO.StreamReader(stream);
            lrep.LoadSubreportDefinition("Ecoinvent.Detalle", streamReader);
            streamReader.Close();

            this.metodo = metodo;

            // origen is passed by ref, but CargarDataset never reassigns it.
            CargarDataset(ref origen, dsLocal.Ecoinvent);
        }

        public ReportDataSource GetReportDataSource()
        {
            // The name must match the dataset name declared in the report definitions.
            return new ReportDataSource("DataSet2_Ecoinvent", dsLocal.Tables[0]);
        }

        private void CargarDataset(ref CCicloVida origen, InformeEcoinvent.DataSet2.EcoinventDataTable ds)
        {
            // Elements with Ecoinvent flows; scanned below to find which aggregated elements are
            // referenced by another element.
            var columnEcoinvent = origen.GetDataset().GetElementosConFlujosEcoinvent_raw();
            foreach (var nodo in origen.GetDataset().Elementos)
            {
                if (nodo.EsEcoinventAgregado())
                {
                    // Set when some element's aggregated flow points at nodo. Such nodes get no
                    // row of their own, so only top-level aggregates are listed.
                    var neutroEstaEnConsumido = false;
                    foreach (var nodo2 in columnEcoinvent)
                    {

                        if (nodo2.FlujoEcoinventAgregadoFK != null)
                        {
                            foreach (var arco in nodo2.FlujoEcoinventAgregadoFK)
                            {
                                // Both breaks stop the scan at the first reference found.
                                if (arco.IdElementoAgregado == nodo.Id && columnEcoinvent.Find(x => x.Id == arco.IdElementoAgregado).EsEcoinventAgregado())
                                {
                                    neutroEstaEnConsumido = true;
                                    break;
                                }
                            }
                            if (neutroEstaEnConsumido)
                                break;
                        }
                    }
                    if (!neutroEstaEnConsumido)
                    {
                        var ecoin = new CEcoinvent(origen.GetDataset(), true, null, nodo.Id, origen.GetElementos());
                        var res = new CResultado();
                        ecoin.GetImpactos(ref res, metodo);
                        // The last column is flow total × repetitions × allocation / 100. For
                        // example, a flow total of 10, 3 repetitions and 50 % allocation give 10 ×
                        // 3 × 0.5 = 15.
                        ds.AddEcoinventRow(nodo.Id, nodo.Nombre, nodo.Descripcion,
                                            res.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima],
                                            TotalFlujosEcoinvent(origen, nodo) * origen.GetDataset().GetValor(nodo.Repeticiones, 
                                                                                                              nodo.IdtRepeticiones) * 
                                                                                (origen.GetDataset().GetValor(nodo.Asignacion, 
                                                                                                              nodo.IdtAsignacion)/100));
                    }
                }
            }
        }

        /// <summary>
        /// Accumulates the impacts of the element's direct Ecoinvent flows and then its aggregated
        /// flows into one CResultado, which each CalcularImpactos call adds to by ref. It returns
        /// only the climate value for the stored method.
        /// </summary>
        private double TotalFlujosEcoinvent(CCicloVida origen, DataSetsBase.ACV.Elemento id_ecoinvent)
        {
            CResultado resReturn = new CResultado();

            foreach (var flElInv in id_ecoinvent.FlujoEcoinventFK)
            {
                CElEcoinvent elE1 = new CElEcoinvent(origen.GetDataset(), flElInv);
                elE1.CalcularImpactos(ref resReturn, metodo);
            }
            foreach (var flEcoAgregado in id_ecoinvent.FlujoEcoinventAgregadoFK)
            {
                CElAgregado agre = new CElAgregado(origen.GetDataset(), flEcoAgregado, origen.GetElementos());
                agre.CalcularImpactos(ref resReturn, metodo);
            }
            return resReturn.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }
    }
}
