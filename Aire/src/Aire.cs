/*
 * Starts the WPF application only when no other "aire" process is running and no
 * "buscaractualizacion" process is still running, then sets the main window, hooks global
 * exception handlers and picks English or Spanish from the UI culture. All three handlers send an
 * exception to LogUnhandledException on the dispatcher thread. That method builds a diagnostic
 * text with the assembly and package versions, shows it modally in WExcepcion, and then shuts the
 * application down. WExcepcion posts that text together with the licence set through SetLicencia,
 * or with the machine name when none was set.
 */
using GMsj;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Traductor;

namespace Aire
{
    public partial class App : Application
    {
        static string licencia = "";

        static bool enEspañol = false;
        public static bool EnEspañol
        {
            get { return enEspañol; }
            set
            {
                enEspañol = value;
                // Keeps the region part of the current UI culture name, e.g. "es-ES" gives "-ES",
                // so only the language switches; a name without a region gives the neutral
                // language.
                string[] partes = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Split('-', 2);
                string sufijo = (partes.Length > 1) ? "-" + partes[1] : "";
                System.Threading.Thread.CurrentThread.CurrentUICulture = (!enEspañol) ? new CultureInfo("en" + sufijo) : new CultureInfo("es" + sufijo);
                ResC.CambiarIdioma();
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // The returned list includes this process, so more than one entry means another
            // instance is already open.
            if (Process.GetProcessesByName("aire").Length > 1)
            {
                Shutdown();
                return;
            }
            // Checks at most three times (nVeces 0, 1 and 2), sleeping one second after each
            // failed check; if the updater is still running when nVeces reaches 3, the application
            // quits.
            for (byte nVeces = 0; nVeces < 4; nVeces++)
            {
                if (nVeces == 3)
                {
                    Shutdown();
                    return;
                }
                if (Process.GetProcessesByName("buscaractualizacion").Length == 0)
                    break;
                System.Threading.Thread.Sleep(1000);
            }

            StartupUri = new Uri("VentanaPrincipal/MainWindow.xaml", UriKind.Relative);

            // Hooked before base.OnStartup opens the StartupUri window, so failures while loading
            // the main window are reported too.
            Excepciones();

            // Makes es-ES the default Language of every FrameworkElement, which governs binding
            // formatting independently of the English or Spanish choice below.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                    typeof(FrameworkElement),
                    new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage("es-ES")));

            // Spanish, Catalan, Galician and Basque UI languages all select Spanish; the EnEspañol
            // setter then rewrites the thread culture.
            if (new[] { "es", "ca", "gl", "eu" }.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName))
                EnEspañol = true;
            else
                EnEspañol = false;
            base.OnStartup(e);
        }

        void Excepciones()
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) =>
            {
                // This event can be raised on any thread, so Invoke moves the report onto the UI
                // thread, where the window can be created.
                Dispatcher.Invoke(new Action(() => LogUnhandledException((Exception)e.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException")));
            };

            // Unhandled exceptions
            DispatcherUnhandledException += (s, e) =>
            {
                Dispatcher.Invoke(new Action(() => LogUnhandledException(e.Exception, "Application.Current.DispatcherUnhandledException")));
                // Marked handled so WPF does not end the process on its own; LogUnhandledException
                // shuts down once the dialog is closed.
                e.Handled = true;
            };

            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) =>
            {
                Dispatcher.Invoke(new Action(() => LogUnhandledException(e.Exception, "TaskScheduler.UnobservedTaskException")));
                e.SetObserved();
            };
        }

        // Unhandled exceptions
        void LogUnhandledException(System.Exception exception, string source)
        {
            string message = "Air.e launched an unexpected exception and will shutdown.";
            message += "\nUnhandled exception (" + source + ").";
            // Each version lookup has its own try, so a failure adds its error text to the message
            // instead of losing the whole report.
            try
            {
                var assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName();

                message += string.Format(" In {0} version {1}", assemblyName.Name, assemblyName.Version);
            }
            catch (Exception ex)
            {
                message += "\nException in LogUnhandledException:\n\n" + ex.Message + "\n\n" + ex.StackTrace;
            }
            try
            {
                // The file is read from the current directory; a missing file or missing "Version"
                // key throws and is caught below.
                Dictionary<string, string> versionInfo = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!;
                message += ", package version " + versionInfo["Version"];
            }
            catch (Exception ex)
            {
                message += "\nException in LogUnhandledException:\n\n" + ex.Message + "\n\n" + ex.StackTrace;
            }
            XamlParseException? xpe = exception as XamlParseException;
            if (xpe != null)
                message += "\n" + xpe.BaseUri?.AbsoluteUri;
            message += $"\n\n{exception}";
            // ShowDialog blocks until the user closes the window, so the shutdown below waits for
            // it.
            new WExcepcion(licencia, message).ShowDialog();
            CSesion.SetFactoresCorregidos(false);
            try
            {
                Current.Shutdown();
            }
            catch { }
        }

        public static void SetLicencia(string licencia)
        {
            App.licencia = licencia;
        }
    }

    public partial class WExcepcion : Window
    {
        private readonly string licencia;
        public WExcepcion(string licencia, string txt)
        {
            InitializeComponent();
            // The "&" replacement matters because EnviarAsync appends this text unencoded to a
            // form body, where an "&" would start a new field.
            this.txt.Text = txt.Replace("'", "¿").Replace("´", "¿").Replace("\"", "¿").Replace("`", "¿").Replace("&", "*");
            this.licencia = (licencia.Length > 0) ? licencia : new Microsoft.VisualBasic.Devices.Computer().Name;
            Iniciar();
        }

        /// <summary>
        /// Sends once as soon as the window opens; the manual send button is shown only if this
        /// attempt fails.
        /// </summary>
        async void Iniciar()
        {
            if (!await EnviarAsync())
                btEnviar.Visibility = Visibility.Visible;
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            System.Threading.Tasks.Task<bool> task = EnviarAsync();
            // Waits up to eight seconds, and success requires both that the task finished in time
            // and that it returned true.
            bool res = task.Wait(8000);
            if (res)
                res = task.Result;
            if (res)
            {
                MessageBox.Show("Diagnoctic information has been sent to Example Software S.L. successfully.", "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                Close();
                return;
            }
            MessageBox.Show("Diagnoctic information couldn't be sent to Example Software S.L.\nPlease, copy the information of this window and send it to support@software.example", "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        async System.Threading.Tasks.Task<bool> EnviarAsync()
        {
            string? res = "";
            try
            {
                // The proxy, if any, is given the current user's default network credentials.
                HttpClientHandler handler = new()
                {
                    DefaultProxyCredentials = System.Net.CredentialCache.DefaultNetworkCredentials
                };

                using var hcli = new System.Net.Http.HttpClient(handler);
                // A request lasting longer than ten seconds throws, and the catch below turns that
                // into false.
                hcli.Timeout = TimeSpan.FromMilliseconds(10000);
                using var content = new System.Net.Http.ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("sn=" + licencia + "&error=" + txt.Text));
                content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");
                using System.Net.Http.HttpResponseMessage myRequest = await hcli.PostAsync("https://www.software.example/licencias/report.php", content).ConfigureAwait(false);
                res = await myRequest.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
                return false;
            }
            // Only a response body of exactly "1" counts as success.
            return (res == "1");
        }
    }
}
