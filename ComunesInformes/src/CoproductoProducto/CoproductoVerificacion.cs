/*
 * Builds the coproduct section of a verification report. It loads a subreport definition for the
 * UI language into a LocalReport and fills a typed dataset with four rows for each coproduct
 * element of a life cycle. CargarInforme must run first: it stores the calculation method in a
 * field that CargarDataset reads, and then fills dsLocal. GetReportDataSource and GetDataset
 * expose that same dataset afterwards. Each coproduct gets a row for its total climate impact and
 * one row for each of three scope partials, and every row carries heading labels picked by
 * language and by the carbon footprint standard.
 */
using System;
using CicloVida;
using BaseElementos.Totales;
using Microsoft.Reporting.WinForms;
using BaseElementos;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;

namespace ComunesInformes.CoproductoProducto
{
    public class CoproductoVerificacion : IDisposable
    {
        /// <summary>
        /// Dataset owned by this instance: created in the constructor, filled by CargarInforme and
        /// released by Dispose. Nothing clears it, so a second CargarInforme call appends another
        /// set of rows.
        /// </summary>
        private readonly DataSetVerificacion dsLocal;
        /// <summary>
        /// Set by CargarInforme and used by CargarDataset as the row index into every CResultado
        /// matrix.
        /// </summary>
        private GEnums.Metodos metodo;

        public CoproductoVerificacion()
        {
            dsLocal = null;
            dsLocal = new DataSetVerificacion();
        }

        #region " IDisposable Support "
        private bool disposedValue; // To detect redundant calls

        /// <summary>
        /// Standard dispose pattern: disposedValue makes repeated calls no-ops, and the dataset is
        /// released only when called from Dispose().
        /// </summary>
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

