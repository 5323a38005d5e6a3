/*
 * Lists the data sources used by the life-cycle elements in the FUENTES table, then loads the
 * sources cover page and the sources page. CargarDatos walks every element's Ecoinvent flows and
 * dataset flows. It looks each source up in the Ecoinvent store, the user datasets or the SytaLia
 * store, and writes a row with its name, section, categories, origin text, unit of use and DQR.
 * Separate seen-id lists per store stop a source used by several elements from being listed twice.
 * GetDataSource serves the table under "DataSetFuentes".
 */
using DataSetsBase;
using System;
using System.Collections.Generic;
using BDFuentes.BDEnMemoria;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using static Globales.Fuentes;
using GenericoE.DataSetInformes;
using static Globales.Unidades;
using CicloVida;
using Microsoft.Reporting.WinForms;
using Traductor;
using System.Windows;

namespace InformesHA
{
    class CPaginaFuentes
    {
        public static void CargarInforme(VisorInforme informe)
        {
            CargarDatos(informe);

            informe.CargarPagina("PortadaFuentes", "PortadaFuentes");
            informe.CargarPagina("Fuentes", "Fuentes");
        }
        public static void GetDataSource(VisorInforme informe, string nombre, SubreportProcessingEventArgs e)
        {
            if (nombre == "DataSetFuentes")
                e.DataSources.Add(new ReportDataSource("DataSetFuentes", informe.GetDSInforme().FUENTES));
        }

        /// <summary>
        /// Lists each Ecoinvent, user or SytaLia data source once, however many elements use
        /// it.
        /// </summary>
        private static void CargarDatos(VisorInforme informe)
        {
            DatasetACV dsacv = informe.GetCicloVida().GetDataset();
            // Section labels are indexed by a dataset's Seccion value, so their order has to
            // follow that value's numbering.
            string[] secciones = { ResC.CadenaV("sf82"), ResC.CadenaV("sf64"), ResC.CadenaV("sf65"), ResC.CadenaV("sf52"), ResC.CadenaV("sf66"), ResC.CadenaV("sf68"), ResC.CadenaV("sf72"), ResC.CadenaV("sf74") };

            // Keeping one seen-id list per store stops an id from one store from hiding an equal
            // id from another.
            List<ulong> listaEco = new List<ulong>();
            List<uint> listaData = new List<uint>();
            List<uint> listaSytaLia = new List<uint>();

            DatasetsUsuario dsUsuario;
            // If the user datasets cannot be read, the method returns before any row is added, so
            // Ecoinvent sources are left out too.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out dsUsuario) == GEnums.ResultadoBDOnline.Error)
                return;

            // Indexed by the Ecoinvent record's Fuente value to name its system model in the
            // version text.
            string[] metodologias = { "APOS", "Consequential", "Cut-off", "EN15804" };

            foreach (Elemento elem in dsacv.Elementos)
            {
                if (elem.FlujoEcoinventFK != null)
                {
                    foreach (FlujoEcoinvent eco in elem.FlujoEcoinventFK)
                    {
                        // IndexOf is a linear search, so each check walks every Ecoinvent id
                        // already listed.
                        if (listaEco.IndexOf(eco.IdEcoinvent) != -1)
                            continue;

                        listaEco.Add(eco.IdEcoinvent);
                        DataSetsBase.Ecoinvent.Ecoinvent gecoinvent = GCFuentes.Ecoinvent.GetDatos(eco.IdEcoinvent);

                        string categ = gecoinvent.CategoriaNav.Nombre;
                        // Usage text is the "sf53" label and the reference unit name, followed by
                        // the "sf69" label and the second unit's description when a second unit is
                        // set.
                        string uso = ResC.CadenaV("sf53") + " " + GCUnidades.GetNombreUnidad(gecoinvent.IdUnidadPara);
                        if (gecoinvent.IdUnidadPara2 != null)
                            uso += " " + ResC.CadenaV("sf69") + " " + GCUnidades.GetDescripcion((short)gecoinvent.IdUnidadPara2);

                        string ubicacion = gecoinvent.UbicacionNav.Nombre;

                        // The version column reads "v.", then the version text for the id, the
                        // system model, " -- " and the location name; DQR is shown with two
                        // decimals.
                        informe.GetDSInforme().FUENTES.AddFUENTESRow(gecoinvent.Nombre, "Ecoinvent", categ, "v." + GEnums.VersionEcoinvent.GetTxtVersion(eco.IdEcoinvent) + " " + metodologias[(int)gecoinvent.Fuente] + " -- " + ubicacion, uso, gecoinvent.DQR.ToString("F2"));
                    }
                }
                if (elem.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset data in elem.FlujoDatasetFK)
                    {
                        DataSetsBase.Fuentes_Comunes.FuenteBase fuente = null;

                        // A flow with a user dataset id is looked up there even if it also carries
                        // a SytaLia id; a flow with neither id leaves fuente null and is skipped.
                        if (data.IdDataset != null)
                        {
                            if (listaData.IndexOf((uint)data.IdDataset) != -1)
                                continue;

                            listaData.Add((uint)data.IdDataset);

                            fuente = dsUsuario.Datasets[(uint)data.IdDataset];
                        }
                        else if (data.IdSytaLia != null)
                        {
                            if (listaSytaLia.IndexOf((uint)data.IdSytaLia) != -1)
                                continue;

                            listaSytaLia.Add((uint)data.IdSytaLia);

                            fuente = GCFuentes.SytaLia.GetDS.Datasets[(uint)data.IdSytaLia];
                        }

                        if (fuente == null)
                            continue;

                        string etiquetas = "";

                        // SytaLia datasets take their category names from the SytaLia
                        // store. Other datasets take them from the user datasets.
                        if (fuente is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)
                            foreach (BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetCategoria etiqueta in (fuente as BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset).DatasetCategorias_FK)
                                etiquetas += " #" + GCFuentes.SytaLia.GetDS.Categorias[etiqueta.IdCategoria].Nombre;
                        else
                            foreach (DataSetsBase.Fuentes.DatasetCategoria etiqueta in dsUsuario.Datasets[fuente.Id].DatasetCategorias_FK)
                                etiquetas += " #" + dsUsuario.Categorias[etiqueta.IdCategoria].Nombre;

                        // Drops the leading " #" of the first category, so " #A #B" becomes "A
                        // #B"; the later tags keep their "#".
                        if (etiquetas.Length > 0)
                            etiquetas = etiquetas.Substring(2);

                        // Built the same way as the Ecoinvent usage text.
                        string uso = ResC.CadenaV("sf53") + " " + GCUnidades.GetNombreUnidad(fuente.IdUnidadPara);
                        if (fuente.IdUnidadPara2 != null)
                            uso += " " + ResC.CadenaV("sf69") + " " + GCUnidades.GetDescripcion((short)fuente.IdUnidadPara2);

                        // Unlike Ecoinvent rows, the section column comes from secciones, and the
                        // category column holds the joined tags.
                        informe.GetDSInforme().FUENTES.AddFUENTESRow(fuente.Nombre, secciones[(int)fuente.Seccion], etiquetas, fuente.Fuente, uso, fuente.Dqr.ToString("F2"));
                    }
                }
            }
        }
    }
}
