/*
 * Reuses the IPCC2001 columns and climate Get/Set routing for the DATASETS_IPCC2007 table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC2007")]
    public class DatasetIPCC2007 : IPCC2001
    {
    }
}
