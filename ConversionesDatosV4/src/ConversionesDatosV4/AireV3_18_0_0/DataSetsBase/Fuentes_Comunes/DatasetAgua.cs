/*
 * Maps the inherited Agua columns onto the DATASETS_AGUA table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_AGUA")]
    public class DatasetAgua : Agua
    {
    }
}
