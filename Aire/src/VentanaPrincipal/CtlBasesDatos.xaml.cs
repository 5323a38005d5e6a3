/*
 * A WPF user control that lists the program's data sources and opens each source's editor in a
 * modal window owned by the main window. PrecargarFuentesAsync must run before the button
 * handlers, because it creates the editor controls that they dereference with the null-forgiving
 * operator. It also adds a row for each available Ecoinvent version to the panel sp and subscribes
 * to the user's dataset collection. When an Ecoinvent, ELCD, World Steel or Plastics Europe dialog
 * returns true, the item it returns goes through AbrirPersonalizado to the editor for its section.
 * Dataset changes are debounced through a CancellationTokenSource guarded by a lock, and then
 * impacts are recalculated on the UI thread.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BaseFuentes;
using ComplementosInterfaz;
using BDFuentes.ClasesInternas;
using DataSetsBase.Fuentes_Comunes;
using Ecoinvent;
using ELCD;
using FlujosElementalesDS;
using GEnums;
using Globales;
using static Globales.Sesion;
using Vehiculos;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    /// Lógica de interacción para CtlBasesDatos.xaml
    /// </summary>
    internal partial class CtlBasesDatos : UserControl, IDisposable
    {
        /// <summary>
        /// Holds one CtlEcoinvent per Ecoinvent row, in the same order as the first children of sp,
        /// so that entry i matches sp.Children[i].
        /// </summary>
        private readonly List<CtlEcoinvent> ctlsEcoinvent = [];
        /// <summary>
        /// These three controls and the section editors below stay null until PrecargarFuentesAsync
        /// creates them.
        /// </summary>
        private CtlELCD? ctlELCD;
        private CtlELCD? ctlWorldSteel;
        private CtlELCD? ctlPlasticsEurope;
        private CtlDuracion? ctlAlmacenes;
        private CtlDuracion? ctlCombustibles;
        private CtlDuracion? ctlEnergias;
        private CtlFlujosElementales? ctlFlujosElementales;
        private CtlDuracion? ctlMateriasPrimas;
        private CtlDuracion? ctlResiduos;
        private CtlDuracion? ctlServicios;
        private CtlDuracion? ctlUsosTerreno;
        private CtlVehiculos? ctlVehiculos;

        public CtlBasesDatos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by every Ecoinvent row. The cast expects the sending button's Tag to hold a
        /// CtlEcoinvent, and a non-Button sender throws InvalidCastException.
        /// </summary>
        private void FbtEcoinvent_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            Ventana v = new(
                (CtlEcoinvent)button!.Tag)
            {
                Owner = Application.Current.MainWindow,
                Icon = new BitmapImage(new Uri(
                    "pack://application:,,,/Resources/ecoinvent_ico.png",
                    UriKind.Absolute))
            };

            // ShowDialog returns bool?, so a result of false or null opens nothing further.
            if (v.ShowDialog() == true)
            {
                // The Tag is read again after the dialog closes, and its GetPersonalizado result
                // decides which editor opens next.
                AbrirPersonalizado(((CtlEcoinvent)button!.Tag).GetPersonalizado());
            }
        }

        private void FbtELCD_Click(object sender, RoutedEventArgs e)
        {
            // The icon dictionary is loaded from the ComplementosInterfaz assembly on every click,
            // and the icon is taken from it by key.
            ResourceDictionary iconos = new()
            {
                Source = new Uri(
                    "pack://application:,,,/ComplementosInterfaz;component/Resources/IconosFuentes.xaml",
                    UriKind.Absolute)
            };

            // Relies on PrecargarFuentesAsync having set ctlELCD already.
            Ventana v = new(ctlELCD!)
            {
                Owner = Application.Current.MainWindow,
                Icon = (ImageSource)iconos["ico_elcd"]
            };
            if (v.ShowDialog() == true)
            {
                AbrirPersonalizado(ctlELCD!.GetPersonalizado());
            }
        }

        /// <summary>
        /// Same flow as FbtELCD_Click, using the World Steel control and its icon key.
        /// </summary>
        private void FbtWorldSteel_Click(object sender, RoutedEventArgs e)
        {
            ResourceDictionary iconos = new()
            {
                Source = new Uri(
                    "pack://application:,,,/ComplementosInterfaz;component/Resources/IconosFuentes.xaml",
                    UriKind.Absolute)
            };

            Ventana v = new(ctlWorldSteel!)
            {
                Owner = Application.Current.MainWindow,
                Icon = (ImageSource)iconos["ico_worldsteel"]
            };
            if (v.ShowDialog() == true)
            {
                AbrirPersonalizado(ctlWorldSteel!.GetPersonalizado());
            }
        }

        /// <summary>
        /// Same flow as FbtELCD_Click, using the Plastics Europe control and its icon key.
        /// </summary>
        private void FbtPlasticsEurope_Click(object sender, RoutedEventArgs e)
        {
            ResourceDictionary iconos = new()
            {
                Source = new Uri(
                    "pack://application:,,,/ComplementosInterfaz;component/Resources/IconosFuentes.xaml",
                    UriKind.Absolute)
            };

            Ventana v = new(ctlPlasticsEurope!)
            {
                Owner = Application.Current.MainWindow,
                Icon = (ImageSource)iconos["ico_plastics_europe"]
            };
            if (v.ShowDialog() == true)
            {
                AbrirPersonalizado(ctlPlasticsEurope!.GetPersonalizado());
            }
        }

        /// <summary>
        /// These section handlers pass no source, so the editor's SetIdPersonalizada receives null.
        /// </summary>
        private void FbtAlmacenes_Click(object sender, RoutedEventArgs e)
        {
            AbrirAlmacenes();
        }

        private void FbtCombustibles_Click(object sender, RoutedEventArgs e)
        {
            AbrirCombustibles();
        }

        private void FbtEnergias_Click(object sender, RoutedEventArgs e)
        {
            AbrirEnergias();
        }

        private void FbtFlujos_Click(object sender, RoutedEventArgs e)
        {
            AbrirFlujosElementales();
        }

        private void FbtMaterias_Click(object sender, RoutedEventArgs e)
        {
            AbrirMaterias();
        }

        private void FbtResiduos_Click(object sender, RoutedEventArgs e)
        {
            AbrirResiduos();
        }

        private void FbtServicios_Click(object sender, RoutedEventArgs e)
        {
            AbrirServicios();
        }

        private void FbtUsosTerreno_Click(object sender, RoutedEventArgs e)
        {
            AbrirUsosTerreno();
        }

        private void FbtVehiculos_Click(object sender, RoutedEventArgs e)
        {
            AbrirVehiculos();
        }

        #region Disposicion
        private bool disposedValue;

        /// <summary>
        /// Follows the standard dispose pattern. The work runs once, guarded by disposedValue,
        /// which is set even when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Cancelling the pending token makes a waiting Task.Delay in DATOS_Ev throw
                    // TaskCanceledException. That task catches the exception and queues no
                    // Recalcular.
                    using (var l = lockRefresco.EnterScope())
                    {
                        refrescoEnEspera?.Cancel();
                        refrescoEnEspera = null;
                    }

                    // Empties the list one element at a time from index 0, dropping its references
                    // to each CtlEcoinvent.
                    while (ctlsEcoinvent.Count != 0)
                    {
                        ctlsEcoinvent[0] = null!;
                        ctlsEcoinvent.RemoveAt(0);
                    }

                    ctlAlmacenes?.Dispose();
                    ctlCombustibles?.Dispose();
                    ctlEnergias?.Dispose();
                    ctlMateriasPrimas?.Dispose();
                    ctlResiduos?.Dispose();
                    ctlServicios?.Dispose();
                    ctlUsosTerreno?.Dispose();
                    ctlVehiculos?.Dispose();

                    // Detaches the two handlers attached in PrecargarFuentesAsync, but only when
                    // the global source container exists.
                    if (Globales.Fuentes.GCFuentes is not null)
                    {
                        Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged
                        -= DATOS_Ev;
                        Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged
                            -= DATOS_Ev;
                    }

                    // Cancels again, in case an event raised before the handlers were detached
                    // scheduled a new refresh after the first cancellation.
                    using (var l = lockRefresco.EnterScope())
                    {
                        refrescoEnEspera?.Cancel();
                        refrescoEnEspera = null;
                    }
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// true forces a white foreground on the named element ctl. false clears that local value
        /// so that styled or inherited foreground applies again.
        /// </summary>
        public void SetFondo(bool on)
        {
            if (on)
            {
                ctl.Foreground = Brushes.White;
            }
            else
            {
                ctl.ClearValue(Control.ForegroundProperty);
            }
        }

        /// <summary>
        /// Because this is async void, callers cannot await it and cannot observe its exceptions.
        /// An installed Ecoinvent version is always added. A missing one is added only if
        /// DisponibleAsync reports it available. For example, with versions [a, b, c] where b is
        /// neither installed nor available, the rows for a and c sit at indexes 0 and 1, and the
        /// separator goes at index 2.
        /// </summary>
        public async void PrecargarFuentesAsync()
        {
            if (GCSesion.LicenciaConEcoinvent())
            {
                uint[] ecoinvents = GEnums.VersionEcoinvent.GetLista();
                for (int i = 0; i < ecoinvents.Length; i++)
                {
                    uint version = ecoinvents[i];
                    // onEntorno comes back from the installed-version check and is handed to the
                    // row control.
                    bool tieneEcoinvent = Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(version, out bool onEntorno);
                    if (!tieneEcoinvent)
                    {
                        if (!await CtlBasesDatosEcoinvent.DisponibleAsync(version))
                        {
                            continue;
                        }
                    }

                    // The CtlEcoinvent is added before the row is built, so ctlsEcoinvent[^1] is
                    // the new entry and Count - 1 is the row's index in sp.
                    ctlsEcoinvent.Add(new(version));
                    CtlBasesDatosEcoinvent ctl = new(
                        version,
                        tieneEcoinvent,
                        onEntorno,
                        ctlsEcoinvent[^1],
                        FbtEcoinvent_Click);
                    // Inserting at Count - 1 keeps the rows in version order ahead of the children
                    // that sp already had.
                    sp.Children.Insert(ctlsEcoinvent.Count - 1, ctl);
                    // Binds each row's Tag to sp.Tag, so every row follows whatever Tag the panel
                    // carries.
                    _ = BindingOperations.SetBinding(
                        ctl,
                        FrameworkElement.TagProperty,
                        new Binding("Tag") { Source = sp });
                }
                // The separator goes after the last Ecoinvent row, or at index 0 when no version
                // was added.
                sp.Children.Insert(ctlsEcoinvent.Count, new Separator());
            }

            // These controls exist only once the awaited Ecoinvent checks above have finished.
            ctlELCD = new("ELCD v3.2", Fuentes.GCFuentes.ELCD.GetDS);
            // World Steel and Plastics Europe are cast to CELCD to reach GetDS. An object of
            // another type throws InvalidCastException.
            ctlWorldSteel = new("World Steel", ((CELCD)Fuentes.GCFuentes.WorldSteel).GetDS);
            ctlPlasticsEurope = new("Plastics Europe", ((CELCD)Fuentes.GCFuentes.PlasticsEurope).GetDS);

            ctlAlmacenes = new(GEnums.TipoSeccion.Almacen);
            ctlCombustibles = new(GEnums.TipoSeccion.Combustible);
            ctlEnergias = new(GEnums.TipoSeccion.Energia);
            ctlFlujosElementales = new();
            ctlMateriasPrimas = new(GEnums.TipoSeccion.MateriaPrima);
            ctlResiduos = new(GEnums.TipoSeccion.Residuo);
            ctlServicios = new(GEnums.TipoSeccion.Servicio);
            ctlUsosTerreno = new(GEnums.TipoSeccion.UsoTerreno);
            ctlVehiculos = new();

            // CollectionChanged and PropertyChanged both feed DATOS_Ev, so either event schedules
            // the same debounced refresh.
            Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged +=
                DATOS_Ev;

            Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged +=
                DATOS_Ev;
        }

        /// <summary>
        /// Asks each Ecoinvent row in panel order to close and stops at the first refusal, so later
        /// rows are not asked. With no rows, it returns true.
        /// </summary>
        public bool ComprobarCierreEcoinvent(bool forzado)
        {
            foreach (var i in sp.Children)
            {
                if (i is CtlBasesDatosEcoinvent eco)
                {
                    if (eco.Cerrar(forzado) is false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// lockRefresco guards refrescoEnEspera, which both DATOS_Ev and Dispose replace or cancel.
        /// </summary>
        private readonly Lock lockRefresco = new();
        private CancellationTokenSource? refrescoEnEspera;
        /// <summary>
        /// Debounces refreshes. Each event cancels the previous token and installs its own, so only
        /// the last event in a 500 ms quiet spell reaches Recalcular. For example, with events at
        /// 0, 200 and 400 ms, the first two delays are cancelled and Recalcular runs once, at about
        /// 900 ms.
        /// </summary>
        private void DATOS_Ev(object? sender, EventArgs e)
        {
            // The task captures this local token, so a later replacement of the field does not
            // change which token the task watches.
            CancellationTokenSource copiaToken = new();
            using (var l = lockRefresco.EnterScope())
            {
                refrescoEnEspera?.Cancel();
                refrescoEnEspera = copiaToken;
            }

            _ = Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(500, copiaToken.Token);

                    // This covers a cancellation that arrives just after the delay has completed.
                    if (!copiaToken.IsCancellationRequested)
                    {
                        // Invoke runs Recalcular on the UI thread and blocks the pool thread until
                        // it returns.
                        this.Dispatcher.Invoke(() =>
                        {
                            Recalcular();
                        });
                    }
                }
                catch (TaskCanceledException) { }
            });
        }

        /// <summary>
        /// Impacts are recalculated only when the main window's ctlEntornos has an active life
        /// cycle. The cast requires the application's main window to be a MainWindow.
        /// </summary>
        private static void Recalcular()
        {
            if (((MainWindow)Application.Current.MainWindow).ctlEntornos.GetCicloVidaActivo() is not null)
            {
                ((MainWindow)Application.Current.MainWindow).ctlEntornos.ActualizarImpactos();
            }
        }

        /// <summary>
        /// A FuenteBase goes to the editor for its Seccion, and any other section is ignored. Any
        /// other non-null object is cast to Compuesto, and its Id opens the elementary-flow editor;
        /// a non-Compuesto throws InvalidCastException. null does nothing.
        /// </summary>
        private void AbrirPersonalizado(object flujo)
        {
            if (flujo is FuenteBase fuente)
            {
                switch (fuente.Seccion)
                {
                    case TipoSeccion.Almacen:
                        AbrirAlmacenes(fuente);
                        break;

                    case TipoSeccion.Combustible:
                        AbrirCombustibles(fuente);
                        break;

                    case TipoSeccion.Energia:
                        AbrirEnergias(fuente);
                        break;

                    case TipoSeccion.MateriaPrima:
                        AbrirMaterias(fuente);
                        break;

                    case TipoSeccion.Residuo:
                        AbrirResiduos(fuente);
                        break;

                    case TipoSeccion.Servicio:
                        AbrirServicios(fuente);
                        break;

                    case TipoSeccion.UsoTerreno:
                        AbrirUsosTerreno(fuente);
                        break;

                    case TipoSeccion.Vehiculo:
                        AbrirVehiculos(fuente);
                        break;

                    default:
                        return;
                }
            }
            else if (flujo is not null)
            {
                AbrirFlujosElementales(((Compuesto)flujo).Id);
            }
        }

        /// <summary>
        /// The editor instance is reused for every opening, so the source, or null, is set on it
        /// each time before the modal window is shown.
        /// </summary>
        private void AbrirAlmacenes(FuenteBase? fuente = null)
        {
            ctlAlmacenes!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlAlmacenes!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirCombustibles(FuenteBase? fuente = null)
        {
            ctlCombustibles!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlCombustibles!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirEnergias(FuenteBase? fuente = null)
        {
            ctlEnergias!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlEnergias!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        /// <summary>
        /// Differs from the other openers in taking a uint? identifier instead of a FuenteBase.
        /// </summary>
        private void AbrirFlujosElementales(uint? id = null)
        {
            ctlFlujosElementales!.SetIdPersonalizada(id);
            Ventana v = new(ctlFlujosElementales!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirMaterias(FuenteBase? fuente = null)
        {
            ctlMateriasPrimas!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlMateriasPrimas!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirResiduos(FuenteBase? fuente = null)
        {
            ctlResiduos!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlResiduos)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirServicios(FuenteBase? fuente = null)
        {
            ctlServicios!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlServicios!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirUsosTerreno(FuenteBase? fuente = null)
        {
            ctlUsosTerreno!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlUsosTerreno!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }

        private void AbrirVehiculos(FuenteBase? fuente = null)
        {
            ctlVehiculos!.SetIdPersonalizada(fuente);
            Ventana v = new(ctlVehiculos!)
            {
                Owner = Application.Current.MainWindow
            };
            v.ShowDialog();
        }
    }
}
