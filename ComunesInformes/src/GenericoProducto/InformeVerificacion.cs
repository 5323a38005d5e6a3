/*
 * Builds the generic-product verification section of a LocalReport. CargarInforme picks a Spanish
 * or English resource folder from the UI culture, registers three subreport definitions, then
 * fills a private DataSetVerificacion. CargarDataset walks the DatasetACV elements. For each
 * generic element that no other element aggregates, it adds one Generico row and calls
 * CargarCalculosTotales. That method pulls per-category totals from the nine passed report objects
 * and writes four GenericoCalculos rows. GetReportDataSource and GetDataset expose this dataset,
 * so they return filled tables only after CargarInforme has run.
 */
using System;
using CicloVida;
using System.Data;
using DataSetsBase;
using DataSetsBase.ACV;
using BaseElementos.Elementos;
using System.Linq;
using System.IO;
using System.Threading;
using System.Reflection;
using Microsoft.VisualBasic;
using ComunesInformes.InformeServicios;
using ComunesInformes.InformeEmisiones;
using ComunesInformes.InformeCambiosSuelo;
using ComunesInformes.InformeAlmacen;
using ComunesInformes.InformeConsumos;
using ComunesInformes.InformeResiduos;
using ComunesInformes.InformeMaterias;
using ComunesInformes.InformeVehiculos;
using ComunesInformes.InformeFlujosElementales;

namespace ComunesInformes.GenericoProducto;

public class InformeVerificacion : IDisposable
{

    /// <summary>
    /// Owned by this instance and created once in the constructor. Each CargarInforme call adds
    /// rows to it, and nothing here clears it. It is disposed by Dispose(true).
    /// </summary>
    private readonly DataSetVerificacion dsLocal;
    private GEnums.Metodos metodo;
    /// <summary>
    /// Set after the first Dispose call, so the dataset is disposed at most once even if Dispose is
    /// called repeatedly.
    /// </summary>
    private bool disposedValue;

    public InformeVerificacion()
    {
        dsLocal = null;
        dsLocal = new();
    }

