/*
 * Builds the generic-elements section of the verification report. It loads two embedded RDLC
 * definitions into the LocalReport and adds a Generico row for each generic element of the source
 * that is not listed as aggregated under another element and whose summed totals are non-zero.
 * Each element's totals come from eight other section reports, which must already be loaded, plus
 * its own elementary flows. The row is then scaled by repetitions and allocation. GetDataset
 * exposes the filled dataset, which the environment report sums, so CargarInforme has to run
 * first.
 */
using System;
using System.IO;
using System.Reflection;

namespace InformeGenerico
{
    class CInforme: IDisposable
    {
        #region atributos

        /// <summary>
        /// Owned by this instance and released in Dispose; only the Generico table is filled here.
        /// </summary>
        private DataSetVerificacion dsLocal;
        private bool disposedValue;
        #endregion

        #region constructores y destructores


        public CInforme()
        {
            dsLocal = new DataSetVerificacion();
        }

                /// <summary>
                /// disposedValue makes repeated calls harmless; the dataset is released only on the
                /// disposing path.
                /// </summary>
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

      public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region metodos públicos

        /// <summary>
        /// The report definitions are registered first, then the dataset is filled from the section
        /// reports passed in.
        /// </summary>
        public void CargarInforme(GEnums.Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DataSetsBase.DatasetACV origen
            , InformeServicios.CInforme servicios, InformeEmisiones.CInforme emisiones, InformeCambiosSuelo.CInforme suelos, InformeAlmacen.CInforme almacenes
            , InformeConsumos.CInforme consumos, InformeiResiduos.CInforme residuos, InformeMaterias.CInforme objetos, InformeVehiculos.CInforme vehiculos)
        {
            #region inicializa el informe

            Assembly a = Assembly.GetAssembly(typeof(CInforme));
            Stream s; StreamReader sr;

            s = a.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Genericos", "Calculos.rdlc"));
            sr = new StreamReader(s);
            lrep.LoadSubreportDefinition("Generico.calculos", sr);
            sr.Close();

            // The container definition uses a fixed resource name, unlike the language-dependent
            // calculations page.
            s = a.GetManifestResourceStream("InformeSuelo.Genericos.Informe.rdlc");
            sr = new StreamReader(s);
            lrep.LoadSubreportDefinition("Genericos", sr);
            sr.Close();

            #endregion

            #region carga el dataset

            CargarCalculosTotales(metodo, origen, ref dsLocal, servicios, emisiones, suelos, almacenes, consumos, residuos, objetos, vehiculos);

            #endregion
        }


        /// <summary>
        /// Exposes only the Generico table, under the name the report expects.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource()
        {
            return new Microsoft.Reporting.WinForms.ReportDataSource
                ("DataSetVerificacion_Generico", dsLocal.Generico);
        }

        /// <summary>
        /// Returns the instance's own dataset, which becomes unusable once this object is disposed.
        /// </summary>
        public DataSetVerificacion GetDataset()
        {
            return dsLocal;
        }

        #endregion

        #region metodos

