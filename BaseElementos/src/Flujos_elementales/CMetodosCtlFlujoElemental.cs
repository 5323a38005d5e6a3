/*
 * Connects a set of WPF controls, handed over by an owning user control, so that they edit the
 * list of elemental flows of one element. The constructor stores the controls and subscribes to
 * the dataset's calculation changes and to the flow combo's selection. Iniciar must be called
 * after that: it fills tablaDatos (bound to the DataGrid) from the element's flows, fills the
 * filter combos, adapts the layout for aggregated elements and computes totals. Selecting a row
 * loads it into the editing controls, Recalcular shows the impact of those control values in
 * ctlTotalesSel, RecalcularTotal sums every row into ctlTotales, and Guardar and GuardarDataset
 * write edits back. The mutexFiltro and mutexCalculos flags stop filtering and recalculation from
 * reacting while controls are being set by code.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.ACV;
using FlujosElementalesDS;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using Traductor;

namespace BaseElementos.Flujos_elementales
{
    /// <summary>
    /// Clase CMetodosCtlFlujoElemental: clase para la implementación del control de flujos elementales de un elemento.
    /// Incluye métodos para añadir, duplicar y eliminar elementos de un DataGrid,
    /// filtrar los flujos disponibles y recalcular los totales.
    /// Esta clase no es un UserControl, es sólo un conjunto de métodos para 
    /// implementar los controles de un apartado.
    /// </summary>
    class CMetodosCtlFlujoElemental : IDisposable
    {
        public void Dispose()
        {
            // Runs the protected overload with disposing set to true.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases every handler registered in the constructor and in Iniciar, then disposes the
        /// owned numeric boxes and the flow combo. The disposed flag makes a second call do
        /// nothing, and it is set even when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose de eventos
                    cbFlujo.SeleccionCambiada -= CbFuente_SeleccionCambiada;
                    dsa.Calculos.CollectionChanged -= Calculos_CollectionChanged;
                    dsa.Calculos.PropertyChanged -= Calculos_PropertyChanged;
                    // evCogido holds the handler most recently passed to CogerEventoActualizado,
                    // and that is the handler removed here.
                    if (evCogido != null)
                        EvActualizado -= evCogido;
                    ctlTotales.SoltarEventoCambiado(Totales_Ev);
                    // Dispose de controles y objetos
                    cbFlujo.Dispose();
                    // The list is emptied before the reference is dropped, so the grid bound to it
                    // shows no rows.
                    tablaDatos.Clear();
                    tablaDatos = null;
                    txtCantidad.Dispose();
                    txtCoste.Dispose();
                    txtPara.Dispose();
                    txtProporcion.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Raised at the end of every RecalcularTotal so the owner can refresh its own totals.
        /// </summary>
        protected event EventHandler EvActualizado;
        protected EventHandler evCogido;
        /// <summary>
        /// Mean DQR of all rows, computed by RecalcularTotal and read by GetTotal.
        /// </summary>
        protected double totalDQR;
        protected CElemento elPadre;
        protected DatasetACV dsa;
        /// <summary>
        /// Rows shown in the grid. Edits stay here and reach the dataset element only through
        /// GuardarDataset.
        /// </summary>
        protected ListaObservable<CtlFlujoElementalDS> tablaDatos;
        /// <summary>
        /// Sum of the impacts of all rows, rebuilt from scratch on every RecalcularTotal.
        /// </summary>
        protected CResultado totales = new CResultado();

        /// <summary>
        /// mutexFiltro is true while filter controls or the flow combo are changed by code, and
        /// Filtrar and Seleccionar return at once while it is set. mutexCalculos is true while
        /// Seleccionar loads a row, so Recalcular skips the partly loaded states.
        /// </summary>
        protected bool mutexFiltro, mutexCalculos;
        protected UserControl ctl;
        protected ComboBox cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI;
        protected DataGrid lista;
        protected CtlTotales ctlTotales, ctlTotalesSel;
        protected TextBox txtNombre, txtDescripcion;
        protected TextBoxNumerico txtCantidad, txtPara, txtProporcion, txtCoste;
        protected ComboUnidadRefFuente cbUnidadCantidad;
        protected ComboUnidad cbUnidadPara, cbUnidadCoste;
        protected CheckBox chkInterno;
        protected Button btGuardar;
        protected GroupBox panSoloLectura;
        protected TextBlock lblPara;
        protected StackPanel spAsignacion;
        protected bool disposed;

        /// <summary>
        /// Filter controls, assigned only in the constructor.
        /// </summary>
        readonly ComboFlujosElementales cbFlujo;
        readonly ComboBox cbPais;
        readonly ComboBox cbCat1;
        readonly ComboBox cbCat2;
        readonly ComboBox cbCat3;
        readonly ComboBox cbIO;
        readonly TextBox txtCAS;
        readonly Label lblAnual;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="lista">Lista de flujos elementales</param>
        /// <param name="ctlTotales">Control de totales</param>
        /// <param name="ctlTotalesSel">Control de totales del elemento seleccionado</param>
        public CMetodosCtlFlujoElemental(ComboFlujosElementales cbFlujo, ComboBox cbPais, ComboBox cbCat1, ComboBox cbCat2, ComboBox cbCat3, ComboBox cbIO, TextBox txtCAS, CElemento elPadre, UserControl ctl, DataGrid lista, ComboBox cbCalidadFlTe, ComboBox cbCalidadFlG, ComboBox cbCalidadFlT, ComboBox cbCalidadFlI, CtlTotales ctlTotales, CtlTotales ctlTotalesSel, TextBox txtNombre, TextBox txtDescripcion, TextBoxNumerico txtCantidad, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste, ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste, Label lblAnual, CheckBox chkInterno, Button btGuardar, TextBlock lblPara, GroupBox panSoloLectura, StackPanel spAsignacion)
        {
            // Inicialización de variables
            this.elPadre = elPadre;
            // Every row, copy and calculation in this class uses this dataset from the parent
            // element.
            dsa = elPadre.GetDataset();
            tablaDatos = new ListaObservable<CtlFlujoElementalDS>();
            // Cargar campos
            this.ctl = ctl;
            this.lista = lista;
            this.cbCalidadFlTe = cbCalidadFlTe;
            this.cbCalidadFlG = cbCalidadFlG;
            this.cbCalidadFlT = cbCalidadFlT;
            this.cbCalidadFlI = cbCalidadFlI;
            this.ctlTotales = ctlTotales;
            this.ctlTotalesSel = ctlTotalesSel;
            this.txtNombre = txtNombre;
            this.txtDescripcion = txtDescripcion;
            this.txtCantidad = txtCantidad;
            this.txtPara = txtPara;
            this.txtProporcion = txtProporcion;
            this.txtCoste = txtCoste;
            this.cbUnidadCantidad = cbUnidadCantidad;
            this.cbUnidadPara = cbUnidadPara;
            this.cbUnidadCoste = cbUnidadCoste;
            this.chkInterno = chkInterno;
            this.btGuardar = btGuardar;
            this.lblPara = lblPara;
            // Puntero al groupBox de selección vacía
            this.panSoloLectura = panSoloLectura;
            // Panel de asignaciones
            this.spAsignacion = spAsignacion;
            // iniciar totales
            ctlTotales.SoloHC = dsa.Entorno.HuellaDeCarbono;
            // Both totals controls take their SoloHC mode from the environment's HuellaDeCarbono
            // setting.
            ctlTotalesSel.SoloHC = dsa.Entorno.HuellaDeCarbono;
            // Registrar evento en los cálculos
            dsa.Calculos.CollectionChanged += Calculos_CollectionChanged;
            // Any change to the dataset's calculations refreshes the grid rows through
            // RefrecarCalculosLista.
            dsa.Calculos.PropertyChanged += Calculos_PropertyChanged;
            // Cambiar selección de la fuente
            cbFlujo.SeleccionCambiada += CbFuente_SeleccionCambiada;


            // Filtros
            this.cbFlujo = cbFlujo;
            this.cbPais = cbPais;
            this.cbCat1 = cbCat1;
            this.cbCat2 = cbCat2;
            this.cbCat3 = cbCat3;
            this.cbIO = cbIO;
            this.txtCAS = txtCAS;
            this.lblAnual = lblAnual;
        }
        /// <summary>
        /// Se llama a este método cuando ya se han creado todos los métodos de control de elementos.
        /// Realiza acciones de conexión entre elementos UI y la lógica de control de este elemento
        /// </summary>
        public void Iniciar()
        {
            // carga de datos en tablaDatos
            lista.DataContext = tablaDatos;
            // Recorremos los datos de elemento y los vamos añadiendo a tablaDatos
            foreach (FlujoElemental fuente in elPadre.GetDatosBase().FlujoElementalFK)
            {
                // One grid row is built with CrearCopia for each flow already stored in the
                // element.
                tablaDatos.Add(CtlFlujoElementalDS.CrearCopia(dsa, fuente));
            }

            // The filter combos are filled after the rows are loaded. IniciarFiltros holds
            // mutexFiltro for its whole run.
            IniciarFiltros();
            // An empty property name sorts the countries by their own value, and the "(All)" and
            // "(Undefined)" entries are sorted together with them. Fixed positions are therefore
            // unreliable, so Seleccionar finds those two entries with IndexOf.
            cbPais.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
            // Si tenemos elementos heredados de los que tomar cantidades
            if (elPadre.EstaAgregado())
            {
                // Aggregated elements get totals in aggregated mode. The allocation panel, the
                // internal checkbox and the "per" quantity inputs are hidden, and lblPara shows
                // the reference unit in their place.
                ctlTotales.SetAgregado();
                ctlTotalesSel.SetAgregado();
                spAsignacion.Visibility = Visibility.Hidden;
                chkInterno.Visibility = Visibility.Hidden;
                lblPara.Visibility = Visibility.Visible;
                cbUnidadPara.Visibility = Visibility.Hidden;
                txtPara.Visibility = Visibility.Hidden;


                // Every aggregated-flow entry in every element is searched for one that points at
                // this element. The label reads "1 U1" or "1 U1 * U2", followed by the name found
                // by Find. The break leaves only the inner loop, so a later matching element
                // overwrites the label.
                foreach (Elemento el in elPadre.GetDataset().Elementos)
                {
                    foreach (FlujoEcoinventAgregado fEA in el.FlujoEcoinventAgregadoFK)
                    {
                        if (fEA.IdElementoAgregado == elPadre.GetDatosBase().Id)
                        {
                            lblPara.Text = "1 " + GCUnidades.GetNombreUnidad(fEA.IduElementoAgregado) + (fEA.IduElementoAgregado2.HasValue ? " * " + GCUnidades.GetNombreUnidad(fEA.IduElementoAgregado2.Value) : "");
                            lblPara.Text += " " + dsa.Elementos.Find(x => x.Id == fEA.IdElementoAgregado).Nombre;
                            break;
                        }
                    }
                }
            }
            // The "per" unit combo is initialised even when it is hidden.
            cbUnidadPara.Iniciar(dsa);
            // A change in the total controls' method or impact reaches Totales_Ev. The handler is
            // released in Dispose.
            ctlTotales.CogerEventoCambiado(Totales_Ev);
            // Ocultar el botón de guardar si es de solo lectura
            if (elPadre.GetSoloLectura())
                btGuardar.Visibility = Visibility.Hidden;
            // Calculos
            RecalcularTotal();
        }

        /// <summary>
        /// Fills the filter combos with their entries and selects index 0 in each. mutexFiltro is
        /// held throughout, so the selection changes made here do not start a filter.
        /// </summary>
        private void IniciarFiltros()
        {

            mutexFiltro = true;
            // Index 0 of every category combo is "(All)". This is why Filtrar subtracts 1 from the
            // selected index to get the enum value.
            cbCat1.Items.Add(ResC.Cadena("(All)"));
            cbCat2.Items.Add(ResC.Cadena("(All)"));
            cbCat3.Items.Add(ResC.Cadena("(All)"));
            cbPais.Items.Add(ResC.Cadena("(All)"));
            cbPais.Items.Add(ResC.Cadena("(Undefined)"));
            cbIO.Items.Add(ResC.Cadena("(All)"));
            // cbIO positions are 0 "(All)", 1 "Input" and 2 "Output". Filtrar relies on index 1
            // meaning input.
            cbIO.Items.Add("Input");
            cbIO.Items.Add("Output");

            // Adds enum values 0 to 2, 0 to 12 and 0 to 38, which puts value v at combo index v +
            // 1.
            for (TipoCategoria1 cat = 0; (int)cat < 3; cat++)
                cbCat1.Items.Add(cat.GetNombre());


            for (TipoCategoria2 cat = 0; (int)cat < 13; cat++)
                cbCat2.Items.Add(cat.GetNombre());

            for (TipoCategoria3 cat = 0; (int)cat < 39; cat++)
                cbCat3.Items.Add(cat.GetNombre());

            // Countries come from the factor table. Null countries and countries already in the
            // combo are skipped.
            foreach (var compuesto in GCFactores.Tabla)
                if (compuesto.Value.Pais != null && cbPais.Items.IndexOf(compuesto.Value.Pais) == -1)
                    cbPais.Items.Add(compuesto.Value.Pais);

            cbCat1.SelectedIndex = 0;
            cbCat2.SelectedIndex = 0;
            cbCat3.SelectedIndex = 0;
            cbPais.SelectedIndex = 0;
            cbIO.SelectedIndex = 0;

            mutexFiltro = false;
        }

        /// <summary>
        /// Passes the method and impact chosen in ctlTotales on to the flow combo. It then
        /// recomputes the selected row and the full total with the new choice.
        /// </summary>
        private void Totales_Ev(object sender, EventArgs e)
        {
            cbFlujo.Metodo = ctlTotales.Metodo;
            cbFlujo.Impacto = ctlTotales.Impacto;
            // Actualizar datos de recálculo
            Recalcular();
            RecalcularTotal();
        }
        public void CogerEventoActualizado(EventHandler ev)
        {
            // Adds the handler and keeps it in evCogido so Dispose can remove it.
            EvActualizado += ev;
            evCogido = ev;
        }
        private void LanzarEvActualizado()
        {
            // The event is raised with null arguments.
            if (EvActualizado != null)
                EvActualizado(this, null);
        }

        private void Calculos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RefrecarCalculosLista();
        }
        private void Calculos_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefrecarCalculosLista();
        }
        /// <summary>
        /// Refresca los datos de la lista
        /// </summary>
        private void RefrecarCalculosLista()
        {
            // Refreshes the rows so the grid shows the updated calculations.
            tablaDatos.Actualizar();
        }

        /// <summary>
        /// Añade un elemento nuevo a la tabla
        /// </summary>
        public void Nueva()
        {
            // The new row gets the parent's Id and IdEntorno and a localised default name.
            CtlFlujoElementalDS elNuevo = CtlFlujoElementalDS.CrearNueva(dsa);
            elNuevo.IdElemento = elPadre.GetDatosBase().Id;
            elNuevo.IdEntorno = elPadre.GetDatosBase().IdEntorno;
            elNuevo.Nombre = ResC.CadenaV("sf108");
            tablaDatos.Add(elNuevo);
            // The grid items are searched by reference for the new row, which is then selected and
            // scrolled into view. If it is not found, the selection stays unchanged.
            foreach (CtlFlujoElementalDS el in lista.Items)
            {
                if (el == elNuevo)
                {
                    lista.SelectedItem = el;
                    lista.ScrollIntoView(lista.SelectedItem);
                    break;
                }
            }
            RecalcularTotal();
        }
        /// <summary>
        /// Duplica los elementos seleccionados
        /// </summary>
        public void Duplicar()
        {
            // Saber cuantas filas hay seleccionadas y recorrerlas para añadir fila a fila
            List<CtlFlujoElementalDS> listDup = new List<CtlFlujoElementalDS>();
            // Copies are collected first and added afterwards. Adding to the bound list while
            // going through SelectedItems could change the collection being enumerated.
            foreach (CtlFlujoElementalDS ctlFlu in lista.SelectedItems)
            {
                listDup.Add(CtlFlujoElementalDS.CrearCopia(dsa, ctlFlu));
            }
            foreach (CtlFlujoElementalDS el in listDup)
                tablaDatos.Add(el);
            RecalcularTotal();
        }
        /// <summary>
        /// Elimina los elementos seleccionados
        /// </summary>
        public void Eliminar()
        {
            // Saber cuantas filas hay seleccionadas y recorrerlas para eliminar fila a fila
            while (lista.SelectedItems.Count > 0)
                tablaDatos.Remove((CtlFlujoElementalDS)lista.SelectedItems[0]);
            // Removing a row also removes it from SelectedItems, so the loop keeps taking index 0
            // until none are left. The editing panel is then disabled because nothing is selected.
            panSoloLectura.IsEnabled = false;
            RecalcularTotal();
        }
        /// <summary>
        /// Cuando se seleccinoa un elemento en la lista
        /// </summary>
        public async void Seleccionar()
        {
            //Si se está en mutex de filtro, no hacer nada
            if (mutexFiltro)
                return;

            // With zero rows or several rows selected, the editing boxes show neutral values:
            // quantity 0, per 1, proportion 100 and cost 0. The panel is disabled.
            if (lista.SelectedItems.Count != 1)
            {
                // Limpiar y rendondeo a 0
                txtCantidad.Cargar(0);
                txtPara.Cargar(1);
                txtProporcion.Cargar(100);
                txtCoste.Cargar(0);
                panSoloLectura.IsEnabled = false;
                return;
            }
            CtlFlujoElementalDS ctlFuente = (CtlFlujoElementalDS)lista.SelectedItem;
            panSoloLectura.IsEnabled = true;
            // Actualizar controles
            mutexFiltro = true;
            // All filters are reset under mutexFiltro so that the flow stored in the row can be
            // found in the combo. The country filter is set to "(Undefined)" for rows without a
            // country and to "(All)" for the rest.
            cbCat1.SelectedIndex = 0;
            cbCat2.SelectedIndex = 0;
            cbCat3.SelectedIndex = 0;

            if (ctlFuente.Pais == null)
                cbPais.SelectedIndex = cbPais.Items.IndexOf(ResC.Cadena("(Undefined)"));
            else
                cbPais.SelectedIndex = cbPais.Items.IndexOf(ResC.Cadena("(All)"));

            cbIO.SelectedIndex = 0;
            txtCAS.Text = string.Empty;
            cbFlujo.ResetFiltros();
            cbFlujo.IsDropDownOpen = false;
            mutexFiltro = false;

            // mutexCalculos stays set until every field is loaded, so the Recalcular calls made
            // along the way do nothing. A single Recalcular runs at the end.
            mutexCalculos = true;
            cbFlujo.ResetSeleccion();
            // Called directly to update the enabled state for the cleared selection. The
            // Recalcular inside it is skipped because of mutexCalculos.
            CbFuente_SeleccionCambiada(null, null);

            mutexFiltro = true;
            // The flow combo loads the row's flow asynchronously while mutexFiltro is held.
            await cbFlujo.CargarAsync(ctlFuente.IdFlujoElemental, null);
            mutexFiltro = false;
            txtCantidad.Cargar(ctlFuente.Cantidad, ctlFuente.IdtCantidad);
            cbUnidadCantidad.Cargar(ctlFuente.IduCantidad);
            // The annual label is visible only when the chosen flow has a second unit.
            if (cbFlujo.GetIdActual() != null)
                lblAnual.Visibility = cbFlujo.GetValorActual().IdUnidad2 == null ? Visibility.Collapsed : Visibility.Visible;
            txtPara.Cargar(ctlFuente.CantidadUA, ctlFuente.IdtCantidadUA);
            cbUnidadPara.Cargar(ctlFuente.IduCantidadUA);
            // The checkbox shows the inverse of Interno, so unchecked means internal.
            // GetRecalculoRow and CopiaParaGuardar apply the same inversion, and an indeterminate
            // checkbox gives Interno false.
            chkInterno.IsChecked = !ctlFuente.Interno;
            txtProporcion.Cargar(ctlFuente.Asignacion, ctlFuente.IdtAsignacion);
            // Calidades
            cbCalidadFlI.SelectedIndex = ((int)ctlFuente.Calidad >> 12 & 7) - 1;
            cbCalidadFlT.SelectedIndex = ((int)ctlFuente.Calidad >> 6 & 7) - 1;
            cbCalidadFlG.SelectedIndex = ((int)ctlFuente.Calidad >> 3 & 7) - 1;
            cbCalidadFlTe.SelectedIndex = ((int)ctlFuente.Calidad & 7) - 1;
            // Coste
            txtCoste.Cargar(ctlFuente.Coste, ctlFuente.IdtCoste);
            cbUnidadCoste.Cargar(ctlFuente.IduCoste);

            mutexCalculos = false;
            // The save button is enabled once the row is loaded.
            btGuardar.IsEnabled = true;
            Recalcular();
        }


        /// <summary>
        /// Evento que salta al cambiar la fuente.
        /// Hay que recalcular los impactos del elemento seleccionado.
        /// </summary>
        private void CbFuente_SeleccionCambiada(object sender, EventArgs e)
        {
            // Updates which controls are enabled for the new flow, then recomputes the
            // selected-row totals.
            CBFuenteSeleccionada();
            Recalcular();
        }
        private void CBFuenteSeleccionada()
        {
            // When no flow is chosen, the quantity unit and the save button are disabled.
            if (cbFlujo.GetIdActual() == null)
            {
                cbUnidadCantidad.IsEnabled = false;
                btGuardar.IsEnabled = false;
                return;
            }
            // Activar cuadros
            cbUnidadCantidad.IsEnabled = true;
            btGuardar.IsEnabled = true;
        }
        /// <summary>
        /// Builds a fresh row from the editing controls without touching the selected row, for use
        /// by Recalcular. Name and description are not filled.
        /// </summary>
        private FlujoElemental GetRecalculoRow()
        {
            FlujoElemental rds = CtlFlujoElementalDS.CrearNueva(dsa);
            // Rellenar
            if (cbFlujo.GetIdActual() != null)
                rds.IdFlujoElemental = cbFlujo.GetIdActual().Value;
            txtCantidad.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
            rds.IduCantidad = cbUnidadCantidad.ID;
            txtPara.Guardar(rds, () => rds.CantidadUA, () => rds.IdtCantidadUA);
            rds.IduCantidadUA = cbUnidadPara.ID;
            txtProporcion.Guardar(rds, () => rds.Asignacion, () => rds.IdtAsignacion);
            // Packs the quality scores in the layout Seleccionar reads. The fields do not overlap,
            // so += works like a bitwise OR. Indices Te 2, G 1, T 0 and I 0 give 3 + 16 + 64 +
            // 4096 = 4179, and a combo with no selection (-1) contributes 0.
            rds.Calidad = (UInt16)(cbCalidadFlTe.SelectedIndex + 1);
            rds.Calidad += (UInt16)((cbCalidadFlG.SelectedIndex + 1) << 3);
            rds.Calidad += (UInt16)((cbCalidadFlT.SelectedIndex + 1) << 6);
            rds.Calidad += (UInt16)((cbCalidadFlI.SelectedIndex + 1) << 12);
            txtCoste.Guardar(rds, () => rds.Coste, () => rds.IdtCoste);
            rds.IduCoste = cbUnidadCoste.ID;
            rds.Interno = chkInterno.IsChecked == false;
            return rds;
        }
        /// <summary>
        /// Wraps every row in a CFlujoElemental and adds its impacts into new totals, using the
        /// method chosen in ctlTotales. DQR is the plain mean, so rows with DQR 2 and 4 give 3. An
        /// empty list gives empty totals and DQR 0, because the division is skipped when the count
        /// is 0.
        /// </summary>
        private void RecalcularTotal()
        {
            double cuenta = 0;
            totales = new CResultado();
            totalDQR = 0;
            foreach (CtlFlujoElementalDS fuente in tablaDatos)
            {
                CtlFlujoElementalDS ctlFuente = CtlFlujoElementalDS.CrearCopia(dsa, fuente);
                CFlujoElemental flEl = new CFlujoElemental(dsa, ctlFuente, elPadre);
                flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
                totalDQR += flEl.CalcularDQR();
                cuenta += 1;
            }
            // Dividir totalDQR
            if (cuenta != 0)
                totalDQR /= cuenta;

            // Actualizar los totales de la parte calculada en el control de totales
            ctlTotales.SetTotales(totales, totalDQR, dsa);
            // Raised after ctlTotales is updated, so listeners read the new totals.
            LanzarEvActualizado();
        }
        /// <summary>
        /// Vuelca los datos del control de elementos en el elemento seleccionado
        /// </summary>
        /// <returns>El elemento con los datos, o null si no hay selección o flujo</returns>
        private FlujoElemental CopiaParaGuardar()
        {
            // Returns null when there is no selection or no chosen flow. Otherwise it writes the
            // control values straight into the selected row object and returns that same object.
            if (lista.SelectedItem == null || cbFlujo.GetIdActual() == null)
                return null;

            FlujoElemental rds = (FlujoElemental)lista.SelectedItem;
            rds.IdFlujoElemental = cbFlujo.GetIdActual().Value;
            rds.Nombre = txtNombre.Text;
            rds.Descripcion = txtDescripcion.Text;
            txtCantidad.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
            rds.IduCantidad = cbUnidadCantidad.ID;
            txtPara.Guardar(rds, () => rds.CantidadUA, () => rds.IdtCantidadUA);
            rds.IduCantidadUA = cbUnidadPara.ID;
            txtProporcion.Guardar(rds, () => rds.Asignacion, () => rds.IdtAsignacion);
            rds.Calidad = (UInt16)(cbCalidadFlTe.SelectedIndex + 1);
            rds.Calidad += (UInt16)((cbCalidadFlG.SelectedIndex + 1) << 3);
            rds.Calidad += (UInt16)((cbCalidadFlT.SelectedIndex + 1) << 6);
            rds.Calidad += (UInt16)((cbCalidadFlI.SelectedIndex + 1) << 12);
            txtCoste.Guardar(rds, () => rds.Coste, () => rds.IdtCoste);
            rds.IduCoste = cbUnidadCoste.ID;
            rds.Interno = chkInterno.IsChecked == false;
            return rds;
        }
        /// <summary>
        /// Copies each field of rds onto the row currently selected in the grid, then calls
        /// ActualizarItem on it. Id, IdElemento and IdEntorno are not copied.
        /// </summary>
        private void GuardarCopiaParaGuardar(FlujoElemental rds)
        {
            // Capturar la fuente por referencia en la lista
            FlujoElemental flujo = (FlujoElemental)lista.SelectedItem;
            flujo.Asignacion = rds.Asignacion;
            flujo.Calidad = rds.Calidad;
            flujo.Cantidad = rds.Cantidad;
            flujo.CantidadUA = rds.CantidadUA;
            flujo.Coste = rds.Coste;
            flujo.Descripcion = rds.Descripcion;
            flujo.IdFlujoElemental = rds.IdFlujoElemental;
            flujo.IdtAsignacion = rds.IdtAsignacion;
            flujo.IdtCantidad = rds.IdtCantidad;
            flujo.IdtCantidadUA = rds.IdtCantidadUA;
            flujo.IdtCoste = rds.IdtCoste;
            flujo.IduCantidad = rds.IduCantidad;
            flujo.IduCantidadUA = rds.IduCantidadUA;
            flujo.IduCoste = rds.IduCoste;
            flujo.Interno = rds.Interno;
            flujo.Nombre = rds.Nombre;
            ((CtlFlujoElementalDS)flujo).ActualizarItem();
        }
        /// <summary>
        /// Guarda los datos del control en el elemento seleccionado
        /// </summary>
        public void Guardar()
        {
            // Does nothing without a selected row and a chosen flow. Otherwise it stores the edits
            // and recomputes the full total.
            FlujoElemental copiaEnviada = CopiaParaGuardar();
            if (copiaEnviada == null)
                return;
            GuardarCopiaParaGuardar(copiaEnviada);
            RecalcularTotal();
        }
        /// <summary>
        /// Shows the impact of the editing controls' current values, not of the stored row. Without
        /// a chosen flow or a selected row, a warning is set and empty totals with DQR 0 are shown.
        /// </summary>
        public void Recalcular()
        {
            if (mutexCalculos)
                return;


            double dqr = 0;
            // Recalcular también calcular cálculos pertinentes
            CResultado totsel = new CResultado();
            if (cbFlujo.GetIdActual() != null && lista.SelectedIndex != -1)
            {
                // Buscar el id
                FlujoElemental nFuente = GetRecalculoRow();
                // Meter row en el elemento y calcularlo
                CFlujoElemental flEl = new CFlujoElemental(dsa, nFuente, elPadre);
                // Uses the method chosen in the selected-row totals control, which may differ from
                // the one in ctlTotales.
                flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
                dqr = flEl.CalcularDQR();
                ctlTotalesSel.SetAdvertencia(false);
            }
            else
                ctlTotalesSel.SetAdvertencia(true);
            // Actualizar los totales de la parte calculada
            ctlTotalesSel.SetTotales(totsel, dqr, dsa);
        }
        #region Filtros

        /// <summary>
        /// Realiza el filtrado en función de los filtros activos
        /// </summary>
        /// <param name="dropdown">El filtrado se realiza en el cuadro de texto (Falso) o en la lista desplegable (Verdadero)</param>
        public void Filtrar(bool dropdown)
        {
            //Si el filtrado está en curso, abandonar
            if (mutexFiltro)
                return;
            
            (Expression<Func<Compuesto, bool>> expression, string nombre)[] linqs = new (Expression<Func<Compuesto, bool>> expression, string nombre)[6];
            // Filtrados
            // Filtrado por CAS
            if (txtCAS.Text.Length > 1)
            {
                // The CAS filter applies only from two characters on and matches any CAS that
                // contains the text.
                string cas = txtCAS.Text;
                linqs[0] = (x => x.CAS != null && x.CAS.Contains(cas), $"$f0-{cas}$");
            }

            // Filtrada por categoria 1
            if ((string)cbCat1.SelectedValue != ResC.Cadena("(All)"))
            {
                // Subtracts 1 because index 0 is "(All)": index 3 selects enum value 2.
                TipoCategoria1 cat = (TipoCategoria1)(byte)(cbCat1.SelectedIndex - 1);
                linqs[1] = (x => x.IdCategoria1 == cat, $"$f1-{cat}$");
            }
            // Filtrada por categoria 2
            if ((string)cbCat2.SelectedValue != ResC.Cadena("(All)"))
            {
                TipoCategoria2 cat = (TipoCategoria2)(byte)(cbCat2.SelectedIndex - 1);
                linqs[2] = (x => x.IdCategoria2 == cat, $"$f2-{cat}$");
            }
            // Filtrada por categoria 3
            if ((string)cbCat3.SelectedValue != ResC.Cadena("(All)"))
            {
                TipoCategoria3 cat = (TipoCategoria3)(byte)(cbCat3.SelectedIndex - 1);
                linqs[3] = (x => x.IdCategoria3 == cat, $"$f3-{cat}$");
            }


            // Filtrado por Pais
            if ((string)cbPais.SelectedValue != ResC.Cadena("(All)"))
            {
                // "(Undefined)" keeps only compounds that have no country.
                if ((string)cbPais.SelectedValue == ResC.Cadena("(Undefined)"))
                    linqs[4] = (x => x.Pais == null, $"$f4-null$");
                else
                {
                    string pais = (string)cbPais.SelectedValue;
                    linqs[4] = (x => x.Pais == pais, $"$f4-{pais}$");
                }
            }
            // Filtrada por Input/Output
            if ((string)cbIO.SelectedValue != ResC.Cadena("(All)"))
            {
                // Index 1 is "Input", so index 2 keeps compounds whose Input is false.
                bool input = cbIO.SelectedIndex == 1;
                linqs[5] = (x => x.Input == input, $"$f5-{input}$");
            }
            // Joins the active conditions in slot order (CAS, category 1, category 2, category 3,
            // country, I/O) with AndAlso. Each later body first goes through PrepararExpression
            // with its own parameter and the combined parameter. The tags are concatenated too:
            // CAS "7732" plus Input gives "$f0-7732$$f5-True$". With no active filter, both values
            // stay null.
            Expression<Func<Compuesto, bool>> finalLinq = null;
            string nombreFinal = null;
            for (byte i = 0; i < linqs.Length; i++)
            {
                if (linqs[i].expression != null)
                {
                    if (finalLinq == null)
                    {
                        finalLinq = linqs[i].expression;
                        nombreFinal = linqs[i].nombre;
                    }
                    else
                    {
                        System.Linq.Expressions.Expression prepDer = new PrepararExpression(linqs[i].expression.Parameters[0], finalLinq.Parameters[0])
                            .Visit(linqs[i].expression.Body);
                        finalLinq = System.Linq.Expressions.Expression.Lambda<Func<Compuesto, bool>>(System.Linq.Expressions.Expression.AndAlso(finalLinq.Body,
                            prepDer), finalLinq.Parameters);
                        nombreFinal += linqs[i].nombre;
                    }
                }
            }
            // Provoca evento de refrescar datos en el botón
            mutexFiltro = true;
            // mutexFiltro is held while the combo applies the filter, so callbacks into Filtrar or
            // Seleccionar return early.
            cbFlujo.SetFiltroAdicional(finalLinq, nombreFinal, dropdown);
            mutexFiltro = false;
        }

        #endregion
        /// <summary>
        /// Acumula los totales en totales y combina el DQR en dqr
        /// </summary>
        /// <param name="totales">Totales</param>
        /// <param name="dqr">DQR acumulado</param>
        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            // Adds this list's totals into the caller's accumulator.
            totales.Sumar(this.totales);
            // Cálculo DQR
            if (totalDQR != 0)
                dqr = (dqr + totalDQR) / (dqr == 0 ? 1 : 2);
        }
        /// <summary>
        /// Guarda todos los flujosElementales en el dataset.
        /// Si no se indica elemento, se guardan en el elemento padre
        /// </summary>
        /// <param name="elemento">Elemento destino, o null para el elemento padre</param>
        /// <returns>False si el control está desactivado</returns>
        public bool GuardarDataset(Elemento elemento)
        {
            // A disabled owning control writes nothing and returns false.
            if (!ctl.IsEnabled)
                return false;
            foreach (FlujoElemental fuente in tablaDatos)
            {
                FlujoElemental ctlFuente = CtlFlujoElementalDS.CrearCopia(dsa, fuente);
                if (elemento == null)
                {
                    // The Id is the count before adding plus 1, so with two existing flows the new
                    // one gets 3. Rows are appended, and the element's existing flows are not
                    // removed here.
                    ctlFuente.Id = (ushort)(elPadre.GetDatosBase().FlujoElementalFK.Count + 1);
                    elPadre.GetDatosBase().FlujoElementalFK.Add(ctlFuente);
                }
                else
                {
                    // Same numbering as above, applied to the given element's flow list.
                    ctlFuente.Id = (ushort)(elemento.FlujoElementalFK.Count + 1);
                    elemento.FlujoElementalFK.Add(ctlFuente);
                }
            }
            return true;
        }
    }
}
