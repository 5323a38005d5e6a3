/*
 * Maps "CEstadoComprobar" and "CEstadoComprobarAlertas" to the matching checks of a
 * BasesDatos.IniciarAire.CEstado built on the given context and returns (true, result). Any other
 * name returns (false, null).
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.IniciarAire;

namespace API_3_19_0_7.Controladores.IniciarAire;
public static class CEstado
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline _context, string funcion)
    {
        if (funcion.StartsWith(nameof(CEstado)))
        {
            string nombre = funcion.Substring(nameof(CEstado).Length);
            switch (nombre)
            {
                case "Comprobar": return (true, new DtoSalida { Datos = await new BasesDatos.IniciarAire.CEstado(_context).Comprobar() });
                case "ComprobarAlertas": return (true, new DtoSalida { Datos = await new BasesDatos.IniciarAire.CEstado(_context).ComprobarAlertas() });
            }
        }
        return (false, null);
    }
}
