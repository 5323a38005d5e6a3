/*
 * Implements the energy-consumption tab for an element. The WPF control forwards every UI event
 * and interface call to CMetodosCtlConsumoEnergia, which extends the shared CtlMetodosComunes
 * logic with the Externo flag stored on each flow's Energia child row. Grid rows are
 * CtlConsumoEnergiaDS objects. Recalculating the totals copies each row, drops dataset ids the
 * user does not own, builds a CConsumoEnergia from the copy, sums its impacts and averages its
 * DQR. Recalcular computes the same figures for the single row being edited. The Externo value is
 * read from the checkbox when a row is selected or recalculated, and written back to the row when
 * it is saved.
 */
using System;
using ComplementosInterfaz;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase.ACV;
using Traductor;
using System.Windows;
using System.Windows.Controls;
using DataSetsBase;
using Globales;
using static Globales.Unidades;
using DataSetsBase.Fuentes;
using GEnums;
using BaseFuentes.Combo;
using ComplementosInterfaz.Combos;
using System.ComponentModel;

namespace BaseElementos.Consumos_energías;

internal partial class CtlConsumoEnergia : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
{
    #region —————————— Atributos ——————————
    /// <summary>
    /// Holds all state and behaviour of the tab. It is created once in the constructor and released
    /// in Dispose.
    /// </summary>
    private readonly CMetodosCtlConsumoEnergia metodos;
    /// <summary>
    /// Makes Dispose idempotent, so metodos is disposed at most once.
    /// </summary>
    private bool disposedValue;
    #endregion ———— Atributos ————

    #region Iniciar
    public CtlConsumoEnergia(CElemento el)
    {
        // This must run before the next statement, because it creates the named controls that are
        // passed to the methods object.
        InitializeComponent();
        // Arguments are positional and must follow the CMetodosCtlConsumoEnergia parameter order.
        // txtConsumo fills the txtCantidad slot and cbUnidadConsumo fills cbUnidadCantidad.
        this.metodos = new CMetodosCtlConsumoEnergia(cbUnidadConsumoDivisor, el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbEnergia, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtConsumo, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadConsumo, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, ctlFiltrar.chkObsoleto, chkInterno, chkExterno, chkPor, btGuardar, lblPara,panSoloLectura, spPor, spAsignacion);
        metodos.Iniciar();
    }
    #endregion ———— Iniciar ————

    #region —————————— Funciones ——————————
    #region Eventos
    private void FmnNueva_Click(object sender, RoutedEventArgs e)
    {
        metodos.Nueva();
    }
    private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
    {
        metodos.Duplicar();
    }
    private void FmnEliminar_Click(object sender, RoutedEventArgs e)
    {
        metodos.Eliminar();
    }
    /// <summary>
    /// Duplicate and Delete are offered only when at least one row is selected.
    /// </summary>
    private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        if (lista.SelectedItems.Count == 0)
        {
            mnDuplicar.IsEnabled = false;
            mnEliminar.IsEnabled = false;
        }
        else
        {
            mnDuplicar.IsEnabled = true;
            mnEliminar.IsEnabled = true;
        }
    }
    /// <summary>
    /// Only a single selection is loaded into the editors. With zero or several rows selected, the
    /// edit panel is disabled so that no ambiguous row can be edited.
    /// </summary>
    private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (lista.SelectedItems.Count == 1)
        {
            metodos.Seleccionar();
        }
        else
        {
            panSoloLectura.IsEnabled = false;
        }
    }

    private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
    {
        // The filter is applied first, so the obsolete-item handling below works on the already
        // filtered list.
        metodos.Filtrar(true);

        // Si se ha marcado el filtro es que se quiere ver un elemento que se había
        // marcado como obsoleto.
        if (e.ChkObsoleto)
        {
            // Tenemos que cargar de nuevo los combos y tenemos que dejarlos como estaban
            metodos.EvFiltroObsoleto();
        }
    }
    private void FbtGuardar_Click(object sender, RoutedEventArgs e)
    {
        metodos.Guardar();
    }
    private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
    {
        metodos.Recalcular();
    }
    /// <summary>
    /// Selection changes raised while the XAML is still loading are ignored, so no recalculation
    /// runs on half-initialised combos.
    /// </summary>
    private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (IsLoaded)
        {
            metodos.Recalcular();
        }
    }
    /// <summary>
    /// The null-conditional covers a Checked event raised before the constructor has assigned
    /// metodos.
    /// </summary>
    private void Fchk_Checked(object sender, RoutedEventArgs e)
    {
        metodos?.Recalcular();
    }
    #endregion ———— Eventos ————

    #region IBuscable, IComprobable, IActualizado
    public void CogerEventoActualizado(EventHandler ev)
    {
        metodos.CogerEventoActualizado(ev);
    }
    public void GetTotal(ref CResultado? totales, ref double dqr)
    {
        metodos.GetTotal(ref totales, ref dqr);
    }
    public bool GuardarDataset(Elemento el)
    {
        return metodos.GuardarDataset(el);
    }
    public void ComprobarEstadoDatasets()
    {
        metodos.ComprobarEstadoDatasets();
    }
    #endregion ———— IBuscable, IComprobable, IActualizado ————

    #region IDisposable
    /// <summary>
    /// Standard dispose pattern. When called with disposing false, managed objects such as metodos
    /// are not touched.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                // Liberar el estado administrado (objetos administrados)
                metodos?.Dispose();
            }

            disposedValue = true;
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        // No finalizer work remains once managed state is released.
        GC.SuppressFinalize(this);
    }
    #endregion ———— IDisposable ————
    #endregion ———— Funciones ————
}