        /// <summary>
        /// Loads the subreport under the name "Verificacion.Coproductos", records the method and
        /// appends coproduct rows to dsLocal. If the resource is missing, GetManifestResourceStream
        /// returns null and the StreamReader constructor throws before anything is filled.
        /// </summary>
        public void CargarInforme(LocalReport lrep, CCicloVida origen, GEnums.Metodos metodo)
        {
            var idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician share the Spanish report resources, and every
            // other language falls back to English. For example, "fr" becomes "en" and loads
            // "ComunesInformes.en.Coproductos.Datos_Calculos.rdlc".
            if (idioma != "es"
                && idioma != "ca"
                && idioma != "eu"
                && idioma != "gl")
                idioma = "en";
            else
                idioma = "es"; ;

            System.Reflection.Assembly assembly;
            System.IO.Stream stream;
            System.IO.StreamReader streamReader;

            //Subinforme Coproductos
            assembly = System.Reflection.Assembly.GetAssembly(typeof(CoproductoVerificacion));
            stream = assembly.GetManifestResourceStream(string.Concat("ComunesInformes.", idioma, ".Coproductos.Datos_Calculos.rdlc"));
            streamReader = new System.IO.StreamReader(stream);
            lrep.LoadSubreportDefinition("Verificacion.Coproductos", streamReader);
            streamReader.Close();

            // Must be assigned before CargarDataset, which reads the field rather than a
            // parameter.
            this.metodo = metodo;

            CargarDataset(origen, dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            // The name must match the dataset name the report definition expects. The data is the
            // first table of dsLocal.
            return new ReportDataSource("DataSetVerificacion_Coproducto", dsLocal.Tables[0]);
        }

        public DataSet GetDataset()
        {
            return dsLocal;
        }

        /// <summary>
        /// Walks the life-cycle elements and adds rows for the coproducts only. The same scope and
        /// heading labels, computed once from the language and standard, are copied into every row.
        /// </summary>
        private void CargarDataset(CCicloVida cv, DataSetVerificacion ds)
        {
            var dsAcv = cv.GetDataset();

            var idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string tAlc;
            if (idioma != "es"
                && idioma != "ca"
                && idioma != "eu"
                && idioma != "gl")
                tAlc = "COPRODUCTS";
            else
                tAlc = "COPRODUCTOS";

            // Each scope label defaults to "ALCANCE n" in Spanish or "SCOPE n" in English. Under
            // ISO 14067 or either ISO 14064 variant it switches to emission-type wording. For
            // example, an English UI with ISO14067 gives " - DIRECT EMISSIONS" here.
            string alcance1 = " - ALCANCE 1";
            if (idioma != "es"
                && idioma != "ca"
                && idioma != "eu"
                && idioma != "gl")
            {
                alcance1 = " - SCOPE 1";
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance1 = " - DIRECT EMISSIONS";
            }
            else
            {
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance1 = " - EMISIONES DIRECTAS";
            }

            string alcance2 = " - ALCANCE 2";
            if (idioma != "es"
                && idioma != "ca"
                && idioma != "eu"
                && idioma != "gl")
            {
                alcance2 = " - SCOPE 2";
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance2 = " - ENERGY IND.EM.";
            }
            else
            {
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance2 = " - EM. IND. ENERGIA";
            }

            string alcance3 = " - ALCANCE 3";
            if (idioma != "es"
                && idioma != "ca"
                && idioma != "eu"
                && idioma != "gl")
            {
                alcance3 = " - SCOPE 3";
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance3 = " - INDIRECT EM.";
            }
            else
            {
                if (dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion
                 || dsAcv.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance3 = " - EM. INDIRECTAS";
            }

            // Elements of any other type are skipped, so a cycle without coproducts leaves the
            // table unchanged.
            foreach (var m in cv.GetElementos())
            {
                if (m.GetDatosBase().Tipo == GEnums.TipoElemento.Coproducto)
                {
                    // A fresh result per element keeps one coproduct's impacts from adding to the
                    // next.
                    CResultado res = new CResultado();
                    m.GetImpactos(ref res, metodo);

                    // 1) CARGRAR Si Procesa
                    double impacto1 = res.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
                    double impacto2 = res.GetA1()[(int)metodo, (int)GEnums.TipoImpacto.clima];
                    double impacto3 = res.GetA2()[(int)metodo, (int)GEnums.TipoImpacto.clima];
                    double impacto4 = res.GetA3()[(int)metodo, (int)GEnums.TipoImpacto.clima];

                    string etapa = "";
                    // An element without a stage gets an empty stage name. With a stage id,
                    // Enumerable.First throws if no stage in EtapaFK has that id.
                    if (m.GetDatosBase().IdEtapa != null)
                    {
                        etapa = System.Linq.Enumerable.First(dsAcv.Entorno.EtapaFK, (x) => x.Id == m.GetDatosBase().IdEtapa.Value).Nombre;
                    }

                    // Row index 0 is the total and 1 to 3 are the scopes. All four rows share
                    // name, description, a timestamp formatted with the current culture, and the
                    // allocation value resolved by GetValor.
                    ds.Coproducto.AddCoproductoRow(etapa, 0, m.GetDatosBase().Nombre,
                                                      m.GetDatosBase().Descripcion,
                                Conversions.ToString(DateTime.Now),
                                cv.GetDataset().GetValor(m.GetDatosBase().Asignacion, m.GetDatosBase().IdtAsignacion),
                                impacto1, tAlc, alcance1, alcance2, alcance3);

                    ds.Coproducto.AddCoproductoRow(etapa, 1, m.GetDatosBase().Nombre,
                                                      m.GetDatosBase().Descripcion,
                                Conversions.ToString(DateTime.Now),
                                cv.GetDataset().GetValor(m.GetDatosBase().Asignacion, m.GetDatosBase().IdtAsignacion), impacto2,
                                tAlc, alcance1, alcance2, alcance3);

                    ds.Coproducto.AddCoproductoRow(etapa, 2, m.GetDatosBase().Nombre,
                                                      m.GetDatosBase().Descripcion,
                                Conversions.ToString(DateTime.Now),
                                cv.GetDataset().GetValor(m.GetDatosBase().Asignacion, m.GetDatosBase().IdtAsignacion), impacto3,
                                tAlc, alcance1, alcance2, alcance3);

                    ds.Coproducto.AddCoproductoRow(etapa, 3, m.GetDatosBase().Nombre,
                                                      m.GetDatosBase().Descripcion,
                                Conversions.ToString(DateTime.Now),
                                cv.GetDataset().GetValor(m.GetDatosBase().Asignacion, m.GetDatosBase().IdtAsignacion), impacto4,
                                tAlc, alcance1, alcance2, alcance3);
                }
            }
        }

    }
}
