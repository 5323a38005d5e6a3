/*
 * Builds the data behind the "Subentornos" subreport: it loads that subreport's definition from an
 * embedded resource into a LocalReport and fills a privately owned verification dataset with rows
 * for qualifying subenvironment elements. CargarInforme must run before GetReportDataSource or
 * GetDataset return filled data. Disposing the instance disposes the dataset.
 */
using BaseElementos;
using DataSetsBase;
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.IO;
using System.Reflection;

#nullable disable
namespace InformeSubentorno;

internal class CInforme : IDisposable
{
  private DataSetVerificacion dsLocal;
  private bool disposedValue;

  public CInforme() => this.dsLocal = new DataSetVerificacion();

  protected virtual void Dispose(bool disposing)
  {
    if (!this.disposedValue)
    {
      if (disposing)
        this.dsLocal?.Dispose();
    }
    this.disposedValue = true;
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  public void CargarInforme(GEnums.Metodos metodo, LocalReport lrep, DatasetACV origen)
  {
    using (Stream manifestResourceStream = Assembly.GetAssembly(typeof (CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Subentornos", "Datos_Calculos.rdlc")))
    {
      StreamReader streamReader = new StreamReader(manifestResourceStream);
      lrep.LoadSubreportDefinition("Subentornos", streamReader);
      streamReader.Close();
    }
    // Rows are appended to the existing Subentorno table and nothing clears it, so each further
    // call adds rows again.
    CInforme.CargarDataset(metodo, origen, ref this.dsLocal);
  }

  public ReportDataSource GetReportDataSource()
  {
    return new ReportDataSource("DataSetVerificacion_Subentorno", (DataTable) this.dsLocal.Subentorno);
  }

  public DataSetVerificacion GetDataset() => this.dsLocal;

  private static void CargarDataset(
    GEnums.Metodos metodo,
    DatasetACV origen,
    ref DataSetVerificacion ds)
  {
    foreach (DataSetsBase.ACV.Elemento elemento in origen.Elementos)
    {
      if (elemento.Tipo == GEnums.TipoElemento.Subentorno)
      {
        // A subenvironment is skipped when its id appears as IdElementoAgregado in any element's
        // aggregated flows.
        bool esAgregado = false;
        foreach (DataSetsBase.ACV.Elemento padre in origen.Elementos)
        {
          if (padre.FlujoEcoinventAgregadoFK != null)
          {
            foreach (DataSetsBase.ACV.FlujoEcoinventAgregado eco in padre.FlujoEcoinventAgregadoFK)
            {
              // The Find re-looks up the aggregated element by the same id as elemento, so the
              // type check always matches; a null Find result would throw here.
              if (eco.IdElementoAgregado == elemento.Id && origen.Elementos.Find(x => x.Id == eco.IdElementoAgregado).Tipo == GEnums.TipoElemento.Subentorno)
              {
                esAgregado = true;
                break;
              }
            }
            // Stops scanning further elements once one match is found.
            if (esAgregado)
              break;
          }
        }
        if (!esAgregado)
        {
          DataSetsBase.ACV.Subentorno subentornoFk = elemento.SubentornoFK;
          // Only subenvironments that point to an environment produce a row.
          if (subentornoFk.IdEntornoApuntado.HasValue)
          {
            DatasetACV entorno = Globales.Sesion.GCSesion.Entornos.Get(subentornoFk.IdEntornoApuntado.Value);
            double sueloEntorno;
            // The pointed environment's soil value comes from a life-cycle object assigned to that
            // environment's id and disposed right after use.
            using (CicloVida.CCicloVida ccicloVida = new CicloVida.CCicloVida())
            {
              ccicloVida.AsignarCicloVida(subentornoFk.IdEntornoApuntado.Value);
              sueloEntorno = ccicloVida.CalcularSuelo(metodo);
            }
            // Computes this subenvironment's own soil within origen with the same method; if the
            // result is exactly 0.0, no row is added.
            double sueloSubentorno = new Subentorno.CSubentornoCalculos(origen, elemento, new CicloVida.CCicloVida(), false).CalcularSuelo(metodo);
            if (sueloSubentorno != 0.0)
            {
              // Each pair such as UFEntorno and IdtUFEntorno is resolved through origen.GetValor
              // before being stored in the row.
              ds.Subentorno.AddSubentornoRow(entorno.Entorno.Nombre, (int) entorno.Entorno.Version, sueloEntorno, origen.GetValor(subentornoFk.UFEntorno, subentornoFk.IdtUFEntorno), origen.GetValor(subentornoFk.UFSubentorno, subentornoFk.IdtUFSubentorno), origen.GetValor(elemento.Repeticiones, elemento.IdtRepeticiones), origen.GetValor(elemento.Asignacion, elemento.IdtAsignacion), sueloSubentorno);
            }
          }
        }
      }
    }
  }
}
