/*
 * Maps the inherited EF31 columns onto the DATASETS_EF31 table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_EF31")]
    public class DatasetEF31 : EF31
    {
    }
}
