using DataSetsBase.Comunes;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Base
{
    /// <summary>
    /// Key and columns come from ISytaLiaId; this class adds only the navigation to datasets.
    /// </summary>
    [Table("SYTALIA_ID")]
    [PrimaryKey(nameof(Id))]
    public class SytaLiaId : ISytaLiaId
    {
        /// <summary>
        /// Paired with SytaLiaIdNav on FlujoDataset.
        /// </summary>
        [InverseProperty("SytaLiaIdNav")]
        public virtual ICollection<DataSetsBase.ACV.FlujoDataset> FlujoDatasetFK { get; set; }
    }
}
