/*
 * Maps datasets to the DATASETS table. It adds to FuenteBase the category link collection that
 * DatasetCategoria uses as the many side of its required, cascade-deleting foreign key.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes
{
    [Table("DATASETS")]
    public class Dataset : FuenteBase
    {
        public virtual ICollection<DatasetCategoria> DatasetCategorias_FK { get; set; } = new List<DatasetCategoria>();
    }
}
