// From 2.0 to 2.3.3.0 a study keeps one schema: the steps only change values and the version row
// (the 2.2.2.0 step turns PROCESOSERVICIO rows into SERVICIO rows of the same data set).
namespace ConversionesDatosV2.AireV2220
{
    internal class DataSetAire : AireV2.DataSetAire { }
}
namespace ConversionesDatosV2.AireV2230
{
    internal class DataSetAire : AireV2.DataSetAire { }
}
namespace ConversionesDatosV2.AireV2300
{
    internal class DataSetAire : AireV2.DataSetAire { }
}
