/*
 * Routes named environment operations to the database-layer CEntorno in the same way. The function
 * name must start with CEntorno, the remainder selects an operation, and arguments are taken by
 * position from entrada. Get and Post return results in a DtoSalida, while Put returns only a
 * handled flag. Besides JSON arguments, some operations also receive the idioma, dominio, sId or
 * sesionContext parameters.
 */
namespace API_3_19_0_7.Controladores.Entorno
{
    using API_3_19_0_7.BasesDatos.EF.Aire;
    using API_3_19_0_7.BasesDatos.Entorno;
    using API_3_19_0_7.Sync;
    using GEnums;
    using System;
    using System.Text;
    using System.Text.Json;
    using System.Threading.Tasks;
    using CEntornoBD = API_3_19_0_7.BasesDatos.Entorno.CEntorno;


    internal static class CEntorno
    {
        public static async Task<(bool encontrada, DtoSalida dtoSal)> Get
        (
            DBContextCifradoOnline dbContext, string funcion)
        {
            if (funcion.StartsWith("CEntorno"))
            {
                switch (funcion.Substring("CEntorno".Length))
                {
					case "LeerEtiquetas":
						var dtoEtqs = new DtoSalida();
						dtoEtqs.Datos = await new CEntornoBD(dbContext).LeerEtiquetas();
						return (true, dtoEtqs);
				}
            }
            return (false, null);
        }
        public static async Task<bool> Put
        (
            DBContextCifradoOnline dbContext, string funcion,
            JsonElement[] entrada,
            string dominio, ISesiones sesionContext = null)
        {
            // Put exits early on a foreign prefix. A known prefix with an unknown suffix falls
            // through to the same false result below.
            if (!funcion.StartsWith("CEntorno"))
                return false;
			switch (funcion.Substring("CEntorno".Length))
			{
				// Desbloquear is called statically without the database context. It relies on
				// dominio and on sesionContext, which is null unless the caller supplies one.
				case "Desbloquear": await CEntornoBD.Desbloquear(entrada[0].GetUInt16(), dominio, sesionContext); return true;

				case "Activar":
				    // The id list is deserialized before the call, so malformed JSON fails before
				    // Activar runs.
				    var ids = JsonSerializer.Deserialize<System.Collections.Generic.List<ushort>>(entrada[0]);
					await new CEntornoBD(dbContext).Activar(ids); 
					return true;

				case "ConvertirAHC":
					await new CEntornoBD(dbContext).ConvertirAHC(entrada[0].GetUInt16());
					return true;
				case "ConvertirAV0":
					await new CEntornoBD(dbContext).ConvertirAV0(entrada[0].GetUInt16());
					return true;

				case "CrearCopia":
					// Takes two ushort values and a string, in that order. GetString returns null
					// for a JSON null.
					await new CEntornoBD(dbContext).CrearCopia(entrada[0].GetUInt16(), entrada[1].GetUInt16(), entrada[2].GetString());
					return true;

				case "CrearVersion":
					await new CEntornoBD(dbContext).CrearVersion(entrada[0].GetUInt16(), entrada[1].GetUInt16());
					return true;

				case "ActualizarEcoinvent":
					await new CEntornoBD(dbContext).ActualizarEcoinvent(JsonSerializer.Deserialize<DataSetsBase.DatasetACV>(entrada[0])); 
					return true;
				case "CancelarEntornosImportadosConError":
					// Deserializes into an IList, which System.Text.Json fills with a List
					// instance.
					await new CEntornoBD(dbContext).CancelarEntornosImportadosConError(JsonSerializer.Deserialize<System.Collections.Generic.IList<ushort>>(entrada[0]));
					return true;
				case "Importar": await new CEntornoBD(dbContext).Importar(JsonSerializer.Deserialize<DataSetsBase.DatasetACV>(entrada[0])); return true;
			}
            return false;
        }
        public static async Task<(bool encontrada, DtoSalida dtoSal)> Post
        (
            DBContextCifradoOnline dbContext, string funcion,
            string idioma,
            JsonElement[] entrada,
            string dominio, string sId,
            ISesiones sesionContext = null)
        {
            if (funcion.StartsWith("CEntorno"))
            {
                switch (funcion.Substring("CEntorno".Length))
                {
                    case "Bloquear":
                        // The user id arrives as text. A value such as "70000", beyond the ushort
                        // limit of 65535, or a non-numeric one throws before Bloquear runs.
                        if (!ushort.TryParse(sId, out ushort idUsu))
                            throw new Exception("Invalid UserId");
                        var dtoBlo = new DtoSalida();
                        // entrada[1] must fit a byte, from 0 to 255, or GetByte throws.
                        dtoBlo.Datos = await new CEntornoBD(dbContext).Bloquear(entrada[0].GetUInt16(), entrada[1].GetByte(), idUsu, dominio, idioma, sesionContext);
                        return (true, dtoBlo);
					case "LeerLista":
						var dtoLeeLst = new DtoSalida();
						dtoLeeLst.Datos = await new CEntornoBD(dbContext).LeerLista(entrada[0].GetBoolean());
						return (true, dtoLeeLst);
					case "RenombrarEtiqueta":
						var dtoRenEtq = new DtoSalida();
						dtoRenEtq.Datos = await new CEntornoBD(dbContext).RenombrarEtiqueta(entrada[0].GetUInt16(), entrada[1].GetString());
						return (true, dtoRenEtq);
					case "SQLCargar":
						var dtoCargar = new DtoSalida();
						dtoCargar.Datos = await new CEntornoBD(dbContext).SQLCargar(entrada[0].GetUInt16());
						return (true, dtoCargar);
					case "SQLNuevo":
						var dtoNuevo = new DtoSalida();
						// SQLNuevo and Bloquear are the only Post operations that use idioma.
						dtoNuevo.Datos = await new CEntornoBD(dbContext).SQLNuevo(entrada[0].GetBoolean(), idioma);
						return (true, dtoNuevo);
					case "SQLBorrar":
						var dtoBorrar = new DtoSalida();
						dtoBorrar.Datos = await new CEntornoBD(dbContext).SQLBorrar(entrada[0].GetUInt16());
						return (true, dtoBorrar);
                }
            }
            return (false, null);
        }
    }
}
