/*
 * Fills the report dataset's element table from the life cycle, loads the element pages and
 * answers subreport data requests by name. CargarInforme has CElementosInternos fill
 * ELEMENTOS_INTERNOS first, because CargarDatos sets each element row's flag by scanning that
 * table; swapping the two calls would mark every element as having no internal flows.
 */
using System.Data;
using System.Linq;
using BaseElementos.Elementos;
using CicloVida;
using GEnums;
using Microsoft.Reporting.WinForms;

namespace InformesHA
{
    /// <summary>
    /// Lists each non-aggregated element with its type, stage and description, after its
    /// internal flows, and loads the element pages.
    /// </summary>
    class CElementos
    {
        public static void CargarInforme(VisorInforme informe)
        {
            // The internal flows go first: each element row says whether it has any.
            CElementosInternos.CargarInforme(informe);

            CargarDatos(informe);

            informe.CargarPagina("Elementos", "Elementos");
            informe.CargarPagina("ElementoDatos", "ElementoDatos");
        }

        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            // Any other subreport name adds no data source here.
            if (nombre == "DataSetElementoDatos")
                e.DataSources.Add(new ReportDataSource("DataSetElementoDatos", informe.GetDSInforme().ELEMENTOS));
            if (nombre == "DataSetElementosInternos")
                e.DataSources.Add(new ReportDataSource("DataSetElementosInternos", informe.GetDSInforme().ELEMENTOS_INTERNOS));
        }

        static void CargarDatos(VisorInforme informe)
        {
            CCicloVida c = informe.GetCicloVida();
            DataSetHA ds = informe.GetDSInforme();

            foreach (CElemento el in c.GetElementos())
            {
                if (el.EstaAgregado())
                    continue;

                string etapa = "";
                // An element without a stage keeps an empty stage; with one, First throws if the
                // id is missing from EtapaFK.
                if (el.GetDatosBase().IdEtapa.HasValue)
                    etapa = c.GetDatosEntorno().EtapaFK.First(x => x.Id == el.GetDatosBase().IdEtapa).Nombre;

                string tipo = "";
                // Element types not listed below keep an empty type text.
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

                int id = el.GetDatosBase().Id;
                // Each element scans every internal row, so the cost grows with elements times
                // internal rows.
                bool internos = ds.ELEMENTOS_INTERNOS.Rows.Cast<DataRow>().Any(r => (int)r["id_elemento"] == id);
                ds.ELEMENTOS.AddELEMENTOSRow(id, el.GetDatosBase().Nombre, tipo, etapa, el.GetDatosBase().Descripcion, internos);
            }
        }
    }
}
