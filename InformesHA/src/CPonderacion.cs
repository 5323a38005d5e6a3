/*
 * Fills the PONDERACION table with the weighted value of each selected impact and loads the
 * weighting page. Impacts are computed once per distinct method among the selected rows. Each
 * value goes to SI and then through NormalizarYPonderar, whose return value is ignored here. A row
 * is added only when that call empties the text it is given. GetDataSource serves the table under
 * "DataSetPonderacion".
 */
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using GenericoE.DataSetInformes;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;

namespace InformesHA
{
    class CPonderacion
    {
        public static void CargarInforme(VisorInforme informe)
        {
            CargarDatos(informe);
            informe.CargarPagina("Ponderacion", "Ponderacion");
        }
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetPonderacion")
                e.DataSources.Add(new ReportDataSource("DataSetPonderacion", informe.GetDSInforme().PONDERACION));
        }

        private static void CargarDatos(VisorInforme informe)
        {
            CCicloVida ciclovida = informe.GetCicloVida();
            DataSetHA ds = informe.GetDSInforme();

            DSListaImpactos.LISTADataTable listad = informe.GetImpactos();

            List<GEnums.Metodos> ListaMetodos = new List<GEnums.Metodos>();
            foreach(DSListaImpactos.LISTARow l in listad.Rows)
            {
                if (!l.sino)
                    continue;

                if (ListaMetodos.IndexOf((GEnums.Metodos)l.metodo) == -1)
                    ListaMetodos.Add((GEnums.Metodos)l.metodo);
            }

            // contador counts only the rows actually added, so impacts that are left out do not
            // shift the grouping.
            short contador = 0;
            foreach (GEnums.Metodos met in ListaMetodos)
            {
                CResultado res = new CResultado();
                // One calculation per method serves every selected impact of that method.
                ciclovida.CalcularImpactos(ref res, met);

                foreach (DSListaImpactos.LISTARow imp in listad.Rows)
                {
                    if(!imp.sino)
                        continue;

                    if(imp.metodo != (int)met)
                        continue;

                    double valor = res.Get()[imp.metodo, imp.impacto];

                    valor = GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto), valor);

                    // The "0" text is a marker: an impact is added only if NormalizarYPonderar
                    // sets it to empty.
                    string ponderacion = "0";
                    informe.NormalizarYPonderar((GEnums.Metodos)imp.metodo, (GEnums.TipoImpacto)imp.impacto, ref valor, ref ponderacion);
                    if(ponderacion.Length==0)
                    {
                        // Dividing by 15 puts rows 0 to 14 in group 0, rows 15 to 29 in group 1,
                        // and so on.
                        ds.PONDERACION.AddPONDERACIONRow((byte)(contador/15), $"[{imp.nmetodo}] {imp.nimpacto}", valor);
                        contador++;
                    }
                }
            }
            ListaMetodos.Clear();
        }
    }
}
