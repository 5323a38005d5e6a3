/*
 * Fills a typed report table with one row per generic life-cycle element that no element's
 * aggregation relation names, and loads the two embedded subreport layouts that display it.
 * CargarInforme picks the layout language from the UI culture, stores the impact method in a
 * field, then walks the source dataset through CargarDataset. That method takes each element's
 * whole climate impact from CElemento. Through the Total helpers it also takes the climate impact
 * of each section kind of the element's flows, scaled by repetitions and allocation share.
 * GetReportDataSource hands the filled table to the report, so it belongs after CargarInforme.
 */
using System;
using DataSetsBase.ACV;
using CicloVida;
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;

namespace ComunesInformes
{
    public class GenericoBasico : IDisposable
    {
        /// <summary>
        /// Owned by this instance: CargarInforme fills it, GetReportDataSource exposes it, and
        /// Dispose releases it. Nothing clears it, so each further CargarInforme call appends
        /// another set of rows.
        /// </summary>
        private readonly ComunesInformes.InformeGenerico.DataSet2 dsLocal;
        /// <summary>
        /// Impact method shared by CargarDataset and every Total helper; it selects the row of the
        /// result matrix that is read, so it has to be set before those run.
        /// </summary>
        private GEnums.Metodos metodo;
        private bool disposedValue;

