namespace ConversionesDatosV3.AireV3003;

/// <summary>
/// The 3.0.0.2 to 3.0.0.4 studies share the 3.0.0.1 schema (the same InitClass and table halves):
/// this data set is that schema under the name the 3.0.0.3 and 3.0.0.4 steps use.
/// </summary>
internal class DataSetAire : AireV3001.DataSetAire
{
}
