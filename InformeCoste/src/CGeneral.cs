/*
 * Fills the single GENERAL row with the life cycle's descriptive data and total cost, then loads
 * the "DatosCicloV" subreport. GetDataSource answers requests for "DataSetCicloV" with that table.
 */
using System;
using System.Collections.Generic;

namespace InformeCoste{
 	class CGeneral{
  		public static void CargarInforme(VisorInforme informe){
   			CicloVida.CCicloVida cva = informe.GetCicloVida();
   			List<string> etiquetas = new List<string>();
   			// Tags are prefixed with "#" and joined by two spaces, so tags "a" and "b" become "#a
   			// #b".
   			foreach(DataSetsBase.ACV.Entorno2Etiqueta et in cva.GetDatosEntorno().EntornoACVEtiquetaFK)
    			etiquetas.Add("#" + et.EtiquetaNav.Nombre);
   			// The study date uses the current culture's short date pattern and stays null when
   			// absent.
   			informe.GetDSInforme().GENERAL.AddGENERALRow(cva.GetDatosEntorno().Nombre, cva.GetDatosEntorno().Autor, cva.GetDatosEntorno().Version.ToString(), cva.GetDatosEntorno().FechaACV.HasValue ? cva.GetDatosEntorno().FechaACV.Value.ToString("d") : null, string.Join("  ", etiquetas), cva.GetDatosEntorno().Descripcion, cva.GetDatosEntorno().UnidadFuncional, GetResultado(informe));
   			informe.CargarPagina("DatosCicloV", "DatosCicloV");
  		}
  		public static void GetDataSource(VisorInforme informe, string nombre, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e){
   			if(nombre == "DataSetCicloV")
    			e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetCicloV", informe.GetDSInforme().GENERAL));
  		}
  		private static string GetResultado(VisorInforme informe){
   			CicloVida.CCicloVida cva = informe.GetCicloVida();
   			BaseElementos.Totales.CResultado resultado = new BaseElementos.Totales.CResultado();
   			// This total comes from the whole life cycle's CalcularImpactos rather than from
   			// summing elements. It is converted from SI into the chosen cost unit and followed by
   			// the unit name.
   			cva.CalcularImpactos(ref resultado, GEnums.Metodos.Coste);
   			double res = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), resultado.Get()[(int)GEnums.Metodos.Coste, (int)GEnums.TipoImpacto.coste]);
   			string unidad = Globales.Unidades.GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
   			return GFormatos.FDouble.ParseN(res, 4) + " " + unidad;
  		}
 	}
}
