/*
 * Sends a language switch to subscribers: Set raises a static event that carries whether Spanish
 * is active, and CogerEv registers handlers for it.
 */
using System.Windows;

namespace Traductor
{
    internal class EvCambiarIdioma
    {
        public static event EventHandler<BoolArgs>? IdiomaCambiado;
        public static void CogerEv(EventHandler<BoolArgs> handler)
        {
            // The weak event manager holds handlers weakly, and the null source marks a static
            // event.
            WeakEventManager<EvCambiarIdioma, BoolArgs>.AddHandler(null!, nameof(IdiomaCambiado), handler);
        }
        public static void Set(bool es)
        {
            IdiomaCambiado?.Invoke(null, new BoolArgs { Español = es });
        }
        public sealed class BoolArgs : EventArgs{public bool Español {get;set;}}
    }
}
