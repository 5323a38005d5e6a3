/*
 * Routes named dataset operations to the database-layer CDatasetAire. Each entry point accepts
 * only function names starting with CDatasetAire and matches the rest against fixed operation
 * names. It then deserializes positional JSON arguments from entrada and awaits the matching
 * method on a new database object that shares the given context. Get and Post wrap any result in a
 * DtoSalida, while Put returns only whether it handled the name. A false flag means the name was
 * not recognized, while errors from parsing or from the database propagate to the caller.
 */
namespace API_3_19_0_7.Controladores.ACV
{
	using System;
	using API_3_19_0_7.BasesDatos.ACV;
	using API_3_19_0_7.BasesDatos.EF.Aire;
	using DataSetsBase.ACV;
	using System.Text.Json;
	using System.Threading.Tasks;
	using CDatasetAireBD = API_3_19_0_7.BasesDatos.ACV.CDatasetAire;

	internal static class CDatasetAire
    {
        public static async Task<(bool encontrada, DtoSalida dtoSal)> Get
        (
            DBContextCifradoOnline dbContext, string funcion)
        {
            // For example, "CDatasetAireLeerUsadosACV" passes this test and the Substring below
            // yields "LeerUsadosACV". The switch then needs an exact, case-sensitive match.
            if (funcion.StartsWith("CDatasetAire"))
            {
                switch (funcion.Substring("CDatasetAire".Length))
                {
					case "LeerUsadosACV":
						var dtoUso = new DtoSalida();
						dtoUso.Datos = await new CDatasetAireBD(dbContext).LeerUsadosACV();
						return (true, dtoUso);
				}
			}
			// Reached both for another prefix and for a known prefix with an unknown suffix.
			return (false, null);
        }
        public static async Task<bool> Put
        (
            DBContextCifradoOnline dbContext, string funcion,
			string idioma,
			JsonElement[] entrada)
        {
			if (funcion.StartsWith("CDatasetAire"))
            {
                switch (funcion.Substring("CDatasetAire".Length))
                {
					case "AñadirElementosYMover":
						// Arguments are read by position. If entrada holds fewer elements than a
						// case uses, indexing throws before the database call is made.
						await new CDatasetAireBD(dbContext).AñadirElementosYMover(
							JsonSerializer.Deserialize<System.Collections.Generic.List<Elemento>>(entrada[0]),
							JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<ushort, Point>>(entrada[1]));
						// Returning true signals a handled name. It is reached only after the
						// awaited call completes without throwing.
						return true;
					case "GuardarCalculos":
						// GetUInt16 throws when the first element is not a number from 0 to 65535,
						// so no save happens.
						await new CDatasetAireBD(dbContext).GuardarCalculos(
							entrada[0].GetUInt16(),
							JsonSerializer.Deserialize<System.Collections.Generic.List<ushort>>(entrada[1]),
							JsonSerializer.Deserialize<System.Collections.Generic.List<Calculo>>(entrada[2]),
							JsonSerializer.Deserialize<System.Collections.Generic.List<Calculo>>(entrada[3]));
						return true;
					case "GuardarElemento":
						// A JSON null in entrada[0] deserializes to null and is passed on as is.
						await new CDatasetAireBD(dbContext).GuardarElemento(
							JsonSerializer.Deserialize<Elemento>(entrada[0]), idioma);
						return true;
					case "BorrarElementos":
						await new CDatasetAireBD(dbContext).BorrarElementos(
							JsonSerializer.Deserialize<System.Collections.Generic.List<Elemento>>(entrada[0])
						);
						return true;
					case "MoverElementos":
						await new CDatasetAireBD(dbContext).MoverElementos(
							entrada[0].GetUInt16(),
							JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<ushort, Point>>(entrada[1])
						);
						return true;
					case "GuardarElementoEcoinvent":
						await new CDatasetAireBD(dbContext).GuardarElementoEcoinvent(
							JsonSerializer.Deserialize<Elemento>(entrada[0]),
							JsonSerializer.Deserialize<System.Collections.Generic.List<Elemento>>(entrada[1]),
							JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<ushort, Point>>(entrada[2]));
						return true;
					case "GuardarDibujo":
						await new CDatasetAireBD(dbContext).GuardarDibujo(JsonSerializer.Deserialize<Dibujo>(entrada[0]));
						return true;
					case "BorrarDibujo":
						await new CDatasetAireBD(dbContext).BorrarDibujo(JsonSerializer.Deserialize<Dibujo>(entrada[0]));
						return true;
					case "GuardarRelacion":
						await new CDatasetAireBD(dbContext).GuardarRelacion(JsonSerializer.Deserialize<Relacion>(entrada[0]));
						return true;
					case "BorrarRelacion":
						await new CDatasetAireBD(dbContext).BorrarRelacion(JsonSerializer.Deserialize<Relacion>(entrada[0]));
						return true;
					case "GuardarFlujoAgregado":
						await new CDatasetAireBD(dbContext).GuardarFlujoAgregado(JsonSerializer.Deserialize<FlujoEcoinventAgregado>(entrada[0]));
						return true;
					case "BorrarFlujoAgregado":
						await new CDatasetAireBD(dbContext).BorrarFlujoAgregado(JsonSerializer.Deserialize<FlujoEcoinventAgregado>(entrada[0]));
						return true;
					case "Reemplazar":
						await new CDatasetAireBD(dbContext).Reemplazar(
							JsonSerializer.Deserialize<System.Collections.Generic.List<FlujoElemental>>(entrada[0]),
							JsonSerializer.Deserialize<System.Collections.Generic.List<FlujoEcoinvent>>(entrada[1]),
							JsonSerializer.Deserialize<System.Collections.Generic.List<FlujoDataset>>(entrada[2]));
						return true;
				}
			}
			return false;
        }
        public static async Task<(bool encontrada, DtoSalida dtoSal)> Post
        (
            DBContextCifradoOnline dbContext, string funcion,
            JsonElement[] entrada)
        {
            if (funcion.StartsWith("CDatasetAire"))
            {
                switch (funcion.Substring("CDatasetAire".Length))
                {
					case "DatasetTieneReferencias":
						var dtoTre = new DtoSalida();
						// GetUInt32 accepts values from 0 to 4294967295, a wider range than the
						// ushort ids used by the Put operations.
						dtoTre.Datos = await new CDatasetAireBD(dbContext).DatasetTieneReferencias(entrada[0].GetUInt32());
						return (true, dtoTre);
					case "GuardarElementoEntorno":
						var dtoCalc = new DtoSalida();
						// The value returned by GuardarElementoEntorno goes back to the caller in
						// Datos.
						dtoCalc.Datos = await new CDatasetAireBD(dbContext).GuardarElementoEntorno(
							JsonSerializer.Deserialize<Entorno>(entrada[0]));
						return (true, dtoCalc);
				}
			}
			return (false, null);
        }
    }
}
