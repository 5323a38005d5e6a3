/*
 * Loads the waste verification subreports into an RDLC LocalReport and fills a private
 * DataSetVerificacion with the rows those subreports show. The caller first calls CargarInforme.
 * It picks the Spanish or English report definitions from the current UI culture, stores the
 * calculation method, and then fills the dataset. CargarDataset adds one descriptive iResiduo row
 * per waste flow that resolves to a data source, and then calls CargarCalculosResiduos. That
 * method adds two or three per-scope iResiduoCalculos rows per flow. Afterwards
 * GetReportDataSource hands either table to the report by name, and GetTotales sums the
 * calculation rows for one element.
 */
using System;
using System.Threading;
using DataSetsBase;
using Globales;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;

namespace ComunesInformes.InformeResiduos
{
    /// <summary>
    /// Owns dsLocal for its whole lifetime, so instances should be disposed once the report no
    /// longer needs the bound tables.
    /// </summary>
    public class InformeVerificacion : IDisposable
    {
        /// <summary>
        /// Created in the constructor and disposed by Dispose(true). Both of its tables only grow,
        /// through CargarDataset and CargarCalculosResiduos, and are read back by
        /// GetReportDataSource and GetTotales.
        /// </summary>
        private readonly DataSetVerificacion dsLocal;

        /// <summary>
        /// Stored by CargarInforme and read only inside CargarCalculosResiduos, where it is passed
        /// to Factor_Cantidad.Calcular.
        /// </summary>
        private GEnums.Metodos metodo;

        /// <summary>
        /// Set after the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool disposedValue;

        public InformeVerificacion()
        {
            dsLocal = null;
            dsLocal = new DataSetVerificacion();
        }

        /// <summary>
        /// Disposes the dataset only when called with disposing true. A call with false only marks
        /// the instance as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && dsLocal != null)
                    dsLocal.Dispose();
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Must run before GetReportDataSource or GetTotales can return data. Each call adds rows
        /// again to the same dsLocal.
        /// </summary>
        public void CargarInforme(LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Cultures es, ca, eu and gl all map to the "es" resources, and every other culture
            // maps to "en". For example, a Catalan UI loads "ComunesInformes.es.Residuos.rdlc".
            // CompareString with false does a binary, case-sensitive comparison, which works here
            // because the name has already been lowered.
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
                idioma = "en";
            else
                idioma = "es";
            // Both definitions are embedded in this assembly, so they are looked up there rather
            // than in the calling assembly.
            var assembly = System.Reflection.Assembly.GetAssembly(typeof(InformeVerificacion));
            // If no resource has this name, the stream is null and the StreamReader constructor
            // throws before any data is loaded.
            using (var stream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".Residuos.rdlc"))
            {
                var textReader = new System.IO.StreamReader(stream);
                // The first argument must match the subreport name that the main report refers to,
                // or the report cannot find this definition.
                lrep.LoadSubreportDefinition("Verificacion.Residuos", textReader);
                textReader.Close();
            }

            using (var stream2 = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".Residuos.calculos.rdlc"))
            {
                var textReader = new System.IO.StreamReader(stream2);
                lrep.LoadSubreportDefinition("Verificacion.Residuos.calculos", textReader);
                textReader.Close();
            }