/// <summary>
/// Clase para que gestiona la pestaña de CMetodosCtlConsumoEnergia.
/// </summary>
internal class CMetodosCtlConsumoEnergia : CtlMetodosComunes<CtlConsumoEnergiaDS>
{
    #region —————————— Atributos ——————————
    /// <summary>
    /// The only control the base class does not receive. It mirrors EnergiaFK.Externo of the
    /// selected row.
    /// </summary>
    private readonly CheckBox chkExterno;
    #endregion ———— Atributos ————

    #region Constructor
    /// <summary>
    /// Fixes the section type to Energia and starts with an empty observable list. Note that the
    /// divisor combo and chkPor/chkInterno sit in different positions in this signature than in the
    /// base call.
    /// </summary>
    public CMetodosCtlConsumoEnergia(ComboUnidad cbUnidadCantidadDivisor, CElemento elPadre, UserControl ctl, DataGrid lista, ComboBox cbFFuente, ComboBox cbFCategoria, ComboBox cbFUbicacion, Calendar dpFFecha, ComboBox cbCalidadFlTe, ComboBox cbCalidadFlG, ComboBox cbCalidadFlT, ComboBox cbCalidadFlI, ComboFuente cbFuente, CtlTotales ctlTotales, CtlTotales ctlTotalesSel, TextBox txtNombre, TextBox txtDescripcion, TextBox txtFDescripcion, TextBoxNumerico txtCantidad, TextBoxNumerico txtDuracion, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste, ComboUnidadRefFuente cbUnidadCantidad, ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste, CheckBox chkFObsoleto, CheckBox chkInterno, CheckBox chkExterno, CheckBox chkPor, Button btGuardar, TextBlock lblPara,GroupBox panSoloLectura, StackPanel spPor, StackPanel spAsignacion) : base(elPadre, new ListaObservable<CtlConsumoEnergiaDS>(), TipoSeccion.Energia, ctl, lista, cbFFuente, cbFCategoria, cbFUbicacion, dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadCantidad, cbUnidadCantidadDivisor, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, chkFObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion)
    {
        this.chkExterno = chkExterno;
    }
    public override void Iniciar()
    {
        base.Iniciar();

        // Si no estamos trabajando un unidad de proceso no mostramos el visible de externo
        if (elPadre.EstaAgregado())
        {
            // Hidden rather than Collapsed, so the checkbox keeps its layout space.
            chkExterno.Visibility = Visibility.Hidden;
        }
    }
    #endregion ———— Constructor ————

    #region —————————— Funciones ——————————
    public override void Seleccionar()
    {
        // Skipped while a filter is being applied.
        if (lista.SelectedItems.Count == 1 && !mutexFiltro)
        {
            CtlConsumoEnergiaDS c = (CtlConsumoEnergiaDS)lista.SelectedItem;

            // While mutexCalculos is set, Recalcular returns immediately, so the Checked event
            // raised by setting IsChecked does not trigger a recalculation against a half-loaded
            // row.
            mutexCalculos = true;
            chkExterno.IsChecked = c.EnergiaFK.Externo;
            mutexCalculos = false;
        }

        // Runs for any selection, so the base still handles the rest of the row loading.
        base.Seleccionar();
    }

