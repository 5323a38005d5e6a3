using ComplementosInterfaz;
using System.Windows;

namespace BaseFuentes
{
    /// <summary>
    /// Waits, as a modal dialog, for work already running. The dialog result is the work's result;
    /// work that fails gives false.
    /// </summary>
    public partial class VEsperar : VentanaBase
    {
        private readonly Task<bool> tarea;

        public VEsperar(Task<bool> tarea, bool indeterminado)
        {
            InitializeComponent();
            this.tarea = tarea;
            pb1.IsIndeterminate = indeterminado;
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bool resultado;
            try
            {
                resultado = await tarea;
            }
            catch (Exception)
            {
                resultado = false;
            }
            DialogResult = resultado;
            Close();
        }
    }
}
