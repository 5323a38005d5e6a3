/*
 * Builds the data for a land-use-change verification report. CargarInforme loads two localized
 * RDLC subreport definitions from embedded resources into a LocalReport, stores the calculation
 * method and fills a private DataSetVerificacion. CargarDataset writes one descriptive row per
 * qualifying land-use flow and then calls CargarCalculos. CargarCalculos writes scope-split
 * calculation rows for the same flows, using the stored method. GetReportDataSource hands the two
 * tables to the report by name, and GetTotales sums the calculation rows back into totals; both
 * return only rows added by CargarInforme, and Dispose releases the dataset.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using static Globales.Fuentes;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ComunesInformes.InformeCambiosSuelo;
/// <summary>
/// Tables are only ever appended to and never cleared, so calling CargarInforme twice on one
/// instance adds every flow a second time and GetTotales then counts it twice.
/// </summary>
public class InformeVerificacion : IDisposable
{
    /// <summary>
    /// Holds both report tables. It is created in the constructor and released by Dispose(true).
    /// </summary>
    private readonly DataSetVerificacion dsLocal;
    /// <summary>
    /// The calculation method saved by CargarInforme and passed to Factor_Cantidad.Calcular inside
    /// CargarCalculos.
    /// </summary>
    private GEnums.Metodos metodo;
    /// <summary>
    /// Set on the first Dispose call so that the dataset is disposed at most once.
    /// </summary>
    private bool disposedValue;

    public InformeVerificacion()
    {
        this.dsLocal = null;
        this.dsLocal = new DataSetVerificacion();
    }

    protected virtual void Dispose(bool disposing)
    {
        // Managed cleanup runs only when called through Dispose(). The flag is set in every case,
        // so later calls do nothing.
        if (!this.disposedValue && disposing && (this.dsLocal is object))
            this.dsLocal.Dispose();
        this.disposedValue = true;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void CargarInforme(LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
    {
        // Spanish, Catalan, Basque and Galician UI cultures all use the Spanish resources, and
        // every other culture falls back to English. The private loaders repeat the same test to
        // pick their label wording.
        string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
            idioma = "en";
        else
            idioma = "es";

        // Subreport definitions are embedded resources of this assembly, named by language folder;
        // for example, an English UI loads ComunesInformes.en.CambioSuelo.rdlc.
        var assembly = Assembly.GetAssembly(typeof(InformeVerificacion));

        // The names passed to LoadSubreportDefinition have to match the subreport names used by
        // the report definition already loaded into lrep, or the subreports will not find them.
        using (Stream subrdlcStream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".CambioSuelo.rdlc"))
        using (var subrdlc = new StreamReader(subrdlcStream))
            lrep.LoadSubreportDefinition("Verificacion.CambioSuelo", subrdlc);

        using (Stream subrdlcStream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".CambioSuelo.calculos.rdlc"))
        using (var subrdlc = new StreamReader(subrdlcStream))
            lrep.LoadSubreportDefinition("Verificacion.CambioSuelo.calculos", subrdlc);

        // The method has to be stored before CargarDataset runs, because CargarCalculos reads
        // this.metodo rather than taking it as a parameter.
        this.metodo = metodo;
        this.CargarDataset(ref origen, this.dsLocal);
    }

    /// <summary>
    /// The name must match exactly, since the comparison flag false means a binary, case-sensitive
    /// compare. Any other name returns null, and the tables stay empty until CargarInforme has run.
    /// </summary>
    public ReportDataSource GetReportDataSource(string dataset)
    {
        ReportDataSource reportDataSource;
        if (Operators.CompareString(dataset, "DataSetVerificacion_CambioSuelo", false) == 0)
            reportDataSource = new ReportDataSource("DataSetVerificacion_CambioSuelo", (DataTable)this.dsLocal.iCambioSuelo);
        else if (Operators.CompareString(dataset, "DataSetVerificacion_CambioSueloCalculos", false) == 0)
            reportDataSource = new ReportDataSource("DataSetVerificacion_CambioSueloCalculos", (DataTable)this.dsLocal.iCambioSueloCalculos);
        else
            reportDataSource = null;
        return reportDataSource;
    }

    /// <summary>
    /// Adds into the caller's variables without resetting them, so they must start at zero. Rows
    /// with alcance 0 always add to total. For internal flows, rows 1 and 3 feed A1 and A3; for
    /// external flows, row 0 feeds A3 and the extra row 3 is ignored, so nothing is counted twice.
    /// Example: internal rows 0=10, 1=6, 3=4 give total 10, A1 6, A3 4; external rows 0=10 and 3=10
    /// give total 10, A3 10.
    /// </summary>
    public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
    {
        foreach (DataSetVerificacion.iCambioSueloCalculosRow row in this.dsLocal.iCambioSueloCalculos.Rows)
        {
            // tipo is "generico" for generic elements and empty for all others, so callers must
            // pass an empty string to total non-generic elements.
            if (Operators.CompareString(row.tipo, tipo, false) == 0 & row.id_elemento == id)
            {
                if (row.alcance == 0)
                {
                    total += row.total;
                    if (!row.interno)
                        A3 += row.total;
                }
                else if (row.interno)
                {
                    if (row.alcance == 1)
                        A1 += row.total;
                    if (row.alcance == 3)
                        A3 += row.total;
                }
            }
        }
    }

    /// <summary>
    /// Writes one iCambioSuelo row per land-use flow whose source resolves, then fills the
    /// calculation table through CargarCalculos.
    /// </summary>
    private void CargarDataset(ref DatasetACV origen, DataSetVerificacion ds)
    {
        string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        // The wording depends on both language and standard. For ISO14067 or either ISO14064
        // variant, the direct and indirect emission wording replaces the scope number; for
        // example, an English UI with ISO14067 gives " - DIRECT EMISSIONS".
        string alcance1 = " - ALCANCE 1";
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
        {
            alcance1 = " - SCOPE 1";
            if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance1 = " - DIRECT EMISSIONS";
        }
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
            alcance1 = " - EMISIONES DIRECTAS";
        string alcance3 = " - ALCANCE 3";
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
        {
            alcance3 = " - SCOPE 3";
            if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance3 = " - INDIRECT EM.";
        }
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
            alcance3 = " - EM. INDIRECTAS";
        DatasetsUsuario pDatasets = null;
        // If the user datasets cannot be read, the method returns before adding any row and
        // without calling CargarCalculos, so both tables stay empty.
        if (GCFuentes.Usuario.GetDatasetsUsuario(out pDatasets) == GEnums.ResultadoBDOnline.Error)
            return;
        foreach (Elemento elemento in origen.Elementos)
        {
            if (elemento.FlujoDatasetFK != null)
            {
                foreach (FlujoDataset element in elemento.FlujoDatasetFK)
                {
                    // Only land-use flows are included, and a flow is excluded when
                    // EstaAgregado.Comprobar returns true for its element id. CargarCalculos
                    // applies the same filter, so both tables describe the same flows.
                    if (element.Tipo == GEnums.TipoSeccion.UsoTerreno && !EstaAgregado.Comprobar(element.IdElemento, origen))
                    {
                        string personalizados = "";
                        string tipo = "";
                        FuenteBase fuente;
                        // Generic elements get tipo "generico" and a localized custom-data label,
                        // while other elements leave both strings empty.
                        if (elemento.Tipo == GEnums.TipoElemento.Generico)
                        {
                            tipo = "generico";
                            if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
                                personalizados = "CUSTOM";
                            else
                                personalizados = "PERSONALIZADOS";
                        }
                        // A user dataset id takes priority over an IdSytaLia source when a flow
                        // has both.
                        if (element.IdDataset.HasValue)
                        {
                            DataSetsBase.Fuentes.Dataset pDataset = null;
                            // The return value of TryCogerValor is ignored. The null check on
                            // fuente below is what skips a flow whose dataset was not obtained.
                            pDatasets.Datasets.TryCogerValor(element.IdDataset.Value, out pDataset);
                            fuente = pDataset;
                        }
                        else
                        {
                            // A flow that has neither a user dataset nor an IdSytaLia source is
                            // left out of the report.
                            if (!element.IdSytaLia.HasValue)
                                continue;
                            fuente = GCFuentes.SytaLia.GetDS.Datasets[element.IdSytaLia.Value];
                        }
                        if (fuente == null)
                            continue;
                        // IdElemento is narrowed to int here, and the calculation rows store the
                        // same cast value that GetTotales matches against its id argument.
                        ds.iCambioSuelo.AddiCambioSueloRow((int)element.IdElemento, tipo, fuente.Nombre, element.Descripcion, element.Interno, personalizados, alcance1, alcance3);
                    }
                }
            }
        }
        // Reached only when the user datasets loaded, because the early return above skips this
        // call.
        this.CargarCalculos(ref origen, ref ds);
    }

    /// <summary>
    /// Writes the per-scope calculation rows for the same flows as CargarDataset, fetching the user
    /// datasets again and rebuilding the same scope labels.
    /// </summary>
    private void CargarCalculos(ref DatasetACV origen, ref DataSetVerificacion ds)
    {
        string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        string alcance1 = " - ALCANCE 1";
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
        {
            alcance1 = " - SCOPE 1";
            if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance1 = " - DIRECT EMISSIONS";
        }
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
            alcance1 = " - EMISIONES DIRECTAS";
        string alcance3 = " - ALCANCE 3";
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
        {
            alcance3 = " - SCOPE 3";
            if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                alcance3 = " - INDIRECT EM.";
        }
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
            alcance3 = " - EM. INDIRECTAS";
        // For equity-share standards the label reads "Equity share" or "Participación", for
        // control standards "Control", and for any other standard the generic allocation wording.
        // The leading spaces are part of the stored text.
        string asignacion = "    Asignación {%}";
        if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
        {
            asignacion = "    Allocation {%}";
            if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
                asignacion = "    Equity share {%}";
            else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                asignacion = "    Control {%}";
        }
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
            asignacion = "    Participación {%}";
        else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
            asignacion = "    Control {%}";
        // These values are declared once, outside the loops, and passed by ref to
        // Factor_Cantidad.Calcular. Each flow therefore starts from the previous flow's values
        // unless Calcular overwrites them.
        DatasetsUsuario pDatasets = null;
        double totalAlcance0 = 0;
        double totalAlcance1 = 0;
        double totalAlcance3 = 0;
        double factorAlcance0 = 0;
        double factorAlcance1 = 0;
        double factorAlcance3 = 0;
        double cantidad = 0;
        double cantidad2 = 0;
        if (GCFuentes.Usuario.GetDatasetsUsuario(out pDatasets) != GEnums.ResultadoBDOnline.Error)
        {
            foreach (Elemento elemento in origen.Elementos)
            {
                if (elemento.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset flujoDataset in elemento.FlujoDatasetFK)
                    {
                        if (flujoDataset.Tipo == GEnums.TipoSeccion.UsoTerreno && !EstaAgregado.Comprobar(flujoDataset.IdElemento, origen))
                        {
                            FuenteBase fuente = null;
                            if (flujoDataset.IdDataset.HasValue)
                            {
                                DataSetsBase.Fuentes.Dataset pDataset = null;
                                pDatasets.Datasets.TryCogerValor(flujoDataset.IdDataset.Value, out pDataset);
                                fuente = pDataset;
                            }
                            else if (flujoDataset.IdSytaLia.HasValue)
                                fuente = GCFuentes.SytaLia.GetDS.Datasets[flujoDataset.IdSytaLia.Value];
                            // As in CargarDataset, a flow whose source cannot be resolved is
                            // skipped.
                            if (fuente != null)
                            {
                                string personalizados = "";
                                string tipo = "";
                                if (elemento.Tipo == GEnums.TipoElemento.Generico)
                                {
                                    tipo = "generico";
                                    if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
                                        personalizados = "CUSTOM";
                                    else
                                        personalizados = "PERSONALIZADOS";
                                }
                                string unidadFactor = "";
                                string unidadCantidad = "";
                                string unidadCantidad2 = null;
                                // A false result ends the whole load. The remaining flows are not
                                // processed, and rows already added stay in the table.
                                if (!Factor_Cantidad.Calcular(this.metodo, origen, flujoDataset, fuente, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3, ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref cantidad, ref unidadCantidad, ref cantidad2, ref unidadCantidad2))
                                    return;
                                // Quality is the mean of four 3-bit fields at bits 0, 3, 6 and 12,
                                // with bits 9 to 11 not read. It is formatted with one decimal in
                                // the current culture. Example: fields 1, 2, 3 and 4 give 10 / 4.0
                                // = 2.5, shown as "2.5" or "2,5".
                                string calidad = (((flujoDataset.Calidad & 7UL) + (flujoDataset.Calidad >> 3 & 7UL) + (flujoDataset.Calidad >> 6 & 7UL) + (flujoDataset.Calidad >> 12 & 7UL)) / 4.0).ToString("F1");
                                // Every flow gets an alcance-0 row carrying the alcance-0 factor
                                // and total.
                                ds.iCambioSueloCalculos.AddiCambioSueloCalculosRow((byte)0, (int)flujoDataset.IdElemento, tipo, fuente.Nombre, factorAlcance0, unidadFactor, cantidad2, unidadCantidad2, cantidad, unidadCantidad, flujoDataset.Interno, totalAlcance0, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), personalizados, alcance1, alcance3, asignacion, calidad);
                                // Internal flows add separate scope 1 and scope 3 rows, each with
                                // its own factor and total. External flows instead get a single
                                // scope 3 row that repeats the alcance-0 factor and total, and
                                // GetTotales skips that row.
                                if (flujoDataset.Interno)
                                {
                                    ds.iCambioSueloCalculos.AddiCambioSueloCalculosRow((byte)1, (int)flujoDataset.IdElemento, tipo, fuente.Nombre, factorAlcance1, unidadFactor, cantidad2, unidadCantidad2, cantidad, unidadCantidad, flujoDataset.Interno, totalAlcance1, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), personalizados, alcance1, alcance3, asignacion, calidad);
                                    ds.iCambioSueloCalculos.AddiCambioSueloCalculosRow((byte)3, (int)flujoDataset.IdElemento, tipo, fuente.Nombre, factorAlcance3, unidadFactor, cantidad2, unidadCantidad2, cantidad, unidadCantidad, flujoDataset.Interno, totalAlcance3, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), personalizados, alcance1, alcance3, asignacion, calidad);
                                }
                                else
                                    ds.iCambioSueloCalculos.AddiCambioSueloCalculosRow((byte)3, (int)flujoDataset.IdElemento, tipo, fuente.Nombre, factorAlcance0, unidadFactor, cantidad2, unidadCantidad2, cantidad, unidadCantidad, flujoDataset.Interno, totalAlcance0, origen.GetValor(flujoDataset.Asignacion, flujoDataset.IdtAsignacion), Globales.Unidades.GCUnidades.GetNombreUnidad(origen, flujoDataset.IduCantidadUA), origen.GetValor(flujoDataset.CantidadUA, flujoDataset.IdtCantidadUA), personalizados, alcance1, alcance3, asignacion, calidad);
                            }
                        }
                    }
                }
            }
        }
    }
}
