namespace InformeServicios;

public class CInforme : IDisposable {
    #region Init, Destroy
    public CInforme() {
        dsLocal = new DataSetVerificacion();
    }


    #region IDisposable Support
    // To detect redundant calls
    private bool disposedValue;

    protected virtual void Dispose(bool disposing) {
        if (!disposedValue) {
            if (disposing) {
                dsLocal?.Dispose();
            }
        }
        // The flag is set even on a second call, so later calls do nothing.
        this.disposedValue = true;
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
    #endregion
    #region Variables
    private DataSetVerificacion dsLocal;
    #endregion
    #region Cargar
    public void CargarInforme(GEnums.Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DataSetsBase.DatasetACV origen) {
        using (var stream = System.Reflection.Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Servicios", "Servicios.rdlc")))

        using (var reader = new System.IO.StreamReader(stream)) {
            lrep.LoadSubreportDefinition("Servicios", reader);
            reader.Close();
        }
        // The section layout is loaded before the data, and dsLocal is filled in place on each
        // call.
        CargarCalculosServicios(metodo, origen, ref dsLocal);
    }

    /// <summary>
    /// genera el DataSet para que se asigne en el informe principal, los datos se han cargado en ds
    /// </summary>
    public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource() {
        return new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_ServicioCalculos", dsLocal.iServicio);
    }
    /// <summary>
    /// Obtiene los totales en función del id y el tipo, del cálculo de servicio
    /// </summary>
    /// <param name="id">Id elemento o id proceso bolsa transporte</param>
    /// <param name="tipo">-1, generado por el software, otro tipo elemento; tipo Bolsa transporte</param>    
    public void GetTotales(int id, string tipo, ref double totalb) {
        foreach (var row in dsLocal.iServicio) {
            if (row.id_elemento == id && row.tipo == tipo) {
                totalb += row.total;
            }
        }
    }


    #region Métodos privados

    private static void CargarCalculosServicios(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds) {


        string cultura = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

        // DataSet de las bases de datos.

        if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario? dsUsu) ==
            GEnums.ResultadoBDOnline.Error) {

            // When the user's datasets cannot be obtained, nothing is loaded and the report
            // section stays empty.
            return;
        }

        foreach (var el in origen.Elementos) {

            if (el.FlujoDatasetFK == null) {
                continue;
            }

            foreach (var fd in el.FlujoDatasetFK) {

                if (fd.Tipo != GEnums.TipoSeccion.Servicio) {
                    continue;
                }

                DataSetsBase.Fuentes_Comunes.FuenteBase? ds1 = null;

                if (fd.IdDataset != null) {

                    // A flow is looked up in the user's datasets first; the external database is
                    // used only when the flow has no user dataset id.
                    dsUsu.Datasets.TryCogerValor(fd.IdDataset.Value, out DataSetsBase.Fuentes.Dataset ds2);

                    ds1 = ds2;
                }
                else if (fd.IdSytaLia != null) {

                    ds1 = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[fd.IdSytaLia.Value];
                }

                // Flows whose dataset is not found are skipped without a row.
                if (ds1 is null) {
                    continue;
                }

                var personalizados = "";
                var tipo = "";

                if (el.Tipo == GEnums.TipoElemento.Generico) {
                    tipo = "generico";

                    // Cultures other than Spanish, Catalan, Basque and Galician get the English
                    // label for the user's own datasets; these four get the Spanish one.
                    if (cultura != "es" && cultura != "ca" && cultura != "eu" && cultura != "gl") {
                        personalizados = "CUSTOM";
                    }
                    else {
                        personalizados = "PERSONALIZADOS";
                    }
                }

                //cantidad calculada
                var factor = 0d;
                var total = 0d;
                var unidad = "";

                // A failed calculation ends the whole load, not just this flow, so rows already
                // added stay and the remaining elements are skipped.
                if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, fd, ds1, ref unidad, ref factor, ref total)) {
                    return;
                }

                // Flows with a zero factor add no row, so they never reach the report or the
                // totals from GetTotales.
                if (factor == 0) {
                    continue;
                }

                ds.iServicio.AddiServicioRow((int)((DataSetsBase.ACV.ISeccionElemento)fd).IdElemento, tipo, ds1.Nombre, factor,
                    unidad, total, personalizados);
            }
        }
    }
    #endregion
    #endregion
}
