using static Globales.Sesion;
using GEnums;

namespace ComplementosInterfaz;

/// <summary>
/// Provoca que este botón se oculte si el usuario conectado es de tipo "USUARIO"
/// </summary>
public class BotonPorUsuario : Button
{
    /// <summary>
    /// Provoca que este botón se oculte si el usuario conectado es de tipo "USUARIO"
    /// </summary>
    public override void OnApplyTemplate()
    {
        // The template is applied first so the named style lookup below happens with the button in
        // the tree.
        base.OnApplyTemplate();

        // Throws if no "BotonPatron" resource is reachable from this button.
        Style = (Style)FindResource("BotonPatron");

        // Hidden keeps the button's layout space, so surrounding controls do not move; the check
        // runs only when the template is applied.
        if (GCSesion.Usuarios_GetTipoConectado() is TipoUsuario.Normal)
            base.Visibility = Visibility.Hidden;
    }
}
