/*
 * Builds the attachments subreport of a verification report. CargarInforme loads the embedded
 * subreport definition into a LocalReport and fills a private dataset with the attached file names
 * of the environment and of each element. GetReportDataSource later hands that table to the
 * report. Until CargarInforme has run, the table it returns is empty.
 */
using DataSetsBase.ACV;
using ComunesInformes;
using Microsoft.Reporting.WinForms;
using System;
using System.IO;
using System.Reflection;

namespace BaseInformesHC
{
    class InformeVerificacionAdjuntos : IDisposable
    {
        /// <summary>
        /// Owned by this instance: it is created in the constructor, filled by CargarDataset and
        /// released by Dispose(bool).
        /// </summary>
        DataSetVerificacion dsLocal;

        #region IDisposable Support
        private bool disposedValue = false;

        public InformeVerificacionAdjuntos()
        {
            dsLocal = new DataSetVerificacion();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    dsLocal?.Dispose();
                }

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No modifique este código. Coloque el código de limpieza en Dispose(bool disposing) arriba.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen)
        {
            using (Stream stream = Assembly.GetAssembly(typeof(InformeVerificacionAdjuntos)).GetManifestResourceStream(@"BaseInformesHC.Verificacion.Adjuntos.rdlc"))
            {
                StreamReader sr = new StreamReader(stream);
                // The main report definition must refer to this subreport by this exact name.
                lrep.LoadSubreportDefinition(@"Verificacion.Adjuntos", sr);
                sr.Close();
            }

            CargarDataset(origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            // This name matches the DataSetVerificacion_DocumentosAdjuntos case in the
            // SubreportProcessing handlers, which route that request here.
            return new ReportDataSource("DataSetVerificacion_DocumentosAdjuntos", dsLocal.DocumentosAdjuntos);
        }

        private static void CargarDataset(DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
        {
            // The environment's attachments become one row with id -1, and each element's
            // attachments get a row keyed by its Id, so a single table holds both kinds.
            if (origen.Entorno.EntornoDocumentoAdjuntoFK != null)
            {
                string nombre = "";
                foreach (EntornoDocumentoAdjunto da in origen.Entorno.EntornoDocumentoAdjuntoFK)
                {
                    string dir = da.Direccion;
                    // Keeps only the text after the last separator, and a backslash takes
                    // precedence: "a/b\c.pdf" gives "c.pdf", but "a\b/c.pdf" gives "b/c.pdf". A
                    // path with neither separator is kept whole.
                    if (da.Direccion.Contains('\\'))
                    {
                        dir = da.Direccion.Substring(da.Direccion.LastIndexOf('\\') + 1);
                    }
                    else if (da.Direccion.Contains('/'))
                    {
                        dir = da.Direccion.Substring(da.Direccion.LastIndexOf('/') + 1);
                    }
                    // For "C:\d\a.pdf" and "x/b.pdf" this builds ", a.pdf, b.pdf", and
                    // Substring(2) below trims it to "a.pdf, b.pdf".
                    nombre += ", " + dir;
                }
                if (nombre != "")
                {
                    ds.DocumentosAdjuntos.Rows.Add(new Object[] { -1, nombre.Substring(2) });
                }
            }

            foreach (Elemento rowElementos in origen.Elementos)
            {
                // Elements without attachments add no row.
                if (rowElementos.DocumentoAdjuntoFK != null)
                {
                    string nombre = "";
                    foreach (DocumentoAdjunto da in rowElementos.DocumentoAdjuntoFK)
                    {
                        string dir = da.Direccion;
                        if (da.Direccion.Contains('\\'))
                        {
                            dir = da.Direccion.Substring(da.Direccion.LastIndexOf('\\') + 1);
                        }
                        else if (da.Direccion.Contains('/'))
                        {
                            dir = da.Direccion.Substring(da.Direccion.LastIndexOf('/') + 1);
                        }
                        nombre += ", " + dir;
                    }
                    if (nombre != "")
                    {
                        ds.DocumentosAdjuntos.Rows.Add(new Object[] { rowElementos.Id, nombre.Substring(2) });
                    }
                }
            }
        }
    }
}
