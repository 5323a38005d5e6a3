/*
 * Maps request names starting with CUsuario to BasesDatos.Sesion.CUsuario on the given context.
 * LeerIdioma and GuardarIdioma act on the caller, whose id comes from sId and must parse as a
 * ushort. Guardar, Borrar and Conectar take their user data from the JSON arguments instead, and
 * GetLista needs no id. Post takes the session store as an optional parameter that defaults to
 * null.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.Sesion;
using API_3_19_0_7.Sync;
using DataSetsBase.Base;
using System.Text.Json;

namespace API_3_19_0_7.Controladores.Sesion;

internal static class CUsuario
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline dbContext, string funcion, string sId)
    {
        if (funcion.StartsWith(nameof(CUsuario)))
        {
            string nombre = funcion.Substring(nameof(CUsuario).Length);
            switch (nombre)
            {

                case "LeerIdioma":
                    {
                        // The id is parsed only in this case, so GetLista works even when sId is
                        // not a valid number.
                        if (!ushort.TryParse(sId, out ushort id))
                            throw new Exception("Invalid UserId");
                        return (true, new DtoSalida { Datos = await new BasesDatos.Sesion.CUsuario(dbContext).LeerIdioma(id) });
                    }
                case "GetLista": return (true, new DtoSalida { Datos = await new BasesDatos.Sesion.CUsuario(dbContext).GetLista() });
            }
        }
        return (false, null);
    }
    public static async Task<bool> Put(DBContextCifradoOnline dbContext, string funcion, JsonElement[] entrada, string sId)
    {
        if (funcion.StartsWith(nameof(CUsuario)))
        {
            string nombre = funcion.Substring(nameof(CUsuario).Length);
            switch (nombre)
            {
                case "GuardarIdioma":
                    {
                        if (!ushort.TryParse(sId, out ushort id))
                            throw new Exception("Invalid UserId");
                        await new BasesDatos.Sesion.CUsuario(dbContext).GuardarIdioma(id, entrada[0].GetByte());
                        return true;
                    }
                // The whole Usuario is deserialized from the first argument, and an Id of 65535
                // makes the database layer insert it as a new user.
                case "Guardar": await new BasesDatos.Sesion.CUsuario(dbContext).Guardar(JsonSerializer.Deserialize<Usuario>(entrada[0])!); return true;
                // Deletes the user whose id is in the argument, not the caller named by sId.
                case "Borrar": await new BasesDatos.Sesion.CUsuario(dbContext).Borrar(entrada[0].GetUInt16()); return true;


            }
        }
        return false;
    }
    public static async Task<(bool, DtoSalida?)> Post(DBContextCifradoOnline dbContext, string funcion, JsonElement[] entrada, string dominio, ISesiones? sesionContext = null)
    {
        if (funcion.StartsWith(nameof(CUsuario)))
        {
            string nombre = funcion.Substring(nameof(CUsuario).Length);
            // If no session store is passed, Conectar throws only after a matching login and
            // password are found, at the point where it asks whether the user is connected.
            switch (nombre)
            {
                //datos
                case "Conectar": return (true, new DtoSalida { Datos = await new BasesDatos.Sesion.CUsuario(dbContext).Conectar(sesionContext!, dominio, entrada[0].GetString()!, entrada[1].GetString()!) });
            }
        }
        return (false, null);
    }
}
