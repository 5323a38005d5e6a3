/*
 * Shows message boxes one at a time, owned by the most recently set window or else the
 * application's main window. A single-slot semaphore serializes dialogs: the async form waits for
 * its turn, while the synchronous form gives up at once if a dialog is already open.
 */
namespace GMsj {
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;

    public static class MsgBox {
        private static readonly SemaphoreSlim semDialogo = new(1, 1);
        private static Window? ventanaActiva = null;
        private static Window? GetVentana() => ventanaActiva ?? Application.Current.MainWindow;
        public static void SetVentana(Window wnd) => ventanaActiva = wnd;
        /// <summary>
        /// Falls back to the owner of the current window, so nested SetVentana and UnsetVentana
        /// pairs restore the previous owner; a window without an owner leaves null, which means the
        /// main window.
        /// </summary>
        public static void UnsetVentana() => ventanaActiva = ventanaActiva?.Owner;

        public static async Task VerAsync(string msj, string titulo, MessageBoxButton bt, MessageBoxImage img)
            => await VerAsync(msj, titulo, bt, img, null);
        public static async Task VerAsync(string msj, string titulo, MessageBoxButton bt, MessageBoxImage img, MessageBoxResult? porDefecto) {
            await semDialogo.WaitAsync();
            var wnd = GetVentana();
            // The box is shown through the owner's dispatcher so it runs on that window's thread;
            // its result is discarded.
            if (wnd is not null)
                wnd.Dispatcher.Invoke(() => {
                    if (porDefecto != null)
                        MessageBox.Show(wnd, msj, titulo, bt, img, (MessageBoxResult)porDefecto);
                    else
                        MessageBox.Show(wnd, msj, titulo, bt, img);
                });
            else
                MessageBox.Show(msj, titulo, bt, img);
            semDialogo.Release();
        }

        public static MessageBoxResult Ver(string msj, string titulo, MessageBoxButton bt, MessageBoxImage img)
            => Ver(msj, titulo, bt, img, null);
        public static MessageBoxResult Ver(string msj, string titulo, MessageBoxButton bt, MessageBoxImage img, MessageBoxResult? porDefecto) {
            // Wait(0) does not block: if another dialog holds the slot, the call returns None
            // without showing anything.
            if (!semDialogo.Wait(0))
                return MessageBoxResult.None;
            MessageBoxResult res = MessageBoxResult.None;
            var wnd = GetVentana();
            if (wnd is not null)
                wnd.Dispatcher.Invoke(() => {
                    if (porDefecto != null)
                        res = MessageBox.Show(wnd, msj, titulo, bt, img, (MessageBoxResult)porDefecto);
                    else
                        res = MessageBox.Show(wnd, msj, titulo, bt, img);
                });
            else
                res = MessageBox.Show(msj, titulo, bt, img);
            semDialogo.Release();
            return res;
        }
    }
}
