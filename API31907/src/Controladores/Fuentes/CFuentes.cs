/*
 * Routes source-data requests by name prefix. Names beginning with CFuentes need a numeric user id
 * and run on a new BasesDatos.Fuentes.CFuentes built from the context, session store, domain, user
 * id and language. Names beginning with CFactores or CFlujos are handled in Get only, where they
 * start their own caches. Each method reports whether an operation ran, along with its result
 * where there is one.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.Fuentes;
using API_3_19_0_7.Sync;
using DataSetsBase.Fuentes;
using System.Text.Json;

namespace API_3_19_0_7.Controladores.Fuentes;

internal static class CFuentes
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline dbContext, string funcion, string idioma, string dominio, string sId, ISesiones sesionContext)
    {
        if (funcion.StartsWith(nameof(CFuentes)))
        {
            // The user id must parse as a ushort (0 to 65535); otherwise an exception is thrown
            // before the operation name is checked, so even an unknown CFuentes name fails here.
            if (!ushort.TryParse(sId, out ushort id))
                throw new Exception("Invalid UserId");
            // Stripping the prefix gives the operation name: "CFuentesIniciarCache" gives
            // "IniciarCache".
            string nombre = funcion.Substring(nameof(CFuentes).Length);
            switch (nombre)
            {
                // Each case builds its own BasesDatos.Fuentes.CFuentes for this one call.
                case "IniciarCache": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).IniciarCache() });
                case "LeerDatasetsUsuario": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).LeerDatasetsUsuario() });
            }
        }
        else if (funcion.StartsWith(nameof(CFactores)))
            return await CFactores.Get(dbContext, funcion);
        else if (funcion.StartsWith(nameof(CFlujos)))
            return await CFlujos.Get(dbContext, funcion);
        // Reached for unknown CFuentes operations and for names that match none of the three
        // prefixes.
        return (false, null);
    }
    /// <summary>
    /// Any results of these operations are discarded, and only a flag saying whether one ran is
    /// returned.
    /// </summary>
    public static async Task<bool> Put(DBContextCifradoOnline dbContext, string funcion, string idioma, JsonElement[] entrada, string dominio, string sId, ISesiones sesionContext)
    {
        if (funcion.StartsWith(nameof(CFuentes)))
        {
            if (!ushort.TryParse(sId, out ushort id))
                throw new Exception("Invalid UserId");
            string nombre = funcion.Substring(nameof(CFuentes).Length);
            switch (nombre)
            {
                // Borrar takes a JSON array of uint ids, while Duplicar and GuardarComposicion
                // each take one DatasetsUsuario object.
                case "Borrar": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).Borrar(JsonSerializer.Deserialize<List<uint>>(entrada[0])!); return true;
                case "Duplicar": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).Duplicar(JsonSerializer.Deserialize<DataSetsBase.DatasetsUsuario>(entrada[0])!); return true;
                case "GuardarComposicion": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).GuardarComposicion(JsonSerializer.Deserialize<DataSetsBase.DatasetsUsuario>(entrada[0])!); return true;
                // The Renombrar cases read two strings by position and pass them on in the order
                // received.
                case "RenombrarCategoria": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).RenombrarCategoria(entrada[0].GetString()!, entrada[1].GetString()!); return true;
                case "RenombrarFuente": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).RenombrarFuente(entrada[0].GetString()!, entrada[1].GetString()!); return true;
                case "RenombrarUbicacion": await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).RenombrarUbicacion(entrada[0].GetString()!, entrada[1].GetString()!); return true;
            }
        }
        return false;
    }
    public static async Task<(bool, DtoSalida?)> Post(DBContextCifradoOnline dbContext, string funcion, string idioma, JsonElement[] entrada, string dominio, string sId, ISesiones sesionContext)
    {
        if (funcion.StartsWith(nameof(CFuentes)))
        {
            if (!ushort.TryParse(sId, out ushort id))
                throw new Exception("Invalid UserId");
            string nombre = funcion.Substring(nameof(CFuentes).Length);
            // Crear1 reads two bytes, cast to TipoSeccion and TipoFuente, followed by a string.
            switch (nombre)
            {
                //datos
                case "Crear1": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).Crear1((GEnums.TipoSeccion)entrada[0].GetByte(), (GEnums.TipoFuente)entrada[1].GetByte(), entrada[2].GetString()!) });
                // Guardar takes a Dataset object and a JSON list of strings as its two arguments.
                case "Guardar": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext, sesionContext, dominio, id, idioma).Guardar(JsonSerializer.Deserialize<Dataset>(entrada[0])!,JsonSerializer.Deserialize<List<string>>(entrada[1])!) });
            }
        }
        return (false, null);
    }
}
/// <summary>
/// Has no prefix check of its own. CFuentes.Get calls it only after matching the prefix, and a name
/// shorter than the prefix would make Substring throw.
/// </summary>
internal static class CFactores
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline dbContext, string funcion)
    {
        string nombre = funcion.Substring(nameof(CFactores).Length);
        // The database object is built with a null session store, domain and language and user id
        // 0, and only its Factores member is used.
        switch (nombre)
        {
            //datos
            case "IniciarCache": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext,null,null,0,null).Factores.IniciarCache() });
        }
        return (false, null);
    }
}
/// <summary>
/// Works like CFactores but on the Flujos member, with the same null and zero constructor
/// arguments.
/// </summary>
internal static class CFlujos
{
    public static async Task<(bool, DtoSalida?)> Get(DBContextCifradoOnline dbContext, string funcion)
    {
        string nombre = funcion.Substring(nameof(CFlujos).Length);
        switch (nombre)
        {
            //datos
            case "IniciarCache": return (true, new DtoSalida { Datos = await new BasesDatos.Fuentes.CFuentes(dbContext, null, null, 0, null).Flujos.IniciarCache() });
        }
        return (false, null);
    }
}
