/*
 * Maps the inherited EF31_EN15804 columns onto the DATASETS_EF31_EN15804 table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_EF31_EN15804")]
    public class DatasetEF31_EN15804 : EF31_EN15804
    {
    }
}
