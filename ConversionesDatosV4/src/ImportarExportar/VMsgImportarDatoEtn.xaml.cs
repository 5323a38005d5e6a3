/*
 * Modal question telling the user that a named item already exists, with its text built from
 * translated fragments. The window refuses to close until Button1 (true) or Button3 (false) sets
 * an answer. GetRespuesta reads that answer afterwards; calling it before then throws, because
 * Value is read on a null bool?.
 */
using ComplementosInterfaz;
using System.ComponentModel;
using System.Windows;
using Traductor;

namespace ImportarExportar
{
    /// <summary>
    /// Lógica de interacción para VMsgImportarEtn.xaml
    /// </summary>
    internal partial class VMsgImportarEtn : Ventana
    {
        private readonly string nombre = "";
        private bool? respuesta = null;
        public VMsgImportarEtn(string nombre)
        {
            InitializeComponent();
            this.nombre = nombre;
        }
        public bool GetRespuesta()
        {
            return respuesta!.Value;
        }
        private void MsgImportar_Loaded(object sender, RoutedEventArgs e)
        {
            Label2.Text = ResC.Cadena("The item '") + nombre + " " + ResC.Cadena("already exists.");
        }

        private void MsgImportar_Closing(object? sender, CancelEventArgs e)
        {
            // Cancelling here keeps the dialog open when closed in any way other than the two
            // buttons.
            if (respuesta == null)
                e.Cancel = true;
        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            respuesta = true;
            Close();
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            respuesta = false;
            Close();
        }
    }
}
