/*
 * Lets the user choose a section type and the units for a dataset conversion, then starts the
 * conversion and keeps the window open until it ends. Each radio button fixes which unit types the
 * divisor combo offers and which section is converted, and it shows or hides the duration and
 * vehicle options. The button builds a CConvertir from these choices and starts it. The window
 * cannot be closed until Cerrar marks the work as finished.
 */
using CicloVida;
using ComplementosInterfaz;
using System.ComponentModel;
using System.Windows;

namespace Aire.ConvertirADataset
{
    /// <summary>
    /// Lógica de interacción para VConvertir.xaml
    /// </summary>
    internal partial class VConvertir : Ventana
    {
        public VConvertir(CCicloVida cva)
        {
            InitializeComponent();
            this.cva = cva;
            cbUnidadDivisor.Cargar(-2);
        }

        private readonly CCicloVida cva;
        /// <summary>
        /// This field hides an inherited member of the same name. It starts true so the window can
        /// close before any conversion begins, and it is false only while a conversion runs.
        /// </summary>
        private new bool terminado = true;

        /// <summary>
        /// The default matches the raw-material branch of Rb_Checked, so a conversion started
        /// without touching the radios uses that section.
        /// </summary>
        private GEnums.TipoSeccion tabla = GEnums.TipoSeccion.MateriaPrima;

        private void ButtonV_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the whole window blocks a second start and any change to the options while
            // the conversion runs.
            this.IsEnabled = false;
            // The duration unit is passed only when its checkbox is both visible and checked,
            // otherwise null. The passenger and air flags are read from their check state alone.
            CConvertir c = new(cva, this, tabla, cbUnidadDivisor.ID, chkDuracion.Visibility == Visibility.Visible && chkDuracion.IsChecked == true ? cbUnidadDuracion.ID : null, chkPasajero.IsChecked == true, chkAereo.IsChecked == true);
            c.Iniciar();
            // This is set after Iniciar, so from here on Ventana_Closing refuses to close until
            // Cerrar runs.
            terminado = false;
        }

        private void Rb_Checked(object sender, RoutedEventArgs e)
        {
            // Checked events can fire before the window has loaded. Returning then keeps the state
            // set in the constructor.
            if (!IsLoaded)
                return;

            chkDuracion.Visibility = Visibility.Hidden;
            cbUnidadDuracion.Visibility = Visibility.Hidden;
            chkAereo.Visibility = Visibility.Hidden;
            chkPasajero.Visibility = Visibility.Hidden;
            // The optional unit slots are cleared first because each branch sets only the slots it
            // needs, so slots left over from an earlier choice would otherwise remain.
            cbUnidadDivisor.Fija2 = cbUnidadDivisor.Fija3 = cbUnidadDivisor.Fija4 = cbUnidadDivisor.Fija5 = Globales.TipoUnidad.NINGUNA;

            if (rbAlmacen.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.TODAS;
                cbUnidadDivisor.Cargar(-2);
                chkDuracion.Visibility = Visibility.Visible;
                cbUnidadDuracion.Visibility = Visibility.Visible;
                tabla = GEnums.TipoSeccion.Almacen;
            }
            else if (rbCombustible.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.Unidad;
                cbUnidadDivisor.Fija2 = Globales.TipoUnidad.Masa;
                cbUnidadDivisor.Fija3 = Globales.TipoUnidad.Volumen;
                cbUnidadDivisor.Fija4 = Globales.TipoUnidad.Energia;
                cbUnidadDivisor.Cargar(-10);
                tabla = GEnums.TipoSeccion.Combustible;
            }
            else if (rbEnergia.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.Energia;
                cbUnidadDivisor.Cargar(-10);
                tabla = GEnums.TipoSeccion.Energia;
            }
            else if (rbMateriaPrima.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.Unidad;
                cbUnidadDivisor.Fija2 = Globales.TipoUnidad.Masa;
                cbUnidadDivisor.Fija3 = Globales.TipoUnidad.Volumen;
                cbUnidadDivisor.Fija4 = Globales.TipoUnidad.Superficie;
                cbUnidadDivisor.Fija5 = Globales.TipoUnidad.Distancia;
                cbUnidadDivisor.Cargar(-2);
                tabla = GEnums.TipoSeccion.MateriaPrima;
            }
            else if (rbResiduos.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.TODAS;
                chkDuracion.Visibility = Visibility.Visible;
                cbUnidadDuracion.Visibility = Visibility.Visible;
                cbUnidadDivisor.Cargar(-2);
                tabla = GEnums.TipoSeccion.Residuo;
            }
            else if (rbServicios.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.TODAS;
                chkDuracion.Visibility = Visibility.Visible;
                cbUnidadDuracion.Visibility = Visibility.Visible;
                cbUnidadDivisor.Cargar(-2);
                tabla = GEnums.TipoSeccion.Servicio;
            }
            else if (rbUsoTerreno.IsChecked.GetValueOrDefault())
            {
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.Superficie;
                cbUnidadDivisor.Fija2 = Globales.TipoUnidad.Volumen;
                chkDuracion.Visibility = Visibility.Visible;
                cbUnidadDuracion.Visibility = Visibility.Visible;
                cbUnidadDivisor.Cargar(-10);
                tabla = GEnums.TipoSeccion.UsoTerreno;
            }
            else
            {
                // When no other radio is checked, vehicle is the fallback. It is the only branch
                // that shows the passenger and air checkboxes.
                cbUnidadDivisor.Fija1 = Globales.TipoUnidad.Distancia;
                chkPasajero.Visibility = Visibility.Visible;
                chkAereo.Visibility = Visibility.Visible;
                cbUnidadDivisor.Cargar(-10);
                tabla = GEnums.TipoSeccion.Vehiculo;
            }
        }

        private void Ventana_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the window alive while terminado is false, which is the
            // case after a conversion has started.
            if (!terminado)
                e.Cancel = true;
        }

        internal void Cerrar()
        {
            // The flag is set before Close so that the Closing handler lets this close through.
            terminado = true;
            Close();
        }
    }
}
