/*
 * Fills the cost report's element pages: each life-cycle element that is not aggregated becomes
 * one ELEMENTOS row. The row holds the element's translated type, stage name, description, cost
 * total in the report's cost unit, and a flag for whether ELEMENTOS_INTERNOS has rows for it.
 * GetDataSource later gives these tables to subreports by dataset name.
 */
using System.Linq;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using GEnums;
using Microsoft.Reporting.WinForms;
using static Globales.Unidades;
using static Globales.Fuentes;
using CicloVida;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using DataSetsBase.Fuentes;

namespace InformeCoste
{
    class CElementos
    {  
        public static void CargarInforme(VisorInforme informe)
        {
            // Runs before CargarDatos because TieneInternos reads whatever ELEMENTOS_INTERNOS
            // holds at the moment each element row is built.
            CElementosInternos.CargarInforme(informe);

            CargarDatos(informe);

            informe.CargarPagina("Elementos", "Elementos");
            informe.CargarPagina("ElementoDatos", "ElementoDatos");
        }
        /// <summary>
        /// A name matching neither dataset adds no data source to the subreport.
        /// </summary>
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetElementoDatos")            
                e.DataSources.Add(new ReportDataSource("DataSetElementoDatos", informe.GetDSInforme().ELEMENTOS));
            if (nombre == "DataSetElementosInternos")            
                e.DataSources.Add(new ReportDataSource("DataSetElementosInternos", informe.GetDSInforme().ELEMENTOS_INTERNOS));                                    
        }

        static void CargarDatos(VisorInforme informe)
        {
            PaginaDatos(informe);
        }

        static void PaginaDatos(VisorInforme informe)
        {
            CCicloVida c = informe.GetCicloVida();
            DataSetCoste ds = informe.GetDSInforme();

            foreach (CElemento el in c.GetElementos())
            {
                // Aggregated elements get no row; GetResultado applies the same filter when it
                // looks the element up again.
                if (el.EstaAgregado() == false)
                {
                string etapa = "";
                // Without IdEtapa the stage stays empty; with one, First throws if no entry in
                // EtapaFK has that Id.
                if (el.GetDatosBase().IdEtapa.HasValue)
                    etapa = c.GetDatosEntorno().EtapaFK.First(x => x.Id == el.GetDatosBase().IdEtapa).Nombre;

                    string tipo = "";
                  
                    // Any type not listed here leaves the type column empty.
                    switch (el.GetDatosBase().Tipo)
                    {
                        case TipoElemento.Coproducto:
                            tipo = Traductor.ResC.CadenaV("sf194");
                            break;
                        case TipoElemento.Generico:
                            tipo = Traductor.ResC.CadenaV("sf143");
                            break;
                        case TipoElemento.Subentorno:
                            tipo = Traductor.ResC.CadenaV("sf245");
                            break;
                        case TipoElemento.Ecoinvent:
                            tipo = "Ecoinvent";
                            break;                        
                    }
                    
                ds.ELEMENTOS.AddELEMENTOSRow((int)el.GetDatosBase().Id, el.GetDatosBase().Nombre, tipo,
                    etapa, el.GetDatosBase().Descripcion,
                    GetResultado(el.GetDatosBase().Id,(byte)el.GetDatosBase().Tipo, informe), TieneInternos(informe,el.GetDatosBase().Id));
                }
            }
        }

        static bool TieneInternos(VisorInforme informe, int idElemento)
        {
            bool bTiene = false;
            // Linear scan of the whole internal table for each element, stopping at the first row
            // with a matching id_elemento.
            foreach (DataSetCoste.ELEMENTOS_INTERNOSRow r in informe.GetDSInforme().ELEMENTOS_INTERNOS)
            {
                if (r.id_elemento == idElemento)
                {
                    bTiene = true;
                    break;
                }      
            }

            return bTiene;
        }

        /// <summary>
        /// Finds the element by both Id and Tipo and formats its cost, or returns "0" with no unit
        /// if none matches.
        /// </summary>
        static string GetResultado(int id, byte tipo, VisorInforme informe)
        {
            foreach (CElemento el in informe.GetCicloVida().GetElementos())
            {
                if (el.EstaAgregado() == false && el.GetDatosBase().Id == id && (int)el.GetDatosBase().Tipo == tipo)
                {
                    CResultado total = new CResultado();
                    // Accumulates the element's impacts for the cost method into the new
                    // CResultado, read by method and impact index below.
                    el.GetImpactos(ref total, Metodos.Coste);

                    double valor = Globales.Unidades.GCUnidades.ConvertirSIaUnidad(informe.GetIdUnidadCoste(), total.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
                    string unidad = GCUnidades.GetNombreUnidad(informe.GetIdUnidadCoste());
                    // F2 rounds to two decimals in the current culture, so 12.345 gives "12.35"
                    // followed by the unit name.
                    return valor.ToString("F2") + " " + unidad;
                }
            }

            return "0";
        }
    }
}
