/*
 * Maps the inherited ReCiPe_ep_et columns onto the DATASETS_RECIPE_EP_ET table without adding any.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_RECIPE_EP_ET")]
    public class DatasetReCiPe_ep_et : ReCiPe_ep_et

    {
    }


}
