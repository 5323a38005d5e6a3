/*
 * Concrete entity classes that bind each abstract impact-result type to its own DATASETS_ table
 * through the Table attribute. They add no members, so columns, keys and Set/Get behaviour all
 * come from the base types. Several tables share one base: DATASETS_IPCC2001, DATASETS_IPCC2007
 * and DATASETS_IPCC2021 all extend IPCC2001, and DATASETS_IPCC2013 and DATASETS_IPCC2013_CF both
 * extend IPCC2013.
 */
using DataSetsBase.ECO3_AEVF;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DataSetsBase.Fuentes_Comunes;

[Table("DATASETS_AGUA")]
public class DatasetAgua : Agua
{
}

[Table("DATASETS_CML")]
public class DatasetCML : CML
{
}

[Table("DATASETS_COSTE")]
public class DatasetCoste : Coste
{
}

[Table("DATASETS_EF31")]
public class DatasetEF31 : EF31
{
}

[Table("DATASETS_EF31_EN15804")]
public class DatasetEF31_EN15804 : EF31_EN15804
{
}

[Table("DATASETS_EPD_EN15804_ECO")]
public class DatasetEPD_EN15804eco : EPD_EN15804eco
{
}

[Table("DATASETS_ILCD")]
public class DatasetILCD : ILCD
{
}

[Table("DATASETS_ILCD_EN15804")]
public class DatasetILCD_EN15804 : ILCD_EN15804
{
}

[Table("DATASETS_IPCC2001")]
public class DatasetIPCC2001 : IPCC2001
{
}

/// <summary>
/// Extends IPCC2001 rather than a type of its own, so this table has the IPCC2001 columns.
/// </summary>
[Table("DATASETS_IPCC2007")]
public class DatasetIPCC2007 : IPCC2001
{
}

[Table("DATASETS_IPCC2013")]
public class DatasetIPCC2013 : IPCC2013
{
}

/// <summary>
/// Shares the IPCC2013 layout with DatasetIPCC2013 but maps to its own table.
/// </summary>
[Table("DATASETS_IPCC2013_CF")]
public class DatasetIPCC2013cf : IPCC2013
{
}
[Table("DATASETS_IPCC_ECO")]
public class DatasetIPCCeco : IPCCeco
{

}

/// <summary>
/// Also extends IPCC2001, giving it the same columns and impact mapping as the 2001 and 2007
/// tables.
/// </summary>
[Table("DATASETS_IPCC2021")]
public class DatasetIPCC2021 : IPCC2001
{
}

[Table("DATASETS_IPCC_OECC")]
public class DatasetIPCCoecc : IPCCoecc
{

}

[Table("DATASETS_RECIPE")]
public class DatasetReCiPe : ReCiPe
{
}

[Table("DATASETS_RECIPE_EP")]
public class DatasetReCiPe_ep : ReCiPe_ep
{
}

[Table("DATASETS_RECIPE_EP_EA")]
public class DatasetReCiPe_ep_ea : ReCiPe_ep_ea
{
}

[Table("DATASETS_RECIPE_EP_EM")]
public class DatasetReCiPe_ep_em : ReCiPe_ep_em
{
}

[Table("DATASETS_RECIPE_EP_ET")]
public class DatasetReCiPe_ep_et : ReCiPe_ep_et
{
}

[Table("DATASETS_RECIPE_EP_R")]
public class DatasetReCiPe_ep_r : ReCiPe_ep_r
{
}

[Table("DATASETS_RECIPE_EP_S")]
public class DatasetReCiPe_ep_s : ReCiPe_ep_s
{
}

[Table("DATASETS_TRACI")]
public class DatasetTRACI : TRACI
{
}
