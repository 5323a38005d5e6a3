/*
 * Maps the DATASETS table as a full entity built on FuenteBase, with navigations to the dataset's
 * optional translation row and its category join rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
    
    [Table("DATASETS")]
    public class Dataset : FuenteBase
    {
        /// <summary>
        /// Defaults to false in memory; TablasDBContextC also sets false as the database default.
        /// </summary>
        [Column("obsoleto"), Required]
        public override bool Obsoleto { get; set; } = false;

        public virtual DatasetTraduccion? Traduccion_FK { get; set; }
        public virtual ICollection<DatasetCategoria> DatasetCategorias_FK { get; set; } = new List<DatasetCategoria>();
    }
}
