/*
 * Maps the inherited ILCD columns onto the DATASETS_ILCD table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_ILCD")]
    public class DatasetILCD : ILCD
    {
    }
}
