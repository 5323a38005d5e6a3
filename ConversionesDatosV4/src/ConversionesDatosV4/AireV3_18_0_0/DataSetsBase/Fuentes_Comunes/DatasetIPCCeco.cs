/*
 * Maps the inherited IPCCeco columns onto the DATASETS_IPCC_ECO table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_IPCC_ECO")]
    public class DatasetIPCCeco : IPCCeco
    {
    }
}
