/*
 * Keeps the UI dispatcher and a connection-lost event, and posts wait-cursor changes to that
 * dispatcher so any thread can switch the cursor.
 */
namespace GCursor {
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    public static class Estado {
        private static Dispatcher? uiContext;
        public static void SetMainContext(Dispatcher uiContext) => Estado.uiContext = uiContext;
        public static event EventHandler? EvConexionPerdida;
        public static void SetConexionPerdida() => EvConexionPerdida?.Invoke(null, null!);
        /// <summary>
        /// SetMainContext must run first; otherwise uiContext is null and this throws.
        /// </summary>
        public static void ActivarAsync(bool app = false) {
            var cur = app ? Cursors.AppStarting : Cursors.Wait;
            uiContext!.BeginInvoke(() => Mouse.OverrideCursor = cur);
        }
        public static void DesactivarAsync() 
            => uiContext!.BeginInvoke(() => Mouse.OverrideCursor = null);
    }
}