    protected override void CBFuenteSeleccionada()
    {
        // The base call reloads the second-unit combo, so the current selection is saved here and
        // restored afterwards.
        int sel = cbUnidad2Cantidad.SelectedIndex;

        base.CBFuenteSeleccionada();

        // The second unit is restricted to time units before the combo is reloaded.
        cbUnidad2Cantidad.Fija1 = TipoUnidad.Tiempo;
        cbUnidad2Cantidad.Cargar((short)-10);

        cbUnidad2Cantidad.SelectedIndex = sel;
    }
    /// <summary>
    /// Totals are rebuilt from scratch on every call. For example, three rows with DQR 2, 3 and 4
    /// give 9 / 3 = 3. With no rows, cuenta stays 0, the division is skipped and DQR stays 0.
    /// </summary>
    protected override void RecalcularTotal()
    {
        int cuenta = 0;

        totales = new CResultado();
        totalDQR = 0;

        // If the user's datasets cannot be read, the loop is skipped and empty totals with DQR 0
        // are still shown and announced.
        if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsUsuario) != ResultadoBDOnline.Error)
        {
            foreach (CtlConsumoEnergiaDS cs in tablaDatos)
            {
                // The calculation works on a copy, so clearing IdDataset below does not alter the
                // row shown in the grid.
                FlujoDataset row = CtlConsumoEnergiaDS.CrearCopia(dsa, cs);

                // Si la fuente tiene dataset y no es mi dataset, ponemos el dataset a null
                if (cs.IdDataset is not null && !dsUsuario.Datasets.ExisteId((uint)cs.IdDataset))
                {
                    // A source dataset that is not among the user's datasets is not used in the
                    // calculation.
                    row.IdDataset = null;
                }

                CConsumoEnergia flEl = new(dsa, row, elPadre);

                flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
                // DQR values are accumulated per row and turned into an average after the loop.
                totalDQR += flEl.CalcularDQR();

                cuenta++;
            }
            if (cuenta != 0)
            {
                totalDQR /= cuenta;
            }
        }

        ctlTotales.SetTotales(totales, totalDQR, dsa);

        LanzarEvActualizado();
    }

    protected override CtlConsumoEnergiaDS CogerDatosInterfazParaGuardar()
    {
        // The base may return null, in which case nothing is changed and null is returned.
        CtlConsumoEnergiaDS row = base.CogerDatosInterfazParaGuardar();

        if (row is not null)
        {
            // The Energia child mirrors the flow's element and environment ids.
            row.EnergiaFK.IdElemento = row.IdElemento;
            row.EnergiaFK.IdEntorno = row.IdEntorno;
            // El valor de Externo no puede ser nulo. En el momento que se crea el flujo
            // tiene que tener un valor definido
            if (chkInterno.IsChecked != true)
            {
                // A flow that is not internal can never be external, so Externo is forced to
                // false. An indeterminate chkInterno also counts as unchecked.
                row.EnergiaFK.Externo = false;
            }
            else
            {
                row.EnergiaFK.Externo = chkExterno.IsChecked ?? false;
            }
        }

        return row;
    }

    protected override void ActualizarDatosEntradaLista(FlujoDataset rds)
    {
        // Assumes a row is selected; the cast requires it to be a CtlConsumoEnergiaDS.
        CtlConsumoEnergiaDS c = (CtlConsumoEnergiaDS)lista.SelectedItem;

        c.EnergiaFK.Externo = rds.EnergiaFK.Externo;

        base.ActualizarDatosEntradaLista(rds);
    }

    /// <summary>
    /// Previews the impacts of the row currently being edited in ctlTotalesSel, without saving
    /// anything.
    /// </summary>
    public override void Recalcular()
    {
        if (mutexCalculos)
        {
            return;
        }
        // No puede pasar que tengamos interno a false y externo a true, x eso el hecho
        // de coger el valor de externo no tiene sentido si no tenemos seleccionado
        // un elemento o su campo interno a false.

        CResultado totsel = new();
        double dqr = 0;

        // Both a selected source and a selected grid row are required. Otherwise the warning is
        // shown and zero totals are displayed.
        if (cbFuente.GetIdActual() is not null && lista.SelectedIndex != -1)
        {
            CtlConsumoEnergiaDS row = GuardarCamposInterfazEnFlujoBase();
            // An indeterminate checkbox counts as false.
            row.EnergiaFK.Externo = chkExterno.IsChecked ?? false;
            CConsumoEnergia flEl = new(dsa, row, elPadre);
            flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
            dqr = flEl.CalcularDQR();

            ctlTotalesSel.SetAdvertencia(false);
        }
        else
        {
            ctlTotalesSel.SetAdvertencia(true);
        }

        // Runs in both branches; in the warning case it shows an empty CResultado and DQR 0.
        ctlTotalesSel.SetTotales(totsel, dqr, dsa);
    }
    #endregion ———— Funciones ————

    #region IBuscable, IComprobable, IActualizado
    /// <summary>
    /// The base save runs first, because the flows and their dataset must exist before the Energia
    /// ids can be copied from them.
    /// </summary>
    public override bool GuardarDataset(Elemento? elemento)
    {
        // Llamamos en primer lugar al metodo del padre para que guarde el dataset de flujo.
        // Necesitamos que el flujo y su dataset existan antes de continuar
        if (!base.GuardarDataset(elemento))
        {
            return false;
        }
        // Llamamos ahora a la lógica de este método
        if (elemento is not null)
        {
            // Guardamos el id del Dataset de energía para la fuente seleccionada
            int n = 0;
            // n advances only for flows with an Energia child and indexes tablaDatos in the same
            // order. For flows [A without energy, B, C], B pairs with tablaDatos[0] and C pairs
            // with tablaDatos[1].
            foreach (FlujoDataset eldn in elemento.FlujoDatasetFK)
            {
                if (eldn.EnergiaFK is not null)
                {
                    // The Energia child takes the same Id as its flow, both in the saved element
                    // and in the grid rows.
                    eldn.EnergiaFK.Id = eldn.Id;
                    tablaDatos[n].EnergiaFK.Id = tablaDatos[n].Id;

                    n++;
                }
            }
        }
        // Also returns true when elemento is null, in which case only the base save has run.
        return true;
    }
    #endregion ———— IBuscable, IComprobable, IActualizado ————
}

