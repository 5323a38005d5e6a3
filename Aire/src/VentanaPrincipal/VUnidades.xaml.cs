/*
 * Fills the units grid when the window loads, with one row per catalog unit: its type, name,
 * description and its SI equivalent.
 */
using System.Windows;
using ComplementosInterfaz;
using static Globales.Unidades;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    /// Lista las unidades del catálogo con su tipo y su equivalencia en la unidad SI
    /// </summary>
    internal partial class VUnidades : Ventana
    {
        public VUnidades()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only ids from UNIDADNORMALPRIMERA to UNIDADESPREDEFINIDAS, both included, are
            // listed. ValorSI converts 1 of the unit, so each row shows what one unit is worth in
            // its SI unit.
            dgUnidades.ItemsSource = GCUnidades.GetTablaUnidades.Values
                .Where(u => u.Id >= GCUnidades.UNIDADNORMALPRIMERA && u.Id <= GCUnidades.UNIDADESPREDEFINIDAS)
                .Select(u => new
                {
                    Tipo = GCUnidades.GetTipoUnidad(u.Id),
                    u.Nombre,
                    u.Descripcion,
                    ValorSI = GCUnidades.ConvertirSI(u.Id, 1),
                    UnidadSI = GCUnidades.GetNombreUnidadSI(u.Id)
                })
                .ToList();
        }
    }
}
