/*
 * Builds the data for a verification report on elemental flows. CargarInforme loads two embedded
 * RDLC subreport definitions picked by UI language, stores the impact method, and fills a private
 * DataSetVerificacion from a DatasetACV. GetReportDataSource then hands that dataset's two tables
 * to the report by name, and GetTotales sums the calculation rows for one element. CargarInforme
 * must run first, because it sets the method and fills the tables the other two read. The instance
 * owns the dataset and releases it in Dispose.
 */
#pragma warning disable IDE1006 // Estilos de nombres

using GEnums;
using DataSetsBase;
using Globales;
using static Globales.Unidades;
using ComunesInformes;
using System.Collections.Generic;
using static Globales.FlujosElementales;

namespace ComunesInformes.InformeFlujosElementales
{
    public class InformeVerificacion : System.IDisposable
    {

        /// <summary>
        /// Owned by this instance. CargarDataset fills it, GetReportDataSource and GetTotales read
        /// it, and Dispose releases it.
        /// </summary>
        private readonly DataSetVerificacion dsLocal;
        /// <summary>
        /// Impact method chosen in CargarInforme. CargarDataset uses it to fetch factors and to
        /// index the result matrix.
        /// </summary>
        private GEnums.Metodos metodo;

        public InformeVerificacion()
        {
            this.dsLocal = null;
            this.dsLocal = new DataSetVerificacion();
        }

        #region IDisposable Support
        private bool disposedValue;

        /// <summary>
        /// Only the public Dispose passes true, so the dataset is released at most once.
        /// disposedValue is set on every path, so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    if (this.dsLocal != null)
                        this.dsLocal.Dispose();
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region "Funciones Ayuda Informes"

        public void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
        {
            // Spanish, Catalan, Basque and Galician all use the "es" resource set, and any other
            // language uses "en"; for example "ca" gives "es" and "fr" gives "en".
            string idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                idioma = "en";
            else
                idioma = "es";

            System.Reflection.Assembly exeAssembly = System.Reflection.Assembly.GetAssembly(typeof(InformeVerificacion));
            // The resource name is built from the language, e.g.
            // "ComunesInformes.en.FlujosElementales.rdlc". If no such resource exists the stream
            // is null and the StreamReader constructor throws ArgumentNullException.
            using (System.IO.Stream stream = exeAssembly.GetManifestResourceStream("ComunesInformes." + idioma + ".FlujosElementales.rdlc"))
            {
                System.IO.StreamReader sreader = new System.IO.StreamReader(stream);
                lrep.LoadSubreportDefinition("Verificacion.FlujosElementales", sreader);
                sreader.Close();
            }

            using (System.IO.Stream stream = exeAssembly.GetManifestResourceStream("ComunesInformes." + idioma + ".FlujosElementales.calculos.rdlc"))
            {
                System.IO.StreamReader sreader = new System.IO.StreamReader(stream);
                lrep.LoadSubreportDefinition("Verificacion.FlujosElementales.calculos", sreader);
                sreader.Close();
            }

            // Must be assigned before CargarDataset, which reads this.metodo.
            this.metodo = metodo;
            {
                // dsLocal is readonly, and C# forbids passing a readonly field by ref outside a
                // constructor, so it goes through a local.
                DataSetVerificacion argds = dsLocal;
                CargarDataset(ref origen, ref argds);
            }
        }

        /// <summary>
        /// Returns the table whose name matches the dataset name the report asks for. Any other
        /// name yields null.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource(string dataset)
        {
            Microsoft.Reporting.WinForms.ReportDataSource rdatasource;
            if (dataset == "DataSetVerificacion_FlujosElementales")
            {
                rdatasource = new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_FlujosElementales", this.dsLocal.iFlujosElementales);
            }
            else if (dataset == "DataSetVerificacion_FlujosElementalesCalculos")
            {
                rdatasource = new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_FlujosElementalesCalculos", this.dsLocal.iFlujosElementalesCalculos);
            }
            else
            {
                rdatasource = null;
            }

            return rdatasource;
        }

        #endregion

