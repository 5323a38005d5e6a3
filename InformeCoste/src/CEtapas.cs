/*
 * Builds the per-stage cost table of the report and serves it to the stage subreport.
 * CargarInforme fills the ETAPAS table and then registers the subreport, and GetDataSource later
 * hands that same table to the viewer when "DataSetEtapas" is requested. Non-aggregated elements
 * without a stage are summed into one "(Undefined)" row, and each stage gets its own summed row,
 * with amounts converted from SI into the report's cost unit.
 */
using InformeCoste;

namespace InformeCoste{
 	class CEtapas{
  		public static void CargarInforme(VisorInforme informe, bool subpagina){
   			CargarDatos(informe);
   			// The same "Etapas" definition is registered under the subreport name "Etapas" or
   			// "Seccion2", depending on where the caller embeds it.
   			if(subpagina)
    			informe.CargarPagina("Etapas", "Etapas");
   			else
    			informe.CargarPagina("Seccion2", "Etapas");
  		}
  		public static void GetDataSource(VisorInforme informe, string nombre, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e){
   			if(nombre == "DataSetEtapas")
    			e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetEtapas", informe.GetDSInforme().ETAPAS));
  		}
  		private static void CargarDatos(VisorInforme informe){
   			CicloVida.CCicloVida cva = informe.GetCicloVida();
   			DataSetCoste dsi = informe.GetDSInforme();
   			string nombreImpacto = Globales.FlujosElementales.GCFactores.GetNombreImpacto(GEnums.Metodos.Coste, GEnums.TipoImpacto.coste);

   			BaseElementos.Totales.CResultado acu = new BaseElementos.Totales.CResultado();
   			bool tiene = false;
   			// Aggregated elements are skipped here and in the per-stage loop. The flag tiene makes
   			// the "(Undefined)" row appear only when at least one unstaged element exists.
   			foreach(BaseElementos.Elementos.CElemento e in cva.GetElementos())
    			if(!e.EstaAgregado())
     				if(!e.GetDatosBase().IdEtapa.HasValue){
      					e.GetImpactos(ref acu, GEnums.Metodos.Coste);
      					tiene = true;
     				}
   			if(tiene){
    			double cantidad = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), acu.Get()[(int)GEnums.Metodos.Coste, (int)GEnums.TipoImpacto.coste]);
    			string unidad = Globales.Unidades.GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
    			dsi.ETAPAS.AddETAPASRow(nombreImpacto, Traductor.ResC.Cadena("(Undefined)"), unidad, cantidad);
   			}
   			if(cva.GetDatosEntorno().EtapaFK != null)
    			foreach(DataSetsBase.ACV.Etapa etapa in cva.GetDatosEntorno().EtapaFK){
     				// A fresh accumulator for each stage keeps totals from carrying over. The
     				// block below runs unconditionally, so a stage with no elements still gets a
     				// row.
     				acu = new BaseElementos.Totales.CResultado();
     				foreach(BaseElementos.Elementos.CElemento e in cva.GetElementos())
      					if(!e.EstaAgregado())
       						if(e.GetDatosBase().IdEtapa.HasValue)
        						if(e.GetDatosBase().IdEtapa.Value == etapa.Id)
         							e.GetImpactos(ref acu, GEnums.Metodos.Coste);
    				{
     					double cantidad = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), acu.Get()[(int)GEnums.Metodos.Coste, (int)GEnums.TipoImpacto.coste]);
     					string unidad = Globales.Unidades.GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
     					dsi.ETAPAS.AddETAPASRow(nombreImpacto, etapa.Nombre, unidad, cantidad);
    				}
   			}

   			// The table is empty here only when there are no unstaged elements and no stages, so
   			// it always ends with at least one row, carrying a zero amount.
   			if(dsi.ETAPAS.Rows.Count == 0)
    			dsi.ETAPAS.AddETAPASRow(nombreImpacto, Traductor.ResC.Cadena("(Undefined)"), Globales.Unidades.GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste()), 0);
  		}
 	}
}
