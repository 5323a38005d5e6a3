/*
 * A menu item that stays disabled while the connected session user is of type Lectura.
 * IsEnabledCore checks this on every evaluation, and OnApplyTemplate also sets IsEnabled to false.
 */
using Globales;
using GEnums;
using System.Windows.Controls;

namespace ComplementosInterfaz
{
    public class MenuPorUsuario : MenuItem
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Lectura)
            {
                this.IsEnabled = false;
            }
        }
        protected override bool IsEnabledCore
        {
            get
            {
                if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Lectura)
                {
                    return false;
                }
                else
                {
                    return base.IsEnabledCore;
                }
            }
        }
    }
}
