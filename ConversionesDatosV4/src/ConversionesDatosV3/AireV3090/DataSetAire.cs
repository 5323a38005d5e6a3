namespace ConversionesDatosV3.AireV3090;

/// <summary>
/// The 3.0.9.0 and 3.0.10.0 studies already have the 3.1.0.0 schema: the 3.0.9.0 to 3.1.0.0 steps
/// change values only, and the 3.1.0.0 tables still hold the store duration cost columns that the
/// 3.0.9.0 step empties and the 3.1.4.2 step drops. This data set is that schema under the name the
/// 3.0.9.0 steps use.
/// </summary>
internal class DataSetAire : AireV3100.DataSetAire
{
}
