/*
 * Imports a life cycle file chosen by the user, bringing older formats forward to the version 4
 * model before storing it. A .xml file takes the version 2 path: its XmlVersion is checked against
 * the program's database version, the data is raised to version 3 and handed to ImportarV3. Other
 * files are opened as packages: LeerVersion reads the package version and GetRutaDestino picks a
 * folder for attachments. The first JSON part then goes to ImportarV4, or the first XML part goes
 * to ImportarV3, which converts it to the version 4 model first. ImportarV4 checks licenses,
 * imports the sources, remaps their ids in the environments, saves attachments and activates the
 * new environments, with a progress window on its own thread. Inner failures throw
 * NotImplementedException as an abort signal, which the entry methods turn into false.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Packaging;
using System.Text.Json;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Generic;
using Traductor;
using System.Windows;
using System.Windows.Threading;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using Globales;
using BDFuentes.ClasesInternas;
using GEnums;
using GMsj;

namespace ImportarExportar
{
    public class CImportar
    {
        /// <summary>
        /// Returns false when the dialog is cancelled; on success idNuevo can receive the id of the
        /// first imported environment.
        /// </summary>
        public static bool Leer(ref ushort? idNuevo)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ResC.Cadena("s010");
            dlg.RestoreDirectory = true;
            dlg.Multiselect = false;
            if (dlg.ShowDialog(System.Windows.Application.Current.MainWindow).GetValueOrDefault())
            {
                // The extension alone picks the path, compared case-insensitively; anything but
                // .xml is opened as a package.
                if (dlg.FileName.ToLower().EndsWith(".xml"))
                {
                    return ImportarV2(dlg.FileName, ref idNuevo);
                }
                else
                {
                    return ImportarV3y4(dlg.FileName, ref idNuevo);
                }
            }
            return false;
        }

        #region FUNCIONES_LLAMADAS_EXTERNAS
        static bool ImportarV2(string archivoXml, ref ushort? idNuevo)
        {
            // Version 2 files are refused when the database is SQL Server.
            if (PasarelaBD.CEstado.EsSQLServer())
            {
                GMsj.MsgBox.Ver("Invalid file (Version 2)", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            DataSet datos = new DataSet();
            try
            {
                datos.ReadXml(archivoXml);
            }
            catch
            {
                MsgBox.Ver(ResC.Cadena("Error reading file"), "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                datos.Dispose();
                return false;
            }

            uint vActual;
            string nV;

            if (datos.Tables.IndexOf("XmlVersion") != -1)
            {
                if ((string)datos.Tables["XmlVersion"].Rows[0][0] == "2000")//Hay que traducirlo...
                {
                    datos.Tables["XmlVersion"].Rows[0][0] = "2.0.0.0";
                }

                try
                {
                    nV = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))["VersionBD"];
                    string[] aux = nV.Split('.');
                    vActual = (uint.Parse(aux[0]) << 24) | (uint.Parse(aux[1]) << 16) | (uint.Parse(aux[2]) << 8) | uint.Parse(aux[3]);
                }
                catch
                {
                    datos.Dispose();
                    return false;
                }


                uint vDatos = (uint.Parse((((string)datos.Tables["XmlVersion"].Rows[0][0]).Split('.'))[0]) << 24) | (uint.Parse((((string)datos.Tables["XmlVersion"].Rows[0][0]).Split('.'))[1]) << 16) | (uint.Parse((((string)datos.Tables["XmlVersion"].Rows[0][0]).Split('.'))[2]) << 8) | uint.Parse((((string)datos.Tables["XmlVersion"].Rows[0][0]).Split('.'))[3]);
                if (vDatos > vActual || vDatos < 33554432/*2.0.0.0*/)
                {
                    MsgBox.Ver(ResC.Cadena("s233"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                    datos.Dispose();
                    return false;
                }
                if (vDatos == 50331648/*3.0.0.0*/)
                {
                    if (!V2aV3.CImportarAdjuntos.PreConvertirNormativa(ref datos))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!new V2aV3.CImportar().Procesar(datos))
                    {
                        return false;
                    }
                }
            }
            else
            {
                MsgBox.Ver(ResC.Cadena("s233"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                datos.Clear();
                datos.Dispose();
                return false;
            }

            try
            {
                if (!ImportarV3(datos, "3.2.2.2", nV, null, null, ref idNuevo))
                {
                    datos.Dispose();
                    return true;
                }
            }
            catch (NotImplementedException)
            {
                // NotImplementedException is the abort signal thrown below ImportarV4, so no
                // further message is shown here; any other exception shows its message.
                datos.Dispose();
                return false;
            }
            catch (Exception ex)
            {
                datos.Dispose();
                MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            datos.Dispose();
            return true;
        }

        static bool ImportarV3(DataSet datos, string vDatos, string vActual, string? ruta, Package? zip, ref ushort? idNuevo)
        {
            // The conversion is told whether the license includes EN15804 Ecoinvent data and
            // returns the version 4 model.
            if (V3aV4.CActualizar.Importar(datos, vDatos, Globales.Sesion.GCSesion.LicenciaConEcoinventEN15804(), ref idNuevo, out ModeloExportar modelo))
            {
                // Re-serializing Datasets and each ACV to JsonElement gives them the same form as
                // in a model deserialized from a version 4 JSON part.
                modelo.Datasets = JsonSerializer.SerializeToElement(modelo.Datasets);

                if (modelo.ACVs != null)
                {
                    for (int i = 0; i < modelo.ACVs.Count; i++)
                    {
                        modelo.ACVs[i] = JsonSerializer.SerializeToElement(modelo.ACVs[i]);
                    }
                }
                return ImportarV4(modelo, "3.18.0.0", vActual, ruta, zip, ref idNuevo);
            }
            return false;
        }

        static bool ImportarV3y4(string archivoAcva, ref ushort? idNuevo)
        {
            try
            {
                using (Package zip = Package.Open(archivoAcva, FileMode.Open))
                {
                    string vDatos;
                    string vActual;
                    try
                    {
                        // A package newer than the program shows the version warning and aborts.
                        if (!LeerVersion(zip, out vDatos, out vActual))
                        {
                            MsgBox.Ver(ResC.Cadena("s233"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            throw new NotImplementedException();
                        }
                    }
                    catch (Exception ex) when (ex is not NotImplementedException)
                    {
                        MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
                        // Any failure while reading the version ends here and reports ex.Message.
                        throw new NotImplementedException();
                    }

                    string? ruta = null;
                    // When the package has attachments and the user cancels the folder choice or
                    // the path is rejected, the import stops.
                    if (!CImportarAdjuntos.GetRutaDestino(zip, ref ruta))
                    {
                        throw new NotImplementedException();
                    }

                    // Only the first part with a JSON or XML content type is imported; the method
                    // returns from inside the loop.
                    foreach (PackagePart part in zip.GetParts())
                    {
                        if (part.ContentType == "application/json")
                        {
                            ModeloExportar? modelo;
                            try
                            {
                                modelo = JsonSerializer.Deserialize<ModeloExportar>(part.GetStream());
                            }
                            catch
                            {
                                MsgBox.Ver(ResC.Cadena("Error reading file"), "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                throw new NotImplementedException();
                            }

                            return ImportarV4(modelo, vDatos, vActual, ruta, zip, ref idNuevo);
                        }
                        else if (part.ContentType == "text/xml")
                        {
                            // The using disposes the DataSet once ImportarV3 returns or throws.
                            using (DataSet datos = new DataSet())
                            {
                                try
                                {
                                    datos.ReadXml(part.GetStream());
                                }
                                catch
                                {
                                    MsgBox.Ver(ResC.Cadena("Error reading file"), "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    throw new NotImplementedException();
                                }

                                return ImportarV3(datos, vDatos, vActual, ruta, zip, ref idNuevo);
                            }
                        }
                    }
                }
            }
            catch (NotImplementedException)
            {
                // An abort clears idNuevo so the caller sees no new environment.
                idNuevo = null;
                return false;
            }
            catch (Exception ex)
            {
                MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the package version from /VERSION and the program version from versionaire.json,
        /// both as "a.b.c.d"; false when the package is newer than the program.
        /// </summary>
        internal static bool LeerVersion(Package zip, out string vDatos, out string vActual)
        {
            vDatos = null;
            vActual = null;
            Uri uri = PackUriHelper.CreatePartUri(new Uri("/VERSION", UriKind.Relative));
            PackagePart versionPackage = zip.GetPart(uri);
            byte[] version = new byte[4];
            // ReadExactly throws when the part holds fewer than four bytes; a missing /VERSION
            // part makes GetPart throw.
            versionPackage.GetStream().ReadExactly(version, 0, 4);
            var configuracionVersionAire = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"));

            string[] aux = configuracionVersionAire["Version"].Split('.');
            var vAux = (uint.Parse(aux[0]) << 24) | (uint.Parse(aux[1]) << 16) | (uint.Parse(aux[2]) << 8) | uint.Parse(aux[3]);
            uint ver = (uint)(version[0] << 24) + (uint)(version[1] << 16) + (uint)(version[2] << 8) + version[3];
            if (ver > vAux)
            {
                return false;
            }

            vActual = configuracionVersionAire["Version"];
            vDatos = string.Format("{0}.{1}.{2}.{3}", version[0], version[1], version[2], version[3]);
            return true;
        }
        #endregion

        #region FUNCIONES_IMPORTAR_ACVA_V4
        static bool ImportarV4(ModeloExportar datos, string vDatos, string vActual, string? ruta, Package? zip, ref ushort? idNuevo)
        {
            // Models flagged on export as using EN15804 Ecoinvent data need a license that
            // includes it.
            if (datos.Ecoinvent15804 && !Globales.Sesion.GCSesion.LicenciaConEcoinventEN15804())
            {
                MsgBox.Ver(ResC.Cadena("This life cycle requires an Ecoinvent EN15804 license to be imported."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            List<DatasetACV> entornos = new List<DatasetACV>();
            VImportar? wnd = null;
            SemaphoreSlim sem = new(0);
            Thread? thread = null;
            try
            {
                // Environments are loaded from the model first because the Ecoinvent check below
                // reads their elements.
                CImportarEntornos.PrecargarEntornos(datos, vDatos, vActual, entornos);

                ConversionesDatosV4.CDeteccion.ConvertirFuentes(out DatasetsUsuario datosUsu, datos.Datasets, vDatos, vActual);

                if (!ComprobarLicenciaEcoinvent(datosUsu, entornos))
                {
                    throw new NotImplementedException();
                }

                // The progress window runs on its own STA thread with its own dispatcher loop. The
                // first Release lets this thread go on only once the window exists and is shown,
                // so wnd is set below. The second Release follows the end of the dispatcher loop,
                // and the same semaphore and thread are handed to SafeClose.
                thread = new Thread(() =>
                {
                    wnd = new VImportar();
                    wnd.Show();
                    sem.Release();
                    Dispatcher.Run();
                    sem.Release();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                sem.Wait();


                // Filled by CImportarFuentes.Importar with old and new source ids and the action
                // taken for each, then used to rewrite the references in the environments.
                List<(uint, uint, CImportarFuentes.TipoAccion)> idAntiguoNuevo = new();
                if (!CImportarFuentes.Importar(wnd, datosUsu, idAntiguoNuevo))
                {
                    // Setting wnd to null after closing keeps the catch below from closing the
                    // window a second time before rethrowing.
                    wnd.SafeClose(sem, thread);
                    wnd = null;
                    throw new NotImplementedException();
                }

                CImportarFuentes.ReemplazarMapaFuentesEnEntorno(entornos, idAntiguoNuevo);

                List<string> adjArchivos = new();
                // The attachment files are listed in adjArchivos so that later failures can delete
                // them with Limpiar.
                if (!CImportarAdjuntos.GuardarAdjuntos(entornos, adjArchivos, zip, ruta))
                {
                    wnd.SafeClose(sem, thread);
                    wnd = null;
                    throw new NotImplementedException();
                }

                if (!CImportarEntornos.PrepararEntornos(wnd, entornos))
                {
                    CImportarAdjuntos.Limpiar(adjArchivos);
                    wnd.SafeClose(sem, thread);
                    wnd = null;
                    throw new NotImplementedException();
                }

                List<ushort> idModificados = new();

                foreach (DatasetACV entorno in entornos)
                {
                    idModificados.Add(entorno.Entorno.Id);
                }
                // Activation is the last step; if it fails, both the saved attachments and the
                // prepared environments are removed.
                if (!PasarelaBD.CEntornos.Activar(idModificados))
                {
                    CImportarAdjuntos.Limpiar(adjArchivos);
                    CImportarEntornos.Limpiar(entornos);
                    wnd.SafeClose(sem, thread);
                    wnd = null;
                    throw new NotImplementedException();
                }

                if (entornos.Count > 0)
                {
                    // With several environments only the first one's id is returned.
                    idNuevo = entornos[0].Entorno.Id;
                }

                wnd.SafeClose(sem, thread);
            }
            catch
            {
                // Any exception, including the abort signals above, closes the window if it is
                // still open and is rethrown to the entry method.
                if (wnd != null && thread != null)
                {
                    wnd.SafeClose(sem, thread);
                }
                throw;
            }
            return true;
        }

        /// <summary>
        /// Returns false, after listing the missing versions, when an Ecoinvent version used by the
        /// environments is not installed, or, when those are all installed, one used by the
        /// imported UPR flows.
        /// </summary>
        static bool ComprobarLicenciaEcoinvent(DatasetsUsuario datos, List<DatasetACV> entornos)
        {
            List<uint> idEco = new List<uint>();

            foreach (DatasetACV entorno in entornos)
            {
                // Once every known version has been found nothing more can be added, so the
                // remaining environments are skipped.
                if (idEco.Count == GEnums.VersionEcoinvent.GetLista().Length)
                {
                    continue;
                }
                foreach (Elemento elemento in entorno.Elementos)
                {
                    if (elemento.FlujoEcoinventFK == null)
                    {
                        continue;
                    }
                    foreach (FlujoEcoinvent aux in elemento.FlujoEcoinventFK)
                    {
                        uint v = GEnums.VersionEcoinvent.GetVersion(aux.IdEcoinvent);
                        if (idEco.IndexOf(v) == -1)
                        {
                            idEco.Add(v);
                        }
                    }
                }
            }

            bool inalAux = true;
            bool aux2 = false;
            foreach (uint idAux in idEco)
            {
                if (!Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(idAux, out aux2))
                {
                    inalAux = false;
                    break;
                }
            }

            // UPR versions are only gathered when every environment version is installed, so a
            // failing check reports only the environment versions.
            if (inalAux)
            {
                foreach (DatasetUPR aux in datos.Flujos.UPRs)
                {
                    if (aux.IdEcoinvent.HasValue)
                    {
                        uint v = GEnums.VersionEcoinvent.GetVersion(aux.IdEcoinvent.Value);
                        if (idEco.IndexOf(v) == -1)
                        {
                            idEco.Add(v);
                        }
                    }
                }
            }


            string aux1 = "";
            foreach (var ee in idEco)
            {
                if (!Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(ee, out aux2))
                {
                    // The version is turned back into an id, with the version in the upper 32 bits
                    // plus one, to get its display text. Example: two missing versions build ", v.
                    // A, v. B", and Substring(2) drops the leading ", ".
                    aux1 = aux1 + ", v. " + GEnums.VersionEcoinvent.GetTxtVersion((((ulong)ee << 32) + 1));
                }
            }

            if (aux1.Length > 0)
            {
                MsgBox.Ver(ResC.Cadena("This life cycle requires an Ecoinvent license to be imported.") + "\n\nEcoinvent " + aux1.Substring(2), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;

        }
        #endregion
    }
}
