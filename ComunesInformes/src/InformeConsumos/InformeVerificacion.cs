/*
 * Fills a two-table typed dataset from a DatasetACV and connects it to a ReportViewer LocalReport
 * for an energy-consumption verification report. CargarInforme picks Spanish or English from the
 * UI culture, loads two embedded RDLC subreport definitions and stores the calculation method. It
 * then fills the dataset: CargarDataset adds one iConsumo row per qualifying energy flow and then
 * calls CargarCalculosConsumos, which adds per-scope calculation rows. The report reads the tables
 * through GetReportDataSource, and GetTotales sums the calculation rows per element.
 * CadenasAlcance supplies the scope labels that both tables store on every row.
 */
using DataSetsBase;
using GEnums;
using System;
using System.Reflection;
using System.IO;
using System.Threading;
using Microsoft.Reporting.WinForms;

namespace ComunesInformes.InformeConsumos
{
    /// <summary>
    /// Owns the DataSetVerificacion for one report, so callers should dispose an instance once the
    /// report no longer needs its data.
    /// </summary>
    public class InformeVerificacion : IDisposable
    {
        /// <summary>
        /// Created in the constructor and filled by CargarInforme. GetReportDataSource and
        /// GetTotales read it, and Dispose releases it.
        /// </summary>
        private readonly DataSetVerificacion dsLocal;

        /// <summary>
        /// Passed to Factor_Cantidad.Calcular while the calculation rows are built, so it must be
        /// set before the dataset is filled.
        /// </summary>
        private Metodos metodo;

        #region IDisposable Support
        private bool disposedValue; // Para detectar llamadas redundantes

        public InformeVerificacion()
        {
            dsLocal = null;

            dsLocal = new DataSetVerificacion();
        }

        /// <summary>
        /// The dataset is disposed only on the first call made with disposing true. Every call sets
        /// the flag, including one with disposing false, and that blocks later disposal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (dsLocal != null)
                        dsLocal.Dispose();
                }
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // The dataset has already been released here, so the runtime is told not to run a
            // finalizer for this instance.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Loads the two subreport definitions into lrep, then fills dsLocal from origen. Rows are
        /// appended to the tables, and nothing here clears them first.
        /// </summary>
        public void CargarInforme(LocalReport lrep, DatasetACV origen, Metodos metodo)
        {
            string lng;

            lng = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician all share the Spanish report layouts, and
            // every other language gets English. For example, "gl" maps to "es" and "fr" to "en".
            switch (lng)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    lng = "es";
                    break;
                default:
                    lng = "en";
                    break;
            }

            #region Informes
            var oAssembly = Assembly.GetAssembly(typeof(ComunesInformes.InformeConsumos.InformeVerificacion));

            // Builds names such as "ComunesInformes.es.Consumos.rdlc". If no such resource exists,
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            using (var stream = oAssembly.GetManifestResourceStream("ComunesInformes." + lng + ".Consumos.rdlc"))
            {
                var t = new StreamReader(stream);

                // The main report has to refer to the subreport by this exact name for the
                // definition to be used.
                lrep.LoadSubreportDefinition("Verificacion.Consumos", t);
                t.Close();
            }

            using (var stream = oAssembly.GetManifestResourceStream("ComunesInformes." + lng + ".Consumos.calculos.rdlc"))
            {
                var t = new StreamReader(stream);

                lrep.LoadSubreportDefinition("Verificacion.Consumos.calculos", t);
                t.Close();
            }
            #endregion

            // Must be assigned before CargarDataset, because the calculation rows built from it
            // read this.metodo.
            this.metodo = metodo;

