/*
 * Builds the report's general section in three steps: one GENERAL row describing the life-cycle
 * study, its page, and then the totals page filled with one TOTAL_IMPACTOS row per selected
 * impact. Impacts are computed once per distinct method found among the selected rows. Each value
 * is converted to SI, then normalized and weighted or converted to the row's unit, and written as
 * text with its unit. GetDataSource serves GENERAL and TOTAL_IMPACTOS to the report by their
 * source names, so each table is filled before its page is loaded.
 */
using BaseElementos;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using GenericoE.DataSetInformes;
using GFormatos;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace InformesHA
{
    class CGeneral
    {
        public static void CargarInforme(VisorInforme informe)
        {
            CCicloVida ciclovida = informe.GetCicloVida();

            List<string> ListaEtiquetas = new List<string>();
            // Each tag linked to the environment is shown as "#Name", and the tags are joined by
            // two spaces, so tags A and B give "#A  #B".
            foreach (DataSetsBase.ACV.Entorno2Etiqueta etiquetaEnlace in ciclovida.GetDatosEntorno().EntornoACVEtiquetaFK)
                ListaEtiquetas.Add("#" + etiquetaEnlace.EtiquetaNav.Nombre);

            DataSetHA.GENERALDataTable tabla = informe.GetDSInforme().GENERAL;

            string nombre = ciclovida.GetDatosEntorno().Nombre;
            string autor = ciclovida.GetDatosEntorno().Autor;
            string version = ciclovida.GetDatosEntorno().Version.ToString();
            // A missing study date stays null rather than becoming text; a set date uses the
            // current culture's short date format.
            string fecha = ciclovida.GetDatosEntorno().FechaACV == null ? null : ciclovida.GetDatosEntorno().FechaACV.Value.ToShortDateString();
            string etiquetas = String.Join("  ", ListaEtiquetas);
            string descripcion = ciclovida.GetDatosEntorno().Descripcion;
            string ufuncional = ciclovida.GetDatosEntorno().UnidadFuncional;
            string devname = "";

            tabla.AddGENERALRow(nombre, autor, version, fecha, etiquetas, descripcion, ufuncional, devname);

            // The GENERAL row is added before its page is loaded, and CargarDatos fills
            // TOTAL_IMPACTOS before the totals page, so each table has its rows when its page
            // loads.
            informe.CargarPagina("DatosCicloV", "DatosCicloV");

            CargarDatos(informe);

            informe.CargarPagina("TotalImpactos", "TotalImpactos");
        }
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetCicloV")
                e.DataSources.Add(new ReportDataSource("DataSetCicloV", informe.GetDSInforme().GENERAL));
            if (nombre == "DataSetTotalImpactos")
                e.DataSources.Add(new ReportDataSource("DataSetTotalImpactos", informe.GetDSInforme().TOTAL_IMPACTOS));
        }

        private static void CargarDatos(VisorInforme informe)
        {
            CCicloVida ciclovida = informe.GetCicloVida();
            DataSetHA ds = informe.GetDSInforme();

            DSListaImpactos.LISTADataTable listad = informe.GetImpactos();

            // Collects the distinct methods of the selected impacts in first-seen order, so each
            // method's impacts are calculated only once and shared by all its rows.
            List<GEnums.Metodos> ListaMetodos = new List<GEnums.Metodos>();
            foreach (DSListaImpactos.LISTARow l in listad.Rows)
            {
                if (!l.sino)
                    continue;

                if (ListaMetodos.IndexOf((GEnums.Metodos)l.metodo) == -1)
                    ListaMetodos.Add((GEnums.Metodos)l.metodo);
            }

            foreach (GEnums.Metodos met in ListaMetodos)
            {
                CResultado res = new CResultado();
                ciclovida.CalcularImpactos(ref res, met);

                // The impact list is walked again for each method, so output follows method order
                // first and list order within a method.
                foreach (DSListaImpactos.LISTARow imp in listad.Rows)
                {
                    if (!imp.sino)
                        continue;

                    if (imp.metodo != (int)met)
                        continue;

                    {
                        string si = $"[{imp.nmetodo}] {imp.nimpacto}";

                        double valor = res.Get()[imp.metodo, imp.impacto];

                        valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto), valor);
                        // The unit starts with a space, so it can only be empty if
                        // NormalizarYPonderar clears it; in that case the total is written as the
                        // bare number.
                        string unidad = $" {GCUnidades.GetNombreUnidad(imp.unidad)}" + GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto);
                        if (!informe.NormalizarYPonderar((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto, ref valor, ref unidad))
                            valor = GCUnidades.ConvertirSIaUnidad(imp.unidad, valor);

                        // The value is formatted by FDouble.ParseN with 4, and the unit is
                        // appended directly because it already carries its leading space.
                        ds.TOTAL_IMPACTOS.AddTOTAL_IMPACTOSRow(si, unidad.Length==0?FDouble.ParseN(valor,4):$"{FDouble.ParseN(valor, 4)}{unidad}");
                    }
                }
            }
            ListaMetodos.Clear();
        }
    }
}
