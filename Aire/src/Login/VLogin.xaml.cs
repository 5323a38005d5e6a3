/*
 * Runs the startup window. On load it initialises units, the database service, characterization
 * factors, the language and license data on background tasks. It then checks how the previous
 * session closed, the database version, the license and the counters, and either skips straight to
 * preloading or shows the login panel. Progress text reaches the UI through Progress<string>
 * callbacks. Probes of the chosen domain run in a task chain kept one at a time by a one-slot
 * semaphore. The cerrado field (0 startup, 1 login shown, 2 closing) gates probing, icon updates
 * and deferred closing, and the window always ends by closing, with GetResultado telling the
 * outcome.
 */
using ComplementosInterfaz;
using GMsj;
using GEnums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Traductor;

namespace Aire.Login
{
    /// <summary>
    /// Login de Air.e. Si estamos en local saltaremos la pantalla de login
    /// </summary>
    internal partial class VLogin : Window
    {
        private bool cancelable;
        private CancellationTokenSource? ctCancelar = null;
        /// <summary>
        /// Phase flag read atomically through Interlocked: 0 until IniciarLogin sets 1, and
        /// Window_Closing sets 2 once a deferred close has begun. ProbarBasedatos and CambiarIcono
        /// only act while it is 1.
        /// </summary>
        private int cerrado = 0;

        /// <summary>
        /// Stays Salir on every failure or user exit; only CambiarAPantallaBienvenida sets Cerrar,
        /// after preloading succeeded.
        /// </summary>
        public Resultado GetResultado { get; set; } = Resultado.Salir;

        /// <summary>
        /// Último proceso en cuanto a comprobaciones y demás
        /// </summary>
        private DateTime? refFechaEjecucion = null;

        /// <summary>
        /// One-slot semaphore: each database probe in SetDominioEv holds it, and Window_Closing
        /// waits on it so the window never closes while a probe is running.
        /// </summary>
        private readonly SemaphoreSlim mutexProbar = new(1);
        /// <summary>
        /// Read once when the window is built, so a later change to App.EnEspañol, such as the
        /// stored language applied in Arrancar, does not change this value.
        /// </summary>
        private readonly bool confEspañol = App.EnEspañol; //Idioma desde la configuración externa

        /// <summary>
        /// Defaults to the LOCAL domain until IniciarLogin or SaltarLogin replaces it with the
        /// saved configuration. Its ExtServidor being non-null marks a REST connection.
        /// </summary>
        private DataSetsBase.Base.Configuracion conf = new() { Idx = 1, BaseDatos = "LOCAL" }; // configuración de PC guardados en archivo

        /// <summary>
        /// Captured on the UI thread in Iniciar so the last preload continuation can touch
        /// controls.
        /// </summary>
        private TaskScheduler? uiContext; //Contexto de control

        /// <summary>
        /// Result the window leaves behind when it closes.
        /// </summary>
        public enum Resultado
        {
            Cerrar,
            Salir
        }

