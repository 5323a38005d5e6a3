/*
 * Editor window for an Ecoinvent element, built as tabs over a CEcoinvent. On load it adds tabs
 * for base data, aggregation, Ecoinvent flows, elemental flows and documents, and links their
 * change events to the totals panel. Accepting runs a two-phase save: each tab first fills a new
 * Elemento, then the Ecoinvent tab writes it to the database. Closing sets Tag to report whether
 * the save happened and tells the element that its window is closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CicloVida;
using DataSetsBase;
using BaseElementos;
using DataSetsBase.ACV;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using System.ComponentModel;
using Traductor;

namespace ElEcoinvent;

/// <summary>
/// Lógica de interacción para VEcoinvent.xaml
/// </summary>
internal partial class VEcoinvent : Ventana, IDisposable, IHojaCalculos, IConTabControl
{
    private readonly CEcoinvent elemento;
    private bool disposed;

    public VEcoinvent(CEcoinvent el)
    {
        elemento = el;
        // Any exception from InitializeComponent is caught and dropped.
        try { InitializeComponent(); } catch (Exception) { }
    }

    private void Ventana_Loaded(object sender, RoutedEventArgs e)
    {
        Iniciar();
    }

    private void FbtAceptar_Click(object sender, RoutedEventArgs e)
    {
        if (GuardarDataset())
        {
            // Tag true marks a successful save; Ventana_Closed turns a still-null Tag into false.
            Tag = true;
            Close();
        }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void Ventana_Closed(object sender, EventArgs e)
    {
        Tag ??= false;
        elemento.CerrarVentana();
    }

    private void Ventana_Closing(object sender, CancelEventArgs e)
    {
        Owner?.Activate();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                ctlTotal.SoltarEventoCambiado(Actualizado_Ev);
                // Each tab's content must implement IDisposable, or the cast throws.
                foreach (TabItem tab in Tabcontrol1.Items)
                    ((IDisposable)tab.Content).Dispose();
            }
        }
        disposed = true;
    }

    public DatasetACV GetDataSetAire()
    {
        return elemento?.GetDataset();
    }

    public bool GetSoloLectura()
    {
        // With no element, the window counts as read-only.
        return elemento?.GetSoloLectura() ?? true;
    }

    public EventHandler<CEvCicloVidaArgs> GetEvCicloVida()
    {
        return elemento?.GetEvCicloVida();
    }

    public TabControl GetTabControl()
    {
        return Tabcontrol1;
    }

    private void Iniciar()
    {
        Title = elemento.GetDatosBase().Nombre;
        // Read-only mode only hides the accept button; the braced block below is not part of this
        // if and always runs.
        if (elemento.GetSoloLectura()) btAceptar.Visibility = Visibility.Hidden;
        {
            var xTabItem = new TabItem { Header = ResC.CadenaV("sf139"), Content = new BaseElementos.Datos_base.CtlDatosBase(elemento) };
            ((IActualizado)xTabItem.Content).CogerEventoActualizado(Actualizado_Ev);
            Tabcontrol1.Items.Add(xTabItem);
        }
        // The aggregation tab does not raise change events; it only puts the totals panel into
        // aggregated mode.
        if (elemento.EstaAgregado())
        {
            var xTabItem = new TabItem { Header = ResC.CadenaV("sf377"), Content = new BaseElementos.Datos_agregado.CtlAgregado(elemento) };
            Tabcontrol1.Items.Add(xTabItem);
            ctlTotal.SetAgregado();
        }
        {
            var xTabItem = new TabItem { Header = "Ecoinvent", Content = new CtlEcoinvent(elemento) };
            ((IActualizado)xTabItem.Content).CogerEventoActualizado(Actualizado_Ev);
            Tabcontrol1.Items.Add(xTabItem);
        }
        if (elemento.tieneFlujosElementales)
        {
            var xTabItem = new TabItem { Header = ResC.CadenaV("sf81"), Content = new BaseElementos.Flujos_elementales.CtlFlujoElemental(elemento) };
            ((IActualizado)xTabItem.Content).CogerEventoActualizado(Actualizado_Ev);
            Tabcontrol1.Items.Add(xTabItem);
        }
        if (elemento.tieneDocumentos)
        {
            var xTabItem = new TabItem { Header = ResC.CadenaV("sf167"), Content = new BaseElementos.Documentacion.CtlDocumentos(elemento) };
            Tabcontrol1.Items.Add(xTabItem);
        }
        ctlTotal.CogerEventoCambiado(Actualizado_Ev);
        // Computes the initial totals once all tabs exist.
        Actualizado_Ev(null, null);
    }
    private void Actualizado_Ev(object sender, EventArgs e)
    {
        // Sums totals from every tab except base data and documents, and adds base data (always
        // tab 0) last.
        var totales = new CResultado();
        double dqr = 0;
        foreach (TabItem tab in Tabcontrol1.Items)
        {
            if (tab.Content.GetType() != typeof(BaseElementos.Datos_base.CtlDatosBase) && tab.Content.GetType() != typeof(BaseElementos.Documentacion.CtlDocumentos))
                ((IActualizado)tab.Content).GetTotal(ref totales, ref dqr);
        }
        ((IActualizado)((TabItem)Tabcontrol1.Items[0]).Content).GetTotal(ref totales, ref dqr);
        ctlTotal.SetTotales(totales, dqr, elemento.GetDataset());
    }
    private bool GuardarDataset()
    {
        // New Elemento carries only the identity and position of the base data, with empty flow
        // lists that the tabs fill.
        var ds = new Elemento
        {
            Id = elemento.GetDatosBase().Id,
            IdEntorno = elemento.GetDatosBase().IdEntorno,
            Tipo = elemento.GetDatosBase().Tipo,
            X = elemento.GetDatosBase().X,
            Y = elemento.GetDatosBase().Y,
            FlujoElementalFK = [],
            FlujoEcoinventAgregadoFK = [],
            FlujoEcoinventFK = []
        };
        foreach (TabItem tab in Tabcontrol1.Items)
        {
            // If any tab rejects its data, the save stops and the window stays open.
            if (!((IBGuardable)tab.Content).GuardarDataset(ds)) return false;
        }
        foreach (TabItem tab in Tabcontrol1.Items)
        {
            // Only the first CtlEcoinvent tab writes to the database; returning false stops the
            // save here.
            if (tab.Content is not CtlEcoinvent cont)
                continue;
            if (cont.GuardarEnBdTodo(ds))
            {
                break;
            }
            return false;
        }
        // After a database save succeeds, the element's flow lists are cleared and each tab is
        // called with a null Elemento.
        elemento.GetDatosBase().FlujoEcoinventFK.Clear();
        elemento.GetDatosBase().FlujoEcoinventAgregadoFK.Clear();
        elemento.GetDatosBase().FlujoElementalFK.Clear();
        foreach (TabItem tab in Tabcontrol1.Items)
        {
            ((IBGuardable)tab.Content).GuardarDataset((Elemento)null);
        }
        return true;
    }
}
