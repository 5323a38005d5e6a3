/*
 * Stores rows with the IPCC2001 layout, including both climate columns, in DATASETS_IPCC2001.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC2001")]
    public class DatasetIPCC2001 : IPCC2001
    {
    }
}
