/*
 * Builds, routes and draws an arrow with a label and a context menu between two diagram elements
 * for a stored relation record. A relation comes either from CrearNueva, which asks the user
 * through a VRelacion dialog and adds the record to the origin's dataset, or from the list
 * constructor, which finds both ends by Id. CrearLineas must have run for every relation in the
 * list before DibujarLineas is called on any of them, because DibujarLineas first reads the other
 * relations' points to insert small bumps where this arrow's horizontal segments cross their
 * vertical segments. Routing alternates horizontal and vertical steps from a point just outside
 * the origin to one of four approach points around the destination, stopping short of element
 * boxes, which it treats as 100 wide and 50 tall. The menu's view and delete items report back
 * through the lifecycle callback given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataSetsBase.ACV;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using ComplementosInterfaz;
using System.Windows.Input;
using BaseElementos.Elementos;


namespace Relacion
{
    /// <summary>
    /// Holds one relation: its two end elements by reference, the record, the computed route in
    /// lineas and the visuals built from that route.
    /// </summary>
    public class CRelacion
    {
        /// <summary>
        /// End elements compared by reference in Contiene; both must be set before routing, since
        /// every routing step reads their X and Y.
        /// </summary>
        protected CElemento          origen;
        protected CElemento          destino;
        /// <summary>
        /// The relation record; it is shown in the dialog, supplies the label text and is what
        /// Borrar deletes.
        /// </summary>
        private readonly DataSetsBase.ACV.Relacion rRow;
        /// <summary>
        /// Polyline drawn from lineas; it is replaced on every CrearMenus call.
        /// </summary>
        protected Polyline           flecha;
        protected TextBlock          etiqueta;
        /// <summary>
        /// Callback that receives Actualizar after an accepted edit and Eliminar from the delete
        /// menu item.
        /// </summary>
        protected EventHandler<CicloVida.CEvCicloVidaArgs> eventosCicloVida;
        /// <summary>
        /// True while the context menu is open, so leaving the arrow with the mouse does not clear
        /// the highlight under the open menu.
        /// </summary>
        protected bool               enMenu;
        /// <summary>
        /// Built once and shared by flecha and etiqueta; items 1 and 2 are reached by index in the
        /// open and close handlers, so their order must stay.
        /// </summary>
        protected ContextMenu        menuCtx;
        /// <summary>
        /// Route points in drawing order: first the point on the origin's edge, last the point on
        /// the destination's edge.
        /// </summary>
        private readonly LinkedList<Point> lineas = [];

        /// <summary>
        /// Only used by CrearNueva once the dialog is accepted, so the record is already filled in.
        /// </summary>
        protected CRelacion(CElemento origen, CElemento destino, DataSetsBase.ACV.Relacion rel,
                            EventHandler<CicloVida.CEvCicloVidaArgs> evClip)
        {
            rRow = rel;
            eventosCicloVida = evClip;
            this.origen = origen;
            this.destino = destino;
        }

        /// <summary>
        /// Returns null when the dialog is not accepted; the record built here is then dropped and
        /// nothing is added to the dataset.
        /// </summary>
        public static CRelacion CrearNueva(CElemento origen, CElemento destino,
                            EventHandler<CicloVida.CEvCicloVidaArgs> evClip)
        {
            // Ids and environment come from the two elements, so the dialog only edits the
            // remaining fields.
            DataSetsBase.ACV.Relacion rel = new()
            {
                IdEntorno = origen.GetDatosBase().IdEntorno,
                IdOrigen = origen.GetDatosBase().Id,
                IdDestino = destino.GetDatosBase().Id
            };
            // Opened modal over the main window, read-only when the origin element reports it is.
            Window nrelación = new VRelacion(rel, origen.GetSoloLectura())
            {
                Owner = Application.Current.MainWindow
            };
            if (nrelación.ShowDialog() == true)
            {
                // The record joins the origin's dataset only after acceptance.
                origen.GetDataset().Relaciones.Add(rel);
                return new CRelacion(origen, destino, rel, evClip);
            }
            else return null;
        }
        /// <summary>
        /// Looks both ends up by Id among the given elements; an Id with no match leaves that end
        /// null.
        /// </summary>
        public CRelacion(List<CElemento> elementos, DataSetsBase.ACV.Relacion rel,
                            EventHandler<CicloVida.CEvCicloVidaArgs> evClip)
        {
            rRow = rel;
            eventosCicloVida = evClip;
            // One element can match both Ids, so both checks run on each element before the early
            // exit.
            foreach (CElemento el in elementos)
            {
                if (el.GetDatosBase().Id == rel.IdOrigen)
                {
                    origen = el;
                }
                if (el.GetDatosBase().Id == rel.IdDestino)
                {
                    destino = el;
                }
                if (origen != null && destino != null) break;
            }
        }

        /// <summary>
        /// Reference comparison, used to find the relations touching a given element.
        /// </summary>
        public bool Contiene(CElemento el)
        {
            return (origen == el || destino == el);
        }

        /// <summary>
        /// Returns false and changes nothing when the database delete fails.
        /// </summary>
        public virtual bool Borrar()
        {
            if (PasarelaBD.CACV.BorrarRelacion(rRow))
            {

                // On success the record leaves the origin's dataset and both visuals are detached
                // from their menu handlers before the fields are cleared, so no later event
                // reaches this object.
                origen.GetDataset().Relaciones.Remove(rRow);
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
            return false;

        }

        /// <summary>
        /// elementos are the obstacles the route must go around; the result is left in lineas for
        /// DibujarLineas and for other relations' bump checks.
        /// </summary>
        public void CrearLineas(List<CElemento> elementos)
        {
            CalcularRuta(elementos);
                
        }
        /// <summary>
        /// Expects CrearLineas to have run for this relation and for each relation in the list,
        /// because CalcularSaltos walks their lineas.
        /// </summary>
        public void DibujarLineas(ref Grid vista, List<CRelacion> relaciones)
        {
             
            // Bumps are inserted into lineas before the polyline is filled, so they are drawn as
            // part of the line.
            CalcularSaltos(relaciones);
            Point p0 = new();  //última  posición     
            bool primera = true;
            int num = 1;
            // Gives a fresh polyline and label each call, so the points are never added to an old
            // polyline.
            CrearMenus();
            foreach (Point p in lineas)
            {
                // The label is placed against the first point, which lies on the origin's edge.
                if (primera)
                {
                    primera = false;
                    DibujarEtiqueta(p);
                }
                flecha.Points.Add(p);
                // On the last point the arrowhead replaces it, using the previous point to tell
                // the direction.
                if (num == lineas.Count)
                {
                    DibujarPuntaDeFlecha(p0, p);
                }
                p0 = p;
                num++;
            }
            // Both visuals go into the grid here; the label is null only if CrearMenus did not
            // run.
            vista.Children.Add(flecha);
            if (etiqueta != null)
            {
                vista.Children.Add(etiqueta);
            }

        }

        /// <summary>
        /// Measures the label text in its own font, sizes the label to that measure and places it
        /// through its top-left margin, which acts as a position because the label is aligned
        /// top-left in the grid.
        /// </summary>
        private void DibujarEtiqueta(Point p)
        {

            // The DPI of the label is passed so the measure matches how the text will render.
            FormattedText ft = new ( etiqueta.Text,
                                     System.Threading.Thread.CurrentThread.CurrentUICulture,
                                     FlowDirection.LeftToRight,
                                     new Typeface(etiqueta.FontFamily,
                                     etiqueta.FontStyle,
                                     etiqueta.FontWeight,
                                     etiqueta.FontStretch),
                                     etiqueta.FontSize,
                                     etiqueta.Foreground,
                                     VisualTreeHelper.GetDpi(etiqueta).PixelsPerDip
                                   );

            // Start point on the origin's left edge (same row, destination to the left): the label
            // sits left of the point and 5 below it, up to 75 wide.
            if (origen.GetDatosBase().X == p.X)
            {
                ft.MaxTextHeight = 50;
                ft.MaxTextWidth = 75;
                etiqueta.Width = ft.Width;
                etiqueta.Height = ft.Height;
                etiqueta.Margin = new Thickness(p.X - ft.Width - 2, p.Y + 5, 0, 0);
            }
            else if (origen.GetDatosBase().Y == p.Y)
            {
                // Start point on the origin's top edge: the label sits left of the point and 25
                // above it, limited to a single short band 25 high.
                ft.MaxTextHeight = 25;
                ft.MaxTextWidth = 97;
                etiqueta.Width = ft.Width;
                etiqueta.Height = ft.Height;
                etiqueta.Margin = new Thickness(p.X - ft.Width - 3, p.Y - 25, 0, 0);
            }
            else if (origen.GetDatosBase().Y + 50d == p.Y)
            {
                // Start point on the origin's bottom edge (origin Y plus 50): the label sits 3
                // right of and 3 below the point.
                ft.MaxTextHeight = 50;
                ft.MaxTextWidth = 100;
                etiqueta.Width = ft.Width;
                etiqueta.Height = ft.Height;
                etiqueta.Margin = new Thickness(p.X + 3, p.Y + 3, 0, 0);
            }
            else
            {
                // Remaining case, the start point on the origin's right edge: the label sits 3
                // right of the point and 22 above it.
                ft.MaxTextHeight = 50;
                ft.MaxTextWidth = 75;
                etiqueta.Width = ft.Width;
                etiqueta.Height = ft.Height;
                etiqueta.Margin = new Thickness(p.X + 3, p.Y - 25 + 3, 0, 0);
            }
        }

        /// <summary>
        /// Replaces the last point with four points that draw a small closed head; the four cases
        /// match the four end points set by CalcularFinal.
        /// </summary>
        private void DibujarPuntaDeFlecha(Point p0, Point p)
        {
            // Top approach: the last segment goes down and right by 25, so the head points down
            // onto the destination's top edge.
            if (p0.Y<p.Y && p.X - p0.X <= 25 && p.X - p0.X > 0)
            {
                
                // Each case removes the tip just added, starts 3 or 4 back from it along the line
                // and ends on that same start point, closing the head.
                flecha.Points.RemoveAt(flecha.Points.Count - 1);
                flecha.Points.Add(new Point(p.X, p.Y - 3));
                flecha.Points.Add(new Point(p.X - 1.6, p.Y - 8.2));
                flecha.Points.Add(new Point(p.X - 5.3, p.Y - 4.8));
                flecha.Points.Add(new Point(p.X, p.Y - 3));
            }
            else if (p0.Y>p.Y && p0.X - p.X <= 25 && p0.X - p.X>0)
            {
                flecha.Points.RemoveAt(flecha.Points.Count - 1);
                flecha.Points.Add(new Point(p.X, p.Y + 3));
                flecha.Points.Add(new Point(p.X + 1.6, p.Y + 8.2));
                flecha.Points.Add(new Point(p.X + 5.3, p.Y + 4.8));
                flecha.Points.Add(new Point(p.X, p.Y + 3));

            }
            else if (p0.X < p.X)
            {
                // Left approach, coming in from the left: the head points right; the else case
                // covers the right approach and points left.
                flecha.Points.RemoveAt(flecha.Points.Count - 1);
                flecha.Points.Add(new Point(p.X - 4, p.Y));
                flecha.Points.Add(new Point(p.X - 10.5, p.Y - 1));
                flecha.Points.Add(new Point(p.X - 9, p.Y + 4));
                flecha.Points.Add(new Point(p.X - 4, p.Y + 0.5));
            }
            else
            {
                flecha.Points.RemoveAt(flecha.Points.Count - 1);
                flecha.Points.Add(new Point(p.X + 4, p.Y));
                flecha.Points.Add(new Point(p.X + 10.5, p.Y + 1));
                flecha.Points.Add(new Point(p.X + 9, p.Y - 4));
                flecha.Points.Add(new Point(p.X + 4, p.Y - 0.5));
            }

        }
      

        /// <summary>
        /// The menu is built on the first call only; the label and arrow are rebuilt each call and
        /// their old handlers removed first, so handlers are never attached twice.
        /// </summary>
        protected virtual void CrearMenus()
        {

            // Item 0 is a bold, translucent blue title that cannot be clicked or focused; items 1
            // and 2 are view data and delete.
            if (menuCtx == null)
            {
                menuCtx = new();

                MenuItem titulomnu = new MenuItem();
                titulomnu.Header = Traductor.ResC.CadenaV("sf200"); //Menú relación
                titulomnu.Focusable = false;
                titulomnu.IsHitTestVisible = false;
                titulomnu.IsTabStop = false;
                titulomnu.FontWeight = FontWeights.Bold;
                titulomnu.Background = new SolidColorBrush(Color.FromArgb(0x26, 0, 0, 0xff));
                menuCtx.Items.Add(titulomnu);

                // titulomnu is reused only to reach the icon of each new item.
                MenuPorUsuario mnuVerDatos = new ()
                {
                    Header = Traductor.ResC.CadenaV("sf241")
                    ,
                    Icon = new Image()
                };
                titulomnu = mnuVerDatos;
                ((Image)titulomnu.Icon).Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/BaseElementos;component/Resources/Editar.png"));
                ((Image)titulomnu.Icon).Height = 16;
                menuCtx.Items.Add(mnuVerDatos);

                MenuPorUsuario mnuEliminar = new ()
                {
                    Header = Traductor.ResC.CadenaV("sf56")  //Eliminar
                    ,
                    Icon = new Image()
                };
                titulomnu = mnuEliminar;
                ((Image)titulomnu.Icon).Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/delete.ico"));
                ((Image)titulomnu.Icon).Height = 16;

                menuCtx.Items.Add(mnuEliminar);
            }

            if (etiqueta is not null)
            {
                etiqueta.ContextMenu.IsOpen = false;
                etiqueta.ContextMenuOpening -= ContextMenuOpening;
                etiqueta.ContextMenuClosing -= ContextMenuClosing;
                etiqueta = null;
            }
            // Text comes from the record's name at build time; FmnVerDatos_Click refreshes it
            // after edits.
            etiqueta = new()
            {
                FontSize = 8,
                Text = rRow.Nombre,
                TextWrapping = TextWrapping.Wrap,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                ContextMenu = menuCtx
            };
            etiqueta.ContextMenuOpening += ContextMenuOpening;
            etiqueta.ContextMenuClosing += ContextMenuClosing;
            if (flecha is not null)
            {
                flecha.ContextMenu.IsOpen = false;
                flecha.ContextMenuOpening -= ContextMenuOpening;
                flecha.ContextMenuClosing -= ContextMenuClosing;
                flecha.MouseEnter -= Fflecha_MouseEnter;
                flecha.MouseLeave -= Fflecha_MouseLeave;
                flecha = null;
            }
            // A 2-wide dark grey line; the same grey is restored whenever the highlight ends.
            flecha = new Polyline
            {
                Stroke = new SolidColorBrush(Color.FromRgb(70, 70, 70)),
                StrokeThickness = 2,
                ContextMenu = menuCtx
            };
            flecha.ContextMenuOpening += ContextMenuOpening;
            flecha.ContextMenuClosing += ContextMenuClosing;
            flecha.MouseEnter += Fflecha_MouseEnter;
            flecha.MouseLeave += Fflecha_MouseLeave;
            RenderOptions.SetEdgeMode(flecha, EdgeMode.Unspecified);
        }
        /// <summary>
        /// Restores the normal colour and z-order unless the menu is open; ContextMenuClosing
        /// restores it in that case.
        /// </summary>
        private void Fflecha_MouseLeave(object sender, MouseEventArgs e)
        {

            if (!enMenu)
            {
                flecha.Stroke = new SolidColorBrush(Color.FromRgb(70, 70, 70));
                etiqueta.Foreground = Brushes.Black;
                Panel.SetZIndex(flecha, 0);
            }

        }

        /// <summary>
        /// Highlights the arrow and label and raises the arrow above the others in the grid.
        /// </summary>
        protected void Fflecha_MouseEnter(object sender, MouseEventArgs e)
        {
            flecha.Stroke = Brushes.SkyBlue;
            etiqueta.Foreground = Brushes.SkyBlue;
            Panel.SetZIndex(flecha, 1);
        }

        /// <summary>
        /// Click handlers are removed on close and added on open, so items 1 and 2 act only while
        /// this relation's menu is showing.
        /// </summary>
        private void ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            flecha.Stroke = new SolidColorBrush(Color.FromRgb(70, 70, 70));
            etiqueta.Foreground = Brushes.Black;
            Panel.SetZIndex(flecha, 0);
            enMenu = false;
            ((MenuItem)menuCtx.Items[1]).Click -= FmnVerDatos_Click;
            ((MenuItem)menuCtx.Items[2]).Click -= FmnEliminar_Click;

        }
        /// <summary>
        /// Marks the menu as open so MouseLeave keeps the highlight.
        /// </summary>
        private void ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            enMenu = true;
            ((MenuItem)menuCtx.Items[1]).Click += FmnVerDatos_Click;
            ((MenuItem)menuCtx.Items[2]).Click += FmnEliminar_Click;

        }

        /// <summary>
        /// Edits the record in place through the dialog, owned by the window that shows the menu.
        /// </summary>
        private void FmnVerDatos_Click(object sender, RoutedEventArgs e)
        {
            Window nrelación = new VRelacion(rRow, origen.GetSoloLectura())
            {
                Owner = Window.GetWindow((MenuItem)sender)
            };
            if (nrelación.ShowDialog() == true)
            {
                if (etiqueta is not null)
                {
                    etiqueta.Text = rRow.Nombre;
                }
                // Raised only after an accepted edit, after the label text has been refreshed.
                eventosCicloVida(this,new(CicloVida.EvCicloVida.Actualizar));
            }
        }

        /// <summary>
        /// Only raises Eliminar; the callback's receiver decides whether to call Borrar.
        /// </summary>
        protected void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            eventosCicloVida(this, new(CicloVida.EvCicloVida.Eliminar));        
        }

        /// <summary>
        /// Example with origin at (0,0) and destination at (300,200), nothing in the way: start
        /// gives (50,50) and (50,75); a horizontal step gives (350,75); a vertical step gives
        /// (350,175), the top approach point; CalcularFinal adds (375,200).
        /// </summary>
        private void CalcularRuta(List<CElemento> elementos)
        {
            Point p0 = new(); //última  posición
            bool primero = true;
            // Clears old points, so routing can be repeated after elements move.
            lineas.Clear();
            // Adds the point on the origin's edge and sets p0 25 or 50 outside it; with p0 added
            // next, lineas always holds two points, which the moves need to read Last.Previous.
            CalcularComienzo(ref p0);
            lineas.AddLast(p0);
            // When the destination is in the same column or the next one to either side, routing
            // starts with a vertical step instead of a horizontal one.
            if (destino.GetDatosBase().X == origen.GetDatosBase().X ||
               destino.GetDatosBase().X == origen.GetDatosBase().X + 100d ||
               destino.GetDatosBase().X == origen.GetDatosBase().X - 100d)
            {
                primero = false;
            }
            // Set by a move that stopped before an obstacle; the next move then takes a fixed
            // sidestep (saltar) instead of heading for the destination.
            bool bloqueado = false;
            while (true)
            {
                // The loop ends only on one of four approach points: 25 above the top centre, 50
                // left or right of the side midpoint row, or 25 below the bottom centre.
                if (p0.X == destino.GetDatosBase().X + 50d && p0.Y == destino.GetDatosBase().Y - 25d ||
                   p0.Y == destino.GetDatosBase().Y + 25d &&
                  (p0.X == destino.GetDatosBase().X - 50d || p0.X == destino.GetDatosBase().X + 150d) ||
                   p0.X == destino.GetDatosBase().X + 50d && p0.Y == destino.GetDatosBase().Y + 75d)
                { break; }

                // Steps alternate horizontal and vertical.
                if (primero)
                {
                    bool saltar = bloqueado;
                    MoverHorizontal(ref bloqueado, ref p0, elementos,saltar);
                    primero = false;
                }
                else
                {
                    bool saltar = bloqueado;
                    MoverVertical(ref bloqueado, ref p0, elementos,saltar);
                    primero = true;
                }
            }
            // Adds the last point, on the destination's edge, from the approach point reached.
            CalcularFinal(p0);
        }
       
        /// <summary>
        /// Picks the origin's edge facing the destination: top if the destination is higher, left
        /// or right on the same row, otherwise bottom; p is set 25 outside that edge, or 50 for the
        /// side edges.
        /// </summary>
        private void CalcularComienzo(ref Point p)
        {
            if (destino.GetDatosBase().Y < origen.GetDatosBase().Y)
            {
                lineas.AddLast(new Point(origen.GetDatosBase().X + 50d, origen.GetDatosBase().Y));
                p.Y = origen.GetDatosBase().Y - 25d;
                p.X = origen.GetDatosBase().X + 50d;
            }
            else if (destino.GetDatosBase().Y == origen.GetDatosBase().Y)
            {
                if (destino.GetDatosBase().X < origen.GetDatosBase().X)
                {
                    lineas.AddLast(new Point(origen.GetDatosBase().X, origen.GetDatosBase().Y + 25d));
                    p.X = origen.GetDatosBase().X - 50d;
                    p.Y = origen.GetDatosBase().Y + 25d;
                }
                else
                {
                    lineas.AddLast(new Point(origen.GetDatosBase().X + 100d, origen.GetDatosBase().Y + 25d));
                    p.X = origen.GetDatosBase().X + 150d;
                    p.Y = origen.GetDatosBase().Y + 25d;
                }
            }
            else
            {
                lineas.AddLast(new Point(origen.GetDatosBase().X + 50d, origen.GetDatosBase().Y + 50d));
                p.Y = origen.GetDatosBase().Y + 75d;
                p.X = origen.GetDatosBase().X + 50d;

            }
        }

        /// <summary>
        /// Moves p0 along its row toward the destination, stopping 50 short of the first element
        /// box that lies across the row between p0 and the destination.
        /// </summary>
        private void MoverHorizontal(ref bool bloqueado, ref Point p0, List<CElemento> elementos,bool saltar)
        {
            bool derecha = true;
            // Heads left when the destination's centre column is left of p0.
            if (destino.GetDatosBase().X + 50d < p0.X) derecha = false;

            // If the incoming segment is horizontal, the step keeps its direction, so the line
            // does not fold back over itself; after an obstacle (saltar) the destination decides
            // alone.
            if (lineas.Last.Previous.Value.Y == p0.Y && saltar == false)
            {
                if (lineas.Last.Previous.Value.X > p0.X) derecha = false;
                else derecha = true;
            }
            bloqueado = false;
            // Collects the element boxes whose vertical span strictly contains the row, ordered by
            // X by inserting each after the last one with smaller X; items of type CEntorno are
            // never obstacles.
            List<CElemento> lista = [];
            foreach (CElemento el in elementos)
            {
                if (el.GetType().Name != "CEntorno")
                {
                    if (p0.Y > el.GetDatosBase().Y && p0.Y < el.GetDatosBase().Y + 50d)
                    {
                        int ind = 0;
                        for (int e = 0; e < lista.Count; e++)
                        {
                            if (el.GetDatosBase().X > lista[e].GetDatosBase().X)
                            {
                                if (e + 1 == lista.Count)
                                {
                                    ind = e + 1;
                                    break;
                                }
                                else if (el.GetDatosBase().X < lista[e + 1].GetDatosBase().X)
                                {
                                    ind = e + 1;
                                    break;
                                }
                            }
                        }
                        lista.Insert(ind, el);
                    }
                }
            }
            if (derecha)
            {
                foreach (CElemento el in lista)
                {
                    if (el.GetDatosBase().X > destino.GetDatosBase().X)
                    {
                        break;
                    }
                    if (el.GetDatosBase().X > p0.X && el != destino)
                    {
                        Point p1 = new(el.GetDatosBase().X - 50d, p0.Y);
                        // If the point before p0 is on the same row, p0 is only a middle point of
                        // a straight run, so it is dropped and the run extended.
                        if (lineas.Last.Previous.Value.Y == p1.Y) lineas.RemoveLast();
                        lineas.AddLast(p1);
                        p0 = p1;
                        bloqueado = true;
                        lista.Clear();
                        return;
                    }
                }
            }
            else
            {
                // Going left the list is walked from the end, and the line stops 50 past a box's
                // right edge (X plus 100 plus 50).
                for (int e = lista.Count - 1; e >= 0; e--)
                {
                    CElemento el = lista[e];
                    if (el.GetDatosBase().X < destino.GetDatosBase().X)
                    {
                        break;
                    }
                    if (el.GetDatosBase().X < p0.X && el != destino)
                    {
                        Point p1 = new (el.GetDatosBase().X + 150d, p0.Y);                      
                        if (lineas.Last.Previous.Value.Y == p1.Y) lineas.RemoveLast();
                        lineas.AddLast(p1);
                        p0 = p1;
                        bloqueado = true;
                        lista.Clear();
                        return;
                    }
                }
            }
            lista.Clear();
            // Sidestep after a blocked vertical move: 100 to the side, with no obstacle check on
            // that stretch.
            if (saltar)
            {

                Point p1 = derecha ? new Point(p0.X + 100d, p0.Y) : new Point(p0.X - 100d, p0.Y);
                lineas.AddLast(p1);
                p0 = p1;

            }
            else if (p0.Y == destino.GetDatosBase().Y + 25d)
            {
                // On the destination's middle row the step ends at the side approach point facing
                // the line: X minus 50 when going right, X plus 150 when going left.
                Point p1;
                if (derecha)
                {
                    p1 = new Point(destino.GetDatosBase().X - 50d, p0.Y);
                }
                else
                {
                    p1 = new Point(destino.GetDatosBase().X + 150d, p0.Y);
                }
                if (lineas.Last.Previous.Value.Y == p1.Y) lineas.RemoveLast();
                lineas.AddLast(p1);
                p0 = p1;
            }
            else
            {
                // On any other row the step ends above or below the destination's centre going
                // right, or in the right approach column going left, leaving the vertical step to
                // reach the approach point.
                Point p1;
                if (!derecha)
                {
                    p1 = new Point(destino.GetDatosBase().X + 150d, p0.Y);
                }
                else p1 = new Point(destino.GetDatosBase().X + 50d, p0.Y);

                if (lineas.Last.Previous.Value.Y == p1.Y) lineas.RemoveLast();
                lineas.AddLast(p1);
                p0 = p1;
            }
        }

        /// <summary>
        /// Same as MoverHorizontal turned on its side: obstacles are boxes whose 100-wide span
        /// strictly contains p0.X, and the line stops 25 above a box going down or 25 below it (Y
        /// plus 75) going up.
        /// </summary>
        private void MoverVertical(ref bool bloqueado, ref Point p0, List<CElemento> elementos, bool saltar)
        {
            bool abajo = true;
            if (destino.GetDatosBase().Y < p0.Y) abajo = false;
            // Keeps the direction of an incoming vertical segment unless the previous move was
            // blocked.
            if (lineas.Last.Previous.Value.X == p0.X && saltar==false)
            {
                if (lineas.Last.Previous.Value.Y > p0.Y) abajo = false;
                else abajo = true;
            }
            bloqueado = false;
            List<CElemento> lista =[];
            foreach (CElemento el in elementos)
            {
                if (el.GetType().Name != "CEntorno")
                {
                    if (p0.X > el.GetDatosBase().X && p0.X < el.GetDatosBase().X + 100d)
                    {
                        int ind = 0;
                        for (int e = 0; e < lista.Count; e++)
                        {
                            if (el.GetDatosBase().Y > lista[e].GetDatosBase().Y)
                            {
                                if (e + 1 == lista.Count)
                                {
                                    ind = e + 1;
                                    break;
                                }
                                else if (el.GetDatosBase().Y < lista[e + 1].GetDatosBase().Y)
                                {
                                    ind = e + 1;
                                    break;
                                }
                            }
                        }
                        lista.Insert(ind, el);
                    }
                }
            }
            if (abajo)
            {
                foreach (CElemento el in lista)
                {
                    if (el.GetDatosBase().Y > destino.GetDatosBase().Y)
                    {
                        break;
                    }
                    if (el.GetDatosBase().Y > p0.Y && el != destino)
                    {
                        Point p1 = new (p0.X, el.GetDatosBase().Y -25d);
                        if (lineas.Last.Previous.Value.X == p1.X) lineas.RemoveLast();
                        lineas.AddLast(p1);
                        p0 = p1;
                        bloqueado = true;
                        lista.Clear();
                        return;
                    }
                }
            }
            else
            {
                for (int e = lista.Count - 1; e >= 0; e--)
                {
                    CElemento el = lista[e];
                    if (el.GetDatosBase().Y < destino.GetDatosBase().Y)
                    {
                        break;
                    }
                    if (el.GetDatosBase().Y < p0.Y && el != destino)
                    {
                        Point p1 = new(p0.X, el.GetDatosBase().Y + 75d);
                        if (lineas.Last.Previous.Value.X == p1.X) lineas.RemoveLast();
                        lineas.AddLast(p1);
                        p0 = p1;
                        bloqueado = true;
                        lista.Clear();
                        return;
                    }
                }
            }
            lista.Clear();
            // Sidestep after a blocked horizontal move: 50 up or down, toward the destination's
            // row, with no obstacle check.
            if (saltar)
            {

                Point p1 = abajo ? new Point(p0.X, p0.Y + 50d) : new Point(p0.X, p0.Y - 50);
                lineas.AddLast(p1);
                p0 = p1;
            }
            else
            {
                // By default the step ends on the destination's middle row, which is an approach
                // point only in the side columns.
                Point p1 = new (p0.X, destino.GetDatosBase().Y + 25);
                // In the destination's centre column the step ends instead at the top approach
                // point going down or the bottom one going up.
                if (p0.X == destino.GetDatosBase().X + 50d)
                {
                    if (abajo)
                    {
                        p1 = new Point(p0.X, destino.GetDatosBase().Y - 25d);
                    }
                    else p1 = new (p0.X, destino.GetDatosBase().Y + 75d);

                }
                if (lineas.Last.Previous.Value.X == p1.X) lineas.RemoveLast();
                lineas.AddLast(p1);
                p0 = p1;
            }
        }

        /// <summary>
        /// Picks the end point from the approach point reached; each lies off centre: top at X plus
        /// 75, bottom at X plus 25, left at Y plus 12.5 and right at Y plus 37.5.
        /// </summary>
        private void CalcularFinal(Point p)
        {
            if (p.X == destino.GetDatosBase().X + 50d && p.Y == destino.GetDatosBase().Y - 25d)
            {
                lineas.AddLast(new Point(destino.GetDatosBase().X + 75d, destino.GetDatosBase().Y));
            }
            else if (p.X == destino.GetDatosBase().X + 50d)
            {
                lineas.AddLast(new Point(destino.GetDatosBase().X + 25d, destino.GetDatosBase().Y + 50d));
            }
            else if (p.X == destino.GetDatosBase().X - 50d)
            {               
                lineas.AddLast(new Point(destino.GetDatosBase().X, destino.GetDatosBase().Y + 12.5d));
            }
            else
            {
                lineas.AddLast(new Point(destino.GetDatosBase().X + 100d, destino.GetDatosBase().Y + 37.5d));
            }
        }
        /// <summary>
        /// For each horizontal segment of this route, looks for the first vertical segment of
        /// another relation that it crosses and adds one bump there; later crossings on the same
        /// segment get none.
        /// </summary>
        private void CalcularSaltos(List<CRelacion> flechas)
        {
            LinkedListNode<Point> ini = lineas.First;
            // The loop stops before the last segment, the one into the destination, so the
            // arrowhead segment never gets a bump, and HacerSalto can rely on two points after the
            // segment start.
            for (LinkedListNode<Point> fin = ini.Next; fin.Next is not null; fin = fin.Next)
            {
                foreach (CRelacion flecha in flechas)
                {
                    // Other routes are read as they stand, including bumps already added to them;
                    // their last segment is likewise not checked.
                    if (flecha != this)
                    {
                        LinkedListNode<Point> ini2 = flecha.lineas.First;
                        LinkedListNode<Point> fin2 = ini2.Next;
                        bool cortado = false;
                        for (; fin2.Next is not null; fin2 = fin2.Next)
                        {
                            if (ini.Value.Y == fin.Value.Y)
                            {
                                if (ini2.Value.X == fin2.Value.X)
                                {
                                    // Vertical pieces of 10 or less are ignored, which excludes
                                    // the 5-high sides of bumps.
                                    if (Math.Abs(ini2.Value.Y - fin2.Value.Y) > 10)
                                    {
                                        // The row must lie past the other segment's start and
                                        // reach at most its end, and the other segment's X must
                                        // lie past this segment's start and reach at most its end.
                                        if ((ini.Value.Y > ini2.Value.Y && ini.Value.Y <= fin2.Value.Y)
                                                               ||
                                           (ini.Value.Y < ini2.Value.Y && ini.Value.Y >= fin2.Value.Y))
                                        {
                                            if ((ini.Value.X < ini2.Value.X && fin.Value.X >= ini2.Value.X)
                                                                  ||
                                                (ini.Value.X > ini2.Value.X && fin.Value.X <= ini2.Value.X))
                                            {
                                                HacerSalto(fin2.Value.X, ini);
                                                cortado = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            ini2 = fin2;
                        }
                        // After one bump the search for this segment ends; ini then moves to fin,
                        // skipping the points just inserted.
                        if (cortado) break;
                    }
                }
                ini = fin;
            }
        }

        /// <summary>
        /// Draws a bump 10 wide and 5 high centred on x along the horizontal segment starting at n;
        /// signo is 1 when the segment runs right and -1 when it runs left, and the bump rises 5
        /// when the line runs right and drops 5 when it runs left.
        /// </summary>
        private void HacerSalto(double x, LinkedListNode<Point> n)
        {
            double signo = n.Next.Value.X > n.Value.X ? 1 : -1;
            // No bump when the point after the segment's end sits at the crossing X.
            if (n.Next.Next.Value.X == x) return;
            // Special case: the segment ends exactly at x and the next point is the route's last
            // one; the segment end is moved instead of a return point being added.
            if (n.Next.Value.X == x && n.Next.Next.Next is null)
            {
                // Final segment continuing the same way by 50 (a side approach): the bump ends at
                // x plus 5 on signo, 1.5 off the row, so the diagonal into the arrowhead starts
                // from there.
                if (n.Next.Next.Value.X == n.Next.Value.X + (50d * signo))
                {
                    LinkedListNode<Point> n3 = lineas.AddAfter(n, new Point(x-5*signo, n.Value.Y ));
                    n3 = lineas.AddAfter(n3, new Point(x - 5 * signo, n.Value.Y - 5*signo));
                    n3 = lineas.AddAfter(n3, new Point(x + 5 * signo, n.Value.Y - 5 * signo));
                    n3.Next.Value = new Point(x + 5 * signo, n.Value.Y-1.5*signo);
                }
                else if (n.Next.Next.Value.Y < n.Next.Value.Y ^ signo == -1)
                {
                    // Only a half bump: one corner at x minus 5 on signo, and the segment end
                    // moved 4.5 off the row at that X.
                    LinkedListNode<Point> n3 = lineas.AddAfter(n, new Point(x - 5 * signo, n.Value.Y));
                    n3.Next.Value = new Point(x - 5 * signo, n.Value.Y - 4.5 * signo);

                }
                else
                {
                    // Otherwise a full bump whose end is moved 4.2 to the other side of the row,
                    // in front of the last segment.
                    LinkedListNode<Point> n3 = lineas.AddAfter(n, new Point(x - 5 * signo, n.Value.Y));
                    n3 = lineas.AddAfter(n3, new Point(x - 5 * signo, n.Value.Y - 5 * signo));
                    n3 = lineas.AddAfter(n3, new Point(x + 5 * signo, n.Value.Y - 5 * signo));
                    n3.Next.Value = new Point(x + 5 * signo, n.Value.Y + 4.2 * signo);

                }
                return;
            }
            // Example: segment from (0,100) to (200,100), x = 80, signo 1: inserts (75,100),
            // (75,95), (85,95); the next point (200,100) is ahead, so (85,100) is added to return
            // to the row.
            LinkedListNode<Point> n2 = lineas.AddAfter(n, new Point(x-5*signo, n.Value.Y));
            n2 = lineas.AddAfter(n2, new Point(x - 5 * signo, n.Value.Y-5*signo));
            n2 = lineas.AddAfter(n2, new Point(x + 5 * signo, n.Value.Y - 5 * signo));
            // If the following point is already back behind the end of the bump, it is moved to close
            // it. Otherwise a new point is added to bring the line back to its row.
            if ((n2.Next.Value.X - n2.Value.X) * signo < 0) n2.Next.Value = new Point(x + 5 * signo, n.Value.Y);
            else
            {
                lineas.AddAfter(n2, new Point(x + 5 * signo, n.Value.Y));
            }        
        }
    }
}
