/*
 * Fills the NORMALIZACION table with the normalized value of each selected impact and loads the
 * normalization page. Impacts are computed once per distinct method among the selected rows. Each
 * value goes to SI and then through Normalizar, and a row is added only when Normalizar empties
 * the text it is given. GetDataSource serves the table under "DataSetNormalizacion".
 */
using System.Collections.Generic;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using GenericoE.DataSetInformes;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;

namespace InformesHA
{
    class CNormalizacion
    {
        public static void CargarInforme(VisorInforme informe)
        {
            CargarDatos(informe);
            informe.CargarPagina("Normalizacion", "Normalizacion");
        }
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetNormalizacion")
                e.DataSources.Add(new ReportDataSource("DataSetNormalizacion", informe.GetDSInforme().NORMALIZACION));
        }

        private static void CargarDatos(VisorInforme informe)
        {
            CCicloVida ciclovida = informe.GetCicloVida();
            DataSetHA ds = informe.GetDSInforme();

            DSListaImpactos.LISTADataTable listad = informe.GetImpactos();

            List<GEnums.Metodos> ListaMetodos = new List<GEnums.Metodos>();
            foreach (DSListaImpactos.LISTARow l in listad.Rows)
            {
                if (!l.sino)
                    continue;

                if (ListaMetodos.IndexOf((GEnums.Metodos)l.metodo) == -1)
                    ListaMetodos.Add((GEnums.Metodos)l.metodo);
            }

            // contador counts only the rows actually added, so impacts that are left out do not
            // affect the grouping.
            short contador = 0;
            foreach (GEnums.Metodos met in ListaMetodos)
            {
                CResultado res = new CResultado();
                // One calculation per method serves every selected impact of that method.
                ciclovida.CalcularImpactos(ref res, met);

                foreach (DSListaImpactos.LISTARow imp in listad.Rows)
                {
                    if (!imp.sino)
                        continue;

                    if (imp.metodo != (int)met)
                        continue;

                    double valor = res.Get()[imp.metodo, imp.impacto];

                    valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto), valor);

                    // The "0" text is a marker: an impact gets a row only if Normalizar sets it to
                    // empty, so impacts it leaves unchanged are left out.
                    string normalizacion = "0";
                    informe.Normalizar((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto, ref valor, ref normalizacion);
                    if (normalizacion.Length == 0)
                    {
                        // contador / 15 numbers groups of 15 rows: rows 0 to 14 get group 0, rows
                        // 15 to 29 get group 1, and so on.
                        ds.NORMALIZACION.AddNORMALIZACIONRow((byte)(contador / 15), $"[{imp.nmetodo}] {imp.nimpacto}", valor);
                        contador++;
                    }
                }
            }
            ListaMetodos.Clear();
        }
    }
}
