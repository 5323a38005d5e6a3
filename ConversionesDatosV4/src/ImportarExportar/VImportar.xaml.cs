/*
 * Import window that a worker thread can close and whose dispatcher thread it can stop.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace ImportarExportar
{
    /// <summary>
    /// Lógica de interacción para VImportar.xaml
    /// </summary>
    public partial class VImportar : Window
    {
        public VImportar()
        {
            InitializeComponent();
        }
        public void SafeClose(SemaphoreSlim sem, Thread th)
        {
            Dispatcher.Invoke(Close);
            Dispatcher.FromThread(th).InvokeShutdown();
            // Blocks the caller until another party releases the semaphore.
            sem.Wait();
        }
    }
}
