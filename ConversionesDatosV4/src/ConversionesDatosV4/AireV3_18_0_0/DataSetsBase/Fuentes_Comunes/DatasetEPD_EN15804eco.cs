/*
 * Maps the inherited EPD_EN15804eco columns onto the DATASETS_EPD_EN15804_ECO table, adding none.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_EPD_EN15804_ECO")]
    public class DatasetEPD_EN15804eco : EPD_EN15804eco
    {
    }
}
