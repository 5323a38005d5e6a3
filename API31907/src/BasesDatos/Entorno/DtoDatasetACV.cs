/*
 * Bundles one ACV dataset with four separate lists of flow records, so they travel together as a
 * single object.
 */
using System.Collections.Generic;

namespace API_3_19_0_7.BasesDatos.Entorno
{
    internal class DtoDatasetACV
    {
        public DataSetsBase.DatasetACV ACV { get; set; }
        /// <summary>
        /// The lists have no initializer, so each stays null until it is assigned.
        /// </summary>
        public List<DataSetsBase.ACV.FlujoDataset> FlujosDatasets { get; set; }
        public List<DataSetsBase.ACV.FlujoElemental> FlujosElementales { get; set; }
        public List<DataSetsBase.ACV.FlujoEcoinvent> FlujosEcoinvent { get; set; }
        public List<DataSetsBase.ACV.FlujoEcoinventAgregado> FlujosEcoinventAgregados { get; set; }
    }
}
