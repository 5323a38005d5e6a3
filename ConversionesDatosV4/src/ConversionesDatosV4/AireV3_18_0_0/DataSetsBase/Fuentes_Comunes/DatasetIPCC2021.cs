/*
 * Reuses the IPCC2001 columns and climate routing for the DATASETS_IPCC2021 table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC2021")]
    public class DatasetIPCC2021 : IPCC2001
    {
    }
}
