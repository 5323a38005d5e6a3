/*
 * Starts the update checker BuscarActualizacion.exe from the current directory after deleting old
 * copies of its files in the temp folder. Returns true once the process has started, or shows the
 * error through MsgBox and returns false.
 */
using GMsj;
using System;
using System.Diagnostics;
using System.IO;
using Traductor;
using MessageBox = GMsj.MsgBox;

namespace Aire.VentanaPrincipal
{
    class CActualizar
    {
        static public bool Actualizar()
        {
            try
            {
                // Each deletion has its own try, so a missing or locked file does not stop the
                // launch.
                File.Delete(Path.GetTempPath() + "\\buscaractualizacion.exe");
            }
            catch { }
            try
            {
                File.Delete(Path.GetTempPath() + "\\unrar.dll");
            }
            catch { }

            Process myProcess = new();
            myProcess.StartInfo.FileName = "BuscarActualizacion.exe";
            myProcess.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
            myProcess.StartInfo.UseShellExecute = true;
            try
            {
                myProcess.Start();
            }
            catch (Exception ex)
            {
                try
                {
                    myProcess.Close();
                }
                catch { }
                MessageBox.Ver(ex.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return false;
            }
            // Close only frees this Process object; the launched program keeps running.
            myProcess.Close();
            return true;
        }
    }
}
