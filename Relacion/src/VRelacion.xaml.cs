/*
 * A dialog that edits the name and description of a Relacion row. It writes the trimmed text into
 * the row and saves it through CACV. If the save fails, it restores the previous values, so the
 * row keeps no unsaved edits.
 */
using ComplementosInterfaz;
using DataSetsBase.ACV;
using PasarelaBD;

namespace Relacion
{
    internal partial class VRelacion : Ventana
    {
        private readonly DataSetsBase.ACV.Relacion rRow;

        public VRelacion(DataSetsBase.ACV.Relacion r, bool soloLectura)
        {
            InitializeComponent();
            rRow = r;

            txtNombre.Text = rRow.Nombre;
            txtDescripcion.Text = rRow.Descripcion;

            // In read-only mode the accept button is hidden, so no save can start.
            if(soloLectura)
            {
                btAceptar.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void BtAceptar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The old values are kept so the row can be rolled back below.
            string oldNombre = rRow.Nombre;
            string oldDescripcion = rRow.Descripcion;

            rRow.Nombre = txtNombre.Text.Trim();
            rRow.Descripcion = txtDescripcion.Text.Trim();

            if (CACV.GuardarRelacion(rRow))
            {
                DialogResult = true;
                Close();
            }
            else
            {
                rRow.Nombre = oldNombre;
                rRow.Descripcion = oldDescripcion;
            }
        }
    }
}
