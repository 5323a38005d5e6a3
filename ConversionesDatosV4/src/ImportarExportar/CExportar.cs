using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Text.Json;
using System.Windows;
using Microsoft.Win32;
using DataSetsBase;
using DataSetsBase.ACV;
using GMsj;

namespace ImportarExportar
{
    /// <summary>
    /// Writes a life cycle to a package as CImportar reads it: a /VERSION part with the program
    /// version in four bytes, one JSON part with the ModeloExportar (the life cycle and the user
    /// datasets it uses), and the attached files under /adjuntos/.
    /// </summary>
    public static class CExportar
    {
        public static bool Escribir(DatasetACV acv)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = acv.Entorno.Nombre;
            dlg.RestoreDirectory = true;
            if (!dlg.ShowDialog(Application.Current.MainWindow).GetValueOrDefault())
            {
                return false;
            }

            ModeloExportar modelo = CrearModelo(acv);
            if (!CExportarFuentes.Exportar(modelo))
            {
                return false;
            }

            Package zip = null;
            try
            {
                zip = Package.Open(dlg.FileName, FileMode.Create);
                EscribirPaquete(zip, modelo, LeerVersion());

                List<FileInfo> archivos = new();
                List<Uri> uris = new();
                List<long> tams = new();
                ListarAdjuntos(acv, archivos, uris, tams);
                if (archivos.Count > 0)
                {
                    VPaquetes wnd = new VPaquetes(archivos, uris, tams, ref zip);
                    wnd.Owner = Application.Current.MainWindow;
                    if (!wnd.ShowDialog().GetValueOrDefault())
                    {
                        // A cancelled package is not left half written.
                        zip.Close();
                        zip = null;
                        File.Delete(dlg.FileName);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                zip?.Close();
            }
            return true;
        }

        /// <summary>
        /// The export model of one life cycle, with an empty set of user datasets for
        /// CExportarFuentes to fill.
        /// </summary>
        internal static ModeloExportar CrearModelo(DatasetACV acv)
        {
            ModeloExportar modelo = new ModeloExportar();
            modelo.Datasets = new DatasetsUsuario();
            modelo.ACVs.Add(acv);
            return modelo;
        }

        /// <summary>
        /// The program version of versionaire.json ("a.b.c.d") as the four bytes of /VERSION.
        /// </summary>
        internal static byte[] LeerVersion()
        {
            string[] aux = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))["Version"].Split('.');
            return new byte[] { byte.Parse(aux[0]), byte.Parse(aux[1]), byte.Parse(aux[2]), byte.Parse(aux[3]) };
        }

        /// <summary>
        /// Writes the /VERSION part and the JSON part of the model.
        /// </summary>
        internal static void EscribirPaquete(Package zip, ModeloExportar modelo, byte[] version)
        {
            PackagePart parteVersion = zip.CreatePart(PackUriHelper.CreatePartUri(new Uri("/VERSION", UriKind.Relative)), "application/octet-stream", CompressionOption.NotCompressed);
            using (Stream s = parteVersion.GetStream())
            {
                s.Write(version, 0, 4);
            }

            PackagePart parteDatos = zip.CreatePart(PackUriHelper.CreatePartUri(new Uri("/datos.json", UriKind.Relative)), "application/json", CompressionOption.Normal);
            using (Stream s = parteDatos.GetStream())
            {
                JsonSerializer.Serialize(s, modelo);
            }
        }

        /// <summary>
        /// Lists the attached files that exist on disk with the part each one goes to, named
        /// "/adjuntos/entorno,adjunto,elemento.ext" as VPaquetes unpacks them; an attachment of the
        /// life cycle itself has ushort.MaxValue as its element.
        /// </summary>
        internal static void ListarAdjuntos(DatasetACV acv, List<FileInfo> archivos, List<Uri> uris, List<long> tams)
        {
            if (acv.Entorno.EntornoDocumentoAdjuntoFK != null)
            {
                foreach (EntornoDocumentoAdjunto doc in acv.Entorno.EntornoDocumentoAdjuntoFK)
                {
                    AñadirAdjunto(acv.Entorno.Id, doc.Id, ushort.MaxValue, doc.Direccion, archivos, uris, tams);
                }
            }
            if (acv.Elementos == null)
            {
                return;
            }
            foreach (Elemento elemento in acv.Elementos)
            {
                if (elemento.DocumentoAdjuntoFK == null)
                {
                    continue;
                }
                foreach (DocumentoAdjunto doc in elemento.DocumentoAdjuntoFK)
                {
                    AñadirAdjunto(acv.Entorno.Id, doc.Id, doc.IdElemento, doc.Direccion, archivos, uris, tams);
                }
            }
        }

        static void AñadirAdjunto(ushort idEntorno, ushort idAdjunto, ushort idElemento, string direccion, List<FileInfo> archivos, List<Uri> uris, List<long> tams)
        {
            if (string.IsNullOrEmpty(direccion) || !File.Exists(direccion))
            {
                return;
            }
            FileInfo archivo = new FileInfo(direccion);
            archivos.Add(archivo);
            uris.Add(new Uri("/adjuntos/" + idEntorno + "," + idAdjunto + "," + idElemento + archivo.Extension, UriKind.Relative));
            tams.Add(archivo.Length);
        }
    }
}
