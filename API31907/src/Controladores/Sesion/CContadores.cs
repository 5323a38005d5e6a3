/*
 * Maps request names starting with CContadores to the counter-row operations of
 * BasesDatos.Sesion.CContadores. Get reads the stored data together with the licence number, and
 * Put writes one of them from the first JSON argument. Unknown names give (false, null) from Get
 * and false from Put.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.Sesion;
using System.Text.Json;

namespace API_3_19_0_7.Controladores.Sesion;

internal static class CContadores
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline _context, string funcion)
    {
        if (funcion.StartsWith(nameof(CContadores)))
        {
            string nombre = funcion.Substring(nameof(CContadores).Length);
            switch (nombre)
            {
                case "LeerDatos": return (true, new DtoSalida { Datos = await new BasesDatos.Sesion.CContadores(_context).LeerDatos() });
            }
        }
        return (false, null);
    }
    public static async Task<bool> Put(DBContextCifradoOnline _context, string funcion, JsonElement[] entrada)
    {
        if (funcion.StartsWith(nameof(CContadores)))
        {
            string nombre = funcion.Substring(nameof(CContadores).Length);
            switch (nombre)
            {
                // The argument is read with GetString, so a JSON null reaches the setter as null.
                case "ActualizarDatos_Set": await new BasesDatos.Sesion.CContadores(_context).ActualizarDatos_Set(entrada[0].GetString()!); return true;
                case "SetNumeroLicencia": await new BasesDatos.Sesion.CContadores(_context).SetNumeroLicencia(entrada[0].GetString()!); return true;
            }
        }
        return false;
    }
}