        /// <summary>
        /// For every element the aggregation check scans all elements again, so the cost grows with
        /// the square of the element count.
        /// </summary>
        private static void CargarCalculosTotales(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds
            , InformeServicios.CInforme servicios, InformeEmisiones.CInforme emisiones, InformeCambiosSuelo.CInforme suelos, InformeAlmacen.CInforme almacenes
            , InformeConsumos.CInforme consumos, InformeiResiduos.CInforme residuos, InformeMaterias.CInforme objetos, InformeVehiculos.CInforme vehiculos)
        {
            foreach (DataSetsBase.ACV.Elemento elem in origen.Elementos)
            {
                if (elem.Tipo == GEnums.TipoElemento.Generico)
                {
                    // comprueba si es elemento agregado
                    bool esAgregado = false;

                    // Searches every element's aggregated-flow list for an entry whose
                    // IdElementoAgregado is this element's id; the first match ends both loops.
                    foreach (DataSetsBase.ACV.Elemento padre in origen.Elementos)
                    {
                        // Elements with no aggregated-flow list are skipped.
                        if (padre.FlujoEcoinventAgregadoFK != null)
                        {
                            foreach (DataSetsBase.ACV.FlujoEcoinventAgregado eco in padre.FlujoEcoinventAgregadoFK)
                            {
                                if (eco.IdElementoAgregado == elem.Id && origen.Elementos.Find(x => x.Id == eco.IdElementoAgregado).Tipo == GEnums.TipoElemento.Generico)
                                {
                                    esAgregado = true;
                                    break;
                                }
                            }
                        }

                        // Leaves the outer scan once a match is found.
                        if (esAgregado)
                        {
                            break;
                        }
                    }

                    if (!esAgregado)
                    {
                        // si no es agregado lo carga al dataset
                        BaseElementos.CCalculable objeto;

                        #region sumatorios de las etapas iguales para todo
                        double totalConsumos = 0;
                        double totalServicios = 0;
                        double totalEmisiones = 0;
                        double totalSuelos = 0;
                        double totalAlmacenes = 0;
                        double totalMaterias = 0;
                        double totalResiduos = 0;
                        double totalVehiculos = 0;

                        // Each report writes into its own total, but the row columns are named
                        // otherwise (services go to emisiones, emissions to consumo, stores to suelo,
                        // consumptions to materias). The row below depends on this exact pairing, so
                        // keep it when reordering.
                        servicios.GetTotales(elem.Id, "generico", ref totalServicios);
                        suelos.GetTotales(elem.Id, "generico", ref totalSuelos);
                        emisiones.GetTotales(elem.Id, "generico", ref totalEmisiones);
                        almacenes.GetTotales(elem.Id, "generico", ref totalAlmacenes);
                        consumos.GetTotales(elem.Id, "generico", ref totalConsumos);
                        residuos.GetTotales(elem.Id, "generico", ref totalResiduos);
                        objetos.GetTotales(elem.Id, "generico", ref totalMaterias);
                        vehiculos.GetTotales(elem.Id, "generico", ref totalVehiculos);
                        #endregion

                        // Each elementary flow is wrapped in a CFlujoElemental and its
                        // CalcularSuelo result for the method is summed.
                        double totalFlujos = 0;
                        if (elem.FlujoElementalFK != null)
                        {
                            foreach (DataSetsBase.ACV.FlujoElemental grupoelem in elem.FlujoElementalFK)
                            {
                                objeto = new BaseElementos.Flujos_elementales.CFlujoElemental(origen, grupoelem);
                                totalFlujos += objeto.CalcularSuelo(metodo);
                            }
                        }

                        // Repetitions and allocation are resolved through GetValor from the
                        // element's value and its companion id.
                        double repeticiones = origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones);
                        double asignacion = origen.GetValor(elem.Asignacion, elem.IdtAsignacion);

                        // Elements whose nine parts add to exactly zero get no row, including when
                        // positive and negative parts cancel out.
                        if (totalAlmacenes + totalSuelos + totalEmisiones + totalConsumos + totalServicios + totalMaterias + totalResiduos + totalVehiculos + totalFlujos != 0)
                        {
                            // The last column treats allocation as a percentage; parts summing to
                            // 10 with 2 repetitions and allocation 50 give 10 * 2 * 0.5 = 10.
                            ds.Generico.AddGenericoRow(elem.Id, elem.Nombre, totalAlmacenes, totalServicios, totalEmisiones, totalConsumos, totalSuelos, totalFlujos, totalMaterias, totalResiduos, totalVehiculos, repeticiones, asignacion,
                                (totalAlmacenes + totalSuelos + totalEmisiones + totalConsumos + totalServicios + totalMaterias + totalResiduos + totalVehiculos + totalFlujos) * repeticiones * (asignacion / 100f));
                        }
                    }
                }
            }
        }
        #endregion

    }
}
