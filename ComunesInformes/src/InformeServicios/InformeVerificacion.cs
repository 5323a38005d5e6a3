/*
 * Builds the data behind a verification report on service flows for a Microsoft Reporting
 * LocalReport. CargarInforme loads two embedded RDLC subreport definitions chosen by UI culture,
 * stores the calculation method, and fills the owned DataSetVerificacion: first one iServicio row
 * per qualifying service flow, then iServicioCalculos rows per scope. The report then reads those
 * tables through GetReportDataSource, and GetTotales sums the calculation rows for one element.
 * Labels are picked from the current thread's UI culture and the carbon-footprint norm of the
 * source, so they follow the culture at load time.
 */
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ComunesInformes.InformeServicios
{
    public class InformeVerificacion : IDisposable
    {
        /// <summary>
        /// Typed dataset owned by this instance: created in the constructor, filled by
        /// CargarInforme, read by GetReportDataSource and GetTotales, and disposed by Dispose.
        /// </summary>
        private readonly DataSetVerificacion dsLocal = null;
        #region Constructor
        public InformeVerificacion()
        {
            dsLocal = new DataSetVerificacion();
        }
        #endregion
        #region IDisposable Support
        /// <summary>
        /// Calculation method captured by CargarInforme and passed on to Factor_Cantidad.Calcular,
        /// so it must be set before the dataset is filled.
        /// </summary>
        private GEnums.Metodos metodo;
        /// <summary>
        /// Becomes true after the first Dispose call so that later calls do not dispose dsLocal
        /// again.
        /// </summary>
        private bool disposedValue = false;
        // To detect redundant calls
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup runs only on the first call and only when called from Dispose(); the
            // flag is set either way.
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
            Dispose(true);
            // Tells the runtime that cleanup is done so it need not run a finalizer for this
            // object.
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Loads the two subreport definitions into lrep and then fills dsLocal from origen. Rows
        /// are appended, never cleared, so a second call on the same instance adds a second copy of
        /// every row.
        /// </summary>
        public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, GEnums.Metodos metodo)
        {
            // Cultures es, ca, eu and gl all map to the "es" resources and every other culture
            // maps to "en"; for example a "fr" UI culture loads ComunesInformes.en.Servicios.rdlc.
            string idi = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                idi = "en";
            }
            else
                idi = "es";
            var _assembly = Assembly.GetAssembly(typeof(InformeVerificacion));
            StreamReader _textStreamReader;


            // If the resource name does not exist the stream is null and the StreamReader
            // constructor throws, so each language folder must hold both files.
            using (Stream _stream = _assembly.GetManifestResourceStream("ComunesInformes." + idi + ".Servicios.rdlc"))
            {
                _textStreamReader = new StreamReader(_stream);
                // The name passed here must match the subreport name used inside the main report
                // definition.
                lrep.LoadSubreportDefinition("Verificacion.Servicios", _textStreamReader);
                _textStreamReader.Close();
            }
            using (Stream _stream = _assembly.GetManifestResourceStream("ComunesInformes." + idi + ".Servicios.calculos.rdlc"))
            {
                _textStreamReader = new StreamReader(_stream);
                lrep.LoadSubreportDefinition("Verificacion.Servicios.calculos", _textStreamReader);
                _textStreamReader.Close();
            }
            // Stored before CargarDataset because the calculation pass reads this field.
            this.metodo = metodo;
            CargarDataset(ref origen, dsLocal);
        }
        /// <summary>
        /// Maps a report dataset name to its table; any other name yields null, so the names here
        /// must match those declared in the RDLC files exactly.
        /// </summary>
        public ReportDataSource GetReportDataSource(string dataset)
        {
            ReportDataSource rs;
            if (dataset == "DataSetVerificacion_Servicio")
            {
                rs = new ReportDataSource("DataSetVerificacion_Servicio", dsLocal.iServicio);
            }
            else if (dataset == "DataSetVerificacion_ServicioCalculos")
            {
                rs = new ReportDataSource("DataSetVerificacion_ServicioCalculos", dsLocal.iServicioCalculos);
            }
            else
                rs = null;
            return rs;
        }

        /// <summary>
        /// Adds to the caller's running values instead of resetting them, so the caller must start
        /// total, A1 and A3 at the value it wants to accumulate from. Only rows of the given
        /// element id and tipo are counted.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
        {
            foreach (var va in dsLocal.iServicioCalculos)
            {
                if (va.id_elemento == id && va.tipo == tipo)
                {
                    // Scope-0 rows feed the overall total; a non-internal service's scope-0 value
                    // also counts as scope 3. Example: a non-internal flow with totalAlcance0 = 5
                    // adds 5 to total and 5 to A3.
                    if (va.alcance == 0)
                    {
                        total += va.total;
                        if (!va.interno)
                            A3 += va.total;
                    }
                    else
                    {
                        // Scope 1 and 3 rows count only for internal services. The scope-3 row
                        // that a non-internal flow also gets is skipped here, so it is not counted
                        // twice. Example: an internal flow with rows 10, 4 and 6 for scopes 0, 1
                        // and 3 adds 10 to total, 4 to A1 and 6 to A3.
                        if (va.interno)
                        {
                            if (va.alcance == 1)
                                A1 += va.total;
                            if (va.alcance == 3)
                                A3 += va.total;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one iServicio row per service flow that passes the filters, then calls the
        /// calculation pass. Nothing is loaded, calculations included, when the user datasets
        /// cannot be read.
        /// </summary>
        private void CargarDataset(ref DataSetsBase.DatasetACV origen, DataSetVerificacion ds)
        {
            string idi = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Scope labels: Spanish wording for the es/ca/eu/gl cultures, English otherwise, and
            // direct/indirect wording under ISO 14067 or ISO 14064. Example: culture "en" with
            // ISO14067 gives " - DIRECT EMISSIONS"; culture "ca" with another norm keeps " -
            // ALCANCE 1".
            string A1 = " - ALCANCE 1";
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                A1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                    A1 = " - DIRECT EMISSIONS";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
            {
                A1 = " - EMISIONES DIRECTAS";
            }
            string A3 = " - ALCANCE 3";
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                A3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                    A3 = " - INDIRECT EM.";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
            {
                A3 = " - EM. INDIRECTAS";
            }
            DataSetsBase.DatasetsUsuario datasets = null;
            // The user datasets are needed to resolve IdDataset, so an Error result skips both row
            // passes entirely.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datasets) != GEnums.ResultadoBDOnline.Error)
            {
                foreach (var v in origen.Elementos)
                {
                    // Elements without a flow collection are skipped rather than iterated.
                    if (v.FlujoDatasetFK != null)
                    {
                        foreach (var fv in v.FlujoDatasetFK)
                        {
                            // Keeps only service-type flows whose element EstaAgregado.Comprobar
                            // does not report for origen. The single & evaluates Comprobar for
                            // every flow, not only service ones.
                            if (fv.Tipo == GEnums.TipoSeccion.Servicio & !EstaAgregado.Comprobar(fv.IdElemento, origen))
                            {
                                string personalizados = "";
                                string idTipo = "";
                                // Only generic elements get the "generico" type id and the custom
                                // label; other element types leave both empty.
                                if (v.Tipo == GEnums.TipoElemento.Generico)
                                {
                                    idTipo = "generico";
                                    if (idi is not "es" and not "ca" and not "eu" and not "gl")
                                        personalizados = "CUSTOM";
                                    else
                                        personalizados = "PERSONALIZADOS";
                                }
                                DataSetsBase.Fuentes_Comunes.FuenteBase sd = null;
                                // A user dataset takes precedence over a SytaLia dataset. Flows
                                // with neither id, or whose source resolves to null, produce no
                                // row.
                                if (fv.IdDataset != null)
                                {
                                    DataSetsBase.Fuentes.Dataset d = null;
                                    datasets.Datasets.TryCogerValor(fv.IdDataset.Value, out d);
                                    sd = d;
                                }
                                else if (fv.IdSytaLia != null)
                                {
                                    sd = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[fv.IdSytaLia.Value];
                                }
                                if (sd != null)
                                {
                                    // IdElemento is cast to int here, and GetTotales matches
                                    // calculation rows against that int id.
                                    ds.iServicio.AddiServicioRow((int)fv.IdElemento, idTipo, sd.Nombre, fv.Descripcion, fv.Interno, personalizados, A1, A3);
                                }
                            }
                        }
                    }
                }
                CargarCalculosServicios(ref origen, ds);
            }
        }

        /// <summary>
        /// Repeats the filtering and source lookup of CargarDataset but writes iServicioCalculos
        /// rows: one scope-0 row plus either rows for scopes 1 and 3 (internal) or one scope-3 row
        /// (non-internal).
        /// </summary>
        private void CargarCalculosServicios(ref DataSetsBase.DatasetACV origen, DataSetVerificacion ds)
        {
            string idi = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string A1 = " - ALCANCE 1";
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                A1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                    A1 = " - DIRECT EMISSIONS";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
            {
                A1 = " - EMISIONES DIRECTAS";
            }
            string A3 = " - ALCANCE 3";
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                A3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                    A3 = " - INDIRECT EM.";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
            {
                A3 = " - EM. INDIRECTAS";
            }
            // The leading spaces are part of the label text. The allocation label depends on the
            // norm: equity-share norms give participation wording and control norms give control
            // wording. Example: a Spanish culture with GHGCorporativaControl gives "    Control
            // {%}", and an English culture with ISO14064Participacion gives "    Equity share
            // {%}".
            string asignacion = "    Asignación {%}";
            if (idi is not "es" and not "ca" and not "eu" and not "gl")
            {
                asignacion = "    Allocation {%}";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaParticipacion or GEnums.Normas.ISO14064Participacion)
                {
                    asignacion = "    Equity share {%}";
                }
                else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
                {
                    asignacion = "    Control {%}";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaParticipacion or GEnums.Normas.ISO14064Participacion)
            {
                asignacion = "    Participación {%}";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
            {
                asignacion = "    Control {%}";
            }
            DataSetsBase.DatasetsUsuario datasets = null;
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out datasets) != GEnums.ResultadoBDOnline.Error)
            {
                foreach (var v in origen.Elementos)
                {
                    if (v.FlujoDatasetFK != null)
                    {

                        foreach (var fv in v.FlujoDatasetFK)
                        {
                            if (fv.Tipo == GEnums.TipoSeccion.Servicio & !EstaAgregado.Comprobar(fv.IdElemento, origen))
                            {
                                string personalizados = "";
                                string idTipo = "";
                                if (v.Tipo == GEnums.TipoElemento.Generico)
                                {
                                    idTipo = "generico";
                                    if (idi is not "es" and not "ca" and not "eu" and not "gl")
                                        personalizados = "CUSTOM";
                                    else
                                        personalizados = "PERSONALIZADOS";
                                }
                                DataSetsBase.Fuentes_Comunes.FuenteBase sd = null;
                                if (fv.IdDataset != null)
                                {
                                    DataSetsBase.Fuentes.Dataset d = null;
                                    datasets.Datasets.TryCogerValor(fv.IdDataset.Value, out d);
                                    sd = d;
                                }
                                else if (fv.IdSytaLia != null)
                                {
                                    sd = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[fv.IdSytaLia.Value];
                                }
                                if (sd != null)
                                {
                                    // Defaults passed by ref to Factor_Cantidad.Calcular; any
                                    // value it does not set reaches the row as zero, an empty
                                    // string or, for unidadCantidad2, null.
                                    string unidadFactor = "";
                                    string unidadCantidad = "";
                                    string unidadCantidad2 = null;
                                    double totalAlcance0 = 0;
                                    double totalAlcance1 = 0;
                                    double totalAlcance3 = 0;
                                    double factorAlcance0 = 0;
                                    double factorAlcance1 = 0;
                                    double factorAlcance3 = 0;
                                    double cantidad = 0;
                                    double cantidad2 = 0;
                                    // Reads four 3-bit fields of Calidad at bit offsets 0, 3, 6
                                    // and 12 (bits 9 to 11 are not read), each from 0 to 7, and
                                    // averages them. Example: fields 2, 3, 1 and 4 give 10 / 4 =
                                    // 2.5.
                                    double calidad = (double)(fv.Calidad & 7L) + (double)((fv.Calidad >> 3) & 7L) + (double)((fv.Calidad >> 6) & 7L) + (double)((fv.Calidad >> 12) & 7L);
                                    calidad /= 4.0;
                                    // Formatted with one decimal in the current culture, so 2.5
                                    // shows as "2,5" under a Spanish culture.
                                    string cDQR = calidad.ToString("F1");
                                    // A failed calculation ends the whole pass: rows already added
                                    // for earlier flows stay, and no later flow gets calculation
                                    // rows.
                                    if (!Factor_Cantidad.Calcular(metodo, origen, fv, sd, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3,
                    ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref cantidad, ref unidadCantidad,
                    ref cantidad2, ref unidadCantidad2))
                                        return;
                                    // The scope-0 row always carries factorAlcance0
                                    // and totalAlcance0. GetTotales adds it to the overall total and, for
                                    // non-internal services, also to scope 3.
                                    ds.iServicioCalculos.AddiServicioCalculosRow((byte)0, (int)fv.IdElemento, idTipo, sd.Nombre,
                                        cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, origen.GetValor(fv.CantidadUA, fv.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, fv.IduCantidadUA),
                                        fv.Interno, origen.GetValor(fv.Asignacion, fv.IdtAsignacion), totalAlcance0, personalizados, A1, A3, asignacion, cDQR);
                                    // Internal services get separate scope-1 and scope-3 rows,
                                    // each with the factor and total for its own scope from
                                    // Calcular.
                                    if (fv.Interno)
                                    {
                                        ds.iServicioCalculos.AddiServicioCalculosRow((byte)1, (int)fv.IdElemento, idTipo, sd.Nombre,
                                        cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance1, unidadFactor, origen.GetValor(fv.CantidadUA, fv.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, fv.IduCantidadUA),
                                        fv.Interno, origen.GetValor(fv.Asignacion, fv.IdtAsignacion), totalAlcance1, personalizados, A1, A3, asignacion, cDQR);
                                        ds.iServicioCalculos.AddiServicioCalculosRow((byte)3, (int)fv.IdElemento, idTipo, sd.Nombre,
                                        cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance3, unidadFactor, origen.GetValor(fv.CantidadUA, fv.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, fv.IduCantidadUA),
                                        fv.Interno, origen.GetValor(fv.Asignacion, fv.IdtAsignacion), totalAlcance3, personalizados, A1, A3, asignacion, cDQR);
                                    }
                                    else
                                    {
                                        // A non-internal service gets a scope-3 row that repeats
                                        // the scope-0 factor and total. GetTotales ignores this
                                        // row because it counts scope 3 separately only for
                                        // internal services.
                                        ds.iServicioCalculos.AddiServicioCalculosRow((byte)3, (int)fv.IdElemento, idTipo, sd.Nombre,
                                        cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, origen.GetValor(fv.CantidadUA, fv.IdtCantidadUA), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, fv.IduCantidadUA),
                                        fv.Interno, origen.GetValor(fv.Asignacion, fv.IdtAsignacion), totalAlcance0, personalizados, A1, A3, asignacion, cDQR);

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