            // Must come before CargarDataset, because CargarCalculosResiduos, reached from there,
            // reads this field rather than a parameter.
            this.metodo = metodo;
            CargarDataset(ref origen, dsLocal);
        }

        /// <summary>
        /// Maps the report's dataset name to the matching dsLocal table. Any other name, including
        /// a different letter case, returns null.
        /// </summary>
        public ReportDataSource GetReportDataSource(string dataset)
        {
            ReportDataSource result;
            if (Operators.CompareString(dataset, "DataSetVerificacion_iResiduo", false) == 0)
            {
                result = new ReportDataSource("DataSetVerificacion_iResiduo", dsLocal.iResiduo);
            }
            else if (Operators.CompareString(dataset, "DataSetVerificacion_iResiduoCalculos", false) == 0)
            {
                result = new ReportDataSource("DataSetVerificacion_iResiduoCalculos", dsLocal.iResiduoCalculos);
            }
            else
                result = null;

            return result;
        }

        /// <summary>
        /// Adds to the caller's values instead of resetting them, so the caller sets the starting
        /// values. For example, an internal flow whose rows total 10, 4 and 6 for scopes 0, 1 and 3
        /// adds 10 to total, 4 to A1 and 6 to A3. An external flow totalling 5 adds 5 to total and
        /// 5 to A3.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
        {
            foreach (var iResiduoCalculosRow in dsLocal.iResiduoCalculos)
            {
                if (iResiduoCalculosRow.id_elemento == id & Operators.CompareString(iResiduoCalculosRow.tipo, tipo, false) == 0)
                {
                    // Scope 0 rows feed the overall total. For external flows, they also feed A3,
                    // standing in for the external flow's scope 3 row.
                    if (iResiduoCalculosRow.alcance == 0)
                    {
                        total += iResiduoCalculosRow.total;
                        if (!iResiduoCalculosRow.interno)
                            A3 += iResiduoCalculosRow.total;
                    }
                    else if (iResiduoCalculosRow.interno)
                    {
                        if (iResiduoCalculosRow.alcance == 1)
                            A1 += iResiduoCalculosRow.total;
                        if (iResiduoCalculosRow.alcance == 3)
                            A3 += iResiduoCalculosRow.total;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one iResiduo row per waste flow that is not excluded by EstaAgregado.Comprobar and
        /// whose source resolves. Calculation rows are added only if the user datasets load,
        /// because that call sits inside the same check.
        /// </summary>
        private void CargarDataset(ref DatasetACV origen, DataSetVerificacion ds)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string alcance1 = " - ALCANCE 1";
            // The heading suffix depends on both language and standard. For example, an English UI
            // with ISO14067 gives " - DIRECT EMISSIONS", while a Spanish UI with any other
            // standard keeps " - ALCANCE 1".
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
            {
                alcance1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance1 = " - DIRECT EMISSIONS";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance1 = " - EMISIONES DIRECTAS";

            string alcance3 = " - ALCANCE 3";
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
            {
                alcance3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance3 = " - INDIRECT EM.";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance3 = " - EM. INDIRECTAS";

            DatasetsUsuario datasetsUsuario = null;
            // If loading the user datasets returns Error, neither table gets any rows and
            // CargarCalculosResiduos is not called.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datasetsUsuario) != GEnums.ResultadoBDOnline.Error)
            {
                foreach (DataSetsBase.ACV.Elemento elemento in origen.Elementos)
                {
                    if (elemento.FlujoDatasetFK != null)
                    {
                        foreach (DataSetsBase.ACV.FlujoDataset flujoDataset in elemento.FlujoDatasetFK)
                        {
                            // Only waste flows are reported, and those for which
                            // EstaAgregado.Comprobar returns true are left out.
                            if (flujoDataset.Tipo == GEnums.TipoSeccion.Residuo && !EstaAgregado.Comprobar(flujoDataset.IdElemento, origen))
                            {
                                string personalizados = "";
                                string tipo = "";
                                // Only Generico elements get a tipo and label. Every other element
                                // type leaves both as empty strings, and GetTotales then matches
                                // those rows only when called with an empty tipo.
                                switch (elemento.Tipo)
                                {
                                    case GEnums.TipoElemento.Generico:
                                        {
                                            tipo = "generico";
                                            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
                                                personalizados = "CUSTOM";
                                            else
                                                personalizados = "PERSONALIZADOS";
                                            break;
                                        }
                                }

                                DataSetsBase.Fuentes_Comunes.FuenteBase dataset;
                                // IdDataset takes priority over IdSytaLia. A flow with neither id
                                // adds no row.
                                if (flujoDataset.IdDataset.HasValue)
                                {
                                    DataSetsBase.Fuentes.Dataset dataset2 = null;
                                    datasetsUsuario.Datasets.TryCogerValor(flujoDataset.IdDataset.Value, out dataset2);
                                    dataset = dataset2;
                                }
                                else if (flujoDataset.IdSytaLia.HasValue)
                                    dataset = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[flujoDataset.IdSytaLia.Value];
                                else
                                    continue;

                                // A lookup that yields null, either because the user dataset
                                // lookup left it unset or because the library entry is null, adds
                                // no row for this flow.
                                if (dataset == null)
                                    continue;

                                // The row stores the language-dependent labels, so the report
                                // needs no translation logic of its own.
                                ds.iResiduo.AddiResiduoRow((int)flujoDataset.IdElemento, tipo, dataset.Nombre, flujoDataset.Descripcion, flujoDataset.Interno, personalizados, alcance1, alcance3);
                            }
                        }
                    }
                }

                // Runs only after the descriptive rows exist, and reads the same flows again to
                // add the calculation rows.
                CargarCalculosResiduos(ref origen, ds);
            }
        }

        /// <summary>
        /// Repeats the language checks and the flow filter of CargarDataset, so both tables cover
        /// the same flows. It fills the scope values for each flow by calling
        /// Factor_Cantidad.Calcular with the method stored in metodo.
        /// </summary>
        private void CargarCalculosResiduos(ref DatasetACV origen, DataSetVerificacion ds)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string alcance1 = " - ALCANCE 1";
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
            {
                alcance1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance1 = " - DIRECT EMISSIONS";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance1 = " - EMISIONES DIRECTAS";

            string alcance3 = " - ALCANCE 3";
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
            {
                alcance3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    alcance3 = " - INDIRECT EM.";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance3 = " - EM. INDIRECTAS";

            // The allocation column heading follows the standard. Equity-share standards get the
            // participation wording, control standards get "Control", and all others keep the
            // generic allocation wording in the chosen language.
            string asignacion = "    Asignación {%}";
            if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
            {
                asignacion = "    Allocation {%}";
                if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion)
                    asignacion = "    Equity share {%}";
                else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl)
                    asignacion = "    Control {%}";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion)
                asignacion = "    Participación {%}";
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl)
                asignacion = "    Control {%}";

            // Declared once outside the loops and passed by ref to Calcular. Each flow's rows
            // therefore use whatever values Calcular leaves in these variables.
            double totalAlcance0 = 0;
            double totalAlcance3 = 0;
            double totalAlcance1 = 0;
            double factorAlcance0 = 0;
            double factorAlcance1 = 0;
            double factorAlcance3 = 0;
            double cantidad = 0;
            double cantidad2 = 0;
            DatasetsUsuario datasetsUsuario = null;
            // Loads the user datasets a second time, and adds no calculation rows if that load
            // returns Error.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datasetsUsuario) != GEnums.ResultadoBDOnline.Error)
            {
                foreach (DataSetsBase.ACV.Elemento elemento in origen.Elementos)
                {
                    if (elemento.FlujoDatasetFK != null)
                    {
                        foreach (DataSetsBase.ACV.FlujoDataset flujoDataset in elemento.FlujoDatasetFK)
                        {
                            if (flujoDataset.Tipo == GEnums.TipoSeccion.Residuo && !EstaAgregado.Comprobar(flujoDataset.IdElemento, origen))
                            {
                                string personalizados = "";
                                string tipo = "";
                                switch (elemento.Tipo)
                                {
                                    case GEnums.TipoElemento.Generico:
                                    {
                                        tipo = "generico";
                                        if (!(Operators.CompareString(idioma, "es", false) == 0 | Operators.CompareString(idioma, "ca", false) == 0 | Operators.CompareString(idioma, "eu", false) == 0 | Operators.CompareString(idioma, "gl", false) == 0))
                                            personalizados = "CUSTOM";
                                        else
                                            personalizados = "PERSONALIZADOS";
                                        break;
                                    }
                                }

                                // Unlike CargarDataset, a flow with neither id falls through with
                                // fuenteBase null and adds no rows.
                                DataSetsBase.Fuentes_Comunes.FuenteBase fuenteBase = null;
                                if (flujoDataset.IdDataset.HasValue)
                                {
                                    DataSetsBase.Fuentes.Dataset dataset = null;
                                    datasetsUsuario.Datasets.TryCogerValor(flujoDataset.IdDataset.Value, out dataset);
                                    fuenteBase = dataset;
                                }
                                else if (flujoDataset.IdSytaLia.HasValue)
                                    fuenteBase = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[flujoDataset.IdSytaLia.Value];

                                if (fuenteBase != null)
                                {
                                    string unidadFactor = "";
                                    string unidadCantidad = "";
                                    string unidadCantidad2 = null;
                                    // A false result ends the whole method, not just this flow.
                                    // Rows already added for earlier flows stay, and later flows
                                    // get no calculation rows.
                                    if (!Factor_Cantidad.Calcular(metodo, origen, flujoDataset, fuenteBase, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3, ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref cantidad, ref unidadCantidad, ref cantidad2, ref unidadCantidad2))
                                        return;

                                    // Averages four 3-bit fields taken from bits 0, 3, 6 and 12,
                                    // skipping bits 9 to 11. Each field is 0 to 7, so the result
                                    // is 0.0 to 7.0. For example, fields 1, 2, 3 and 4 give 10 / 4
                                    // = 2.5. "F1" formats with the current culture, so the decimal
                                    // separator follows the UI language.
                                    string calidad = (((flujoDataset.Calidad & 7UL) + (flujoDataset.Calidad >> 3 & 7UL) + (flujoDataset.Calidad >> 6 & 7UL) + (flujoDataset.Calidad >> 12 & 7UL)) / 4.0).ToString("F1");
                                    // Scope 0 row: every waste flow gets one, carrying factorAlcance0
                                    // and totalAlcance0. GetTotales adds these rows to the overall total.
                                    ds.iResiduoCalculos.AddiResiduoCalculosRow(0, (int)flujoDataset.IdElemento, tipo, fuenteBase.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), flujoDataset.Interno, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), totalAlcance0, personalizados, alcance1, alcance3, asignacion, calidad);
                                    // Internal flows add two more rows: scope 1 with factorAlcance1 and
                                    // totalAlcance1, and scope 3 with factorAlcance3 and totalAlcance3.
                                    // External flows add only one more row, a scope 3 row that
                                    // repeats the scope 0 figures.
                                    if (flujoDataset.Interno)
                                    {
                                        // The scope 1 row uses the same quantities, units and
                                        // quality as the scope 0 row, and differs only in its
                                        // factor and total.
                                        ds.iResiduoCalculos.AddiResiduoCalculosRow(1, (int)flujoDataset.IdElemento, tipo, fuenteBase.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance1, unidadFactor, origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), flujoDataset.Interno, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), totalAlcance1, personalizados, alcance1, alcance3, asignacion, calidad);
                                        ds.iResiduoCalculos.AddiResiduoCalculosRow(3, (int)flujoDataset.IdElemento, tipo, fuenteBase.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance3, unidadFactor, origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), flujoDataset.Interno, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), totalAlcance3, personalizados, alcance1, alcance3, asignacion, calidad);
                                    }
                                    else
                                    {
                                        // GetTotales ignores this row, since it skips scope 3 rows
                                        // of external flows, and takes the same amount from the
                                        // scope 0 row instead.
                                        ds.iResiduoCalculos.AddiResiduoCalculosRow(3, (int)flujoDataset.IdElemento, tipo, fuenteBase.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), flujoDataset.Interno, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), totalAlcance0, personalizados, alcance1, alcance3, asignacion, calidad);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