            // A readonly field can't be passed by ref outside the constructor, so a local copy of
            // the reference is passed instead. It still points to the same dataset.
            var ds = dsLocal;
            CargarDataset(ref origen, ref ds);
        }

        /// <summary>
        /// Maps a report dataset name to the matching table of dsLocal. Any name other than the two
        /// handled here gives null.
        /// </summary>
        public ReportDataSource GetReportDataSource(string dataset)
        {
            ReportDataSource rds;

            switch (dataset)
            {
                case "DataSetVerificacion_Consumo":
                    rds = new ReportDataSource("DataSetVerificacion_Consumo", dsLocal.iConsumo);
                    break;
                case "DataSetVerificacion_ConsumoCalculos":
                    rds = new ReportDataSource("DataSetVerificacion_ConsumoCalculos", dsLocal.iConsumoCalculos);
                    break;
                default:
                    rds = null;
                    break;
            }

            return rds;
        }

        /// <summary>
        /// Adds the totals of every calculation row that matches id and tipo to the four ref
        /// values. It never resets them, so the caller must start them at zero. Rows for
        /// non-generic elements carry an empty tipo.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A2, ref double A3)
        {
            foreach (DataSetVerificacion.iConsumoCalculosRow rw in dsLocal.iConsumoCalculos)
            {
                if (rw.id_elemento == id &
                    rw.tipo == tipo)
                {
                    // An alcance 0 row always adds to total. For a non-internal flow it also goes
                    // to A3 when it is external and to A2 otherwise. Example: an external flow
                    // with total 5 adds 5 to total and 5 to A3.
                    if (rw.alcance == 0)
                    {
                        total += rw.total;

                        if (!rw.interno)
                        {
                            if (rw.externo == true)
                                A3 += rw.total;
                            else
                                A2 += rw.total;
                        }
                    }
                    else
                    {
                        // Only internal flows add here, from their alcance 1 and alcance 3 rows.
                        // Example: rows totalling 10, 6 and 4 for alcance 0, 1 and 3 add 10 to
                        // total, 6 to A1 and 4 to A3. The copy of a non-internal flow that was
                        // moved to alcance 2 or 3 adds nothing.
                        if (rw.interno)
                        {
                            if (rw.alcance == 1)
                                A1 += rw.total;
                            if (rw.alcance == 3)
                                A3 += rw.total;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one iConsumo row per energy flow that passes the filters, then builds the
        /// calculation rows. If the user datasets can't be read, it returns before either table is
        /// filled.
        /// </summary>
        private void CargarDataset(ref DatasetACV origen, ref DataSetVerificacion ds)
        {
            string idioma;
            string sA1 = "", sA2 = "", sA3 = "";
            DatasetsUsuario dsUs = null;

            idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            CadenasAlcance(idioma, origen, ref sA1, ref sA2, ref sA3);

            // On an error, CargarCalculosConsumos is skipped as well, which leaves both tables
            // without new rows.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsUs) == ResultadoBDOnline.Error)
                return;

            foreach (var e in origen.Elementos)
            {
                if (e.FlujoDatasetFK == null)
                    continue;

                foreach (var f in e.FlujoDatasetFK)
                {
                    string personalizados = "", tipo = "";
                    
                    // Only energy flows are reported. Flows for which EstaAgregado.Comprobar
                    // returns true are skipped too.
                    if (f.Tipo != TipoSeccion.Energia)
                        continue;

                    if (EstaAgregado.Comprobar(f.IdElemento, origen))
                        continue;
                    
                    // Only generic elements get a tipo and a localized label. Any other element
                    // type keeps both strings empty.
                    switch (e.Tipo)
                    {
                        case TipoElemento.Generico:
                            tipo = "generico";
                            switch (idioma)
                            {
                                case "es":
                                case "ca":
                                case "eu":
                                case "gl":
                                    personalizados = "PERSONALIZADOS";
                                    break;
                                default:
                                    personalizados = "CUSTOM";
                                    break;
                            }
                            break;
                    }

                    DataSetsBase.Fuentes_Comunes.FuenteBase f_comunes;

                    // A user dataset id takes priority over a SytaLia id. A flow that has neither
                    // id is skipped, and so is one whose lookup yields null.
                    if (f.IdDataset != null)
                    {
                        DataSetsBase.Fuentes.Dataset d = null;

                        dsUs.Datasets.TryCogerValor(f.IdDataset.Value, out d);

                        f_comunes = d;
                    }
                    else if (f.IdSytaLia != null)
                        f_comunes = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[f.IdSytaLia.Value];
                    else
                        continue;

                    if (f_comunes == null)
                        continue;

                    ds.iConsumo.AddiConsumoRow((int)f.IdElemento, tipo, f.Descripcion, f_comunes.Nombre, f.Interno, f.EnergiaFK.Externo, personalizados, sA1, sA2, sA3);
                }
            }

            // Runs with the same origen and dataset, so the calculation table applies the same
            // filters as the consumption table.
            CargarCalculosConsumos(ref origen, ds);
        }

        /// <summary>
        /// For each qualifying energy flow, asks Factor_Cantidad.Calcular for factors, quantities
        /// and per-scope totals. It then adds calculation rows whose alcance values GetTotales
        /// later reads.
        /// </summary>
        private void CargarCalculosConsumos(ref DatasetACV origen, DataSetVerificacion ds)
        {
            string idioma;
            string sA1 = "", sA2 = "", sA3 = "";
            string asignacion;
            DatasetsUsuario dsUs = null;

            idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            CadenasAlcance(idioma, origen, ref sA1, ref sA2, ref sA3);

            // The label wording depends on the carbon footprint standard: equity-share standards
            // get the participation wording and control standards get "Control". Any other
            // standard keeps the generic allocation label.
            asignacion = "    Asignación {%}";
            switch (idioma)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
                        asignacion = "    Participación {%}";
                    else if (
                        origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        asignacion = "    Control {%}";
                    break;
                default:
                    asignacion = "    Allocation {%}";
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
                        asignacion = "    Equity share {%}";
                    else if (
                        origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        asignacion = "    Control {%}";
                    break;
            }

            // On an error, no calculation rows are added, but the consumption rows added before
            // remain in place.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsUs) == ResultadoBDOnline.Error)
                return;

            foreach (var e in origen.Elementos)
            {
                if (e.FlujoDatasetFK == null)
                    continue;

                foreach (var f in e.FlujoDatasetFK)
                {
                    string personalizados = "", tipo = "";
                    double cantidad = 0, totalAlcance0 = 0, totalAlcance1 = 0, totalAlcance3 = 0;
                    double factorAlcance0 = 0, factorAlcance1 = 0, factorAlcance3 = 0;
                    string unidadFactor;
                    string unidadCantidad;
                    string unidadCantidad2;
                    double cantidad2 = 0;
                    string calidad;

                    if (f.Tipo != TipoSeccion.Energia)
                        continue;

                    if (EstaAgregado.Comprobar(f.IdElemento, origen))
                        continue;

                    switch (e.Tipo)
                    {
                        case TipoElemento.Generico:
                            tipo = "generico";
                            switch (idioma)
                            {
                                case "es":
                                case "ca":
                                case "eu":
                                case "gl":
                                    personalizados = "PERSONALIZADOS";
                                    break;
                                default:
                                    personalizados = "CUSTOM";
                                    break;
                            }
                            break;
                    }

                    // Initialized to null so that the null check below also skips flows that have
                    // neither a user dataset id nor a SytaLia id.
                    DataSetsBase.Fuentes_Comunes.FuenteBase f_comunes = null;

                    if (f.IdDataset != null)
                    {
                        DataSetsBase.Fuentes.Dataset d = null;

                        dsUs.Datasets.TryCogerValor(f.IdDataset.Value, out d);

                        f_comunes = d;
                    }
                    else if (f.IdSytaLia != null)
                        f_comunes = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[f.IdSytaLia.Value];

                    if (f_comunes == null)
                        continue;

                    unidadFactor = "";
                    unidadCantidad = "";
                    unidadCantidad2 = null;

                    // When the calculation fails, the method stops altogether. Rows added for
                    // earlier flows stay in the table, and later flows get none.
                    if (!Factor_Cantidad.Calcular(this.metodo, origen, f, f_comunes, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3, ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref cantidad, ref unidadCantidad, ref cantidad2, ref unidadCantidad2))
                        return;

                    // Averages four 3-bit fields taken from bits 0-2, 3-5, 6-8 and 12-14. Example:
                    // fields 2, 3, 4 and 5 give 3.5, which is formatted with one decimal in the
                    // current culture.
                    calidad = (((f.Calidad & 7) + ((f.Calidad >> 3) & 7) + ((f.Calidad >> 6) & 7) + ((f.Calidad >> 12) & 7)) / 4.0).ToString("F1");

                    var dsRow = ds.iConsumoCalculos.AddiConsumoCalculosRow(
                        0,
                        (int)f.IdElemento,
                        tipo, f.Descripcion, f_comunes.Nombre,
                        factorAlcance0, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, 0,
                        Globales.Unidades.GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), origen.GetValor(f.Asignacion, f.IdtAsignacion),
                        f.Interno, f.EnergiaFK.Externo, totalAlcance0, personalizados, sA1, sA2, sA3, asignacion, calidad);
                    // The second quantity counts only when Factor_Cantidad returned its unit; a
                    // null unit means a factor of 1. Example: factor_emision 0.25, consumo 100
                    // and cantidad2 3.6 with a unit give 90; without a unit they give 25.
                    dsRow.subtotal = dsRow.factor_emision * dsRow.consumo * (unidadCantidad2 == null ? 1 : cantidad2);
                    // An internal flow gets three rows: alcance 0, then 1 and 3 with factorAlcance1
                    // and factorAlcance3. A non-internal flow gets the alcance 0 row twice, and the second
                    // copy is then reassigned to scope 2 or 3. GetTotales relies on these alcance
                    // values to split the totals.
                    if (dsRow.interno)
                    {
                        dsRow = ds.iConsumoCalculos.AddiConsumoCalculosRow(
                            1,
                            (int)f.IdElemento,
                            tipo, f.Descripcion, f_comunes.Nombre,
                            factorAlcance1, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, 0,
                            Globales.Unidades.GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), origen.GetValor(f.Asignacion, f.IdtAsignacion),
                            f.Interno, f.EnergiaFK.Externo, totalAlcance1, personalizados, sA1, sA2, sA3, asignacion, calidad);
                        dsRow.subtotal = dsRow.factor_emision * dsRow.consumo * (unidadCantidad2 == null ? 1 : cantidad2);

                        dsRow = ds.iConsumoCalculos.AddiConsumoCalculosRow(
                            3,
                            (int)f.IdElemento,
                            tipo, f.Descripcion, f_comunes.Nombre,
                            factorAlcance3, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, 0,
                            Globales.Unidades.GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), origen.GetValor(f.Asignacion, f.IdtAsignacion),
                            f.Interno, f.EnergiaFK.Externo, totalAlcance3, personalizados, sA1, sA2, sA3, asignacion, calidad);
                        dsRow.subtotal = dsRow.factor_emision * dsRow.consumo * (unidadCantidad2 == null ? 1 : cantidad2);
                    }
                    else
                    {
                        dsRow = ds.iConsumoCalculos.AddiConsumoCalculosRow(
                            0,
                            (int)f.IdElemento,
                            tipo, f.Descripcion, f_comunes.Nombre,
                            factorAlcance0, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, 0,
                            Globales.Unidades.GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), origen.GetValor(f.Asignacion, f.IdtAsignacion),
                            f.Interno, f.EnergiaFK.Externo, totalAlcance0, personalizados, sA1, sA2, sA3, asignacion, calidad);
                        dsRow.subtotal = dsRow.factor_emision * dsRow.consumo * (unidadCantidad2 == null ? 1 : cantidad2);

                        // This second copy keeps the alcance 0 total but is labelled scope 3 when
                        // external and scope 2 otherwise. GetTotales counts that amount from the
                        // alcance 0 row instead.
                        if (dsRow.externo)
                            dsRow.alcance = 3;
                        else
                            dsRow.alcance = 2;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the labels for scopes 1, 2 and 3 from the language and the carbon footprint
        /// standard. ISO 14067 and the two ISO 14064 variants get the direct/indirect wording, and
        /// other standards keep the scope wording. lng is the raw two-letter code, and each switch
        /// groups the Spanish-layout languages itself.
        /// </summary>
        private static void CadenasAlcance(string lng, DatasetACV origen, ref string sta1, ref string sta2, ref string sta3)
        {
            sta1 = " - ALCANCE 1";
            switch (lng)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta1 = " - EMISIONES DIRECTAS";
                    break;
                default:
                    sta1 = " - SCOPE 1";
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta1 = " - DIRECT EMISSIONS";
                    break;
            }

            sta2 = " - ALCANCE 2";
            switch (lng)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta2 = " - EM. IND. ENERGIA";
                    break;
                default:
                    sta2 = " - SCOPE 2";
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta2 = " - ENERGY IND.EM.";
                    break;
            }

            sta3 = " - ALCANCE 3";
            switch (lng)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta3 = " - EM. INDIRECTAS";
                    break;
                default:
                    sta3 = " - SCOPE 3";
                    if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion |
                        origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control
                        )
                        sta3 = " - INDIRECT EM.";
                    break;
            }
        }
    }
}
