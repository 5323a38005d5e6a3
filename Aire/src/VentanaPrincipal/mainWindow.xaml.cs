using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Aire.Login;
using BaseFuentes;
using DataSetsBase.Base;
using GEnums;
using GMenus;
using GMsj;
using Globales;
using PasarelaBD;
using Traductor;

namespace Aire.VentanaPrincipal
{
    public partial class MainWindow : Window, IBuscable, IAbrirACV, IDisposable
    {
        /// <summary>
        /// Temporizador que cada 4 horas comprueba si la base 
        /// de datos ha sido reseteada 
        /// </summary>
        private readonly DispatcherTimer timer = new();

        /// <summary>
        /// Control con los entornos abiertos
        /// </summary>
        internal CtlEntornosAbiertos ctlEntornos;

        /// <summary>
        /// Inicializa la aplicación principal de Aire
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Iniciar();
        }

        private void Iniciar()
        {
            GCursor.Estado.SetMainContext(Dispatcher);

            // The update check runs only when the program is started with no arguments, since the
            // first entry is the executable itself.
            if (Environment.GetCommandLineArgs().Length == 1)
            {
                if (CActualizar.Actualizar())
                {
                    //Actualizando
                    Close();
                    // Returning here skips login and the rest of start-up while the update
                    // proceeds.
                    return;
                }
            }

            VLogin ventana = new();
            // Message boxes are parented to the login dialog while it is open and moved back to
            // this window at the end of start-up.
            MsgBox.SetVentana(ventana);
            ventana.ShowDialog();
            if (ventana.GetResultado == VLogin.Resultado.Salir)
            {
                Close();
                return;
            }
            //Inicia el evento cuando se pierde la conexion con la base de datos
            GCursor.Estado.EvConexionPerdida += (s, e) =>
            {
                // The event can be raised off the UI thread, so closing is queued on the window's
                // dispatcher.
                Dispatcher.BeginInvoke(Close);
            };

            //Inicia un nuevo timer cada 4 horas que comprueba la base de datos
            if (!CEstado.EsSQLServer())
            {
                timer.Interval = new TimeSpan(4, 0, 0);
                timer.Tick += ComprobarReset_Tick;
                timer.Start();
            }

            // Lee el JSON desde el archivo
            var configuracionVersionAire = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"));

            // Throws if versionaire.json is missing or has no "Version" key, aborting start-up
            // after login.
            Title += $" v{configuracionVersionAire["Version"]} - {CEstado.GetBD()}";
            if (Globales.Sesion.GCSesion.TipoLicencia == TipoLicencia.Lectura)
            {
                Title += " {" + UILocal.Cadena<App>("License type: Air.e read") + " }";
            }
            else if (Globales.Sesion.GCSesion.TipoLicencia == TipoLicencia.Actualizable)
            {
                Title += " {" + UILocal.Cadena<App>("License type: Air.e basic") + " }";
            }

            ctlEntornos = new CtlEntornosAbiertos();
            grid1.Children.Add(ctlEntornos);
            ctlBasesDatos.PrecargarFuentesAsync();
            // The window is shown explicitly only once login and the title are complete.
            Visibility = Visibility.Visible;
            MsgBox.SetVentana(this);
        }

        /// <summary>
        /// Comprueba las bases de datos reseteadas. En caso que fueran reseteadas el programa 
        /// se cierra de manera forzada.
        /// </summary>
        private async void ComprobarReset_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped while the check is awaited so that a slow check cannot overlap the next
                // tick; it is restarted only if both checks pass.
                timer.Stop();
                if (!await Sesion.CContadores.ComprobarReset())
                {
                    if (ctlEntornos != null)
                    {
                        ctlEntornos.Dispose();
                    }

                    ctlEntornos = null;
                    // Closing is refused while the menu is disabled, so it is re-enabled before
                    // Close.
                    ctlMenu.IsEnabled = true;
                    // Marks the close as forced so Cerrar ignores environments that refuse to
                    // close.
                    cierreForzado = true;
                    Close();
                    return;
                }

                if (!Sesion.CContadores.ComprobarContadores(out _))
                {
                    if (ctlEntornos != null)
                    {
                        ctlEntornos.Dispose();
                    }

                    ctlEntornos = null;
                    ctlMenu.IsEnabled = true;
                    cierreForzado = true;
                    Close();
                    return;
                }

                // Any exception is swallowed before this line, leaving the timer stopped for the
                // rest of the session.
                timer.Start();
            }
            catch { }
        }

        /// <summary>
        /// Cierra todas las conexiones en uso y libera los datos en memoria
        /// </summary>
        private bool Cerrar()
        {
            //Detenemos el timer
            timer.Stop();
            // Unhooked so a tick already queued cannot run against released controls.
            timer.Tick -= ComprobarReset_Tick;

            if (ctlBasesDatos != null)
            {
                // Checked first so a refusal leaves every control and connection intact; this
                // check is consulted even on a forced close.
                if (!ctlBasesDatos.ComprobarCierreEcoinvent(cierreForzado))
                {
                    return false;
                }
            }

            if (ctlEntornos != null)
            {
                //Cerramos todos los entornos
                if (!ctlEntornos.CerrarTodo() && !cierreForzado)
                {
                    // On a forced close, environments that fail to close are disposed anyway.
                    return false;
                }

                ctlEntornos.Dispose(); ctlEntornos = null;
            }

            if (ctlBasesDatos != null)
            {
                ctlBasesDatos.Dispose(); ctlBasesDatos = null;
            }

            if (ctlMenu != null)
            {
                ctlMenu.Dispose(); ctlMenu = null;
            }

            //Cerramos todas las bases de datos
            Globales.Fuentes.Cerrar();
            Globales.Sesion.Cerrar();
            CEstado.CerrarDllBaseDatos();
            Globales.FlujosElementales.Cerrar();
            Globales.Unidades.Cerrar();

            return true;
        }

        /// <summary>
        /// Busca un elemento normalmente proveniente de las cuentas privados del usuario
        /// </summary>
        /// <param name="fuente"></param>
        public void Buscar(object fuente) => ctlMenu.Buscar(fuente);

        /// <summary>
        /// Abrir el ciclo de vida correspondiente
        /// </summary>
        /// <param name="idNuevo">Identificador del ciclo de vida a abrir</param>
        public void AbrirACV(ushort idNuevo, bool soloLectura) => ctlEntornos.Abrir(idNuevo, soloLectura);


        #region Eventos del ventana

        /// <summary>
        /// Evento llamado cuando la aplicacion ha soltado una tecla
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ctlEntornos.Cancelar();
            }
        }

        /// <summary>
        /// Evento lanzado cuando se cierra la ventana del programa (Solo en entorno)
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (ctlMenu != null)
            {
                // A disabled menu means an operation is in progress, so the close is cancelled.
                if (ctlMenu.IsEnabled)
                {
                    if (!Cerrar())
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // With no menu, cleanup runs and its result is ignored because closing cannot be
                // cancelled.
                Cerrar();
            }
        }
        #endregion

        #region IDisposable

        private bool disposedValue;
        /// <summary>
        /// Indica la aplicacion esta forzada al cierre por quedarse sin sesiones o por cualquier otro problema
        /// </summary>
        private bool cierreForzado;

        /// <summary>
        /// Destructor provisional de la ventana principal
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against running Cerrar twice when Dispose is called more than once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Cerrar();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Destructor del control MainWindow
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable
    }
}
