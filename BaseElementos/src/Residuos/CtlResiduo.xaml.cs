using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Combo;
using System;
using System.Windows;
using System.Windows.Controls;


namespace BaseElementos.Residuos;

/// <summary>
/// Lógica de interacción para CtlResiduo.xaml
/// </summary>
internal partial class CtlResiduo
     : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
{
    /// <summary>
    /// Every event handler and interface member delegates to this object, so it is the single place
    /// that holds state for the list, the filters and the edit fields.
    /// </summary>
    private readonly CMetodosCtlResiduo metodos;

    private bool disposedValue;

    #region IDisposable
    /// <summary>
    /// Libera los recursos administrados y no administrados utilizados por este objeto.
    /// </summary>
    /// <param name="disposing">Indica si se deben liberar recursos administrados.</param>
    protected virtual void Dispose(Boolean disposing)
    {
        // This guard makes repeated calls harmless: only the first one reaches the cleanup.
        if (!disposedValue)
        {
            if (disposing)
            {
                // Dispose managed state (managed objects).
                this.metodos?.Dispose();
            }

            // The flag is set even when disposing is false, so a later call never tries the
            // cleanup again.
            disposedValue = true;
        }
    }

    /// <summary>
    /// Libera todos los recursos utilizados por esta instancia.
    /// </summary>
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // The control itself declares no finalizer; this call keeps the standard dispose pattern
        // intact if a derived class adds one.
        GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Inicializa una nueva instancia de la clase <see cref="CtlResiduo"/>.
    /// </summary>
    /// <param name="el">Elemento.</param>
    public CtlResiduo(CElemento el)
    {
        // The named controls are null until this call, so it must come before they are passed on.
        // The arguments are matched by position: cbUnidadDivisor fills the cbUnidad2Cantidad slot,
        // so reordering them would silently bind the wrong controls.
        this.InitializeComponent();

        // Creo los métodos
        this.metodos = new(el
            , this
            , this.lista
            , this.ctlFiltrar.cbFFuente
            , this.ctlFiltrar.cbFCategoria
            , this.ctlFiltrar.cbFUbicacion
            , this.ctlFiltrar.dpFFecha
            , this.cbCalidadFlTe
            , this.cbCalidadFlG, this.cbCalidadFlT
            , this.cbCalidadFlI
            , this.cbResiduo
            , this.ctlTotales
            , this.ctlTotalesSel
            , this.txtNombre
            , this.txtDescripcion
            , this.ctlFiltrar.txtFDescripcion
            , this.txtCantidad
            , this.txtDuracion
            , this.txtPara
            , this.txtProporcion
            , this.txtCoste
            , this.cbUnidadCantidad
            , this.cbUnidadDivisor
            , this.cbUnidadDuracion
            , this.cbUnidadPara
            , this.cbUnidadCoste
            , this.ctlFiltrar.chkObsoleto
            , this.chkPor
            , this.chkInterno
            , this.btGuardar
            , this.lblPara
            , this.panSoloLectura
            , this.spPor
            , this.spAsignacion);

        // This runs only after metodos is assigned. Handlers that fire during Iniciar can then
        // reach it without a null check.
        this.metodos.Iniciar();
    }

    #region Menú
    /// <summary>
    /// Nueva fila.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void FmnNueva_Click(object sender, RoutedEventArgs e)
    {
        //Nueva fila
        this.metodos.Nueva();
    }

    /// <summary>
    /// Duplicar fila.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
    {
        // Duplico la fila
        this.metodos.Duplicar();
    }

    /// <summary>
    /// Eliminar fila.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void FmnEliminar_Click(object sender, RoutedEventArgs e)
    {
        // Reaching this through the context menu requires at least one selected row, because the
        // menu item is disabled otherwise.
        this.metodos.Eliminar();
    }

    /// <summary>
    /// Actualizo el estado de los menús según la selección.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        // Compruebo que no tenga seleccionada ninguna linea
        if (this.lista.SelectedItems.Count == 0)
        {
            // With no selected row, Duplicar and Eliminar would have nothing to act on, so both
            // are disabled before the menu is shown.
            this.mnDuplicar.IsEnabled = false;
            this.mnEliminar.IsEnabled = false;
        }
        else
        {
            // This is re-evaluated every time the menu opens, so the state is never left over from
            // an earlier selection.
            this.mnDuplicar.IsEnabled = true;
            this.mnEliminar.IsEnabled = true;
        }
    }
    #endregion

    /// <summary>
    /// Evento lista cambia selección.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        //Selección cambiada
        this.metodos.Seleccionar();
    }

    /// <summary>
    /// Filtro escogido.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
    {
        // Filtro
        this.metodos.Filtrar(true);

        // Compruebo si es obsoleto
        if (e.ChkObsoleto)
        {
            // The obsolete handling runs only after the list has been re-filtered, so it acts on
            // the filtered contents.
            this.metodos.EvFiltroObsoleto();
        }
    }

    /// <summary>
    /// Evento guardar.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void FbtGuardar_Click(object sender, RoutedEventArgs e)
    {
        // Saving is triggered only from the button, not when a field changes.
        this.metodos.Guardar();
    }

    /// <summary>
    /// Al perder el foco recalcula ponderado.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
    {
        // A typed value is taken into the totals only when the box loses focus, not on every
        // keystroke.
        this.metodos.Recalcular();
    }

    /// <summary>
    /// Evento exepto cuando esta iniciando.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectionChanged also fires while the combos are filled during start-up. Recalculating
        // before the control is loaded would work on half-initialised fields.
        if (this.IsLoaded)
        {
            this.metodos.Recalcular();
        }
    }

    /// <summary>
    /// Evento exepto cuando esta iniciando.
    /// </summary>
    /// <param name="sender">Emisor del evento.</param>
    /// <param name="e">Parámetros del evento.</param>
    private void Fchk_Checked(object sender, RoutedEventArgs e)
    {
        // Recalculo
        this.metodos?.Recalcular();
    }

    #region Interfaz
    /// <summary>
    /// Coge el evento actualizado.
    /// </summary>
    /// <param name="ev">Evento.</param>
    public void CogerEventoActualizado(EventHandler ev)
    {
        // The handler is stored by metodos, which raises it; this control keeps no reference to
        // it.
        this.metodos.CogerEventoActualizado(ev);
    }

    /// <summary>
    /// Devuelve el total.
    /// </summary>
    /// <param name="totales">Clase totales.</param>
    /// <param name="dqr">Dqr.</param>
    public void GetTotal(ref CResultado totales, ref Double dqr)
    {
        // Both arguments are passed by reference, so the callee may replace or update the caller's
        // values.
        this.metodos.GetTotal(ref totales, ref dqr);
    }

    /// <summary>
    /// Guardar el DataSet.
    /// </summary>
    /// <param name="el">Elemento.</param>
    /// <returns>Verdadero si el proceso se ha realizado correctamente.</returns>
    public Boolean GuardarDataset(DataSetsBase.ACV.Elemento el)
    {
        // The result reports whether the save succeeded; callers should check it rather than
        // assume success.
        return this.metodos.GuardarDataset(el);
    }

    /// <summary>
    /// Comprueba el DataSet.
    /// </summary>
    public void ComprobarEstadoDatasets()
    {
        this.metodos.ComprobarEstadoDatasets();
    }
    #endregion
}
