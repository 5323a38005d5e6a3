/*
 * Maps the inherited ReCiPe_ep columns onto the DATASETS_RECIPE_EP table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [Table("DATASETS_RECIPE_EP")]
    public class DatasetReCiPe_ep : ReCiPe_ep

    {
    }
}