        public VLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento cargado
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Info panel
            var atributos = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!;
            // versionaire.json is read again in Arrancar and ProbarBasedatos for its VersionBD
            // key. Here only the Version key is shown, prefixed with "v".
            lblVersion.Text = $"v{atributos["Version"]}";
            //Lanzamos...
            Arrancar();
            //Eventos
            GCursor.Estado.EvConexionPerdida += new((_, _) =>
            {
                // The connection-lost event may be raised off the UI thread, so Close is queued on
                // the dispatcher.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    //se cierra el programa si se pierde la conexion a red
                    Close();
                }));
            });
        }

        /// <summary>
        /// Evento de se va a cerrar la ventana
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A close request while cancelable is set is refused once: the flag is cleared and the
            // close button disabled, so the next request goes through.
            if (cancelable)
            {
                cancelable = false;
                btCerrar.IsEnabled = false;
                e.Cancel = true;
            }
            else if (cerrado == 1)
            {
                // With the login panel shown, closing is deferred. Any running probe is cancelled
                // and the phase moves to 2, which stops further probes and icon updates. The
                // window is disabled and this close is cancelled.
                ctCancelar?.Cancel();
                ctCancelar = null;
                Interlocked.Exchange(ref cerrado, 2);
                IsEnabled = false;
                e.Cancel = true;

                // Waits for the probe semaphore on the thread pool to avoid blocking the UI, then
                // releases it and closes again on the UI thread. That second Closing call passes
                // through because cerrado is now 2.
                _ = Task.Run(mutexProbar.Wait).ContinueWith((_) =>
                {
                    mutexProbar.Release();
                    Close();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Comenzamos arranque hasta tener todo listo, se ejecuta al cargar
        /// </summary>
        private async void Arrancar()
        {
            // The close button stays disabled until startup checks finish.
            btCerrar.IsEnabled = false;

            // Progress is created on the UI thread, so ActualizarArranque runs there even when
            // Report is called from the background task.
            IProgress<string> estado = new Progress<string>(ActualizarArranque);
            // Shared with both background lambdas: a non-empty error ends startup with a message
            // box, and cerrar ends it silently.
            string error = "";
            bool cerrar = false, licSinExpirar = false;

            await Task.Run(() =>
            {
                estado.Report(UILocal.Cadena<App>("Starting units..."));
                // Each failing step records an error and returns early, skipping every later step.
                if (!Globales.Unidades.Crear())
                {
                    error = "DatasetUnidades fail";
                    return;
                }

                estado.Report(UILocal.Cadena<App>("Starting database service..."));
                // The busy cursor is shown only while the database DLL starts and is switched off
                // on both outcomes.
                GCursor.Estado.ActivarAsync(true);
                if (!PasarelaBD.CEstado.IniciarDllBaseDatos())
                {
                    GCursor.Estado.DesactivarAsync();
                    error = UILocal.Cadena<App>("Database service startup error");
                    return;
                }
                GCursor.Estado.DesactivarAsync();

                estado.Report(UILocal.Cadena<App>("Starting characterization factors..."));
                if (!Globales.FlujosElementales.Crear())
                {
                    error = "DatasetFactores fail";
                    return;
                }

                //Ultimo lenguaje usado
                PasarelaBD.CEstado.SetDominio("LOCAL", false);
                // Stored language code 1 means Spanish, matching the byte written by
                // CambiarIdioma.
                if (PasarelaBD.CUsuario.LeerIdioma() is byte idioma)
                {
                    App.EnEspañol = idioma == 1;
                }

                //Ultimo número de licencia del contador
                string? idm = null;
                string nLicencia = "";
                // The license number is applied on the UI thread through the dispatcher, without
                // waiting for it.
                if (PasarelaBD.CContadores.LeerDatos(ref idm, ref nLicencia))
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        App.SetLicencia(nLicencia);
                    }));
                }
                estado.Report(UILocal.Cadena<App>("Starting session..."));
                Globales.Sesion.Crear();
            });
            if (error.Length != 0)
            {
                //Si se ha producido algún error
                _ = MsgBox.Ver(error, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }

            //Consulta de las bd en el servidor
            List<string> dominios = [];
            await Task.Run(async () =>
            {
                estado.Report(UILocal.Cadena<App>("Starting database..."));
                try
                {
                    //Cierre anterior y version bd
                    byte cierreOkVersion = PasarelaBD.CSesion.ComprobarCierreYVersion(JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!["VersionBD"]);
                    // Result code 1 means the session-status check failed and 2 means the version
                    // check failed. Any other value lets startup continue.
                    if (cierreOkVersion == 1)
                    {
                        throw new Exception(UILocal.Cadena<App>("Error checking database session status"));
                    }

                    if (cierreOkVersion == 2)
                    {
                        throw new Exception(UILocal.Cadena<App>("Error checking version"));
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return;
                }

                estado.Report(UILocal.Cadena<App>("Checking license..."));
                // A failed license check marks the window to close. With no license number at all
                // it returns at once; otherwise the reset check below still runs.
                bool ok = await Sesion.CLicencia.ComprobarLicencia();
                if (!ok)
                {
                    cerrar = true;
                    if (Globales.Sesion.GCSesion.NumeroLicencia.Length == 0)
                    {
                        return;
                    }
                }

                //Comprobamos los reset de las comprobaciones una vez cada día
                ok = await Sesion.CContadores.ComprobarReset(!ok) && ok;
                if (!ok)
                {
                    cerrar = true;
                    return;
                }

                //Comprobamos los contadores de cada ejecución y versión o licencia expirada
                licSinExpirar = Sesion.CContadores.ComprobarContadores(ref refFechaEjecucion);

                //Expiración de la licencia
                if (!licSinExpirar && Globales.Sesion.GCSesion.TipoLicencia != TipoLicencia.Caduca)
                {
                    _ = MsgBox.Ver($"{UILocal.Cadena<App>("s004")}\n\n{UILocal.Cadena<App>("sf257")}{Globales.Sesion.GCSesion.NumeroLicencia}", "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                    cerrar = true;
                    return;
                }

                // A failure to list domains marks the window to close. The lambda ends here
                // anyway.
                ok = await Sesion.CContadores.GetDominios(dominios);
                if (!ok)
                {
                    cerrar = true;
                }
            });
            // cerrado is still 0 here, so these Close calls are not deferred by Window_Closing.
            if (error.Length != 0)
            {
                _ = MsgBox.Ver(error, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }
            else if (cerrar)
            {
                Close();
                return;
            }
            //Aviso de licencia caducada
            if (!licSinExpirar && Globales.Sesion.GCSesion.TipoLicencia == TipoLicencia.Caduca)
            {
                spCaducado.Visibility = Visibility.Visible;
            }
            //Ir a login
            btCerrar.IsEnabled = true;
            //Añadimos los dominios encontrados
            foreach (string ele in dominios)
            {
                cbDominio.Items.Add(ele);
            }
            //Configuración de BD guardada
            if (licSinExpirar && !Globales.Sesion.GCSesion.LicenciaOnline)
            {
                SaltarLogin();
            }
            else
            {
                IniciarLogin();
            }
        }

        /// <summary>
        /// Actualizamos el texto de inicio de sesión
        /// </summary>
        private void ActualizarArranque(string txt)
        {
            lblIniciar.Text = txt;
            // Each progress message replays a 400 ms ease-out height animation from 0 to 20.
            lblIniciar.BeginAnimation(FrameworkElement.HeightProperty, new DoubleAnimation() { From = 0, To = 20, EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut }, Duration = TimeSpan.FromMilliseconds(400) });
        }

        /// <summary>
        /// Iniciar la pantalla de login
        /// </summary>
        private void IniciarLogin()
        {
            //Ocultar la pantalla de iniciar
            pantallaInicio.RaiseEvent(new RoutedEventArgs(GridAnimado.AnimarEvent));

            //Se puede cerrar
            cerrado = 1;
            //Leemos la dirección base del usuario
            PasarelaBD.CSesion.LeerConfiguración(out conf);
            //Idioma
            cbIdioma.SelectedIndex = confEspañol ? 0 : 1;

            //Dominio preferido
            if (cbDominio.Items.Contains(conf.BaseDatos))
            {
                cbDominio.SelectedItem = conf.BaseDatos;
            }
            else
            {
                cbDominio.SelectedIndex = 0;
            }

            //Desactivamos los campos de usuario y contraseña
            if ((string?)cbDominio.SelectedItem == "LOCAL")
            {
                txtPassword.IsEnabled = false;
                txtUsuario.IsEnabled = false;
            }
            //Iniciamos el focus para escribir el nombre
            Focus();
            _ = txtUsuario.Focus();
            // Starts the first connection probe for the selected domain.
            SetDominioEv();
        }

        /// <summary>
        /// Saltar la pantalla login cuando el licenciamiento esta en local
        /// </summary>
        private void SaltarLogin()
        {
            //Ajustamos el idioma
            PasarelaBD.CSesion.LeerConfiguración(out conf);
            // Applies the language read at construction. This also saves it when the selected
            // domain is LOCAL.
            CambiarIdioma(confEspañol);
            //Deshabilitar
            pantallaLogin.IsEnabled = false;
            btCerrar.IsEnabled = false;
            //Ocultamos pantalla inicio
            pantallaInicio.Visibility = Visibility.Hidden;
            //Animar para que le lleguen los cambios de idioma
            pantallaLogin.RaiseEvent(new RoutedEventArgs(GridAnimado.AnimarEvent));
            //Cargamos las precargas
            Iniciar();
        }

        /// <summary>
        /// Comprobar en un uri si podemos conectarnos y la versión
        /// </summary>
        private bool ProbarBasedatos(string dominio)
        {
            bool ok = false;
            // CompareExchange with 1 and 1 only reads the flag atomically. The probe runs only
            // while the login panel is active, and returns false once closing has begun.
            if (Interlocked.CompareExchange(ref cerrado, 1, 1) == 1)
            {
                GCursor.Estado.ActivarAsync(true);

                //Estado de conexión con la bd y versión + licencia
                ctCancelar = new CancellationTokenSource();
                // The token is kept in ctCancelar while Comprobar runs so that a domain change or
                // a close can cancel it. The second argument says whether a REST server is
                // configured.
                ok = PasarelaBD.CEstado.Comprobar(dominio, conf.ExtServidor != null, ctCancelar);
                ctCancelar = null;

                // Only a reachable database gets its version compared with VersionBD from
                // versionaire.json. A mismatch turns ok false and shows a warning.
                if (ok && (ok = PasarelaBD.CSesion.ComprobarVersion(JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!["VersionBD"])) == false)
                {
                    _ = MsgBox.Ver(UILocal.Cadena<App>("Error checking version"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                // The license is read only after connection and version both passed; failing to
                // read it fails the probe.
                if (ok && !Sesion.CLicencia.LeerLicencia())
                {
                    //Leemos de la bd la última licencia
                    ok = false;
                }

                GCursor.Estado.DesactivarAsync();
            }
            return ok;
        }

        /// <summary>
        /// Shows the probe result, skipped once closing has begun. Both credential fields are
        /// disabled first and re-enabled only on success with a non-Demo license on a domain other
        /// than LOCAL.
        /// </summary>
        private void CambiarIcono(bool ok)
        {
            if (Interlocked.CompareExchange(ref cerrado, 1, 1) == 1)
            {
                txtUsuario.IsEnabled = false;
                txtPassword.IsEnabled = false;
                if (ok)
                {
                    imgEstadoEx.Text = "\xf136";//nube ok
                    imgEstadoEx.Foreground = Brushes.DarkGreen;
                    imgEstadoF.Text = "\xf137";//ok
                    imgEstadoF.Foreground = Brushes.ForestGreen;
                    imgEstadoD.Text = "\xf13e";//db ok
                    imgEstadoD.Foreground = Brushes.White;

                    //Usuarios en local no piden contraseña
                    if (Globales.Sesion.GCSesion.TipoLicencia != TipoLicencia.Demo && cbDominio.Text != "LOCAL")
                    {
                        txtUsuario.IsEnabled = true;
                        txtPassword.IsEnabled = true;
                        //Solo si la conexion es por service rest se puede forzar la comprobación de la bd
                        if (conf.ExtServidor != null)
                        {
                            chkForzar.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            chkForzar.IsChecked = false;
                            chkForzar.Visibility = Visibility.Hidden;
                        }
                    }
                    // The accept button is enabled only here. A failed probe leaves it as
                    // CbDominio_TextChanged set it.
                    btAceptar.IsEnabled = true;
                }
                else
                {
                    // On failure the force option is cleared so it cannot carry over into Iniciar.
                    chkForzar.IsChecked = false;
                    chkForzar.Visibility = Visibility.Hidden;
                    imgEstadoEx.Text = "\xf139";
                    imgEstadoEx.Foreground = Brushes.DarkGoldenrod;
                    imgEstadoF.Text = "\xf13a";
                    imgEstadoF.Foreground = Brushes.Gold;
                    imgEstadoD.Text = "\xf13b";
                    imgEstadoD.Foreground = Brushes.Black;
                }
            }
        }

        /// <summary>
        /// Cambia el idioma del usuario para Air.e
        /// </summary>
        private void CambiarIdioma(bool español)
        {
            // Unit strings are reloaded first, and a failure shows an error and closes the window.
            // Factor strings are then switched.
            App.EnEspañol = español;
            if (!Globales.Unidades.GCUnidades.CambiarIdioma())
            {
                _ = MsgBox.Ver(UILocal.Cadena<App>("Error loading language strings for units"), "Air.e LCA", MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
            }
            Globales.FlujosElementales.GCFactores.CambiarIdioma();
            if ((string?)cbDominio.SelectedItem == "LOCAL")
            {
                // Language is persisted only for the LOCAL domain, as 1 for Spanish and 0
                // otherwise.
                PasarelaBD.CUsuario.GuardarIdioma((byte)(español ? 1 : 0));
            }
        }

        private void CbIdioma_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The IsLoaded guard skips selection changes made while the window is still being
            // built. Index 0 means Spanish.
            if (IsLoaded)
            {
                CambiarIdioma(((ComboBox)sender).SelectedIndex == 0);
            }
        }

        #region Eventos y demás
        private void Aceptar_Click(object? sender, RoutedEventArgs? e)
        {
            // Login needs the license to be readable. An empty user name is ignored only while the
            // field is enabled.
            if (!Sesion.CLicencia.LeerLicencia())
            {
                return;
            }
            else if (txtUsuario.Text.Trim().Length == 0 && txtUsuario.IsEnabled)
            {
                return;
            }

            // The busy cursor stays on through a successful login and preload;
            // CambiarAPantallaBienvenida switches it off.
            GCursor.Estado.ActivarAsync(true);
            // A disabled user field, as with LOCAL or a Demo license, skips the credential check.
            if (!txtUsuario.IsEnabled || Globales.Sesion.GCSesion.Usuarios_Conectar(txtUsuario.Text.Trim(), txtPassword.Password))
            {
                if (cbDominio.Text != "LOCAL")
                {
                    //Desencriptando el reloj + comprobar tipoLicencia con la del servidor + comprobrar si es un usuario permitido al cambiar el cbDominio + sobrepasado el numero de cargas por contadores de ejecuciones
                    if (!Sesion.CContadores.ComprobarContadores(ref refFechaEjecucion) && Globales.Sesion.GCSesion.TipoLicencia != TipoLicencia.Caduca)
                    {
                        GCursor.Estado.DesactivarAsync();
                        _ = MsgBox.Ver($"{UILocal.Cadena<App>("s004")}\n\n{UILocal.Cadena<App>("sf257")}{Globales.Sesion.GCSesion.NumeroLicencia}", "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    //Forzar actualización en REST
                    if (conf.ExtServidor != null && chkForzar.IsChecked.GetValueOrDefault())
                    {
                        // Forcing a server check needs an Admin or SuperAdmin user and a Yes to
                        // the warning; anyone else is told and stopped.
                        if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.SuperAdmin || Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Admin)
                        {
                            if (MsgBox.Ver(UILocal.Cadena<App>("Please, ensure that all other Air.e users are disconnected to prevent damage of the data while checking the server."), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                            {
                                GCursor.Estado.DesactivarAsync();
                                return;
                            }
                        }
                        else
                        {
                            _ = MsgBox.Ver(UILocal.Cadena<App>("You need administration permissions in Air.e to force server check."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                            GCursor.Estado.DesactivarAsync();
                            return;
                        }
                    }
                }
                //Iniciar sesion
                pantallaLogin.IsEnabled = false;
                btCerrar.IsEnabled = false;
                pantallaLogin.RaiseEvent(new RoutedEventArgs(GridAnimado.AnimarEvent));
                Iniciar();
            }
            else
            {
                GCursor.Estado.DesactivarAsync();
            }
        }

        /// <summary>
        /// Reprueba la conexión si cambia el dominio
        /// </summary>
        private void CbDominio_TextChanged(object? sender, System.Windows.Controls.SelectionChangedEventArgs? e)
        {
            // Handles a domain change. The accept button is disabled, any running probe is
            // cancelled through its token, and the status icons are reset before a new probe
            // starts.
            if (IsLoaded)
            {
                btAceptar.IsEnabled = false;
                ctCancelar?.Cancel();
                ctCancelar = null;
                imgEstadoEx.Foreground = null;//cache por cada cambio de url
                imgEstadoF.Text = "\xf137";
                imgEstadoF.Foreground = Brushes.White;
                imgEstadoD.Text = "\xe916";//db
                imgEstadoD.Foreground = Brushes.SaddleBrown;
                SetDominioEv();
            }
        }

        private void ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Refresh reuses the domain-change handler with null arguments to probe the same
            // domain again.
            CbDominio_TextChanged(cbDominio, null);
        }

        private void SetDominioEv()
        {
            // The domain is read on the UI thread before the chain starts, so the probe uses the
            // value selected at this moment.
            string dominio = (string)cbDominio.SelectedItem;
            // The semaphore is waited on the thread pool so the UI thread never blocks. Queued
            // probes then run one after another, and Window_Closing waits on the same semaphore.
            _ = Task.Run(() => mutexProbar.Wait()).
                ContinueWith((prev) =>
                {
                    imgEstadoEx.Foreground = null;//cache por cada cambio de url
                    imgEstadoF.Text = "\xf137";
                    imgEstadoF.Foreground = Brushes.White;
                    imgEstadoD.Text = "\xe916";//db
                    imgEstadoD.Foreground = Brushes.SaddleBrown;
                }, TaskScheduler.FromCurrentSynchronizationContext()).
                ContinueWith((prev) => ProbarBasedatos(dominio)).
                ContinueWith((prev) =>
                {
                    // The semaphore is released before Result is read, so a probe that threw still
                    // frees it for the next probe and for closing.
                    mutexProbar.Release();
                    return prev.Result;
                }).
                ContinueWith((ok) =>
                {
                    if (ok.Result)
                    {
                        // A domain is saved as the preferred one only after it passed every check.
                        PasarelaBD.CSesion.GuardarConfiguraciónBD(dominio);
                    }
                    CambiarIcono(ok.Result);
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void Http_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The shell opens the address in the default handler, and any failure to start it
                // is ignored.
                _ = Process.Start(new ProcessStartInfo("Https://www.producer.example") { UseShellExecute = true });
            }
            catch { }
        }
        #endregion

        #region Precarga y entrada
        /// <summary>
        /// Comienza la inicialización de datasets de factores y fuentes
        /// </summary>
        private void Iniciar()
        {
            // Iniciar runs on the UI thread, so the captured scheduler sends the last continuation
            // back to it.
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();

            //Comprobar o no los factores
            bool comprobarFactores = !PasarelaBD.CSesion.GetCierreOK();
            //Si se ha de forzar comprobar los factores
            bool forzarComprobación = chkForzar.IsChecked.GetValueOrDefault();

            //Precargando
            IProgress<string> precarga = new Progress<string>(ActualizarPrecarga);
            _ = Task.Factory.StartNew(() =>
            {
                precarga.Report(UILocal.Cadena<App>("Starting characterization factors..."));
                if (!Globales.FlujosElementales.Cargar())
                {
                    // Invoke blocks the preload task until the error box is shown, and then the
                    // whole chain reports failure.
                    _ = Dispatcher.Invoke(() =>
                    {
                        return MsgBox.Ver("DatasetFactores fail", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    });
                    return false;
                }
                return true;
            }
            ).ContinueWith((ok) => ok.Result && Globales.Fuentes.Crear(precarga, comprobarFactores, forzarComprobación)).
                ContinueWith((ok) =>
                {
                    // Either way the window closes. From the login panel (cerrado 1) that close is
                    // deferred until no probe holds the semaphore.
                    if (ok.Result)
                    {
                        //Factores OK para esta sesión
                        PasarelaBD.CSesion.SetFactoresCorregidos(true);
                        CambiarAPantallaBienvenida();
                    }
                    else
                    {
                        //Error
                        cancelable = false;
                        Close();
                    }
                }, uiContext);
        }

        private void ActualizarPrecarga(string txt)
        {
            lblCargar.Text = txt;
            // Same 400 ms ease-out height animation as ActualizarArranque, on the preload label.
            lblCargar.BeginAnimation(FrameworkElement.HeightProperty, new DoubleAnimation() { From = 0, To = 20, EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut }, Duration = TimeSpan.FromMilliseconds(400) });
        }

        /// <summary>
        /// En vez de abrir la pagian de bienveida lo que hacemos es cerrar esta
        /// </summary>
        private void CambiarAPantallaBienvenida()
        {
            // The cursor made busy in Aceptar_Click is switched off here. GetResultado set to
            // Cerrar marks the successful preload when the window closes.
            GCursor.Estado.DesactivarAsync();
            cancelable = false;
            GetResultado = Resultado.Cerrar;
            Close();
        }
        #endregion
    }
}
