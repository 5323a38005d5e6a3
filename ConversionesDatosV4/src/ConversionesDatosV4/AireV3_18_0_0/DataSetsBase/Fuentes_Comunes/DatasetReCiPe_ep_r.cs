/*
 * Maps the inherited ReCiPe_ep_r columns onto the DATASETS_RECIPE_EP_R table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_RECIPE_EP_R")]
    public class DatasetReCiPe_ep_r : ReCiPe_ep_r

    {
    }
}
