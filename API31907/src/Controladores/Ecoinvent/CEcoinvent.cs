/*
 * Routes Ecoinvent requests whose name carries a version prefix to a database object built for
 * that version. Version splits the name into the hex version and the operation name. Get and Post
 * then pick the operation by exact name and read its arguments from the JSON array by position.
 * They return (true, result), or (false, null) when the prefix or the operation is not recognised.
 */
using System.Globalization;
using System.Text.Json;
using GEnums;

namespace API_3_19_0_7.Controladores.Ecoinvent;

/// <summary>
/// Calls on one Ecoinvent version: the name is the version in six hex digits, a slash, then the
/// class and method ("030b00/CEcoinventPrecargar").
/// </summary>
internal static class CEcoinvent
{
    private static bool Version(string funcion, out BasesDatos.Ecoinvent.CEcoinvent bd, out string nombre)
    {
        uint version = 0;
        // The name must be longer than seven characters, with '/' at index 6 and six hex digits
        // before it; "030b00/CEcoinventPrecargar" gives version 0x030b00 = 199424 and name
        // "CEcoinventPrecargar".
        bool ok = funcion.Length > 7 && funcion[6] == '/' && uint.TryParse(funcion.AsSpan(0, 6), NumberStyles.HexNumber, null, out version);
        // bd is null when parsing fails, and both callers use it only after a true return.
        bd = ok ? new(version) : null!;
        nombre = ok ? funcion[7..] : "";
        return ok;
    }

    public static async Task<(bool, DtoSalida?)> Get(string funcion)
    {
        if (Version(funcion, out var bd, out string nombre))
        {
            switch (nombre)
            {
                case "CEcoinventSetDominio": return (true, new DtoSalida { Datos = bd.SetDominio() });
                case "CEcoinventPrecargar": return (true, new DtoSalida { Datos = await bd.Precargar() });
                case "CEcoinventCargarCategorias": return (true, new DtoSalida { Datos = await bd.CargarCategorias() });
                case "CEcoinventCargarUbicaciones": return (true, new DtoSalida { Datos = await bd.CargarUbicaciones() });
            }
        }
        return (false, null);
    }

    public static async Task<(bool, DtoSalida?)> Post(string funcion, JsonElement[] entrada)
    {
        if (Version(funcion, out var bd, out string nombre))
        {
            switch (nombre)
            {
                // Arguments are taken by position from entrada, so a missing element or a JSON
                // value of the wrong kind throws instead of returning false.
                case "CEcoinventCargar": return (true, new DtoSalida { Datos = await bd.Cargar(JsonSerializer.Deserialize<List<ulong>>(entrada[0])!) });
                case "CEcoinventComprobarEnUsoEN15804": return (true, new DtoSalida { Datos = await bd.ComprobarEnUsoEN15804(JsonSerializer.Deserialize<List<ulong>>(entrada[0])!) });
                // The second argument is read as a byte and cast to Metodos.
                case "CFactoresCargarMetodo": return (true, new DtoSalida { Datos = await bd.CargarMetodo(entrada[0].GetUInt64(), (Metodos)entrada[1].GetByte()) });
                case "CFlujosCargarCompuestos": return (true, new DtoSalida { Datos = await bd.CargarCompuestos(entrada[0].GetUInt64()) });
                // GetString returns null for a JSON null, and only the third argument is passed on
                // without asserting that it is non-null.
                case "CEcoinventEco_FiltrarYOrdenar": return (true, new DtoSalida { Datos = bd.Eco_FiltrarYOrdenar(entrada[0].GetString()!, entrada[1].GetString()!, entrada[2].GetString(), entrada[3].GetBoolean()) });
                case "CFlujosCargarUPRs": return (true, new DtoSalida { Datos = await bd.CargarUPRs(entrada[0].GetUInt64()) });
            }
        }
        return (false, null);
    }
}
