/*
 * Builds the raw-materials subreport the same way as the consumption one, but from flows of type
 * MateriaPrima. CargarInforme loads the embedded definition into a LocalReport as subreport
 * "Materias" and then fills the instance's iMateria table from each element's flows in a
 * DatasetACV. GetReportDataSource exposes that table under the name
 * DataSetVerificacion_MateriaCalculos, and GetTotales adds up row totals for one element and tipo.
 * Both depend on CargarInforme having run; the table belongs to the instance and is disposed with
 * it.
 */
using GEnums;
using DataSetsBase.Fuentes_Comunes;
using DataSetsBase.ACV;
using DataSetsBase;
using static Globales.Fuentes;

using System;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using System.Threading;

namespace InformeMaterias
{
    public class CInforme : IDisposable
    {
        /// <summary>
        /// Filled only by CargarDataset through a ref argument; read by GetReportDataSource and
        /// GetTotales.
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
            // The flag is set on both paths, so whichever Dispose call comes first decides whether
            // dsLocal gets disposed.
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The definition is loaded before the data; a failed lookup of the user's datasets leaves
        /// the subreport loaded with no new iMateria rows.
        /// </summary>
        public void CargarInforme(Metodos metodo, LocalReport lrep, DatasetACV origen)
        {
            using System.IO.Stream stream = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Materias", "Materias.rdlc"))!;
            using StreamReader textReader = new StreamReader(stream);
            // "Materias" names the subreport in the main report that this definition is bound to.
            lrep.LoadSubreportDefinition("Materias", textReader);
            textReader.Close();
            // Rows are appended, not replaced, so a second call on the same instance duplicates
            // them.
            CargarDataset(metodo, origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            return new ReportDataSource("DataSetVerificacion_MateriaCalculos", this.dsLocal.iMateria);
        }

        /// <summary>
        /// The sum is added onto the caller's totalb: starting at 1 with matching rows of total 4
        /// and 0.5 gives 5.5. Rows match only on the exact id and tipo, where tipo is "generico" or
        /// empty.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (var rowMateria in this.dsLocal.iMateria)
            {
                if (rowMateria.id_elemento == id && rowMateria.tipo == tipo)
                {
                    totalb += rowMateria.total;
                }
            }
        }

        #region Métodos auxiliares

        /// <summary>
        /// Adds one row per materials flow with a nonzero factor; other section types are
        /// skipped.
        /// </summary>
        private static void CargarDataset(Metodos metodo, DatasetACV origen, ref DataSetVerificacion ds)
        {
            // Used only to choose between the Spanish and English label for custom sources.
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            // DATASETS DEL USUARIO:
            DatasetsUsuario dsDatasetsUsuario;
            ResultadoBDOnline resultado = GCFuentes.Usuario.GetDatasetsUsuario(out dsDatasetsUsuario);
            // An error here skips every flow, whether it would come from the user's datasets or
            // from SytaLia.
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
                        #region Materias
                        if (item.Tipo == TipoSeccion.MateriaPrima)
                        {
                            FuenteBase? fuenteBase = null;
                            // The user dataset id is tried first and the SytaLia id only when it
                            // is absent; with neither, the flow adds no row.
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
                                    // The ISO codes es, ca, eu and gl get "PERSONALIZADOS"; every
                                    // other language gets "CUSTOM".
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
                                // On false, the method returns at once: rows for earlier flows
                                // remain and all remaining flows and elements are left out.
                                if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, item, fuenteBase, ref unidades, ref factor, ref total))
                                {
                                    return;
                                }

                                // Flows whose factor works out to zero get no row.
                                if (factor != 0)
                                {
                                    // Unlike the consumption table, unidades is passed before
                                    // total here, in the order AddiMateriaRow declares.
                                    ds.iMateria.AddiMateriaRow((int)((ISeccionElemento)item).IdElemento, tipo, fuenteBase.Nombre, factor, unidades, total, personalizados);
                                }
                            }
                        }
                        #endregion// Materias
                    }
                }
            }
        }
        #endregion// Métodos auxiliares
    }
}
