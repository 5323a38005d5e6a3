/*
 * Reuses the IPCC2013 columns and climate routing for the DATASETS_IPCC2013_CF table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC2013_CF")]
    public class DatasetIPCC2013cf : IPCC2013
    {
    }
}
