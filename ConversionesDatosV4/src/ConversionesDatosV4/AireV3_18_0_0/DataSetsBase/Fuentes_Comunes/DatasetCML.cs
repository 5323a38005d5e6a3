using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{    [Table("DATASETS_CML")]
    public class DatasetCML : CML
    {
    }
}
