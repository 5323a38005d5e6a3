/*
 * Maps the inherited IPCC2013 columns onto the DATASETS_IPCC2013 table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC2013")]
    public class DatasetIPCC2013 : IPCC2013
    {
        
    }
}
