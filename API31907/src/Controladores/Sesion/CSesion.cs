/*
 * Answers the single Get operation "CSesionComprobarVersion" by running the version check of
 * BasesDatos.Sesion.CSesion on the given context, and any other name returns (false, null).
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.Sesion;

namespace API_3_19_0_7.Controladores.Sesion;

internal static class CSesion
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline _context, string funcion)
    {
        if (funcion.StartsWith(nameof(CSesion)))
        {
            string nombre = funcion.Substring(nameof(CSesion).Length);
            switch (nombre)
            {
                //datos
                case "ComprobarVersion": return (true, new DtoSalida { Datos = await new BasesDatos.Sesion.CSesion(_context).ComprobarVersion() });
            }
        }
        return (false, null);
    }
}