/// <summary>
/// Grid row model. The private constructor means instances are created only through CrearCopia and
/// CrearNueva.
/// </summary>
internal class CtlConsumoEnergiaDS : ICCtlModeloComunes, ICtlModeloComunes, IActualizarItem, INotifyPropertyChanged
{
    #region Propiedades
    /// <summary>
    /// Display text for the quantity: the value formatted by dsa.GetValor, the unit name, then the
    /// sf168 text followed by either the second unit's name or the sf195 text when Idu2Cantidad is
    /// null.
    /// </summary>
    public string ncantidad => dsa.GetValor(Cantidad, IdtCantidad) + " " + GCUnidades.GetNombreUnidad(IduCantidad) + ((Idu2Cantidad is null) ? " " + ResC.CadenaV("sf168") + " " + ResC.CadenaV("sf195") : " " + ResC.CadenaV("sf168") + " " + GCUnidades.GetNombreUnidad(Idu2Cantidad.Value));
    #endregion
    private CtlConsumoEnergiaDS(DatasetACV dsa) : base(dsa) { }

    #region Clonación y nueva fila
    /// <summary>
    /// Builds an independent row with a new Energia child sharing the flow's Id. origen must
    /// already have EnergiaFK, because the null-forgiving access would otherwise throw.
    /// </summary>
    public static FlujoDataset CrearCopia(DatasetACV dsa, FlujoDataset origen)
    {
        return new CtlConsumoEnergiaDS(dsa)
        {
            Id = origen.Id,
            Asignacion = origen.Asignacion,
            Calidad = origen.Calidad,
            Cantidad = origen.Cantidad,
            Cantidad2 = origen.Cantidad2,
            CantidadUA = origen.CantidadUA,
            Coste = origen.Coste,
            Descripcion = origen.Descripcion,
            IdDataset = origen.IdDataset,
            IdElemento = origen.IdElemento,
            IdEntorno = origen.IdEntorno,
            IdSytaLia = origen.IdSytaLia,
            IdtAsignacion = origen.IdtAsignacion,
            IdtCantidad = origen.IdtCantidad,
            IdtCantidad2 = origen.IdtCantidad2,
            IdtCantidadUA = origen.IdtCantidadUA,
            IdtCoste = origen.IdtCoste,
            IduCantidad = origen.IduCantidad,
            Idu2Cantidad = origen.Idu2Cantidad,
            IduCantidad2 = origen.IduCantidad2,
            IduCantidadUA = origen.IduCantidadUA,
            IduCoste = origen.IduCoste,
            Interno = origen.Interno,
            Nombre = origen.Nombre,
            Tipo = origen.Tipo,
            EnergiaFK = new Energia
            {
                Id = origen.Id,
                IdElemento = origen.IdElemento,
                IdEntorno = origen.IdEntorno,
                Externo = origen.EnergiaFK!.Externo,
            },
        };
    }

    /// <summary>
    /// The tipo argument is ignored and Energia is always used. Externo is left at the default of a
    /// new Energia until the row is saved.
    /// </summary>
    public static FlujoDataset CrearNueva(DatasetACV dsa, TipoSeccion tipo)
    {
        return new CtlConsumoEnergiaDS(dsa)
        {
            Tipo = TipoSeccion.Energia,
            EnergiaFK = new Energia(),
        };
    }
    #endregion
    #region IActualizarItem
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// Raises PropertyChanged for every public property, including computed ones such as ncantidad,
    /// so all bound grid columns refresh.
    /// </summary>
    public void ActualizarItem()
    {
        foreach (System.Reflection.PropertyInfo pro in GetType().GetProperties())
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pro.Name));
        }
    }
    #endregion
}
