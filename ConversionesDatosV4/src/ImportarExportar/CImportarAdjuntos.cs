/*
 * Gets a folder for a package's attached files, saves them there, and deletes them again after a
 * failed import. GetRutaDestino asks for a folder only when the package has attachment parts and
 * rewrites a mapped network drive path to its share path. GuardarAdjuntos then runs the modal
 * window that stores the files, and Limpiar removes the listed files.
 */
using GEnums;
using GMsj;
using Traductor;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Management;
using System.Windows.Forms;
using System.Windows;
using Forms = System.Windows.Forms;
using DataSetsBase;

using System;
using BDFuentes.ClasesInternas;


namespace ImportarExportar{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal static class CImportarAdjuntos
    {
        #region FUNCIONES_IMPORTAR_PACKAGE_ACVA



        /// <summary>
        /// Returns true with ruta unchanged when there are no attachments; a cancelled dialog
        /// leaves ruta null and returns false.
        /// </summary>
        public static bool GetRutaDestino(Package zip, ref string ruta){
			bool haveAdjuntos = false;
            foreach(var part in zip.GetParts()){
				// Attachment parts live under the /adjuntos, /externo and /interno part URIs.
				if(part.Uri.OriginalString.StartsWith("/adjuntos") || part.Uri.OriginalString.StartsWith("/externo") || part.Uri.OriginalString.StartsWith("/interno")){
					haveAdjuntos = true;
                    break;
				}
			}

			if(haveAdjuntos){
				using FolderBrowserDialog dlg = new();
				dlg.Description = ResC.Cadena("Select destination folder for attached files");
				if(dlg.ShowDialog(new WrapperHwnd()) == DialogResult.OK){
					ruta = dlg.SelectedPath;
				}
			} else {
				return true;
			}
				
			return ruta != null ? TraducirARutaDeRed(ref ruta) : false;
        }

        /// <summary>
        /// Lets the Windows Forms folder dialog use the WPF main window as its owner.
        /// </summary>
        private class WrapperHwnd : IWin32Window
        {
            public IntPtr Handle
            {
                get{
					var helper = new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow);
					return helper.Handle;
				}
            }
        }

		static bool TraducirARutaDeRed(ref string ruta){
			// A path starting with \\ is already a UNC path.
			if(ruta.StartsWith(@"\\")){
				return true;
			}

			bool red = false;

			try{
				string raiz = System.IO.Directory.GetDirectoryRoot(ruta).ToLower();
				foreach(var unidad in System.IO.DriveInfo.GetDrives()) {
					// Example: "Z:\Datos" on a mapped drive has root "z:\"; WMI is asked for
					// Win32_LogicalDisk='z:', and the path becomes its ProviderName, the share
					// path, followed by "\Datos".
					if(unidad.DriveType == System.IO.DriveType.Network && unidad.RootDirectory.FullName.ToLower() == raiz){
						using(ManagementObject mo = new ManagementObject()){ 
							mo.Path = new ManagementPath(@"Win32_LogicalDisk='" + raiz.Replace(@"\", "") + "'");
							ruta = Convert.ToString(mo["ProviderName"]) + @"\" + ruta.Substring(raiz.Length); 
						}
						red = true;
						break;
					}
				}
			}
			catch(Exception ex){
				MsgBox.Ver(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			// With a SQL Server database only network paths are accepted; otherwise a local path
			// is kept.
			if(!red && PasarelaBD.CEstado.EsSQLServer()){
				MsgBox.Ver(ResC.Cadena("Only files from network drives are allowed with Aire.e online licenses."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
				return false;
			}
			return true;
		}

		public static bool GuardarAdjuntos(List<DatasetACV> entornos, List<string> archivos, Package zip, string rutaAdjuntos){
			Window wnd = new VPaquetes(entornos, archivos, zip, rutaAdjuntos);
			wnd.Owner = System.Windows.Application.Current.MainWindow;
			// Returns false unless the window closes with a true result.
			return wnd.ShowDialog().GetValueOrDefault();
        }
		
		public static void Limpiar(List<string> archivos){
            foreach (var archivo in archivos)
            {
                if (System.IO.File.Exists(archivo))
                {
                    try
                    {
                        // Files that cannot be deleted are left in place without an error.
                        System.IO.File.Delete(archivo);
                    }
                    catch { }
                }
            }
        }
        #endregion
    }
}
