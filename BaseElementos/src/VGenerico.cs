/*
 * Edits one CElemento in a window of tabs. The tabs are built on load from the element's
 * capabilities: base data first, then an aggregated tab and one tab per flow kind, then documents.
 * Edits raise Actualizado_Ev, which sums every tab's totals into ctlTotal. Accept builds a new
 * Elemento from all tabs, saves it with CACV.GuardarElemento and reloads the tabs. Tag ends as
 * true after a successful accept and false otherwise.
 */
using BaseElementos.Datos_agregado;
using BaseElementos.Elementos;
using CicloVida;
using DataSetsBase.ACV;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BaseElementos
{
    /// <summary>
    /// Lógica de interacción para VGenerico.xaml
    /// </summary>
    internal partial class VGenerico : ComplementosInterfaz.Ventana, IDisposable, DataSetsBase.IHojaCalculos, Totales.IConTabControl
    {
        /// <summary>
        /// Elemento base del que viene la edición
        /// </summary>
        readonly CElemento elemento;
        /// <summary>
        /// Makes a second Dispose call a no-op.
        /// </summary>
        bool disposed;//to detect redundant calls

        /// <summary>
        /// Only stores the element; tabs are built later in Iniciar from the Loaded event.
        /// </summary>
        public VGenerico(CElemento el)
        {
            elemento = el;
            InitializeComponent();
        }        

        private void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            Iniciar();
        }

        private void Ventana_Closed(object sender, EventArgs e)
        {
            // A null Tag means the window closed without a successful accept, so callers always
            // read a bool; the element is then told its window closed.
            if (Tag == null)
                Tag = false;

            elemento.CerrarVentana();
        }

        private void Ventana_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Returns focus to the owning window before this one goes away.
            if (Owner != null)
                Owner.Activate();
        }

        private void FbtAceptar_Click(object sender, RoutedEventArgs e)
        {  
            // If any tab or the database save fails, the window stays open with Tag unchanged.
            if (!GuardarDataset())
                return;

            Tag = true;
            Close();
        }

        /// <summary>
        /// Closes without saving; Ventana_Closed then sets Tag to false.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Iniciar()
        {
            Title = elemento.GetDatosBase().Nombre;

            // A read-only element hides Accept, so the window can only be closed.
            if (elemento.GetSoloLectura())
                btAceptar.Visibility = Visibility.Hidden;

            // The base-data tab is always added first; Actualizado_Ev relies on it being at index
            // 0.
            TabItem it = new TabItem()
            {
                Header = Traductor.ResC.CadenaV("sf139"),
                Content = new Datos_base.CtlDatosBase(elemento)
            };
            ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);

            Tabcontrol1.Items.Add(it);

            // The aggregated tab is not subscribed to updates, but it still adds to the totals
            // whenever another tab raises Actualizado_Ev.
            if (elemento.EstaAgregado())
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf377"),
                    Content = new Datos_agregado.CtlAgregado(elemento)
                };
                Tabcontrol1.Items.Add(it);
                ctlTotal.SetAgregado();
            }

            // Each of the following tabs appears only when the element has that kind of flow, and
            // each subscribes so that its edits recompute the totals.
            if (elemento.tieneCombustibles)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf64"),
                    Content = new Combustibles.CtlCombustible(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneEnergia)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf164"),
                    Content = new Consumos_energías.CtlConsumoEnergia(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneMateriasPrimas)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf52"),
                    Content = new Materias_primas.CtlMateriaPrima(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneProcesos)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf68"),
                    Content = new Servicios.CtlServicio(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneResiduos)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf66"),
                    Content = new Residuos.CtlResiduo(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneVehiculos)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf74"),
                    Content = new Vehículos.CtlVehiculo(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneTerreno)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf72"),
                    Content = new Usos_terreno.CtlUsoTerreno(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneAlmacenes)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf82"),
                    Content = new Almacenes.CtlAlmacen(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            if (elemento.tieneFlujosElementales)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf81"),
                    Content = new Flujos_elementales.CtlFlujoElemental(elemento)
                };
                ((IActualizado)it.Content).CogerEventoActualizado(Actualizado_Ev);
                Tabcontrol1.Items.Add(it);
            }

            // The documents tab is neither subscribed nor counted in the totals.
            if (elemento.tieneDocumentos)
            {
                it = new TabItem()
                {
                    Header = Traductor.ResC.CadenaV("sf167"),
                    Content = new Documentacion.CtlDocumentos(elemento)
                };
                Tabcontrol1.Items.Add(it);
            }

            // The totals are limited to carbon footprint when the environment says so, and changes
            // made in ctlTotal also trigger a recomputation.
            ctlTotal.SoloHC = elemento.GetDataset().Entorno.HuellaDeCarbono;
            ctlTotal.CogerEventoCambiado(Actualizado_Ev);
        }

        /// <summary>
        /// Copies identity and position from the base data into a fresh Elemento with empty flow
        /// lists, which each tab then fills; every tab must run before the database is touched.
        /// </summary>
        private bool GuardarDataset()
        {
            var el = new Elemento()
            {
                Id = elemento.GetDatosBase().Id,
                IdEntorno = elemento.GetDatosBase().IdEntorno,
                Tipo = elemento.GetDatosBase().Tipo,
                X = elemento.GetDatosBase().X,
                Y = elemento.GetDatosBase().Y,
                FlujoDatasetFK = new List<FlujoDataset>(),
                FlujoElementalFK = new List<FlujoElemental>(),
                FlujoEcoinventAgregadoFK = new List<FlujoEcoinventAgregado>(),
            };

            // Stops at the first tab that refuses, before anything is written.
            foreach (TabItem it in Tabcontrol1.Items)
                if (!((IBGuardable)it.Content).GuardarDataset(el))
                    return false;

            // On a database failure, tabs that implement IComprobable recheck their datasets; the
            // element's in-memory lists are left as they were.
            if (!CACV.GuardarElemento(el))
            {
                foreach (TabItem it in Tabcontrol1.Items)
                    if (it.Content is IComprobable vc)
                        vc.ComprobarEstadoDatasets();

                return false;
            }

            // Only after a successful save are the in-memory flow lists emptied, so the tabs'
            // reload below starts from empty lists.
            elemento.GetDatosBase().FlujoDatasetFK.Clear();
            elemento.GetDatosBase().FlujoEcoinventAgregadoFK.Clear();
            elemento.GetDatosBase().FlujoElementalFK.Clear();

            // Results are ignored here, since the data has already been saved.
            foreach (TabItem it in Tabcontrol1.Items)
                ((IBGuardable)it.Content).GuardarDataset(null);//Si ha guardado bien, que relea los datos

            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes from ctlTotal and disposes every tab's content, each of which must
        /// implement IDisposable or the cast throws.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    ctlTotal.SoltarEventoCambiado(Actualizado_Ev);

                    foreach (TabItem i in Tabcontrol1.Items)
                        ((IDisposable)i.Content).Dispose();
                    
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Rebuilds the totals from scratch on each update; res and dqr are accumulated by
        /// reference across the tabs.
        /// </summary>
        private void Actualizado_Ev(object? sender, EventArgs e)
        {
            var res = new Totales.CResultado();
            double dqr = 0d;
            // The skip compares exact types, so a subclass of either control would not be skipped.
            foreach (TabItem tb in Tabcontrol1.Items)
                if (tb.Content.GetType() != typeof(Datos_base.CtlDatosBase) && tb.Content.GetType() != typeof(Documentacion.CtlDocumentos))
                    ((IActualizado)tb.Content).GetTotal(ref res, ref dqr);

            ((IActualizado)((TabItem)this.Tabcontrol1.Items[0]).Content).GetTotal(ref res, ref dqr);

            // The base-data tab contributes last, after every input and output tab has accumulated
            // into res and dqr.
            ctlTotal.SetTotales(res, dqr, elemento.GetDataset());
        }

        /// <summary>
        /// With no element there is no dataset, so null is returned.
        /// </summary>
        public DataSetsBase.DatasetACV? GetDataSetAire()
        {
            if (elemento == null)
                return null;
            else
                return elemento.GetDataset();
        }

        public bool GetSoloLectura()
        {
            // With no element the sheet is treated as read-only.
            if (elemento == null)
                return true;
            else
                return elemento.GetSoloLectura();
        }

        public EventHandler<CEvCicloVidaArgs>? GetEvCicloVida()
        {
            if (elemento != null)
                return elemento.GetEvCicloVida();
            else
                return null;                    
        }

        /// <summary>
        /// Exposes the tab control for Totales.IConTabControl.
        /// </summary>
        public TabControl GetTabControl() { return Tabcontrol1; }
    }
}