        /// <summary>
        /// Adds to the caller's ref values without resetting them, so the caller must start them at
        /// zero. For example, an internal flow totalling 5 has rows with alcance 0 and 1, giving
        /// total 5 and A1 5. An external flow totalling 2 has rows with alcance 0 and 3, giving
        /// total 2 and A3 2 through the alcance-0 branch.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
        {
            foreach (DataSetVerificacion.iFlujosElementalesCalculosRow dr in this.dsLocal.iFlujosElementalesCalculos)
            {
                // tipo is the lowercase label CargarDataset writes ("generico", "ecoinvent", or
                // empty for other element types).
                if (dr.id_elemento == id & dr.tipo == tipo)
                {
                    if (dr.alcance == 0)
                    {
                        total = total + dr.total;
                        if (!dr.interno)
                            A3 = A3 + dr.total;
                    }
                    else if (dr.interno)
                    {
                        if (dr.alcance == 1)
                            A1 = A1 + dr.total;
                        if (dr.alcance == 3)
                            A3 = A3 + dr.total;
                    }
                }
            }
        }

        private void CargarDataset(ref DatasetACV origen, ref DataSetVerificacion ds)
        {
            string idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Suffix appended to the unit name of flows whose compound has a second unit.
            string unidadanual = " Anual";
            if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                unidadanual = " Annual";

            // The first pass collects each distinct elemental-flow id once. ContainsKey prevents
            // Add from throwing when the same flow appears under several elements.
            Dictionary<uint, List<CDSFactor>> compuestos = new Dictionary<uint, List<CDSFactor>>();
            foreach (DataSetsBase.ACV.Elemento e in origen.Elementos)
            {
                if (e.FlujoElementalFK != null)
                    foreach (DataSetsBase.ACV.FlujoElemental f in e.FlujoElementalFK)
                        if (!compuestos.ContainsKey(f.IdFlujoElemental))
                            compuestos.Add(f.IdFlujoElemental, new List<CDSFactor>());
            }

            // The dictionary goes by ref to the factor lookup for the current method. The second
            // pass reads each flow's climate factor from these lists.
            GCFactores.GetFactoresCompuestos(ref compuestos, this.metodo);

            foreach (DataSetsBase.ACV.Elemento e in origen.Elementos)
            {
                if (e.FlujoElementalFK != null)
                {
                    foreach (DataSetsBase.ACV.FlujoElemental f in e.FlujoElementalFK)
                    {
                        // Only flows for which EstaAgregado.Comprobar returns false get report
                        // rows.
                        if (!EstaAgregado.Comprobar(f.IdElemento, origen))
                        {
                            string sIdTipo = "";
                            string tipo = "";
                            // Only Generico and Ecoinvent set the labels. Any other element type
                            // leaves tipo and sIdTipo as empty strings.
                            switch (e.Tipo)
                            {
                                case GEnums.TipoElemento.Generico:
                                    tipo = "generico";
                                    if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                                        sIdTipo = "CUSTOM";
                                    else
                                        sIdTipo = "PERSONALIZADOS";
                                    break;
                                case GEnums.TipoElemento.Ecoinvent:
                                    tipo = "ecoinvent";
                                    sIdTipo = "ECOINVENT";
                                    break;
                            }

                            // Under ISO14067 and both ISO14064 norms the labels read as direct and
                            // indirect emissions; any other norm keeps the scope 1 and scope 3
                            // wording.
                            string alcance1 = " - ALCANCE 1";
                            if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                            {
                                alcance1 = " - SCOPE 1";
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                                    alcance1 = " - DIRECT EMISSIONS";
                            }
                            else
                            {
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                                    alcance1 = " - EMISIONES DIRECTAS";
                            }

                            string alcance3 = " - ALCANCE 3";
                            if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                            {
                                alcance3 = " - SCOPE 3";
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                                    alcance3 = " - INDIRECT EM.";
                            }
                            else
                            {
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
                                    alcance3 = " - EM. INDIRECTAS";
                            }

                            // Participation norms label the allocation as an equity share and
                            // control norms as control. Every other norm keeps the generic
                            // allocation label.
                            string asignacion = "    Asignación {%}";
                            if (idioma != "es" & idioma != "ca" & idioma != "eu" & idioma != "gl")
                            {
                                asignacion = "    Allocation {%}";
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
                                    asignacion = "    Equity share {%}";
                                else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                                    asignacion = "    Control {%}";
                            }
                            else
                            {
                                if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
                                    asignacion = "    Participación {%}";
                                else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
                                    asignacion = "    Control {%}";
                            }

                            FlujosElementalesDS.Compuesto compuesto = GCFactores.Tabla[f.IdFlujoElemental];
                            // Adds one summary row per flow, carrying the type and scope labels.
                            ds.iFlujosElementales.AddiFlujosElementalesRow((int)f.IdElemento, tipo, compuesto.Nombre, f.Descripcion, f.Interno, sIdTipo, alcance1, alcance3);

                            // CalcularImpactos fills this result, and it is later indexed by
                            // [method, climate] to get the flow's climate impact.
                            BaseElementos.Totales.CResultado calculo = new BaseElementos.Totales.CResultado();
                            new BaseElementos.Flujos_elementales.CFlujoElemental(origen, f).CalcularImpactos(ref calculo, this.metodo);

                            List<CDSFactor> compuestos_factores = compuestos[f.IdFlujoElemental];
                            short unidad = compuesto.IdUnidad;

                            // The annual suffix applies only when the compound has IdUnidad2;
                            // otherwise the SI unit name is shown alone.
                            string unidadflujo = unidadanual;
                            if (!compuesto.IdUnidad2.HasValue)
                                unidadflujo = "";

                            // Takes the first climate factor in the list. It stays 0 if the method
                            // provides none.
                            double valor_compuesto = 0;
                            foreach (CDSFactor k in compuestos_factores)
                            {
                                if (k.Impacto == GEnums.TipoImpacto.clima)
                                {
                                    valor_compuesto = k.Valor;
                                    break;
                                }
                            }

                            // Calidad packs 3-bit scores at bit offsets 0, 3, 6 and 12, and these
                            // four are averaged. Example: 4378 = 2 + (3<<3) + (4<<6) + (1<<12)
                            // gives (2+3+4+1)/4 = 2.5. F1 formats with the current culture, so it
                            // shows "2,5" under a Spanish culture.
                            string str_calidad = "" + (((f.Calidad & 7) + ((f.Calidad >> 3) & 7) + ((f.Calidad >> 6) & 7) + ((f.Calidad >> 12) & 7)) / 4d).ToString("F1");
                            // The alcance-0 row carries the flow's full figures. Quantity is
                            // converted to SI, and the factor is divided by the SI value of one
                            // compound unit to give a factor per SI unit; e.g. a factor of 2 per
                            // unit worth 0.001 SI gives 2000.
                            ds.iFlujosElementalesCalculos.AddiFlujosElementalesCalculosRow(0, (int)f.IdElemento, tipo, compuesto.Nombre, GCUnidades.ConvertirSI(f.IduCantidad, origen.GetValor(f.Cantidad, f.IdtCantidad)), valor_compuesto / GCUnidades.ConvertirSI(unidad, 1), GCUnidades.GetNombreUnidadSI(f.IduCantidad) + unidadflujo, f.Interno, origen.GetValor(f.Asignacion, f.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), calculo.Get()[(int)this.metodo, (byte)GEnums.TipoImpacto.clima], sIdTipo, alcance1, alcance3, asignacion, str_calidad);
                            // A second, identical row is tagged alcance 1 for internal flows and 3
                            // for external ones. GetTotales relies on these codes to split scopes.
                            if (f.Interno)
                                ds.iFlujosElementalesCalculos.AddiFlujosElementalesCalculosRow(1, (int)f.IdElemento, tipo, compuesto.Nombre, GCUnidades.ConvertirSI(f.IduCantidad, origen.GetValor(f.Cantidad, f.IdtCantidad)), valor_compuesto / GCUnidades.ConvertirSI(unidad, 1), GCUnidades.GetNombreUnidadSI(f.IduCantidad) + unidadflujo, f.Interno, origen.GetValor(f.Asignacion, f.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), calculo.Get()[(int)this.metodo, (byte)GEnums.TipoImpacto.clima], sIdTipo, alcance1, alcance3, asignacion, str_calidad);
                            else
                                ds.iFlujosElementalesCalculos.AddiFlujosElementalesCalculosRow(3, (int)f.IdElemento, tipo, compuesto.Nombre, GCUnidades.ConvertirSI(f.IduCantidad, origen.GetValor(f.Cantidad, f.IdtCantidad)), valor_compuesto / GCUnidades.ConvertirSI(unidad, 1), GCUnidades.GetNombreUnidadSI(f.IduCantidad) + unidadflujo, f.Interno, origen.GetValor(f.Asignacion, f.IdtAsignacion), GCUnidades.GetNombreUnidad(origen, f.IduCantidadUA), origen.GetValor(f.CantidadUA, f.IdtCantidadUA), calculo.Get()[(int)this.metodo, (byte)GEnums.TipoImpacto.clima], sIdTipo, alcance1, alcance3, asignacion, str_calidad);
                        }
                    }
                }
            }
        }
    }
}
