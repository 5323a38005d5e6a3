/*
 * Builds the three-item context menu shared by drawn boxes and drawn labels and attaches it to
 * each control. CMenuDibujo.Crear makes the menu. Each control's CrearMenu stores it in menuCtx,
 * sets it as the control's ContextMenu and subscribes that control's opening and closing handlers,
 * which reach Edit and Delete by their index in menuCtx.
 */
using ComplementosInterfaz;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Traductor;

namespace Dibujables
{
    internal static class CMenuDibujo
    {
        /// <summary>
        /// Context menu of a drawn box or label: a bold title that cannot be clicked, then Edit
        /// (item 1) and Delete (item 2), the indexes the opening and closing handlers address.
        /// Delete is disabled in a read-only study.
        /// </summary>
        public static ContextMenu Crear(string titulo, bool soloLectura)
        {
            ContextMenu menu = new();
            // The title item cannot take focus, tab stops or hit tests, so it acts as a heading
            // and never raises a click; its background is a faint translucent blue.
            menu.Items.Add(new MenuItem()
            {
                Header = titulo,
                Focusable = false,
                IsHitTestVisible = false,
                IsTabStop = false,
                FontWeight = FontWeights.Bold,
                Background = new SolidColorBrush(Color.FromArgb(0x26, 0, 0, 0xff))
            });
            menu.Items.Add(new MenuPorUsuario()
            {
                Header = ResC.CadenaV("sf241"),
                Icon = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/BaseElementos;component/Resources/Editar.png")), Height = 16 }
            });
            // Delete's enabled state comes from soloLectura only here, when the menu is built;
            // nothing in this code updates it afterwards.
            menu.Items.Add(new MenuPorUsuario()
            {
                Header = ResC.CadenaV("sf56"),
                IsEnabled = !soloLectura,
                Icon = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/delete.ico")), Height = 16 }
            });
            return menu;
        }
    }

    public partial class CtlCuadrado
    {
        private void CrearMenu()
        {
            // soloLectura is read at this moment, so the control must already hold its read-only
            // state before CrearMenu runs, or Delete keeps the wrong enabled state.
            menuCtx = CMenuDibujo.Crear(UILocal.Cadena<CtlCuadrado>("MenuCuadro"), soloLectura);
            ContextMenu = menuCtx;
            ContextMenuOpening += CtlCuadrado_ContextMenuOpening;
            ContextMenuClosing += CtlCuadrado_ContextMenuClosing;
        }
    }

    public partial class CtlTexto
    {
        private void CrearMenu()
        {
            menuCtx = CMenuDibujo.Crear(UILocal.Cadena<CtlTexto>("MenuTexto"), soloLectura);
            ContextMenu = menuCtx;
            ContextMenuOpening += CtlTexto_ContextMenuOpening;
            ContextMenuClosing += CtlTexto_ContextMenuClosing;
        }
    }
}
