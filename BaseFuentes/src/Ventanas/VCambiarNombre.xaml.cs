/*
 * A dialog that shows the old name preselected for editing. On Accept it trims the entry and asks
 * the user store to rename it, keeping the new name only when the store reports success.
 */
using ComplementosInterfaz;
using System.Windows;
using Traductor;
using static Globales.Fuentes;

namespace BaseFuentes.Ventanas
{
    /// <summary>
    /// Renames a category, source or location in every user dataset that uses it. GetNuevo gives
    /// the new name once the rename has been saved, and null otherwise.
    /// </summary>
    public partial class VCambiarNombre : Ventana
    {
        public enum CampoARenombrar { Categoria, Fuente, Ubicacion }

        private readonly string antes;
        private readonly CampoARenombrar campo;
        /// <summary>
        /// Stays null unless the store's rename returned true.
        /// </summary>
        private string? nuevo;

        public VCambiarNombre(string antes, CampoARenombrar campo)
        {
            InitializeComponent();
            this.antes = antes;
            this.campo = campo;
            lblCampo.Text = UILocal.Cadena<VCambiarNombre>(campo.ToString()) + ": " + antes;
            txtNuevo.Text = antes;
            txtNuevo.SelectAll();
            txtNuevo.Focus();
        }

        public string? GetNuevo() => nuevo;

        private void BtAceptar_Click(object sender, RoutedEventArgs e)
        {
            string texto = txtNuevo.Text.Trim();
            // An empty or unchanged name closes without calling the store or setting DialogResult,
            // so a modal caller gets false.
            if (texto.Length == 0 || texto == antes)
            {
                Close();
                return;
            }

            // Any field other than Categoria or Fuente goes to RenombrarUbicacion.
            bool hecho = campo switch
            {
                CampoARenombrar.Categoria => GCFuentes.Usuario.Datasets.RenombrarCategoria(antes, texto),
                CampoARenombrar.Fuente => GCFuentes.Usuario.Datasets.RenombrarFuente(antes, texto),
                _ => GCFuentes.Usuario.Datasets.RenombrarUbicacion(antes, texto),
            };
            if (hecho)
            {
                nuevo = texto;
                DialogResult = true;
            }
            Close();
        }
    }
}
