using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{    [Table("FLUJOFANTASMA_ID")]
    [PrimaryKey(nameof(Id))]
    public class FlujoFantasmaId : IFlujoFantasmaId
    {


    }
}