        public GenericoBasico()
        {
            dsLocal = null;
            dsLocal = new ComunesInformes.InformeGenerico.DataSet2();
        }

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call releases the dataset. The flag is set even when disposing is
            // false, so a later Dispose(true) will not release it.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    if (dsLocal != null) dsLocal.Dispose();
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método Dispose(bool disposing).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DataSetsBase.DatasetACV origen, GEnums.Metodos metodo)
        {
            System.IO.Stream stream = null;
            System.IO.Stream stream2 = null;
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(GenericoBasico));
            var cultura = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician UI cultures share the Spanish layouts; any
            // other language, for example fr, falls back to en.
            switch (cultura)
            {
                case "es":
                case "ca":
                case "eu":
                case "gl":
                    cultura = "es";
                    break;
                default:
                    cultura = "en";
                    break;
            }
            // Resource names follow ComunesInformes.<cultura>.GenericoBasico.<part>.rdlc. If one
            // is missing, GetManifestResourceStream returns null and the StreamReader constructor
            // throws ArgumentNullException.
            stream = assembly.GetManifestResourceStream("ComunesInformes." + cultura + ".GenericoBasico.General.rdlc");
            System.IO.TextReader reportDefinition = new System.IO.StreamReader(stream);
            // The names Genericos.General and Genericos.Detalle have to match the subreport names
            // used by the main report loaded into lrep.
            lrep.LoadSubreportDefinition("Genericos.General", reportDefinition);
            reportDefinition.Close();
            stream2 = assembly.GetManifestResourceStream("ComunesInformes." + cultura + ".GenericoBasico.Detalle.rdlc");
            System.IO.TextReader reportDefinition2 = new System.IO.StreamReader(stream2);
            lrep.LoadSubreportDefinition("Genericos.Detalle", reportDefinition2);
            reportDefinition2.Close();
            // Stored before CargarDataset because the Total helpers read this field, not a
            // parameter.
            this.metodo = metodo;
            CargarDataset(ref origen, dsLocal.Generico);
            // Closing the readers above already closed these streams, so disposing them here has
            // no further effect.
            stream.Dispose();
            stream2.Dispose();
        }

        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource()
        {
            // The name DataSet2_Generico has to match the dataset name in the report definition.
            // The table holds rows only after CargarInforme has run.
            return new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2_Generico", dsLocal.Tables[0]);
        }

        private void CargarDataset(ref DataSetsBase.DatasetACV origen, ComunesInformes.InformeGenerico.DataSet2.GenericoDataTable ds)
        {
            // The outer loop keeps only generic elements; the nested loops look for any element
            // whose aggregation relations point at the current one.
            foreach (var elem in origen.Elementos)
            {
                if (elem.Tipo == GEnums.TipoElemento.Generico)
                {
                    var anadido = false;
                    foreach (var elem2 in origen.Elementos)
                    {
                        if (elem2.FlujoEcoinventAgregadoFK != null)
                        {
                            foreach (var relacion in elem2.FlujoEcoinventAgregadoFK)
                            {
                                // Find looks up the element by the relation's id, which equals
                                // elem.Id here. With unique ids it returns elem itself, already
                                // known to be Generico.
                                if (relacion.IdElementoAgregado == elem.Id && origen.Elementos.Find(x => x.Id == relacion.IdElementoAgregado).Tipo == GEnums.TipoElemento.Generico)
                                {
                                    anadido = true;
                                }
                                else
                                {
                                    continue;
                                }
                                // Reached only after a match: it stops the relation scan, and the
                                // check below then stops the element scan.
                                break;
                            }
                        }
                        if (anadido)
                        {
                            break;
                        }
                    }
                    // Only generic elements that no relation names as aggregated get a row.
                    if (!anadido)
                    {
                        // Builds the element as a whole and reads its total impact into EE. That
                        // column is the [metodo, clima] cell and is not multiplied by repetitions
                        // or allocation.
                        var Tot = new CElemento(origen, true, (EventHandler<CEvCicloVidaArgs>)null, elem.Id);
                        CResultado EE = new CResultado();
                        Tot.GetImpactos(ref EE, metodo);
                        // Each of the eight section columns is that section's climate total times
                        // Repeticiones times Asignacion read as a percentage. For example, a total
                        // of 10 with 2 repetitions and an allocation of 50 gives 10 * 2 * 0.5 =
                        // 10. GetValor is called afresh for every column.
                        ds.AddGenericoRow((int)elem.Id, elem.Nombre, elem.Descripcion, EE.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima], TotalServicios(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalEmisiones(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalConsumos(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalSuelo(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalAlmacen(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalResiduos(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalVehiculos(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d), TotalObjetos(ref origen, elem) * origen.GetValor(elem.Repeticiones, elem.IdtRepeticiones) * (origen.GetValor(elem.Asignacion, elem.IdtAsignacion) / 100d));
                    }
                }
            }
        }

        /// <summary>
        /// Sums the Servicio flows through CElementoCalculo into one fresh CResultado, which each
        /// CalcularImpactos call adds into by reference; only the [metodo, clima] cell is returned.
        /// </summary>
        private double TotalServicios(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Servicio)
                {
                    CCalculable item = new CElementoCalculo(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's Combustible flows, each through CCombustible, accumulating the same
        /// way as TotalServicios.
        /// </summary>
        private double TotalEmisiones(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Combustible)
                {
                    CCalculable item = new BaseElementos.Combustibles.CCombustible(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's Energia flows, each through CConsumoEnergia, into one fresh result.
        /// </summary>
        private double TotalConsumos(ref DataSetsBase.DatasetACV origen, Elemento idProceso)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in idProceso.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Energia)
                {
                    CCalculable item = new BaseElementos.Consumos_energías.CConsumoEnergia(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's UsoTerreno flows through the generic CElementoCalculo.
        /// </summary>
        private double TotalSuelo(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.UsoTerreno)
                {
                    CCalculable item = new CElementoCalculo(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's Almacen flows, each through CAlmacen.
        /// </summary>
        private double TotalAlmacen(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Almacen)
                {
                    CCalculable item = new BaseElementos.Almacenes.CAlmacen(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's Residuo flows through the generic CElementoCalculo.
        /// </summary>
        private double TotalResiduos(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Residuo)
                {
                    CCalculable item = new CElementoCalculo(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's Vehiculo flows, each through CVehiculo.
        /// </summary>
        private double TotalVehiculos(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.Vehiculo)
                {
                    CCalculable item = new BaseElementos.Vehículos.CVehiculo(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }

        /// <summary>
        /// Totals the element's MateriaPrima flows through the generic CElementoCalculo; this feeds
        /// the last column of the row.
        /// </summary>
        private double TotalObjetos(ref DataSetsBase.DatasetACV origen, Elemento id)
        {
            CResultado Tot = new CResultado();
            foreach (var flujo in id.FlujoDatasetFK)
            {
                if (flujo.Tipo == GEnums.TipoSeccion.MateriaPrima)
                {
                    CCalculable item = new CElementoCalculo(origen, flujo);
                    item.CalcularImpactos(ref Tot, metodo);
                }
            }
            return Tot.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
        }
    }
}
