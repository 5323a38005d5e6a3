using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BaseElementos.Elementos;
using DataSetsBase;
using GEnums;
using InformeSuelo;
using Microsoft.Reporting.WinForms;
using CicloVida;

namespace InformeCoproducto
{
    /// <summary>
    /// Owns the dataset that backs the section; dispose it after the report is rendered.
    /// </summary>
    class CInforme : IDisposable
    {
        private DataSetVerificacion dsLocal;

        public CInforme()
        {
            dsLocal = new DataSetVerificacion();
        }

        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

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

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public void CargarInforme(Metodos metodo, LocalReport lrep, CCicloVida origen)
        {
            var tipoThis = typeof(CInforme);
            var assembly = Assembly.GetAssembly(tipoThis);
            // The resource name depends on the current language, so a missing localized layout
            // makes the stream null and the reader constructor throws.
            using (var resource = assembly.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Coproductos", "Datos_Calculos.rdlc")))
            using (StreamReader rd = new StreamReader(resource))
            {
                // The subreport name "Coproductos" must match the subreport reference inside the
                // main report layout, or the layout is not found when the report renders.
                lrep.LoadSubreportDefinition("Coproductos", rd);
                rd.Close();
            }

            // Rows are appended to the existing table without clearing it, so calling this twice
            // on the same instance duplicates every co-product.
            CargarDataset(metodo, origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            // The data source name must match the dataset name declared in the layout.
            return new ReportDataSource("DataSetVerificacion_Coproducto", dsLocal.Coproducto);
        }

        public DataSetVerificacion GetDataset()
        {
            return dsLocal;
        }

        private static void CargarDataset(Metodos metodo, CCicloVida cv, ref DataSetVerificacion ds)
        {
            //Hay que pasar el ciclo por aquí para poder cargar todos los coproductos en cada una de las pestañas, Aunque,
            //si se compara, en principio van a coincidir los de unas u otras.
            DatasetACV datosAcv = cv.GetDataset();
            foreach (CElemento elemento in cv.GetElementos())
            {
                if (elemento.GetDatosBase().Tipo == GEnums.TipoElemento.Coproducto)
                {
                    var dato = elemento.GetSuelo(metodo);
                    // Only co-products whose land-use impact for this method is non-zero get a
                    // row; a co-product with exactly zero impact never appears in the section.
                    if (dato != 0) ds.Coproducto.AddCoproductoRow(
                        elemento.GetDatosBase().Nombre,
                        datosAcv.GetValor(elemento.GetDatosBase().Asignacion, elemento.GetDatosBase().IdtAsignacion),
                        dato);
                }
            }
        }
    }
}
