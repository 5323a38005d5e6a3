/*
 * Edits one aggregated flow of an element in a WPF user control. On the first Loaded event it
 * finds the stored flow record whose aggregated element is the parent element. It fills the
 * quantity, unit, allocation, quality and flag inputs from that record. When the flow references a
 * reference dataset, it also shows that dataset's details and locks the parent-unit panel. Saving
 * copies the inputs into a new record, persists it through CACV, and only on success writes the
 * same inputs back into the cached record.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using GEnums;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using PasarelaBD;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

namespace BaseElementos.Datos_agregado
{
    /// <summary>
    /// Lógica de interacción para CtlAgregado.xaml
    /// </summary>
    public partial class CtlAgregado : IBGuardable, IActualizado, IDisposable
    {
        /// <summary>
        /// Element whose aggregated flow is edited; its dataset and Id drive every lookup in
        /// Iniciar.
        /// </summary>
        readonly CElemento padre;
        /// <summary>
        /// Cached stored record found in Iniciar; GuardarDatosInterfaz reads its keys from it, and
        /// after a successful save it is overwritten with the interface values.
        /// </summary>
        FlujoEcoinventAgregado ecor;
        bool iniciado;
        bool disposed;

        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so the input boxes are disposed at most once.
            if (disposed) return;

            if (disposing)
            {
                // Dispose managed resources.

                txtCantidad.Dispose();
                txtDuracion.Dispose();
                txtPara.Dispose();
                txtProporcion.Dispose();
            }
            disposed = true;
        }

        public CtlAgregado(CElemento el)
        {
            padre = el;

            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Al ñadir el control al formulario hace otra llamada al evento :( ... por eso usamos el iniciado
            if (!iniciado)
            {
                Iniciar();
                iniciado = true;
            }
        }

        private void Iniciar()
        {
            bool anidado = false;

            // Scans each element's aggregated flows for one whose aggregated element is the
            // parent, stopping at the first element that holds a match.
            foreach (Elemento i in padre.GetDataset().Elementos)
            {
                ecor = i.FlujoEcoinventAgregadoFK.FirstOrDefault(x => x.IdElementoAgregado == padre.GetDatosBase().Id);
                if (ecor != null) break;
            }

            // anidado becomes true when the element that owns this flow is itself aggregated into
            // some other element.
            foreach (Elemento ev in padre.GetDataset().Elementos)
            {
                if (ev.FlujoEcoinventAgregadoFK.Any(x => x.IdElementoAgregado == ecor.IdElemento))
                {
                    anidado = true;
                    break;
                }
            }

            cbUnidadPara.Iniciar(padre.GetDataset());

            if (ecor.IdEcoinventBase != null)
            {
                Ecoinvent r = GCFuentes.Ecoinvent.GetDatos((ulong)ecor.IdEcoinventBase);
                lblNombre.Text = r.Nombre;
                // The method label is picked by using the record's Fuente as an index into this
                // array.
                string[] mtd = ["APOS", "Consequential", "Cut-off", "EN15804"];
                lblVersion.Content = "v. " + VersionEcoinvent.GetTxtVersion(r.Id);
                lblMetodo.Content = mtd[(int)r.Fuente];
                lblUbicacion.Content = r.UbicacionNav.Nombre;
                lblUnidad.Content = GCUnidades.GetNombreUnidad(r.IdUnidadPara) + (r.IdUnidadPara2 == null ? "" : " " + Traductor.ResC.CadenaV("sf168") + " " + GCUnidades.GetNombreUnidad(r.IdUnidadPara2 ?? 0));
                lblProductoRef.Text = r.ProductoReferencia;
                // A null description is replaced by an empty FlowDocument so XamlReader has valid
                // markup to parse.
                lblDescripcion.Document = (FlowDocument)XamlReader.Parse(r.Descripcion ?? "<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'/>");
                gbEcoinvent.Visibility = Visibility.Visible;
                // With a reference dataset the parent units come from the stored record, so the
                // panel is locked and GuardarDatosInterfaz keeps those units unchanged.
                spUnidadPadre.IsEnabled = false;
            }

            cbUnidadPadre1.Cargar(ecor.IduElementoAgregado);
            if (ecor.IduElementoAgregado2 != null)
            {
                chkUnidadPadre2.IsChecked = true;
                cbUnidadPadre2.Cargar((short)ecor.IduElementoAgregado2);
            }

            txtCantidad.Cargar(ecor.Cantidad, ecor.IdtCantidad);
            cbUnidadCantidad.Cargar(ecor.IduCantidad);

            // The duration row exists only for records with a second quantity; its visibility
            // later tells GuardarDatosInterfaz whether to save it.
            if (ecor.Cantidad2 != null)
            {
                txtDuracion.Cargar((double)ecor.Cantidad2, ecor.IdtCantidad2);
                cbUnidadDuracion.Cargar((short)ecor.IduCantidad2);
            }
            else
            {
                lblDuracion.Visibility = Visibility.Collapsed;
                txtDuracion.Visibility = Visibility.Collapsed;
                cbUnidadDuracion.Visibility = Visibility.Collapsed;
            }

            txtPara.Cargar(ecor.CantidadUA, ecor.IdtCantidadUA);
            cbUnidadPara.Cargar(ecor.IduCantidadUA);

            // For a nested flow the internal and energy flags and the per-quantity inputs are
            // hidden and replaced by a label naming the outer aggregation's units and element.
            if (anidado)
            {
                chkInterno.Visibility = Visibility.Hidden;
                chkEnergia.Visibility = Visibility.Hidden;
                gPara.Visibility = Visibility.Hidden;
                lblPara.Visibility = Visibility.Visible;

                foreach (Elemento ev in padre.GetDataset().Elementos)
                {
                    FlujoEcoinventAgregado agrPadre = ev.FlujoEcoinventAgregadoFK.FirstOrDefault(x => x.IdElementoAgregado == ecor.IdElemento);
                    if (agrPadre != null)
                    {
                        lblPara.Content = "1 " + GCUnidades.GetNombreUnidad(agrPadre.IduElementoAgregado) + (agrPadre.IduElementoAgregado2 == null ? "" : " * " + GCUnidades.GetNombreUnidad((short)agrPadre.IduElementoAgregado2));
                        lblPara.Content += " " + padre.GetDataset().Elementos.Find(x => x.Id == agrPadre.IdElementoAgregado).Nombre;
                        break;
                    }
                }
            }

            // The internal checkbox is inverted: checked means Interno is false, and
            // GuardarDatosInterfaz applies the same inversion.
            chkInterno.IsChecked = !ecor.Interno;
            chkEnergia.IsChecked = ecor.Electricidad;

            txtProporcion.Cargar(ecor.Asignacion, ecor.IdtAsignacion);
            // Calidad packs four 3-bit scores at bits 12, 6, 3 and 0, each stored as combo index
            // plus one; for example 8396 = (2<<12)+(3<<6)+(1<<3)+4 gives indices 1, 2, 0 and 3.
            cbCalidadFlI.SelectedIndex = (int)((ecor.Calidad >> 12) & 7) - 1;
            cbCalidadFlT.SelectedIndex = (int)((ecor.Calidad >> 6) & 7) - 1;
            cbCalidadFlG.SelectedIndex = (int)((ecor.Calidad >> 3) & 7) - 1;
            cbCalidadFlTe.SelectedIndex = (int)(ecor.Calidad & 7) - 1;
        }

        private void GuardarDatosInterfaz(FlujoEcoinventAgregado flujoAgregado)
        {
            // Identity and link fields are copied from the cached record, so the interface can
            // change only the values set below.
            flujoAgregado.Id = ecor.Id;
            flujoAgregado.IdEntorno = ecor.IdEntorno;
            flujoAgregado.IdElemento = ecor.IdElemento;

            flujoAgregado.IdElementoAgregado = ecor.IdElementoAgregado;
            flujoAgregado.IdEcoinventBase = ecor.IdEcoinventBase;

            // Parent units are read from the panel only for flows without a reference dataset;
            // otherwise the panel is disabled and the stored units are kept.
            if (flujoAgregado.IdEcoinventBase == null)
            {
                flujoAgregado.IduElementoAgregado = cbUnidadPadre1.ID;
                if (chkUnidadPadre2.IsChecked == true) flujoAgregado.IduElementoAgregado2 = cbUnidadPadre2.ID;
            }
            else
            {
                flujoAgregado.IduElementoAgregado = ecor.IduElementoAgregado;
                flujoAgregado.IduElementoAgregado2 = ecor.IduElementoAgregado2;
            }

            txtCantidad.Guardar(flujoAgregado, () => flujoAgregado.Cantidad, () => flujoAgregado.IdtCantidad);
            flujoAgregado.IduCantidad = cbUnidadCantidad.ID;

            // Hidden duration inputs mean the record had no second quantity, so Cantidad2 and its
            // unit are not assigned.
            if (lblDuracion.Visibility == Visibility.Visible)
            {
                txtDuracion.Guardar(flujoAgregado, () => flujoAgregado.Cantidad2, () => flujoAgregado.IdtCantidad2);
                flujoAgregado.IduCantidad2 = cbUnidadDuracion.ID;
            }
            txtPara.Guardar(flujoAgregado, () => flujoAgregado.CantidadUA, () => flujoAgregado.IdtCantidadUA);
            flujoAgregado.IduCantidadUA = cbUnidadPara.ID;

            txtProporcion.Guardar(flujoAgregado, () => flujoAgregado.Asignacion, () => flujoAgregado.IdtAsignacion);
            // Rebuilds Calidad with the same layout Iniciar decodes; an unselected combo (index
            // -1) contributes zero to its field.
            flujoAgregado.Calidad = (ushort)(cbCalidadFlTe.SelectedIndex + 1);
            flujoAgregado.Calidad += (ushort)((cbCalidadFlG.SelectedIndex + 1) << 3);
            flujoAgregado.Calidad += (ushort)((cbCalidadFlT.SelectedIndex + 1) << 6);
            flujoAgregado.Calidad += (ushort)((cbCalidadFlI.SelectedIndex + 1) << 12);

            flujoAgregado.Interno = chkInterno.IsChecked == false;
            flujoAgregado.Electricidad = chkEnergia.IsChecked == true;
        }

        public bool GuardarDataset(Elemento elemento)
        {
            // Without an element nothing is saved, and the call still reports success.
            if (elemento == null) return true;

            // A fresh record is filled and stored first, so a failed save leaves ecor untouched
            // and returns false.
            FlujoEcoinventAgregado flujoAgregado = new();
            GuardarDatosInterfaz(flujoAgregado);

            if (CACV.GuardarFlujoAgregado(flujoAgregado))
            {
                // Only after a successful save is the cache updated, keeping ecor equal to what
                // was stored.
                GuardarDatosInterfaz(ecor);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both interface members are no-ops: this control raises no update event and adds nothing
        /// to totals.
        /// </summary>
        public void CogerEventoActualizado(EventHandler ev) { }
        public void GetTotal(ref CResultado totales, ref double dqr) { }
    }
}
