/*
 * Loads the subenvironment section of a LocalReport. CargarInforme registers the General and
 * Detalle subreports from the Spanish or English resource folder, then fills the Subentorno table
 * of a private DataSet2. Each row covers a subenvironment element that no other element aggregates
 * and that points to another environment. For that environment it runs a life-cycle calculation
 * with the chosen method and stores the climate impact, together with the environment's version,
 * name and description. GetReportDataSource exposes the dataset's first table.
 */
using System;
using DataSetsBase;
using DataSetsBase.ACV;
using static Globales.Sesion;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComunesInformes.InformeSubentorno;
using System.IO;
using CicloVida;
using Microsoft.Reporting.WinForms;
using System.Threading;
using System.Reflection;
using Microsoft.VisualBasic;

namespace ComunesInformes;

public class SubentornoBasico : IDisposable
{

    /// <summary>
    /// Owned by this instance, created in the constructor and disposed by Dispose(true). Rows are
    /// added by CargarInforme and never cleared here.
    /// </summary>
    private readonly DataSet2 dsLocal;
    private bool disposedValue;

    public SubentornoBasico()
    {
        dsLocal = null;
        dsLocal = new();
    }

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

    public void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
    {
        // Spanish, Catalan, Basque and Galician cultures use the "es" resources; every other
        // culture uses "en".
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

        var assembly = Assembly.GetAssembly(typeof(SubentornoBasico));
        using (var stream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".SubentornoBasico.General.rdlc"))
        {
            StreamReader sr = new(stream);
            lrep.LoadSubreportDefinition("Subentornos.General", sr);
            sr.Close();
        }

        using (var stream = assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".SubentornoBasico.Detalle.rdlc"))
        {
            StreamReader sr = new(stream);
            lrep.LoadSubreportDefinition("Subentornos.Detalle", sr);
            sr.Close();
        }

        CargarDataset(ref origen, dsLocal.Subentorno, metodo);
    }

    /// <summary>
    /// Returns rows only after CargarInforme has filled the table. The name "DataSet2_Subentorno"
    /// must match the dataset name used in the report definition.
    /// </summary>
    public ReportDataSource GetReportDataSource()
    {
        return new("DataSet2_Subentorno", dsLocal.Tables[0]);
    }

    private static void CargarDataset(ref DatasetACV origen, DataSet2.SubentornoDataTable ds, GEnums.Metodos metodo)
    {
        foreach (var el in origen.Elementos)
        {
            if (el.Tipo == GEnums.TipoElemento.Subentorno)
            {
                // EL SUBENTORNO SI QUE COMO MUCHO ESTARÁ EN UN NIVEL INFERIOR.
                bool enc = false;
                foreach (var c in origen.Elementos)
                {
                    if (c.FlujoEcoinventAgregadoFK is not null)
                    {
                        foreach (var fag in c.FlujoEcoinventAgregadoFK)
                        {
                            // Same top-level test as in the generic product report: a
                            // subenvironment aggregated by any element is skipped.
                            if (fag.IdElementoAgregado == el.Id && origen.Elementos.Find(x => x.Id == fag.IdElementoAgregado).Tipo == GEnums.TipoElemento.Subentorno)
                            {
                                enc = true;
                                break;
                            }
                        }

                        if (enc is true)
                            break;
                    }
                }

                if (!enc)
                {
                    var sub = el.SubentornoFK;
                    // A subenvironment that points to no environment adds no row.
                    if (sub.IdEntornoApuntado is not null)
                    {
                        // The pointed environment is read from the session for its display fields.
                        // CCicloVida loads the same environment again by id, taken as ushort, to
                        // compute impacts.
                        var origenApuntado = Globales.Sesion.GCSesion.Entornos.Get((uint)sub.IdEntornoApuntado);
                        CResultado tr = new();
                        var ciclo = new CCicloVida();
                        ciclo.AsignarCicloVida((ushort)sub.IdEntornoApuntado);
                        ciclo.CalcularImpactos(ref tr, metodo);
                        // The results stay in tr, which is read after the calculator has been
                        // disposed.
                        ciclo.Dispose();
                        // The name gets a version prefix, for example version 3 and name "Planta"
                        // give "[v. 3] Planta". The stored value is the climate impact for metodo,
                        // taken from the matrix returned by tr.Get().
                        ds.AddSubentornoRow((int)el.Id, "[v. " + origenApuntado.Entorno.Version + "] " + origenApuntado.Entorno.Nombre, origenApuntado.Entorno.Descripcion, tr.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima]);
                    }
                }
            }
        }
    }

}
