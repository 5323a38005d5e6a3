// 2.2.2.0 keeps the 2.0 schema (its step turns PROCESOSERVICIO rows into SERVICIO rows of the same
// data set); 2.2.3.0 to 2.2.8.0 share the 2.3.x schema.
namespace ConversionesDatosV2.AireV2220
{
    internal class DataSetAire : AireV2.DataSetAire { }
}
namespace ConversionesDatosV2.AireV2230
{
    internal class DataSetAire : AireV2300.DataSetAire { }
}
