using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;
using GMsj;
using Traductor;

namespace V3aV4
{
    /// <summary>
    ///     Clase principal del módulo de actualización de datos de entornos - Versión 3.x
    /// </summary>
    internal class CActualizar
    {
        /// <summary>
        ///     Llamada externa para actualizar los datos de un entorno v3.x a v4.x
        /// </summary>
        /// <param name="datos">Datos a actualizar</param>
        /// <param name="vDatos">Versión de los datos originales</param>
        /// <param name="licenciaEN15804">Indica si se dispone de licencia Ecoinvent EN15804</param>
        /// <param name="idNuevo">Id obtenido desde estructura v4.x</param>
        /// <param name="datosV4">Estructura de datos v4.x de los datos actualizados</param>
        public static bool Importar(DataSet datos, string vDatos, bool licenciaEN15804, ref ushort? idNuevo, out DataSetsBase.ModeloExportar datosV4)
        {
            // NotImplementedException marks a refusal the user has already been warned about. It
            // is caught apart from other errors so that no second message box is shown.
            try
            {

                // The EN15804 sources are accepted only when the caller reports that licence.
                // Agri-footprint sources are always refused here.
                if (datos.Tables.IndexOf("ECOINVENT15804FUENTES") != -1 && !licenciaEN15804)
                {
                    MsgBox.Ver(ResC.Cadena("This life cycle requires an Ecoinvent EN15804 license to be imported."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);

                    throw new NotImplementedException();
                }

                if (datos.Tables.IndexOf("AGRIFOOTPRINTFUENTES") != -1)
                {
                    MsgBox.Ver(ResC.Cadena("This life cycle requires an Agri-footprint license to be imported."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);

                    throw new NotImplementedException();
                }

                List<DataSetAire> entornos = [];
                // Environments are read from the ENTORNO table before ConvertirFuentes receives
                // the data set by reference.
                CImportar.PrecargarEntornos(datos, ref entornos);
                ConversionesDatosV3.CDeteccion.ConvertirFuentes(ref datos, vDatos, "3.16.3.3");
                datosV4 = new DataSetsBase.ModeloExportar();
                ConvertirV3aV4(entornos, datos, datosV4);
            }
            catch (NotImplementedException)
            {
                // Only a licence refusal clears idNuevo. On any other failure it keeps the value
                // it came in with.
                idNuevo = null;
                datosV4 = null;

                return false;
            }
            catch (Exception excepcion)
            {
                MsgBox.Ver(excepcion.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
                datosV4 = null;

                return false;
            }

            return true;
        }

        /// <summary>
        ///     Actualización de datos de la versión v3.x a v4.x
        /// </summary>
        private static void ConvertirV3aV4(List<DataSetAire> entornos, DataSet datos, DataSetsBase.ModeloExportar v4)
        {
            CModificarBD cModificarBD = new(entornos, datos, v4);
            cModificarBD.Procesar();
        }
    }

    internal class CImportar
    {
        /// <summary>
        /// When there is no ENTORNO table the list is left as it was and no error is raised.
        /// </summary>
        public static void PrecargarEntornos(DataSet datos, ref List<DataSetAire> entornos)
        {
            if (datos.Tables.IndexOf("ENTORNO") == -1)
            {
                return;
            }

            foreach (DataRow r in datos.Tables["ENTORNO"].Rows)
            {
                using DataSetAire datosV3 = new();
                MemoryStream ventorno = new();
                BinaryWriter escritor = new(ventorno);

                try
                {
                    escritor.Write((byte[])r["datos"]);
                    escritor.Flush();
                    // The writer leaves the stream position at the end. Rewinding it lets the
                    // conversion and ReadXml read from the first byte.
                    ventorno.Seek(0, SeekOrigin.Begin);
                    ConversionesDatosV3.CDeteccion.ConvertirEntorno(datos, ventorno, "3.16.3.3");
                    datosV3.ReadXml(ventorno);
                    entornos.Add(datosV3);
                }
                catch
                {
                    // Any failing row empties the whole list before rethrowing, so the caller
                    // never keeps a partial set of environments.
                    entornos.Clear();
                    throw;
                }
                finally
                {
                    escritor.Close();
                }
            }
        }
    }
}
