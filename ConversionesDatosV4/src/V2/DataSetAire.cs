// The final V2 study schema is the 2.3.x one that the V2 steps write (ConversionesDatosV2.AireV2300).
namespace V2
{
    internal class DataSetAire : ConversionesDatosV2.AireV2300.DataSetAire { }
}
