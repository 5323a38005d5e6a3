/*
 * Entry point of the batch updater. It parses the first argument as an error flag, runs the update
 * with a CBatchHelper that is disposed afterwards, and turns the flag and the result into an exit
 * code. When the flag is false and script.sql exists, it reads the target version and backs up
 * aire.db if no backup exists. It then runs the script, checks factors and deletes the backup only
 * on full success.
 */
using System.Text.Json;
using BuscarActualizacion;
using BatchSQL.BasesDatos;
using System.Windows;

namespace BatchSQL
{
    internal class CBatchSQL
    {
        CBatchHelper? helper = null;

        static int Main(string[] args)
        {
            bool err=true;
            bool resultado;


            try
            {
                CTraductor.Iniciar();
                err = bool.Parse(args[0]);

                CBatchSQL actualizacion = new();
                resultado = actualizacion.Iniciar(ref err);
            }
            catch(Exception exception)
            {
                CLogExcepcion.EscribirLog(exception.Message);
                err = true;
                resultado = false;
            }

            // The exit code adds 2 when err is set and 1 when the result is false. Success gives
            // 0, a passed-in true flag gives 2, and a missing or unparsable argument gives 3.
            return (err ? 2 : 0) + (resultado ? 0 : 1);
        }

        bool Iniciar(ref bool err)
        {
            CBatchHelper ventana;
            helper = ventana = new CBatchHelper();

            try
            {
                return Procesar(ref err);
            }
            finally
            {
                ventana?.Dispose();
            }
        }

        public bool Procesar(ref bool err)
        {
            if(helper is null)
            {
				err = true;
                return false;
            }

            bool resultado = true;

            // A true flag skips all work and returns true with the flag still set.
            if(err == false)
            {
				helper.AñadirLogAsync(CTraductor.Cadena("log4"));


				string versionNueva;
				try
				{
					// A missing file, bad JSON or an absent VersionBD key all throw and end in the
					// catch with err set.
					Dictionary<string, string> v = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json")) ?? throw new Exception("version null");
					versionNueva = v["VersionBD"];
				}
				catch (Exception exception)
				{
					helper.AñadirLogAsync(CTraductor.Cadena("log4") + " #&err", 1);
					helper.AñadirLogAsync("#&ex" + exception.Message);
					err = true;
					return false;
				}
				helper.AñadirLogAsync(CTraductor.Cadena("log4") + " #&verde" + versionNueva, 1);

				if (File.Exists("script.sql"))
				{
					// Realizar backup de la BD solo si hay script.sql
					if (!File.Exists(@"./userdata/aire.old"))
					{
						// An existing aire.old is left untouched, so a backup from an earlier
						// failed run is not overwritten.
						helper.CopiarArchivo(@"./userdata/aire.db", @"./userdata/aire.old", ref resultado);
						if (!resultado)
						{
							helper.VerMensajeSync(CTraductor.Cadena("error_backup"));
							err = true; // parar actualización
							return false;
						}
					}

					// Ejecutar el script
					CBaseDatos BD = new(helper);
					if (!BD.EjecutarScriptSQL(versionNueva))
					{
						err = true; // parar actualizacion
						resultado = false;
					}
					else
					{
						if (!Factores.ChkFactores.Comprobar(helper))
						{
							err = true; // parar actualizacion
							resultado = false;
						}
					}

					// Borrar el backup si todo ha ido bien
					if (resultado)
					{
						// Deleting the backup can still turn the result false through the ref
						// flag.
						helper.BorrarArchivo(@"./userdata/aire.old", ref resultado);
					}

				}
			}

            return resultado;
        }
    }
}
