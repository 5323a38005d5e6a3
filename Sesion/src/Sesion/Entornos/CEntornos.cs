using DataSetsBase.ACV;

namespace Sesion.Entornos
{
    /// <summary>
    /// The lists of studies and tags that the windows offer to open.
    /// </summary>
    public static class CEntornos
    {
        /// <summary>
        /// Appends the visible studies (those activated, not hidden) to dt.
        /// </summary>
        public static bool LeerLista(List<Entorno> dt)
        {
            return PasarelaBD.CEntornos.LeerLista(dt, true);
        }

        public static bool LeerEtiquetas(List<Etiqueta> dt)
        {
            return PasarelaBD.CEntornos.LeerEtiquetas(dt);
        }
    }
}
