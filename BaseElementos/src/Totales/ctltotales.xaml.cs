using ComplementosInterfaz;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace BaseElementos.Totales
{
    /// <summary>
    /// Resumen de totales.
    /// </summary>
    public partial class CtlTotales : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// Dependency property para <see cref="Metodo"/>
        /// </summary>
        private static readonly DependencyProperty MetodoProperty = DependencyProperty.Register("Metodo", typeof(GEnums.Metodos),
            typeof(CtlTotales), new PropertyMetadata());

        /// <summary>
        /// Dependency property para <see cref="Impacto"/>
        /// </summary>
        private static readonly DependencyProperty ImpactoProperty = DependencyProperty.Register("Impacto", typeof(GEnums.TipoImpacto),
            typeof(CtlTotales), new PropertyMetadata());
        #endregion

        /// <summary>
        /// Evento de cambiado impacto o método.
        /// </summary>
        private event EventHandler? EvCambiado;

        /// <summary>
        /// Método.
        /// </summary>
        public GEnums.Metodos Metodo
        {
            get { return (GEnums.Metodos)GetValue(MetodoProperty); }
            set { SetValue(MetodoProperty, value); }
        }
        /// <summary>
        /// Impacto.
        /// </summary>
        public GEnums.TipoImpacto Impacto
        {
            get { return (GEnums.TipoImpacto)GetValue(ImpactoProperty); }
            set { SetValue(ImpactoProperty, value); }
        }

        /// <summary>
        /// Si NO se cuenta de forma fósil y biogénica.
        /// </summary>
        public bool SoloHC
        {
            get { return soloHC; }
            set { soloHC = value; Iniciar(); }
        }
        private bool soloHC;

        /// <summary>
        /// Pone el método e impacto.
        /// </summary>
        /// <param name="metodo"></param>
        /// <param name="impacto"></param>
        public static void SetImpactoActivo(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            // These fields are static and shared by every CtlTotales. Each instance's timer copies
            // them into its combos, which keeps all open windows on the same choice.
            impactoActivo = impacto;
            metodoActivo = metodo;
        }
        //Impacto y métodos activos
        private static GEnums.TipoImpacto impactoActivo = GEnums.TipoImpacto.clima;
        private static GEnums.Metodos metodoActivo = GEnums.Metodos.ReCiPe;

        //Totales
        private CResultado totales = new();
        //Dqr
        private double calidad = 3;
        //Dataset flujos
        private DataSetsBase.DatasetACV? dsa;
        //Timer
        private DispatcherTimer? timer;

        /// <summary>
        /// Constructor principal.
        /// </summary>
        public CtlTotales()
        {
            InitializeComponent();
            Iniciar();
        }

        /// <summary>
        /// Iniciar controles.
        /// </summary>
        private void Iniciar()
        {
            GEnums.TipoImpacto impacto = impactoActivo;
            //Mira el metodo activo y lo pone
            cbMetodo.Seleccionar(metodoActivo);
            // The handler is called directly to fill the impact combo for the active method before
            // the control is loaded; it never reads the event args, so null is passed.
            FcbMetodo_SelectionChanged(cbMetodo, null!);
            impactoActivo = impacto;
            //Mira el impacto activo y lo pone
            for (int i = 0; i < cbImpacto.Items.Count; i++)
            {
                // Impacto is set only when the active impact is offered by this method. Otherwise
                // the combo keeps the first item chosen by the method handler and Impacto keeps
                // its default.
                if (cbImpacto.GetImpacto(i) == impactoActivo)
                {
                    cbImpacto.SelectedIndex = i;
                    Impacto = impactoActivo;
                    return;
                }
            }
        }

        /// <summary>
        /// Inicio del control y todos sus elementos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Crea el timer
            if (IsMeasureValid)
            {
                //Activa el timer
                timer = new DispatcherTimer { Interval = new TimeSpan(1000) };
                // The timer is only created when layout was already measured at load time. Without
                // it this instance does not follow changes made by other controls.
                timer.Tick += FTick;
                timer.Start();
            }
        }

        /// <summary>
        /// Fin del control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            //Inactiva el timer
            if (timer != null)
            {
                // Unhooking and dropping the timer stops the dispatcher from ticking into an
                // unloaded control. A later Loaded creates a new one.
                timer.Stop();
                timer.Tick -= FTick;
                timer = null;
            }
        }
        /// <summary>
        /// Timer para ver si te cambian los seleccionados por otros controles.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FTick(object? sender, EventArgs e)
        {   //Se asegura que coincida el metodo
            // Seleccionar raises the method SelectionChanged, which refills the impacts and
            // selects the first one. The impact check below then restores the active impact.
            GEnums.TipoImpacto impacto = impactoActivo;
            if (cbMetodo.SelectedIndex == -1) { cbMetodo.Seleccionar(metodoActivo); }
            else if (cbMetodo.GetMetodo() != metodoActivo) { cbMetodo.Seleccionar(metodoActivo); }
            impactoActivo = impacto;
            //Se asegura que coincida el impacto
            if (cbImpacto.SelectedIndex != -1 && cbImpacto.GetImpacto() == impactoActivo) { return; }
            else
            {
                // If the active impact is not in the list for this method, the current selection
                // is left as it is.
                for (int i = 0; i < cbImpacto.Items.Count; i++)
                {
                    if (cbImpacto.GetImpacto(i) == impactoActivo) { cbImpacto.SelectedIndex = i; return; }
                }
            }
        }

        /// <summary>
        /// Ver cálculos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //Buscamos la ventana del control para reconocer el tab.
            DependencyObject depObj = this;
            // This relies on the control sitting inside a Ventana somewhere up the visual tree.
            while (depObj is not Ventana)
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }
            Ventana ventana = (Ventana)depObj;
            //Buscamos el control de totales del otro tab con el resumen.
            CResultado? totalesResumen = null;
            // Only direct visual children of the window content are searched for the summary
            // control.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount((DependencyObject)ventana.Content); i++)
            {
                if (VisualTreeHelper.GetChild((DependencyObject)ventana.Content, i) is CtlTotales ctlTotalesResumen)
                { totalesResumen = ctlTotalesResumen.totales; break; }
            }
            //Miramos el control de totales del tab1 y el de tab2 (si existe).
            CResultado? totTab1 = null;
            CResultado? totTab2 = null;
            // Only windows with tabs supply per-tab totals. Otherwise both tab totals stay null.
            if (depObj is IConTabControl tc)
            {
                CtlTotales ctlTab1 = null!;

                //Miramos el contenedor del tab1.
                depObj = (DependencyObject)((UserControl)((TabItem)tc.GetTabControl().SelectedItem).Content).Content;
                //Miramos los controles totales del tab1.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    if (VisualTreeHelper.GetChild(depObj, i).GetType() == typeof(CtlTotales))
                    {
                        ctlTab1 = ((CtlTotales)VisualTreeHelper.GetChild(depObj, i));
                        totTab1 = ctlTab1.totales;
                        break;
                    }
                }
                //Si ha encontrado el control de tab1, mira el otro control.
                if (totTab1 != null)
                {
                    //Recorre los hijos de manera cíclica, menos el ctltotales del tab1.
                    List<DependencyObject> ls = [depObj];
                    // Breadth-first walk from the tab1 container. It stops at the first other
                    // CtlTotales. If that control is disabled, the walk still stops and totTab2
                    // stays null.
                    while (ls.Count > 0)
                    {
                        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(ls[0]); i++)
                        {
                            depObj = VisualTreeHelper.GetChild(ls[0], i);
                            //Si es ctltotales y no es el mismo, lo coge.
                            if (depObj.GetType() == typeof(CtlTotales) && depObj != ctlTab1)
                            {
                                if (((CtlTotales)depObj).IsEnabled) { totTab2 = ((CtlTotales)depObj).totales; }
                                ls.Clear(); break;
                            }
                            ls.Add(depObj);
                        }
                        if (ls.Count > 0) { ls.RemoveAt(0); }
                    }
                }
            }

            // The method comes from this control's combo, not from the static active method.
            Window ventanaRes = new VResumen(cbMetodo.GetMetodo(), totalesResumen, totTab1, totTab2,
                SoloHC, dsa!, false) { Owner = Application.Current.MainWindow };
            ventanaRes.ShowDialog();
        }

        /// <summary>
        /// Cambia el método
        /// </summary>
        private void FcbMetodo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // cbMetodo is declared before cbImpacto in the XAML, so its SelectionChanged can fire
            // while cbImpacto is still null during InitializeComponent.
            if (cbMetodo.SelectedIndex != -1 && cbImpacto != null)
            {
                //Limpia impactos
                cbImpacto.Items.Clear();
                //Coge impactos del metodo
                List<GEnums.TipoImpacto> impactos = [];
                Globales.FlujosElementales.GCFactores.GetImpactos(ref impactos, cbMetodo.GetMetodo());
                //Los añade al combobox
                foreach (GEnums.TipoImpacto imp in impactos)
                {
                    if (Globales.Sesion.GCSesion.GetImpactoDisponible(cbMetodo.GetMetodo(), imp, SoloHC))
                    {
                        int p = cbImpacto.AñadirItem(imp, Globales.FlujosElementales.GCFactores.GetNombreImpacto(cbMetodo.GetMetodo(), imp));
                        ((ComboBoxItem)cbImpacto.Items[p]).ToolTip = Globales.FlujosElementales.GCFactores.GetNombreImpacto(cbMetodo.GetMetodo(), imp);
                    }
                }
                impactos.Clear();
                //Pone el método activo si no lo está
                Metodo = cbMetodo.GetMetodo();
                //Modo de ordenación
                cbImpacto.Items.SortDescriptions.Clear();
                // Sorting applies to the items view. SelectedIndex 0 below therefore picks the
                // alphabetically first name, not the first one added.
                cbImpacto.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre",
                    System.ComponentModel.ListSortDirection.Ascending));
                //Coge el 1er elemento
                cbImpacto.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Cambia el impacto
        /// </summary>
        private void FcbImpacto_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Hace el cálculo de totales.
            if (cbImpacto.SelectedIndex != -1 && IsLoaded)
            {
                // This is gated on IsLoaded so the selections made in the constructor do not
                // overwrite the shared active choice. Subscribers get a null sender and null args.
                SetImpactoActivo(cbMetodo.GetMetodo(), cbImpacto.GetImpacto());
                Impacto = cbImpacto.GetImpacto();
                EvCambiado?.Invoke(null, null!);
            }
        }

        /// <summary>
        /// Por si alguna ventana necesita enterarse de cuando cambia el impacto.
        /// </summary>
        /// <param name="ev"></param>
        public void CogerEventoCambiado(EventHandler ev)
        {
            this.EvCambiado += ev;
        }

        /// <summary>
        /// Por si alguna ventana ya no necesita saber cuando se cambia el impacto.
        /// </summary>
        /// <param name="ev"></param>
        public void SoltarEventoCambiado(EventHandler ev)
        {
            this.EvCambiado -= ev;
        }

        /// <summary>
        /// Pone solo que hay algo agregado, pero sin decir la calidad de los datos.
        /// </summary>
        public void SetAgregado()
        {
            lblTotal.Content = Traductor.ResC.CadenaV("sf380");
        }

        /// <summary>
        /// Pone los totales
        /// </summary>
        /// <param name="totales">Totales</param>
        /// <param name="calidad">Calidad dqr</param>
        /// <param name="dsa">Dataset flujos</param>
        public void SetTotales(CResultado totales, double calidad, DataSetsBase.DatasetACV dsa)
        {
            //Copia los totales para que si se modifican no se verifiquen
            this.totales = new();
            // Summing into a fresh instance keeps later changes by the caller from reaching the
            // shown totals.
            this.totales.Sumar(totales);
            //Calidad dqr
            this.calidad = calidad;
            //Dataset flujos
            this.dsa = dsa;
            //Ver totales
            VerTotal();
        }

        /// <summary>
        /// Pone el control en advertencia
        /// </summary>
        public void SetAdvertencia(bool b)
        {
            // Alpha 128 gives a half-transparent reddish background.
            if (b) { Panel1.Background = new SolidColorBrush(Color.FromArgb(128, 240, 128, 128)); }
            else { Panel1.Background = null; }
        }

        /// <summary>
        /// Pone las etiquetas
        /// </summary>
        private void VerTotal()
        {
            // This returns before the DQR label is touched, so lbDQR keeps its previous value.
            if (cbImpacto.SelectedIndex == -1 || cbMetodo.SelectedIndex == -1)
            {
                lbHuella.Content = ""; lbUnidadHuella.Content = ""; lbHuella.ToolTip = null; return;
            }
            // A quality of 0 hides the score. For example, 2.345 shows as "[2.3]".
            lbDQR.Content = calidad == 0 ? "" : $"[{calidad:F1}]";
            GEnums.Metodos me = cbMetodo.GetMetodo();
            short idUnidad = Globales.FlujosElementales.GCFactores.GetIdUnidad(me, cbImpacto.GetImpacto());
            // The totals matrix is indexed by the numeric values of the method and impact enums.
            double val = totales.Get()[(int)me, (int)cbImpacto.GetImpacto()];
            string n = Globales.Unidades.GCUnidades.GetNombreNormalizado(val, idUnidad);
            // The normalized name is read as "number unit"; for example "12.5 kg" gives "12.5"
            // here and "kg" below.
            lbHuella.Content = n.Split(' ')[0];
            if (idUnidad != Globales.Unidades.GCUnidades.UNIDADNULA)
            {
                lbUnidadHuella.Content = n.Split(' ', 2)[1] + " " + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(me, cbImpacto.GetImpacto());
            }
            else
            {
                // With no unit, only the indicator unit name is shown and the unit part of the
                // normalized string is not used.
                lbUnidadHuella.Content = Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(me, cbImpacto.GetImpacto());
            }
        }
    }
}
