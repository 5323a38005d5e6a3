/*
 * Builds the energy-consumption subreport. CargarInforme loads the embedded report definition into
 * a LocalReport as subreport "Consumos", then fills the private iConsumo table from the energy
 * flows of each element in a DatasetACV. GetReportDataSource hands that table to the report under
 * the fixed name DataSetVerificacion_ConsumoCalculos, and GetTotales sums its totals per element
 * and tipo. Both read only what CargarInforme has loaded, so it must run first; until then the
 * table is empty. The DataSetVerificacion is owned by the instance and released by Dispose.
 */
using GEnums;
using DataSetsBase.Fuentes_Comunes;
using DataSetsBase.ACV;
using DataSetsBase;
using static Globales.Fuentes;

using System;
using Microsoft.Reporting.WinForms;
using System.Threading;
using System.IO;
using System.Reflection;

namespace InformeConsumos
{
    public class CInforme : IDisposable
    {
        /// <summary>
        /// Holds the rows built by CargarInforme; it is passed by ref into the static loader, which
        /// appends to it.
        /// </summary>
        private DataSetVerificacion dsLocal;
        private bool disposedValue;

        public CInforme()
        {
            this.dsLocal = new DataSetVerificacion();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.dsLocal?.Dispose();
                }
            }
            // disposedValue is set even when disposing is false, so a later Dispose(true) will not
            // dispose dsLocal.
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads the definition first and the data second; if the user's dataset lookup fails, the
        /// subreport is still loaded but iConsumo gets no new rows.
        /// </summary>
        public void CargarInforme(Metodos metodo, LocalReport lrep, DatasetACV origen)
        {
            using System.IO.Stream stream = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Consumos", "Consumos.rdlc"))!;
            using StreamReader textReader = new StreamReader(stream);
            // "Consumos" is the subreport name the main report must refer to for this definition
            // to be used.
            lrep.LoadSubreportDefinition("Consumos", textReader);
            textReader.Close();
            // Each call appends rows, so calling CargarInforme twice on one instance adds every
            // row again and doubles what GetTotales returns.
            CargarCalculosConsumos(metodo, origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            return new ReportDataSource("DataSetVerificacion_ConsumoCalculos", this.dsLocal.iConsumo);
        }

        /// <summary>
        /// Adds to totalb instead of overwriting it, so a caller can accumulate across several
        /// sources: totalb 5 with two matching rows of total 2 and 3 ends at 10. tipo must match
        /// exactly, and the loader only writes "generico" or an empty string.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (var rowConsumo in this.dsLocal.iConsumo)
            {
                if (rowConsumo.id_elemento == id && rowConsumo.tipo == tipo)
                {
                    totalb += rowConsumo.total;
                }
            }
        }

        #region Métodos auxiliares

        /// <summary>
        /// Adds one row per consumptions flow with a nonzero factor; other section types are
        /// skipped.
        /// </summary>
        private static void CargarCalculosConsumos(Metodos metodo, DatasetACV origen, ref DataSetVerificacion ds)
        {
            // Lower-cased two-letter UI language, used below only to pick the label for custom
            // sources.
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            // DATASETS DEL USUARIO:
            DatasetsUsuario dsDatasetsUsuario;
            ResultadoBDOnline resultado = GCFuentes.Usuario.GetDatasetsUsuario(out dsDatasetsUsuario);
            // If the user's datasets can't be fetched, nothing is added, including flows that
            // would come from SytaLia.
            if (resultado == ResultadoBDOnline.Error)
            {
                return;
            }

            DataSetsBase.Fuentes.Dataset elem = default;
            foreach (Elemento elemento in origen.Elementos)
            {
                if (elemento.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset item in elemento.FlujoDatasetFK)
                    {
                        #region Consumos
                        if (item.Tipo == TipoSeccion.Energia)
                        {
                            FuenteBase? fuenteBase = null;
                            // A user dataset id takes precedence over a SytaLia id; a flow with
                            // neither keeps fuenteBase null and is skipped.
                            if (item.IdDataset != null)
                            {
                                dsDatasetsUsuario.Datasets.TryCogerValor(item.IdDataset!.Value, out elem);
                                fuenteBase = elem;
                            }
                            else if (item.IdSytaLia != null)
                            {
                                fuenteBase = GCFuentes.SytaLia.GetDS.Datasets[(uint)item.IdSytaLia!];
                            }
                            if (fuenteBase != null)
                            {
                                string personalizados = "";
                                string tipo = "";
                                // Only generic elements get a tipo and a custom-source
                                // label; other elements keep both as empty strings.
                                if (elemento.Tipo == TipoElemento.Generico)// Si es buscado en BBDD General
                                {
                                    tipo = "generico";
                                    // Spanish, Catalan, Basque and Galician get the Spanish label;
                                    // any other language gets the English one.
                                    if (idioma != "es" && idioma != "ca" && idioma != "eu" && idioma != "gl")
                                    {
                                        personalizados = "CUSTOM";
                                    }
                                    else
                                    {
                                        personalizados = "PERSONALIZADOS";
                                    }
                                }

                                double factor = 0;
                                double total = 0;
                                string unidades = "";
                                // Calcular fills unidades, factor and total through its ref
                                // parameters. A false result ends the whole method, so later flows
                                // and elements get no rows while rows already added stay.
                                if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, item, fuenteBase, ref unidades, ref factor, ref total))
                                {
                                    return;
                                }

                                // Flows whose factor works out to zero get no row.
                                if (factor != 0)
                                {
                                    // IdElemento is read through ISeccionElemento and cast to int
                                    // so that GetTotales can match it against its int id.
                                    ds.iConsumo.AddiConsumoRow((int)((ISeccionElemento)item).IdElemento, tipo, fuenteBase.Nombre, factor, total, unidades, personalizados);
                                }
                            }
                        }
                        #endregion// Consumos
                    }
                }
            }
        }
        #endregion// Métodos auxiliares
    }
}
