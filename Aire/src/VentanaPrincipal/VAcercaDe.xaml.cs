/*
 * Fills the about window when it loads: the version from versionaire.json, the session's license
 * number and type, usage counters, Ecoinvent availability per version, and the changelog text. The
 * license-type label is chosen first by license kind, then replaced for SQL Server with an online
 * label that includes the maximum number of users. Counters and Ecoinvent data appear only when
 * the session reports them. The two clickable labels open a web link and a mail link through the
 * shell, and any error from either is ignored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using ComplementosInterfaz;
using Ecoinvent;
using GEnums;
using Globales;
using Traductor;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    /// Lógica de interacción para VAcercaDe.xaml
    /// </summary>
    internal partial class VAcercaDe : Ventana
    {
        public VAcercaDe()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Lee el JSON desde el archivo
            var configuracionVersionAire = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"));

            // The JSON must contain a "Version" key, and its value is shown with a "v" prefix.
            lblVersion.Content = $"v{configuracionVersionAire["Version"]}";

            lblLicencia.Content = Globales.Sesion.GCSesion.NumeroLicencia;
            // Caduca and Demo share the annual label, and any other value leaves the label as it
            // was.
            switch (Globales.Sesion.GCSesion.TipoLicencia)
            {
                case TipoLicencia.Actualizable:
                    lblTipo.Content = UILocal.Cadena<App>("License type: Air.e basic");
                    break;
                case TipoLicencia.Caduca:
                case TipoLicencia.Demo:
                    lblTipo.Content = UILocal.Cadena<App>("License type: Air.e annual");
                    break;
                case TipoLicencia.Lectura:
                    lblTipo.Content = UILocal.Cadena<App>("License type: Air.e read");
                    break;
                default:
                    break;
            }

            // On SQL Server this overrides whatever the switch set, for example adding "(5 usr.)"
            // when LeerMaxUsuarios returns 5.
            if (PasarelaBD.CEstado.EsSQLServer())
            {
                //Verificamos cuantas maquinas hay en uso
                ushort maxU = Globales.Sesion.GCSesion.LeerMaxUsuarios();
                lblTipo.Content = $"{UILocal.Cadena<App>("License type: Air.e online")} ({maxU} usr.)";
            }

            //Lee los contadores
            int cuenta_super = 0, cuenta_detalle = 0, cuenta_entorno = 0, cuenta_grafico = 0;
            // Counters are shown only if LeerContadores succeeds, and -1 means unlimited:
            // cuenta_super = -1 gives "Squares: ∞", while 12 gives "Squares: 12".
            if (Globales.Sesion.GCSesion.LeerContadores(ref cuenta_super, ref cuenta_entorno, ref cuenta_grafico, ref cuenta_detalle))
            {
                lblEntornos.Content = $"{UILocal.Cadena<App>("Life cycles:")} {(cuenta_entorno == -1 ? "∞" : cuenta_entorno.ToString())}";
                lblElementos.Content = $"{UILocal.Cadena<App>("Squares:")} {(cuenta_super == -1 ? "∞" : cuenta_super.ToString())}";
                lblGraficos.Content = $"{UILocal.Cadena<App>("Graphic rpt.:")} {(cuenta_grafico == -1 ? "∞" : cuenta_grafico.ToString())}";
                lblDetalle.Content = $"{UILocal.Cadena<App>("Verification rpt.:")} {(cuenta_detalle == -1 ? "∞" : cuenta_detalle.ToString())}";
            }

            if (Globales.Sesion.GCSesion.LicenciaConEcoinvent())
            {
                chkEcoinvent.IsChecked = true;

                Dictionary<string, int> itemsSource = [];
                foreach (uint vers in VersionEcoinvent.GetLista())
                {
                    int res;
                    // Availability code per version: 1 when the version is present and quedan is
                    // true, 0 when it is present but quedan is false, and 2 when the version is
                    // absent.
                    res = Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(vers, out bool quedan)
                        ? quedan ? 1 : 0
                        : 2;
                    // The version goes into the high 32 bits with 1 added, so vers = 3 gives
                    // 0x0000000300000001. Each text must be distinct, because Add rejects
                    // duplicate keys.
                    itemsSource.Add($"v{VersionEcoinvent.GetTxtVersion(((ulong)vers << 32) + 1)}", res);
                }

                cbVersion.DataContext = itemsSource;

                // The first version is preselected only when the list is not empty.
                if (itemsSource.Count > 0)
                {
                    cbVersion.SelectedIndex = 0;
                }
            }

            // This flag is checked independently of the basic Ecoinvent license.
            if (Globales.Sesion.GCSesion.LicenciaConEcoinventEN15804())
            {
                chkEcoinventEN15804.IsChecked = true;
            }

            Cargarlog();
        }

        private void Label1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // UseShellExecute lets the operating system open the link with its default
                // handler, and any failure is swallowed.
                _ = Process.Start(new ProcessStartInfo("https://www.fabricante.example") { UseShellExecute = true });
            }
            catch { }
        }

        private void Label2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The mail link goes to the default mail client through the shell, and errors are
                // ignored.
                _ = Process.Start(new ProcessStartInfo("mailto:info@fabricante.example") { UseShellExecute = true });
            }
            catch { }
        }

        private void Cargarlog()
        {

            try
            {
                // The relative path depends on the current working directory, and if the file is
                // missing or unreadable the text box stays unchanged.
                StreamReader sr = new("changelog.log");
                TextBox1.Text = sr.ReadToEnd();
                sr.Close();
            }
            catch { }
        }
    }
}
