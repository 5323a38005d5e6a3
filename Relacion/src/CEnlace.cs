/*
 * Draws, creates and deletes the links that show one element aggregated into another. Each link is
 * backed by a FlujoEcoinventAgregado record held in the destination element's
 * FlujoEcoinventAgregadoFK list. DibujarEnlaces rebuilds link objects from those records on every
 * draw, so the records are the lasting state. Deleting a link removes its record through CACV,
 * then refreshes aggregation and recalculates. BorrarEnlaces also walks down through every element
 * aggregated below a removed one so each is refreshed. A link's arrow and label share one context
 * menu, whose delete handler is attached only while the menu is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CicloVida;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using PasarelaBD;
using Traductor;
using BaseElementos.Elementos;

namespace Relacion
{
    public class CEnlace : CRelacion
    {
        #region Constructores
        /// <summary>
        /// Private, so link objects are only made by DibujarEnlaces from stored records; the third
        /// base argument is passed as null.
        /// </summary>
        private CEnlace(CElemento origen,CElemento destino,EventHandler<CEvCicloVidaArgs> evClip)
            : base(origen, destino, null, evClip) { }
        #endregion

        #region Miembros estaticos

        #region Métodos
        public static bool CrearNuevo(CElemento origen, CElemento destino, List<CElemento> elementos)
        {
            Window wEnlace = new VEnlaceAgregado(origen, destino, elementos);
            wEnlace.Owner = Application.Current.MainWindow;
            // ShowDialog gives null when no result is set, and GetValueOrDefault turns that into
            // false, so only an explicit true result counts as created.
            return wEnlace.ShowDialog().GetValueOrDefault();
        }
        public static void DibujarEnlaces(ref Grid vista, List<CElemento> elementos, List<CRelacion> relaciones, EventHandler<CEvCicloVidaArgs> evClip)
        {
            // Works on a copy so the links added here never enter the caller's list; CEnlace
            // entries already in relaciones are drawn as well.
            List<CRelacion> enlacesDib = relaciones.ToList();
            foreach (CElemento el in elementos)
                foreach (FlujoEcoinventAgregado fa in el.GetDatosBase().FlujoEcoinventAgregadoFK)
                {
                    // The record sits on the destination element: IdElementoAgregado names the
                    // aggregated origin, and the ISeccionElemento id names the element holding the
                    // record.
                    ushort origen = fa.IdElementoAgregado;
                    ushort destino = ((ISeccionElemento)fa).IdElemento;
                    CElemento elOrigen = null;
                    CElemento elDestino = null;
                    foreach (CElemento ela in elementos)
                    {
                        if (ela.GetDatosBase().Id == origen) elOrigen = ela;
                        if (ela.GetDatosBase().Id == destino) elDestino = ela;
                        // Stops scanning as soon as both ends are found.
                        if (elDestino != null && elOrigen != null) break;
                    }
                    enlacesDib.Add(new CEnlace(elOrigen, elDestino, evClip));
                }
            // Every line is created before any is drawn, and DibujarLineas receives the whole
            // list, including relations that are not links.
            foreach (CRelacion lin in enlacesDib)
                if (lin is CEnlace) lin.CrearLineas(elementos);
            foreach (CRelacion lin in enlacesDib)
                if (lin is CEnlace) lin.DibujarLineas(ref vista, enlacesDib);
            enlacesDib.Clear();
        }
        public static void BorrarEnlaces(CElemento el, List<CElemento> elementos)
        {
            //Se borran sólo si están incluídos en el producto puesto que se han creado en el añadido de productos
            if (el.EstaAgregado())
                foreach (CElemento eAct in elementos)
                    if (eAct.GetDatosBase().Id == ((ISeccionElemento)el.FlujoAgregadoEnPadre).IdElemento)
                    {
                        // Detaches el from its parent by removing the parent's record that points
                        // at el; only the first matching parent is touched.
                        _ = eAct.GetDatosBase().FlujoEcoinventAgregadoFK.Remove(el.FlujoAgregadoEnPadre);
                        break;
                    }
            // idElAfectados gathers the elements below el for refreshing, and idElConsulta is a
            // breadth-first queue. For example, if el holds B and B holds C, B is queued first,
            // and C is found later through B's records.
            List<ushort> idElAfectados = new();
            Queue<ushort> idElConsulta = new();
            foreach (FlujoEcoinventAgregado fa in el.GetDatosBase().FlujoEcoinventAgregadoFK)
            {
                idElAfectados.Add(fa.IdElementoAgregado);
                idElConsulta.Enqueue(fa.IdElementoAgregado);
            }
            // Only el's own records are cleared; deeper elements keep theirs and are only
            // refreshed.
            el.GetDatosBase().FlujoEcoinventAgregadoFK.Clear();
            while (idElConsulta.Count > 0)
            {
                ushort id = idElConsulta.Dequeue();
                foreach (CElemento ela in elementos)
                    if (ela.GetDatosBase().Id == id)
                    {
                        foreach (FlujoEcoinventAgregado fea in ela.GetDatosBase().FlujoEcoinventAgregadoFK)
                        {
                            idElAfectados.Add(fea.IdElementoAgregado);
                            idElConsulta.Enqueue(fea.IdElementoAgregado);
                        }
                        break;
                    }
            }
            // Refreshing runs after el's records are cleared, so each affected element
            // recalculates against the new structure.
            foreach (ushort id in idElAfectados)
                foreach (CElemento el2 in elementos)
                    if (el2.GetDatosBase().Id == id)
                    {
                        el2.RefrescarAgregacion();
                        el2.ActualizarCalculos();
                        break;
                    }
        }
        #endregion
        #endregion

        #region Miembros de instancia

        #region Métodos
        /// <summary>
        /// Looks up the destination's record for this origin and deletes it through CACV. It
        /// returns false when no record matches or the deletion fails.
        /// </summary>
        public override bool Borrar()
        {
            foreach (FlujoEcoinventAgregado fa in destino.GetDatosBase().FlujoEcoinventAgregadoFK)
                if (fa.IdElementoAgregado == origen.GetDatosBase().Id)
                {
                    if (CACV.BorrarFlujoAgregado(fa))
                    {
                        // The list is changed inside the foreach, which works only because the
                        // method returns right after, without advancing the enumerator.
                        destino.GetDatosBase().FlujoEcoinventAgregadoFK.Remove(fa);
                        origen.RefrescarAgregacion();
                        origen.ActualizarCalculos();
                        // The handlers are unhooked and the visuals dropped, so the removed link
                        // no longer reacts to menu or mouse events.
                        if (etiqueta != null)
                        {
                            etiqueta.ContextMenu.IsOpen = false;
                            etiqueta.ContextMenuOpening -= ContextMenuOpening;
                            etiqueta.ContextMenuClosing -= ContextMenuClosing;
                            etiqueta = null;
                        }
                        if (flecha != null)
                        {
                            flecha.ContextMenu.IsOpen = false;
                            flecha.ContextMenuOpening -= ContextMenuOpening;
                            flecha.ContextMenuClosing -= ContextMenuClosing;
                            flecha.MouseEnter -= Fflecha_MouseEnter;
                            flecha.MouseLeave -= Fflecha_MouseLeave;
                            flecha = null;
                        }
                        return true;
                    }
                    break;
                }
            return false;
        }
        protected override void CrearMenus()
        {
            // The menu is built once per link and shared by the arrow and the label. Item order
            // matters: the opening and closing handlers reach the delete item as Items[1].
            if (menuCtx == null)
            {
                menuCtx = new ContextMenu();
                // A header item that cannot be focused or clicked, tinted a translucent blue.
                _ = menuCtx.Items.Add(new MenuItem()
                {
                    Header = ResC.CadenaV("sf379"),
                    Focusable = false,
                    IsHitTestVisible = false,
                    IsTabStop = false,
                    FontWeight = FontWeights.Bold,
                    Background = new SolidColorBrush(Color.FromArgb(38, 0, 0, 255))
                });
                MenuPorUsuario mn = new()
                {
                    Header = ResC.CadenaV("sf56"),
                    Icon = new Image()
                    {
                        Source = new BitmapImage(new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/delete.ico", UriKind.Absolute)),
                        Height = 16
                    }
                };
                _ = menuCtx.Items.Add(mn);
            }
            // Any earlier label or arrow is unhooked before it is replaced, so repeated calls
            // leave no handlers on old visuals.
            if (etiqueta != null)
            {
                etiqueta.ContextMenu.IsOpen = false;
                etiqueta.ContextMenuOpening -= ContextMenuOpening;
                etiqueta.ContextMenuClosing -= ContextMenuClosing;
                etiqueta = null;
            }
            etiqueta = new TextBlock()
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                FontSize = 8,
                Text = "",
                TextWrapping = TextWrapping.Wrap,
                ContextMenu = menuCtx
            };
            if (flecha != null)
            {
                flecha.ContextMenu.IsOpen = false;
                flecha.ContextMenuOpening -= ContextMenuOpening;
                flecha.ContextMenuClosing -= ContextMenuClosing;
                flecha.MouseEnter -= Fflecha_MouseEnter;
                flecha.MouseLeave -= Fflecha_MouseLeave;
                flecha = null;
            }
            flecha = new()
            {
                Stroke = Brushes.SandyBrown,
                StrokeThickness = 2,
                ContextMenu = menuCtx
            };
            // Only the arrow subscribes to menu and mouse events; the label only shares the menu.
            flecha.ContextMenuOpening += ContextMenuOpening;
            flecha.ContextMenuClosing += ContextMenuClosing;
            flecha.MouseEnter += Fflecha_MouseEnter;
            flecha.MouseLeave += Fflecha_MouseLeave;
            RenderOptions.SetEdgeMode(flecha, EdgeMode.Unspecified);
        }
        private void Fflecha_MouseLeave(object sender, MouseEventArgs e)
        {
            // While the menu is open, the highlight is kept, and ContextMenuClosing restores the
            // colours instead.
            if (!enMenu)
            {
                flecha.Stroke = Brushes.SandyBrown;
                etiqueta.Foreground = Brushes.Black;
                Panel.SetZIndex(flecha, 0);
            }
        }
        private void ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The delete click is hooked on opening and unhooked on closing, so the handler is
            // attached only while the menu is shown.
            enMenu = true;
            (menuCtx.Items[1] as MenuPorUsuario).Click += FmnEliminar_Click;
        }
        private void ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            // Restores the normal look unconditionally, because MouseLeave skipped this while
            // enMenu was true.
            flecha.Stroke = Brushes.SandyBrown;
            etiqueta.Foreground = Brushes.Black;
            Panel.SetZIndex(flecha, 0);
            enMenu = false;
            (menuCtx.Items[1] as MenuPorUsuario).Click -= FmnEliminar_Click;
        }
        #endregion
        #endregion
    }
}
