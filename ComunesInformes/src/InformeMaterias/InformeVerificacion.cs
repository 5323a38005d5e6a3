/*
 * Builds the data for a raw-materials verification report shown in a WinForms local report.
 * CargarInforme loads two culture-specific subreport definitions from embedded resources, stores
 * the calculation method and then fills the owned DataSetVerificacion through CargarDataset.
 * CargarDataset adds one iMateria row for each raw-material flow of the source model, plus one to
 * three iMateriaCalculos rows keyed by scope 0, 1 or 3. The report reads those tables through
 * GetReportDataSource, and GetTotales sums an element's calculation rows by scope. The dataset
 * belongs to the instance and is released by Dispose.
 */
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.Unidades;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ComunesInformes.InformeMaterias
{
    public class InformeVerificacion : IDisposable
    {
        /// <summary>
        /// Owned by this instance: created in the constructor, filled by CargarDataset and disposed
        /// in Dispose(bool).
        /// </summary>
        private readonly DataSetVerificacion dsLocal;
        /// <summary>
        /// CargarInforme sets this before loading, because CargarDataset passes this field, not a
        /// parameter, to Factor_Cantidad.Calcular.
        /// </summary>
        private GEnums.Metodos metodo;
        #region Cargar y Cerrar Informe
        public InformeVerificacion()
        {
            dsLocal = null;
            dsLocal = new DataSetVerificacion();
        }

        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        /// <summary>
        /// Disposes the owned dataset only when called through Dispose(). disposedValue is set on
        /// every call, so any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && dsLocal is not null)
                {
                    dsLocal.Dispose();
                }
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Call this before the report renders, because GetReportDataSource hands out the tables
        /// that this method fills. Both subreport definitions are loaded into lrep before any data
        /// exists.
        /// </summary>
        public void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
        {
            string culture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician UI cultures all use the Spanish layouts, and
            // every other language uses the English ones. For example, a UI culture of eu-ES
            // resolves to resources named "ComunesInformes.es.…".
            if (culture is not "es" and not "ca" and not "eu" and not "gl")
            {
                culture = "en";
            }
            else
            {
                culture = "es";
            }
            Assembly asm = Assembly.GetAssembly(typeof(InformeVerificacion));
            StreamReader sr;
            // The resource name joins the default namespace, the chosen culture folder and the
            // file name.
            using (Stream? stream = asm.GetManifestResourceStream("ComunesInformes." + culture + ".Materias.rdlc"))
            {
                sr = new StreamReader(stream);
                lrep.LoadSubreportDefinition("Verificacion.Materias", sr);
                sr.Close();
            }
            using (Stream? stream = asm.GetManifestResourceStream("ComunesInformes." + culture + ".Materias.calculos.rdlc"))
            {
                sr = new StreamReader(stream);
                lrep.LoadSubreportDefinition("Verificacion.Materias.calculos", sr);
                sr.Close();
            }
            this.metodo = metodo;
            // A readonly field cannot be passed by ref, so the reference is copied to a local
            // first. Both refer to the same DataSetVerificacion, so the rows added end up in
            // dsLocal.
            var loopTo = dsLocal;
            CargarDataset(ref origen, ref loopTo);
        }

        /// <summary>
        /// Maps a report dataset name, matched case-sensitively, to one of the two owned tables.
        /// Any other name returns null.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportDataSource? GetReportDataSource(string dataset)
        {
            Microsoft.Reporting.WinForms.ReportDataSource? rds;
            if (string.Compare(dataset, "DataSetVerificacion_Materia", false) == 0)
            {
                rds = new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_Materia", dsLocal.iMateria);
            }
            else if (string.Compare(dataset, "DataSetVerificacion_MateriaCalculos", false) == 0)
            {
                rds = new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_MateriaCalculos", dsLocal.iMateriaCalculos);
            }
            else
            {
                rds = null;
            }
            return rds;
        }

        /// <summary>
        /// Adds onto the caller's values without resetting them, so the caller must start from
        /// zero. For the rows CargarDataset writes, an internal element with totals 10, 4 and 6 for
        /// scopes 0, 1 and 3 adds 10 to total, 4 to A1 and 6 to A3. An external element with a
        /// scope-0 total of 10 adds 10 to total and 10 to A3.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
        {
            foreach (var row in dsLocal.iMateriaCalculos)
            {
                if (row.id_elemento == id && string.Compare(row.tipo, tipo, false) == 0)
                {
                    // Scope-0 rows hold the element's overall total. For an external element, that
                    // same total is also its only scope-3 contribution.
                    if (row.alcance == 0)
                    {
                        total += row.total;
                        if (!row.interno)
                        {
                            A3 += row.total;
                        }
                    }
                    else
                    {
                        // Scope 1 and 3 rows count only for internal elements. The scope-3 row of
                        // an external element repeats its scope-0 total and is skipped here, so it
                        // is not counted twice in A3.
                        if (row.interno)
                        {
                            if (row.alcance == 1)
                            {
                                A1 += row.total;
                            }
                            if (row.alcance == 3)
                            {
                                A3 += row.total;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Cargar DataSet informe
        /// <summary>
        /// Walks every element's flows and writes the report rows into ds. The labels computed
        /// first are copied into every row, so the report shows the wording for the current
        /// language and carbon-footprint standard.
        /// </summary>
        private void CargarDataset(ref DatasetACV origen, ref DataSetVerificacion ds)
        {
            string culture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // ISO 14067 and both ISO 14064 variants use direct and indirect emissions wording. The
            // other standards keep the scope 1 and scope 3 wording.
            string alcance1 = " - ALCANCE 1";
            if (culture is not "es" and not "ca" and not "eu" and not "gl")
            {
                alcance1 = " - SCOPE 1";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                {
                    alcance1 = " - DIRECT EMISSIONS";
                }
            }
            else
            {
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                {
                    alcance1 = " - EMISIONES DIRECTAS";
                }
            }
            string alcance3 = " - ALCANCE 3";
            if (culture is not "es" and not "ca" and not "eu" and not "gl")
            {
                alcance3 = " - SCOPE 3";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                {
                    alcance3 = " - INDIRECT EM.";
                }
            }
            else
            {
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.ISO14067 or GEnums.Normas.ISO14064Participacion or GEnums.Normas.ISO14064Control)
                {
                    alcance3 = " - EM. INDIRECTAS";
                }
            }
            // The allocation column title depends on whether the standard uses equity share or
            // control. The braces around % are part of the literal text.
            string asi = "    Asignación {%}";
            if (culture is not "es" and not "ca" and not "eu" and not "gl")
            {
                asi = "    Allocation {%}";
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaParticipacion or GEnums.Normas.ISO14064Participacion)
                {
                    asi = "    Equity share {%}";
                }
                else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
                {
                    asi = "    Control {%}";
                }
            }
            else
            {
                if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaParticipacion or GEnums.Normas.ISO14064Participacion)
                {
                    asi = "    Participación {%}";
                }
                else if (origen.Entorno.IdNormaHuellaCarbono is GEnums.Normas.GHGCorporativaControl or GEnums.Normas.ISO14064Control)
                {
                    asi = "    Control {%}";
                }
            }
            DatasetsUsuario dsUser = null;
            // Declared once and passed by ref to Factor_Cantidad.Calcular for each flow. The rows
            // read these values right after that call.
            double factorAlcance0 = 0.0;
            double factorAlcance1 = 0.0;
            double factorAlcance3 = 0.0;
            double cantidad = 0.0;
            double cantidad2 = 0.0;
            double totalAlcance0 = 0.0;
            double totalAlcance1 = 0.0;
            double totalAlcance3 = 0.0;
            // If the user's datasets cannot be obtained, no rows are added and both report tables
            // stay empty.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsUser) != GEnums.ResultadoBDOnline.Error)
            {
                foreach (Elemento el in origen.Elementos)
                {
                    if (el.FlujoDatasetFK is not null)
                    {
                        var loopTo = el.FlujoDatasetFK;
                        foreach (FlujoDataset flujo in loopTo)
                        {
                            ISeccionElemento seccion = flujo;
                            // Only raw-material flows are reported. Other flow types of the same
                            // element are ignored.
                            if (flujo.Tipo == GEnums.TipoSeccion.MateriaPrima)
                            {
                                // Elements for which EstaAgregado.Comprobar returns true for this
                                // source are left out of the report.
                                if (!EstaAgregado.Comprobar(seccion.IdElemento, origen))
                                {
                                    string origenTxt = "";
                                    string tipoElem = "";
                                    // Only generic elements get a type key and an origin label.
                                    // For every other element type, both stay empty in the rows.
                                    switch (el.Tipo)
                                    {
                                        case GEnums.TipoElemento.Generico:
                                            {
                                                tipoElem = "generico";
                                                if (culture is not "es" and not "ca" and not "eu" and not "gl")
                                                {
                                                    origenTxt = "CUSTOM";
                                                }
                                                else
                                                {
                                                    origenTxt = "PERSONALIZADOS";
                                                }

                                                break;
                                            }
                                    }

                                    FuenteBase? setLocal = null;
                                    // The user's own dataset id takes precedence. The SytaLia
                                    // catalogue is used only when no user dataset id is set.
                                    if (flujo.IdDataset.HasValue)
                                    {
                                        Dataset localSetLocal = null;
                                        dsUser.Datasets.TryCogerValor(flujo.IdDataset.Value, out localSetLocal);
                                        setLocal = localSetLocal;
                                    }
                                    else if (flujo.IdSytaLia.HasValue)
                                    {
                                        setLocal = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[flujo.IdSytaLia.Value];
                                    }

                                    // A flow whose source dataset does not resolve adds no rows at
                                    // all.
                                    if (setLocal is not null)
                                    {
                                        ds.iMateria.AddiMateriaRow((int)seccion.IdElemento, tipoElem, setLocal.Nombre, seccion.Descripcion, seccion.Interno, origenTxt, alcance1, alcance3);
                                        string unidadFactor = "";
                                        string unidadCantidad = "";
                                        string unidadCantidad2 = null;
                                        // A failed calculation ends the whole load immediately.
                                        // Rows already added stay in place, including the iMateria
                                        // row just added for this flow, and later flows are not
                                        // processed.
                                        if (!Factor_Cantidad.Calcular(metodo, origen, flujo, setLocal, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3, ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref cantidad, ref unidadCantidad, ref cantidad2, ref unidadCantidad2))
                                        {
                                            return;
                                        }

                                        string calidadElement;
                                        // Averages four 3-bit quality scores taken from bits 0, 3,
                                        // 6 and 12 of Calidad, shown with one decimal. For
                                        // example, scores 2, 3, 1 and 4 give 10 / 4 = 2.5. The
                                        // decimal separator follows the current culture.
                                        calidadElement = (((seccion.Calidad & 7ul) + ((seccion.Calidad >> 3) & 7ul) + ((seccion.Calidad >> 6) & 7ul) + ((seccion.Calidad >> 12) & 7ul)) / 4d).ToString("F1");
                                        // Every resolved flow gets a scope-0 row carrying the
                                        // overall factor and total.
                                        ds.iMateriaCalculos.AddiMateriaCalculosRow(0, (int)seccion.IdElemento, tipoElem, setLocal.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, seccion.Interno, origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), totalAlcance0, origenTxt, alcance1, alcance3, asi, calidadElement);
                                        // Internal elements get separate scope-1 and scope-3 rows
                                        // with their own factors and totals. External elements get
                                        // one scope-3 row that repeats the scope-0 factor and
                                        // total, which GetTotales does not count again.
                                        if (seccion.Interno)
                                        {
                                            ds.iMateriaCalculos.AddiMateriaCalculosRow(1, (int)seccion.IdElemento, tipoElem, setLocal.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance1, unidadFactor, seccion.Interno, origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), totalAlcance1, origenTxt, alcance1, alcance3, asi, calidadElement);
                                            ds.iMateriaCalculos.AddiMateriaCalculosRow(3, (int)seccion.IdElemento, tipoElem, setLocal.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance3, unidadFactor, seccion.Interno, origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), totalAlcance3, origenTxt, alcance1, alcance3, asi, calidadElement);
                                        }
                                        else
                                        {
                                            ds.iMateriaCalculos.AddiMateriaCalculosRow(3, (int)seccion.IdElemento, tipoElem, setLocal.Nombre, cantidad, unidadCantidad, cantidad2, unidadCantidad2, factorAlcance0, unidadFactor, seccion.Interno, origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), totalAlcance0, origenTxt, alcance1, alcance3, asi, calidadElement);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
