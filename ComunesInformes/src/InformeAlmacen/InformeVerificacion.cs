/*
 * Fills the two tables of a verification dataset for storage-type inputs and hands them to a local
 * RDLC report. CargarInforme chooses a resource language, loads two embedded subreport
 * definitions, stores the calculation method and then runs CargarDataset. CargarDataset writes one
 * descriptive row per qualifying input and then calls CargarCalculos, which writes the calculated
 * rows. The report reads the tables by name through GetReportDataSource, and GetTotales sums the
 * calculated rows, so both only see data after CargarInforme has run. The instance owns the
 * dataset and releases it in Dispose.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;

using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Calidades;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;

using GEnums;

using static Globales.Fuentes;
using static Globales.Unidades;

using Microsoft.Reporting.WinForms;

namespace ComunesInformes.InformeAlmacen
{
    /// <summary>
    /// Holds one verification dataset per instance. Rows are only ever added, so each call to
    /// CargarInforme appends to whatever earlier calls left in the tables.
    /// </summary>
    public class InformeVerificacion : IDisposable
    {
        /// <summary>
        /// Created in the constructor and never replaced, so every table read or written below
        /// belongs to this single object until Dispose frees it.
        /// </summary>
        private readonly DataSetVerificacion dsLocal;

        /// <summary>
        /// Set by CargarInforme and read by CargarCalculos when it calls Factor_Cantidad.Calcular,
        /// so it must be assigned before the dataset is loaded.
        /// </summary>
        private Metodos metodo;

        #region DATASET

        /// <summary>
        /// Starts with an empty dataset whose tables stay empty until CargarInforme fills them.
        /// </summary>
        public InformeVerificacion()
        {
            dsLocal = null;
            dsLocal = new DataSetVerificacion();
        }

        #endregion

        #region DISPOSE

        // To detect redundant calls
        private bool disposedValue;

        /// <summary>
        /// Frees the dataset only when called from Dispose(); the flag is set on either path, so
        /// later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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

        // This code added to correctly implement the disposable pattern.
        // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void CargarInforme(LocalReport lrep, DatasetACV origen, Metodos metodo)
        {

            // LOCALES
            string L = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // The Spanish, Catalan, Basque and Galician UI cultures all use the "es" resources,
            // and every other culture uses "en". For example, "fr" loads
            // "ComunesInformes.en.Almacen.rdlc" and "ca" loads "ComunesInformes.es.Almacen.rdlc".
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                L = "en";
            }
            else
            {
                L = "es";
            }

            Assembly currentAssembly = Assembly.GetAssembly(typeof(InformeVerificacion));
            // GetManifestResourceStream returns null for an unknown resource name, and the
            // StreamReader constructor then throws ArgumentNullException, so both embedded files
            // must exist for each language code.
            using (Stream R = currentAssembly.GetManifestResourceStream("ComunesInformes." + L + ".Almacen.rdlc"))
            {
                using (var reader = new StreamReader(R))
                {
                    // The name given here is the subreport name that the parent report definition
                    // has to refer to.
                    lrep.LoadSubreportDefinition("Verificacion.Almacen", reader);
                }
            }
            using (Stream R = currentAssembly.GetManifestResourceStream("ComunesInformes." + L + ".Almacen.calculos.rdlc"))
            {
                using (var reader = new StreamReader(R))
                {
                    lrep.LoadSubreportDefinition("Verificacion.Almacen.calculos", reader);
                }
            }

            // Stored before CargarDataset because CargarCalculos, which it calls, passes this
            // method to the quantity calculation.
            this.metodo = metodo;
            CargarDataset(ref origen, dsLocal);
        }

        /// <summary>
        /// Maps the two dataset names used by the report definitions to the matching tables. Any
        /// other name returns null, so the caller must handle a missing source.
        /// </summary>
        public ReportDataSource GetReportDataSource(string dataset)
        {
            ReportDataSource R;

            if (dataset == "DataSetVerificacion_Almacen")
            {
                R = new ReportDataSource(dataset, dsLocal.iAlmacen);
            }
            else if (dataset == "DataSetVerificacion_AlmacenCalculos")
            {
                R = new ReportDataSource(dataset, dsLocal.iAlmacenCalculos);
            }
            else
            {
                R = null;
            }
            return R;
        }

        /// <summary>
        /// Adds to the ref arguments rather than resetting them, so callers start them at zero or
        /// get running sums across calls. Only rows matching both tipo and id count. For example, a
        /// non-internal row with alcance 0 and total 5 adds 5 to total and 5 to A3. Internal rows
        /// with alcance 0, 1 and 3 and totals 5, 3 and 2 give total 5, A1 3 and A3 2.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
        {
            foreach (DataSetVerificacion.iAlmacenCalculosRow R in dsLocal.iAlmacenCalculos.Rows)
            {
                if (R.tipo == tipo & R.id_elemento == id)
                {
                    // A non-internal row with alcance 3 matches neither branch and adds nothing,
                    // because its amount is already counted through its alcance 0 row.
                    if (R.alcance == 0)
                    {
                        total += R.total;
                        if (!R.interno)
                        {
                            A3 += R.total;
                        }
                    }
                    else if (R.interno)
                    {
                        if (R.alcance == 1)
                        {
                            A1 += R.total;
                        }
                        if (R.alcance == 3)
                        {
                            A3 += R.total;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one iAlmacen row per storage input that has a resolvable source, then loads the
        /// calculated rows. The two section labels depend on both the UI language and the
        /// carbon-footprint standard in origen.Entorno.
        /// </summary>
        private void CargarDataset(ref DatasetACV origen, DataSetVerificacion ds)
        {
            // LOCALES
            string L = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string SA1 = " - ALCANCE 1";
            // Under the two participation standards and ISO14064Control, the labels read as direct
            // and indirect emissions in the chosen language. Otherwise they use the scope wording,
            // in Spanish for the four Spanish-group cultures and in English for the rest.
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                SA1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                {
                    SA1 = " - DIRECT EMISSIONS";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
            {
                SA1 = " - EMISIONES DIRECTAS";
            }

            string SA3 = " - ALCANCE 3";
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                SA3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                {
                    SA3 = " - INDIRECT EM.";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
            {
                SA3 = " - EM. INDIRECTAS";
            }

            // LOCALES
            DatasetsUsuario DSUsuario = null;
            // If the user datasets cannot be read, the method returns before adding any row and
            // before CargarCalculos, so both tables stay empty.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DSUsuario) == ResultadoBDOnline.Error)
            {
                return;
            }

            // Elements without flows are skipped, and only flows of type Almacen for which
            // EstaAgregado.Comprobar returns false produce rows.
            foreach (Elemento E in origen.Elementos)
            {
                if (E.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset F in E.FlujoDatasetFK)
                    {
                        if (F.Tipo == TipoSeccion.Almacen)
                        {
                            if (!EstaAgregado.Comprobar(F.IdElemento, origen))
                            {
                                // LOCALES
                                string FC = "";
                                string proceso = "";
                                FuenteBase D;

                                // Only generic elements get a process tag and a localized
                                // custom-source label. Other elements keep both as empty strings.
                                if (E.Tipo == TipoElemento.Generico)
                                {
                                    proceso = "generico";
                                    if (L != "es" & L != "ca" & L != "eu" & L != "gl")
                                    {
                                        FC = "CUSTOM";
                                    }
                                    else
                                    { FC = "PERSONALIZADOS"; }
                                }

                                // BUSCAR DATASET
                                if (F.IdDataset.HasValue)
                                {
                                    // The lookup result is taken as it comes, and a null result is
                                    // dropped by the null check below.
                                    DSUsuario.Datasets.TryCogerValor(F.IdDataset.Value, out Dataset F1);
                                    D = F1;
                                }
                                else if (F.IdSytaLia.HasValue)
                                {
                                    // Indexes by the id cast to uint, so the id must be a valid key
                                    // in this collection.
                                    D = GCFuentes.SytaLia.GetDS.Datasets[(uint)F.IdSytaLia];
                                }
                                else
                                {
                                    // An input with neither a user dataset nor a SytaLia
                                    // source is left out of the report.
                                    continue;
                                }

                                // Inputs whose source dataset could not be found are left out of
                                // the report.
                                if (D is null)
                                {
                                    continue;
                                }

                                // Each row repeats the two section labels so the report can show
                                // them without doing its own lookups.
                                ds.iAlmacen.AddiAlmacenRow(F.IdElemento, proceso, D.Nombre, F.Descripcion, F.Interno, FC, SA1, SA3);
                            }
                        }
                    }
                }
            }

            // CARGA LOS CALCULOS
            CargarCalculos(ref origen, ref ds);

        }

        /// <summary>
        /// Writes calculated rows for the same inputs that CargarDataset selects. It adds two rows
        /// for each non-internal input and three for each internal one, and it builds a third label
        /// for the allocation column.
        /// </summary>
        private void CargarCalculos(ref DatasetACV origen, ref DataSetVerificacion ds)
        {
            // LOCALES
            string L = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            string SA1 = " - ALCANCE 1";
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                SA1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                {
                    SA1 = " - DIRECT EMISSIONS";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
            {
                SA1 = " - EMISIONES DIRECTAS";
            }

            string SA3 = " - ALCANCE 3";
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                SA3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                {
                    SA3 = " - INDIRECT EM.";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
            {
                SA3 = " - EM. INDIRECTAS";
            }

            string SAsignacion = "    Asignación {%}";
            // Chooses the allocation caption from the language and standard. For example, an
            // English UI with GHGCorporativaControl gives "    Control {%}", and a Spanish-group
            // UI with a participation standard gives "    Participación {%}". Any other standard
            // keeps the generic allocation wording. The leading spaces and "{%}" are part of the
            // caption text.
            if (L != "es" & L != "ca" & L != "eu" & L != "gl")
            {
                SAsignacion = "    Allocation {%}";
                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
                {
                    SAsignacion = "    Equity share {%}";
                }
                else if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control | origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl)
                {
                    SAsignacion = "    Control {%}";
                }
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
            {
                SAsignacion = "    Participación {%}";
            }
            else if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control | origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl)
            {
                SAsignacion = "    Control {%}";
            }

            // LOCALES
            DatasetsUsuario DSUsuario = null;
            // The user datasets are read again here. An error returns after iAlmacen has been
            // filled, so the descriptive rows can exist without any calculated rows.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DSUsuario) == ResultadoBDOnline.Error)
            {
                return;
            }

            foreach (Elemento E in origen.Elementos)
            {
                if (E.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset F in E.FlujoDatasetFK)
                    {
                        if (F.Tipo == TipoSeccion.Almacen)
                        {
                            if (!EstaAgregado.Comprobar(F.IdElemento, origen))
                            {
                                // CALCULAR EL FACTOR DE NECESIDAD
                                double f = F.AlmacenFK.EnProducto ? 0 : 1;

                                // BUSCAR DATASET
                                FuenteBase D = null;
                                // If the input has neither id, D stays null and the input is
                                // skipped by the check below, the same outcome as the explicit
                                // continue in CargarDataset.
                                if (F.IdDataset.HasValue)
                                {
                                    DSUsuario.Datasets.TryCogerValor(F.IdDataset.Value, out Dataset F1);
                                    D = F1;
                                }
                                else if (F.IdSytaLia.HasValue)
                                {
                                    D = GCFuentes.SytaLia.GetDS.Datasets[(uint)F.IdSytaLia];
                                }

                                if (D is not null)
                                {
                                    string FC = "";
                                    string proceso = "";
                                    if (E.Tipo == TipoElemento.Generico)
                                    {
                                        proceso = "generico";
                                        if (L != "es" & L != "ca" & L != "eu" & L != "gl")
                                        {
                                            FC = "CUSTOM";
                                        }
                                        else
                                        {
                                            FC = "PERSONALIZADOS";
                                        }
                                    }

                                    string unidad = "";
                                    string tipounidad = "";
                                    string unidadalt = null;
                                    double valor = 0, valor1 = 0, valor3 = 0, T = 0, T1 = 0, T3 = 0, aCantidad = 0, aCantidadUP = 0; string aunidad = null, aTcantidad = null;
                                    // The ref locals start at zero or null for each input, and
                                    // Factor_Cantidad.Calcular fills them with the totals (T, T1,
                                    // T3), values (valor, valor1, valor3) and quantity details.
                                    if (!Factor_Cantidad.Calcular(metodo, origen, F, D, ref valor, ref valor1, ref valor3, ref T, ref T1, ref T3, ref aunidad, ref aCantidad, ref aTcantidad, ref aCantidadUP, ref unidadalt))
                                    {
                                        // A failed calculation skips only this input; the
                                        // remaining inputs are still processed.
                                        continue;
                                    }

                                    // An input stored in the product gets f = 0, which zeroes the
                                    // three values while keeping the totals T, T1 and T3 written
                                    // to the rows.
                                    if (f <= 0)
                                    {
                                        valor1 = 0;
                                        valor = 0;
                                        valor3 = 0;
                                    }

                                    // CALCULAR LA CALIDAD
                                    string CCalidad = Calidad.GetCalidadFromUINT64(F.Calidad).ToString("F1");

                                    // CARGAR DATASET
                                    ds.iAlmacenCalculos.AddiAlmacenCalculosRow((byte)AlcanceRubro.Recursos, F.IdElemento, proceso, D.Nombre, T, aunidad, f, aCantidad, aTcantidad, aCantidadUP, unidadalt, F.Interno, valor, origen.GetValor(F.Asignacion, F.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, F.IduCantidadUA), origen.GetValor(F.CantidadUA, F.IdtCantidadUA), FC, SA1, SA3, SAsignacion, CCalidad);
                                    // An internal input also gets an Indirecto row built from T1
                                    // and valor1 and an A3 row built from T3 and valor3, next to
                                    // the Recursos row written above from T and valor.
                                    if (F.Interno)
                                    {
                                        ds.iAlmacenCalculos.AddiAlmacenCalculosRow((byte)AlcanceRubro.Indirecto, F.IdElemento, proceso, D.Nombre, T1, aunidad, f, aCantidad, aTcantidad, aCantidadUP, unidadalt, F.Interno, valor1, origen.GetValor(F.Asignacion, F.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, F.IduCantidadUA), origen.GetValor(F.CantidadUA, F.IdtCantidadUA), FC, SA1, SA3, SAsignacion, CCalidad);
                                        ds.iAlmacenCalculos.AddiAlmacenCalculosRow((byte)AlcanceRubro.A3, F.IdElemento, proceso, D.Nombre, T3, aunidad, f, aCantidad, aTcantidad, aCantidadUP, unidadalt, F.Interno, valor3, origen.GetValor(F.Asignacion, F.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, F.IduCantidadUA), origen.GetValor(F.CantidadUA, F.IdtCantidadUA), FC, SA1, SA3, SAsignacion, CCalidad);
                                    }
                                    else
                                    {
                                        // A non-internal input gets a single A3 row that reuses T
                                        // and valor, the same figures as its Recursos row.
                                        ds.iAlmacenCalculos.AddiAlmacenCalculosRow((byte)AlcanceRubro.A3, F.IdElemento, proceso, D.Nombre, T, aunidad, f, aCantidad, aTcantidad, aCantidadUP, unidadalt, F.Interno, valor, origen.GetValor(F.Asignacion, F.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, F.IduCantidadUA), origen.GetValor(F.CantidadUA, F.IdtCantidadUA), FC, SA1, SA3, SAsignacion, CCalidad);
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
