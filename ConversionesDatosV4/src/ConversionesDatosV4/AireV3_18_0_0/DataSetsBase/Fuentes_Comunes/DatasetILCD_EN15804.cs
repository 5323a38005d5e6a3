/*
 * Maps the inherited ILCD_EN15804 columns onto the DATASETS_ILCD_EN15804 table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_ILCD_EN15804")]
    public class DatasetILCD_EN15804 : ILCD_EN15804
    {
    }
}
