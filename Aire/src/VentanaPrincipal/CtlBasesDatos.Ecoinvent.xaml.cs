/*
 * Shows one Ecoinvent database version as a button with status views, and drives its download and
 * deletion. The tiene and cloud flags hold the state, and Refrescar turns them into the visible
 * view and buttons. FbtDescargar_Click checks disk space, runs a BDExternas.CActualizar whose
 * progress reports feed PbEstado, and on success marks the version as local. FbtBorrar_Click
 * closes the database, deletes its local files and marks it as not available. Cerrar lets the
 * owner ask whether a running download allows closing, and after a finished download or a delete
 * the main window menu refreshes its Ecoinvent list.
 */
using GEnums;
using GMsj;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Traductor;
using MessageBox = GMsj.MsgBox;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    /// Lógica de interacción para CtlBasesDatos.Ecoinvent.xaml
    /// </summary>
    public partial class CtlBasesDatosEcoinvent : UserControl
    {
        /// <summary>
        /// Disk space needed per version in GB, keyed by the same uint version; a version missing
        /// here throws KeyNotFoundException in FbtDescargar_Click.
        /// </summary>
        readonly Dictionary<uint, float> tamañosEcoinvent = new() { { VersionEcoinvent._30800, 6.1f }, { VersionEcoinvent._30901, 8.5f }, { VersionEcoinvent._30a00, 9.8f }, { VersionEcoinvent._30b00, 12.6f }, { VersionEcoinvent._30c00, 13.3f } };
        /// <summary>
        /// Called by Fbt_Click only while the database is available, so the owner never receives
        /// clicks for a missing version.
        /// </summary>
        readonly Action<object, RoutedEventArgs> Click;
        /// <summary>
        /// Together these flags give one of three states in Refrescar (missing, cloud, local); they
        /// change only after a download or a delete.
        /// </summary>
        bool tiene, cloud;
        readonly uint version;
        /// <summary>
        /// Non-null only while a download runs, which is what lets Cerrar refuse to close.
        /// </summary>
        BDExternas.CActualizar? actualizar;
        public CtlBasesDatosEcoinvent(uint version, bool tiene, bool cloud, Ecoinvent.CtlEcoinvent ctl, Action<object, RoutedEventArgs> click)
        {
            InitializeComponent();
            this.version = version;
            this.tiene = tiene;
            this.cloud = cloud;
            Click = click;
            // Shifts the version into the upper 32 bits and adds 1 in the lower, which is the key
            // form GetTxtVersion uses.
            string txtVersion = GEnums.VersionEcoinvent.GetTxtVersion((((ulong)version) << 32) + 1) ?? "";
            txt.Text = $"Ecoinvent v.{txtVersion,-8}";
            txt_peq.Text = txtVersion;
            bt.Tag = ctl;
            // Runs before the auto-resume check below, so the initial state is drawn even if a
            // download then starts.
            Refrescar(false);
            // Restarts automatically for a version that is missing or cloud-only when the download
            // can resume.
            if ((!tiene || cloud) && BDExternas.CActualizar.PuedeContinuar(version))
                FbtDescargar_Click(btDescargar, new RoutedEventArgs());
        }

        /// <summary>
        /// Hides every view and button first, then shows exactly one state; the checks run in
        /// priority order, so tiene=true and cloud=true gives the cloud view, while errorBorrar
        /// wins over both flags.
        /// </summary>
        void Refrescar(bool errorBorrar)
        {
            vwDownload.Visibility = Visibility.Collapsed;
            vwCloud.Visibility = Visibility.Collapsed;
            vwLocal.Visibility = Visibility.Collapsed;
            vwWarning.Visibility = Visibility.Collapsed;
            btDescargar.Visibility = Visibility.Collapsed;
            btBorrar.Visibility = Visibility.Collapsed;

            if (errorBorrar)
            {
                // The error state offers Delete, not Download, so a failed delete can be retried.
                bt.ToolTip = $"{txt.Text}\n{ResC.Cadena("Status: Database not available")}";
                vwWarning.Visibility = Visibility.Visible;
                btBorrar.Visibility = Visibility.Visible;
                return;
            }

            if (!tiene)
            {
                bt.ToolTip = $"{txt.Text}\n{ResC.Cadena("Status: Database not available")}";
                btDescargar.Visibility = Visibility.Visible;
                vwDownload.Visibility = Visibility.Visible;
                return;
            }

            if (cloud)
            {
                bt.ToolTip = $"{txt.Text}\n{ResC.Cadena("Status: Cloud database")}";
                // A cloud version can still be downloaded to become a local one.
                btDescargar.Visibility = Visibility.Visible;
                vwCloud.Visibility = Visibility.Visible;
                return;
            }

            bt.ToolTip = $"{txt.Text}\n{ResC.Cadena("Status: Database on local disk")}";
            btBorrar.Visibility = Visibility.Visible;
            vwLocal.Visibility = Visibility.Visible;
        }

        public static async Task<bool> DisponibleAsync(uint version)
        {
            return await BDExternas.CDescargas.DisponibleAsync(version);
        }

        /// <summary>
        /// Returns whether the owner may close; when the download refuses and forzar is false, the
        /// user is told that installation is still running.
        /// </summary>
        public bool Cerrar(bool forzar)
        {
            // With no download in progress, closing is always allowed.
            bool cerrar = actualizar?.Cerrar(forzar) ?? true;
            if (!forzar && !cerrar)
                _ = MessageBox.Ver(ResC.Cadena("Air.e is installing$$$"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
            return cerrar;
        }

        void Fbt_Click(object sender, RoutedEventArgs e)
        {
            // Ignores clicks while the version is missing, since nothing is available to open.
            if (!tiene)
                return;
            Click?.Invoke(sender, e);
        }

        async void FbtDescargar_Click(object sender, RoutedEventArgs e)
        {
            // Comprobar hay espacio
            float space = tamañosEcoinvent[version];
            // Adds 2.5 GB when neither the _new.7z.hash file nor the _new.7z file is in dbdata,
            // e.g. 6.1 GB becomes 8.6 GB for the first listed version.
            if (!File.Exists($".\\dbdata\\bde{version:x6}_new.7z.hash"))
                if (!File.Exists($".\\dbdata\\bde{version:x6}_new.7z"))
                    space += 2.5f;
            // Integer division rounds free space down to whole GB, so 15.9 GB free counts as 15
            // and fails a 15.1 GB requirement.
            if (new DriveInfo(Directory.GetCurrentDirectory()[..1]).AvailableFreeSpace / (1024 * 1024 * 1024) < space)
            {
                // The XXX placeholder in the translated text receives the required GB, and the
                // version text is appended after it.
                _ = MessageBox.Ver(ResC.Cadena("Not enough disk space").Replace("XXX", $"{space}") + VersionEcoinvent.GetTxtVersion((((ulong)version) << 32) + 1), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Iniciar
            pb.Visibility = Visibility.Visible;
            btDescargar.Visibility = Visibility.Collapsed;
            // Disabled during the download, so the main button cannot be used while files are
            // being written.
            bt.IsEnabled = false;
            // Progress<int> is created on the UI thread, so PbEstado runs there and can update the
            // bar.
            actualizar = new(version, new Progress<int>(PbEstado));
            // A null or empty result means success; any other text is the error message shown to
            // the user.
            string? error = await actualizar.Iniciar();
            // Cleared once finished so Cerrar no longer blocks closing.
            actualizar = null;
            pb.Visibility = Visibility.Collapsed;

            if (!string.IsNullOrEmpty(error))
                _ = MessageBox.Ver(error, "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            else
            {
                // A finished download always leaves a local copy, so the cloud flag is cleared.
                tiene = true;
                cloud = false;
                try
                {
                    // Toast failures are swallowed, so a notification problem never stops the
                    // refresh below.
                    new Microsoft.Toolkit.Uwp.Notifications.ToastContentBuilder().
                        AddText(ResC.Cadena("Ecoinvent setup has finished")).
                        AddText("Ecoinvent " + VersionEcoinvent.GetTxtVersion((((ulong)version) << 32) + 1) + " " + ResC.Cadena("is ready to use.")).
                        Show();
                }
                catch { }
            }

            // Runs after both outcomes; on error the flags are unchanged, so the previous state
            // comes back.
            bt.IsEnabled = true;
            Refrescar(false);
            (Application.Current.MainWindow as MainWindow)?.ctlMenu.RefrescarEcoinvent();
        }

        /// <summary>
        /// The codes -2, -3 and -4 only change the bar's mode and colour; -4 stops the animation
        /// but keeps the last value, and any other number is set as the bar value.
        /// </summary>
        void PbEstado(int valor)
        {
            switch (valor)
            {
                case -2:
                    pb.IsIndeterminate = true;
                    pb.Foreground = Brushes.DeepSkyBlue;
                    break;
                case -3:
                    pb.IsIndeterminate = true;
                    pb.Foreground = Brushes.LimeGreen;
                    break;
                case -4:
                    pb.IsIndeterminate = false;
                    pb.Foreground = Brushes.YellowGreen;
                    break;
                default:
                    pb.IsIndeterminate = false;
                    pb.Value = valor;
                    pb.Foreground = Brushes.DodgerBlue;
                    break;
            }
        }

        void FbtBorrar_Click(object sender, RoutedEventArgs e)
        {
            // Only an explicit No cancels; any other result goes on with the delete.
            if (MessageBox.Ver(ResC.Cadena("If you delete this database$$$"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                return;

            // The database is closed first, because the file cannot be deleted while it is open.
            PasarelaBD.CBDExternas.CerrarBD(version);
            if (File.Exists($".\\dbdata\\ecoinvent{version:x6}.db"))
            {
                try
                {
                    File.Delete($".\\dbdata\\ecoinvent{version:x6}.db");
                }
                catch (Exception ex)
                {
                    _ = MessageBox.Ver(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Information);
                    // On a failed delete the control shows a warning with Delete still available
                    // for another try.
                    tiene = false;
                    Refrescar(true);
                    return;
                }
            }
            // The two database files are deleted in turn; a failure on the first returns before
            // the second is tried.
            if (File.Exists($".\\dbdata\\ecoinventc{version:x6}.db"))
            {
                try
                {
                    File.Delete($".\\dbdata\\ecoinventc{version:x6}.db");
                }
                catch (Exception ex)
                {
                    _ = MessageBox.Ver(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Information);
                    tiene = false;
                    Refrescar(true);
                    return;
                }
            }

            _ = MessageBox.Ver(ResC.Cadena("Ecoinvent disk space freed."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
            // After both files are gone the version counts as missing, so Refrescar offers
            // Download again.
            tiene = false;
            Refrescar(false);
            (Application.Current.MainWindow as MainWindow)!.ctlMenu.RefrescarEcoinvent();
        }
    }
}