    /// <summary>
    /// When disposing is false, only the flag is set and the managed dataset is left alone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                if (dsLocal is not null)
                    dsLocal.Dispose();
            }
        }
        disposedValue = true;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public virtual void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen, InformeServicios.InformeVerificacion servicios, InformeEmisiones.InformeVerificacion emisiones, InformeCambiosSuelo.InformeVerificacion suelos, InformeAlmacen.InformeVerificacion almacenes, InformeConsumos.InformeVerificacion consumos, InformeResiduos.InformeVerificacion residuos, InformeMaterias.InformeVerificacion objetos, InformeVehiculos.InformeVerificacion vehiculos, InformeFlujosElementales.InformeVerificacion flujos_elementales, GEnums.Metodos metodo)
    {
        // Spanish, Catalan, Basque and Galician UI cultures all use the "es" resource folder. Any
        // other culture, for example "fr" or "de", uses "en".
        var idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        switch (idioma ?? "")
        {
            case "es":
            case "ca":
            case "eu":
            case "gl":
                {
                    idioma = "es";
                    break;
                }

            default:
                {
                    idioma = "en";
                    break;
                }
        }

        var assembly = Assembly.GetAssembly(typeof(InformeVerificacion));
        // The calculation and data subreports come from the language folder, for example
        // "ComunesInformes.en.VerificacionGenerico.Calculos.rdlc". The main Verificacion subreport
        // below has a single shared resource.
        using (var stream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".VerificacionGenerico.Calculos.rdlc"))
        {
            StreamReader sr = new(stream);
            lrep.LoadSubreportDefinition("Verificacion.Generico.calculos", sr);
            sr.Close();
        }

        using (var stream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".VerificacionGenerico.Datos.rdlc"))
        {
            StreamReader sr = new(stream);
            lrep.LoadSubreportDefinition("Verificacion.Generico.datos", sr);
            sr.Close();
        }

        using (var stream = assembly.GetManifestResourceStream("ComunesInformes.VerificacionGenerico.Verificacion.rdlc"))
        {
            StreamReader sr = new(stream);
            lrep.LoadSubreportDefinition("Verificacion.Generico", sr);
            sr.Close();
        }

        this.metodo = metodo;

        // Data loading comes after all subreport definitions are registered. The dataset filled is
        // always this instance's dsLocal.
        CargarDataset(ref origen, dsLocal, servicios, emisiones, suelos, almacenes, consumos, residuos, objetos, vehiculos, flujos_elementales);
    }

    /// <summary>
    /// Maps a report dataset name to the matching dsLocal table. Any name other than
    /// "DataSetVerificacion_Generico" or "DataSetVerificacion_GenericoCalculos" returns null.
    /// </summary>
    public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource(string dataset)
    {
        if (string.Equals(dataset, "DataSetVerificacion_Generico"))
        {
            return new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_Generico", dsLocal.Tables["Generico"]);
        }
        else if (string.Equals(dataset, "DataSetVerificacion_GenericoCalculos"))
        {
            return new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_GenericoCalculos", dsLocal.Tables["GenericoCalculos"]);
        }

        return null;
    }

    /// <summary>
    /// Returns the instance's own dataset object, so disposing this report disposes what callers
    /// received.
    /// </summary>
    public DataSet GetDataset()
    {
        return dsLocal;
    }

    private void CargarDataset(ref DatasetACV origen, DataSetVerificacion ds, InformeServicios.InformeVerificacion servicios, InformeEmisiones.InformeVerificacion emisiones, InformeCambiosSuelo.InformeVerificacion suelos, InformeAlmacen.InformeVerificacion almacenes, InformeConsumos.InformeVerificacion consumos, InformeResiduos.InformeVerificacion residuos, InformeMaterias.InformeVerificacion objetos, InformeVehiculos.InformeVerificacion vehiculos, InformeFlujosElementales.InformeVerificacion flujos_elementales)
    {
        // For each generic element, the nested loops scan every element's aggregated ecoinvent
        // flows, so the cost grows with the square of the element count.
        foreach (var el in origen.Elementos)
        {
            if (el.Tipo == GEnums.TipoElemento.Generico)
            {
                // EL PRODUCTO SI QUE COMO MUCHO ESTARÁ EN UN NIVEL INFERIOR.
                bool enc = false;
                foreach (var c in origen.Elementos)
                {
                    if (c.FlujoEcoinventAgregadoFK is not null)
                    {
                        foreach (var fag in c.FlujoEcoinventAgregadoFK)
                        {
                            // A generic element counts as nested once any element lists it as
                            // aggregated. Because IdElementoAgregado equals el.Id, the Find lookup
                            // resolves el itself, whose type is already Generico.
                            if (fag.IdElementoAgregado == el.Id & origen.Elementos.Find(x => x.Id == fag.IdElementoAgregado).Tipo == GEnums.TipoElemento.Generico)
                            {
                                enc = true;
                                break;
                            }
                        }

                        // Stops the outer scan at the first element found aggregating el.
                        if (enc)
                            break;
                    }
                }

                // Only generic elements that no other element aggregates get rows, so each product
                // is reported once, at its top level.
                if (!enc)
                {
                    string etapa = "";
                    // An element without a stage gets an empty stage name. First throws if IdEtapa
                    // matches no stage in the environment's EtapaFK.
                    if (el.IdEtapa != null)
                    {
                        etapa = origen.Entorno.EtapaFK.First(x => x.Id == (uint)el.IdEtapa).Nombre;
                    }

                    CElemento cEl = new(origen, true, default, el.Id);
                    // The DQR is written with one decimal in the current culture, for example 2.36
                    // becomes "2.4", or "2,4" under a Spanish culture.
                    ds.Generico.AddGenericoRow((int)el.Id, etapa, el.Nombre, el.Descripcion, el.Notas, cEl.GetDQR().ToString("F1"));
                    // Copied to a local because a foreach iteration variable cannot be passed by
                    // ref.
                    var elemento = el;
                    CargarCalculosTotales(ref elemento, ref origen, ds, servicios, emisiones, suelos, almacenes, consumos, residuos, objetos, vehiculos, flujos_elementales);
                }
            }
        }
    }

    private void CargarCalculosTotales(ref Elemento pr, ref DatasetACV origen, DataSetVerificacion ds, InformeServicios.InformeVerificacion servicios, InformeEmisiones.InformeVerificacion emisiones, InformeCambiosSuelo.InformeVerificacion suelos, InformeAlmacen.InformeVerificacion almacenes, InformeConsumos.InformeVerificacion consumos, InformeResiduos.InformeVerificacion residuos, InformeMaterias.InformeVerificacion objetos, InformeVehiculos.InformeVerificacion vehiculos, InformeFlujosElementales.InformeVerificacion flujos_elementales)
    {
        // All accumulators start at zero, so a category that adds nothing for this element
        // contributes 0 to the totals. Consumos fills four outputs and vehiculos six; every other
        // report fills three.
        double consumos1 = 0;
        double consumos2 = 0;
        double consumos3 = 0;
        double consumos4 = 0;
        double servicios1 = 0;
        double servicios2 = 0;
        double servicios3 = 0;
        double emisiones1 = 0;
        double emisiones2 = 0;
        double emisiones3 = 0;
        double suelos1 = 0;
        double suelos2 = 0;
        double suelos3 = 0;
        double almacenes1 = 0;
        double almacenes2 = 0;
        double almacenes3 = 0;
        double objetos1 = 0;
        double objetos2 = 0;
        double objetos3 = 0;
        double vehiculos1 = 0;
        double vehiculos2 = 0;
        double vehiculos3 = 0;
        double residuos1 = 0;
        double residuos2 = 0;
        double residuos3 = 0;
        double vehiculos4 = 0;
        double vehiculos5 = 0;
        double vehiculos6 = 0;
        double flujos1 = 0;
        double flujos2 = 0;
        double flujos3 = 0;
        // Every report object is queried with the element id and the "generico" key, so all totals
        // refer to this product.
        servicios.GetTotales(pr.Id, "generico", ref servicios1, ref servicios2, ref servicios3);
        suelos.GetTotales(pr.Id, "generico", ref suelos1, ref suelos2, ref suelos3);
        emisiones.GetTotales(pr.Id, "generico", ref emisiones1, ref emisiones2, ref emisiones3);
        almacenes.GetTotales(pr.Id, "generico", ref almacenes1, ref almacenes2, ref almacenes3);
        consumos.GetTotales(pr.Id, "generico", ref consumos1, ref consumos2, ref consumos3, ref consumos4);
        residuos.GetTotales(pr.Id, "generico", ref residuos1, ref residuos2, ref residuos3);
        objetos.GetTotales(pr.Id, "generico", ref objetos1, ref objetos2, ref objetos3);
        vehiculos.GetTotales(pr.Id, "generico", ref vehiculos1, ref vehiculos2, ref vehiculos3, ref vehiculos4, ref vehiculos5, ref vehiculos6);
        flujos_elementales.GetTotales(pr.Id, "generico", ref flujos1, ref flujos2, ref flujos3);
        // rep and asig are resolved through origen.GetValor from the element's stored value and
        // its Idt reference. asig is treated as a percentage further down.
        double rep = origen.GetValor(pr.Repeticiones, pr.IdtRepeticiones);
        double asig = origen.GetValor(pr.Asignacion, pr.IdtAsignacion);
        // Valores de los diferentes alcances.
        string personalizados = "PERSONALIZADOS", alcance1 = " - ALCANCE 1", alcance2 = " - ALCANCE 2", alcance3 = " - ALCANCE 3", asignacion = "    Asignación {%}";
        // The first switch sets English labels for non-Spanish cultures. The second switch
        // rewrites all labels for the Spanish-group cultures, so every culture ends with one
        // complete label set.
        switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() ?? "")
        {
            case "es":
            case "ca":
            case "eu":
            case "gl":
                {
                    break;
                }

            default:
                {
                    personalizados = "CUSTOM";
                    alcance1 = " - SCOPE 1";
                    // ISO 14067 and both ISO 14064 variants replace the scope headings with
                    // direct, energy-indirect and indirect emission headings. Other norms keep
                    // SCOPE 1 to 3.
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance1 = " - DIRECT EMISSIONS";
                    }
                    alcance2 = " - SCOPE 2";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance2 = " - ENERGY IND.EM.";
                    }
                    alcance3 = " - SCOPE 3";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance3 = " - INDIRECT EM.";
                    }

                    asignacion = "    Allocation {%}";
                    // The percentage heading follows the consolidation approach. Equity-share
                    // norms show "Equity share", control norms show "Control", and any other norm
                    // keeps "Allocation".
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
                    {
                        asignacion = "    Equity share {%}";
                    }
                    else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
                    {
                        asignacion = "    Control {%}";
                    }

                    break;
                }
        }

        switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() ?? "")
        {
            case "es":
            case "ca":
            case "eu":
            case "gl":
                {
                    personalizados = "PERSONALIZADOS";
                    alcance1 = " - ALCANCE 1";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance1 = " - EMISIONES DIRECTAS";
                    }
                    alcance2 = " - ALCANCE 2";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance2 = " - EM. IND. ENERGIA";
                    }
                    alcance3 = " - ALCANCE 3";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                    {
                        alcance3 = " - EM. INDIRECTAS";
                    }

                    asignacion = "    Asignación {%}";
                    if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
                    {
                        asignacion = "    Participación {%}";
                    }
                    else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
                    {
                        asignacion = "    Control {%}";
                    }

                    break;
                }
        }

        // asig is a percentage, for example 25 becomes 0.25. Each reported total is multiplied by
        // repetitions and by this fraction.
        double asigFraccion = asig / 100d;
        // total0 feeds row 0, total1 row 1 and total3 row 3. Row 2 carries consumos3 alone.
        double total0 = almacenes1 + servicios1 + emisiones1 + consumos1 + suelos1 + objetos1 + residuos1 + vehiculos1 + flujos1;
        double total1 = almacenes2 + servicios2 + emisiones2 + consumos2 + suelos2 + objetos2 + residuos2 + vehiculos2 + flujos2;
        // Row 3 takes consumos4 in the consumos slot, because consumos has one more output than
        // the other reports.
        double total3 = almacenes3 + servicios3 + emisiones3 + consumos4 + suelos3 + objetos3 + residuos3 + vehiculos3 + flujos3;

        // Only row 0 fills the three extra weighted columns (suelos1, almacenes1 and vehiculos4);
        // rows 1 to 3 set them to zero. For example, total0 = 10, rep = 2 and asig = 50 give 10 ×
        // 2 × 0.5 = 10.
        ds.GenericoCalculos.AddGenericoCalculosRow(0, (int)pr.Id, almacenes1, servicios1, emisiones1, consumos1, suelos1, flujos1, objetos1, residuos1, vehiculos1, rep, asig, total0 * rep * asigFraccion, suelos1 * rep * asigFraccion, almacenes1 * rep * asigFraccion, vehiculos4 * rep * asigFraccion, personalizados, alcance1, alcance2, alcance3, asignacion);
        ds.GenericoCalculos.AddGenericoCalculosRow(1, (int)pr.Id, almacenes2, servicios2, emisiones2, consumos2, suelos2, flujos2, objetos2, residuos2, vehiculos2, rep, asig, total1 * rep * asigFraccion, 0, 0, 0, personalizados, alcance1, alcance2, alcance3, asignacion);
        // Row 2 shows only the consumos3 value; every other category column is zero and its total
        // is consumos3 × rep × asigFraccion.
        ds.GenericoCalculos.AddGenericoCalculosRow(2, (int)pr.Id, 0, 0, 0, consumos3, 0, 0, 0, 0, 0, rep, asig, consumos3 * rep * asigFraccion, 0, 0, 0, personalizados, alcance1, alcance2, alcance3, asignacion);
        ds.GenericoCalculos.AddGenericoCalculosRow(3, (int)pr.Id, almacenes3, servicios3, emisiones3, consumos4, suelos3, flujos3, objetos3, residuos3, vehiculos3, rep, asig, total3 * rep * asigFraccion, 0, 0, 0, personalizados, alcance1, alcance2, alcance3, asignacion);
    }

}
