/*
 * A dialog that renames a label. Empty names are ignored. Any label whose id is not
 * ID_SINCATEGORIA is first renamed in the database through PasarelaBD. The Etiqueta object is
 * updated, and the dialog closes with true, only if that step succeeds.
 */
using ComplementosInterfaz;
using DataSetsBase.ACV;
using Globales;
using System;
using System.Windows;
using Traductor;

namespace Entorno
{
    /// <summary>
    /// Lógica de interacción para VCambiarEtiqueta.xaml
    /// </summary>
    internal partial class VCambiarEtiqueta : Ventana
    {
        private const int ID_SINCATEGORIA = 65535;
        private readonly Etiqueta antigua;
        public VCambiarEtiqueta(Etiqueta etiqueta )
        {
            InitializeComponent();
            antigua = etiqueta;
            txtAntiguo.Text = etiqueta.Nombre;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtNuevo.Text.Trim())) {
                return;
            }
            // Labels with the ID_SINCATEGORIA id skip the database rename and change only in
            // memory.
            if((antigua.Id != ID_SINCATEGORIA)) // Es una actualización
            {
                if(!RenombrarCategoria()) return;
            }
            antigua.Nombre = txtNuevo.Text.Trim();
            this.DialogResult = true;
            this.Close();
        }
        public bool RenombrarCategoria()
        {          
            return PasarelaBD.CEntornos.RenombrarEtiqueta(antigua.Id, txtNuevo.Text.Trim());
        }
    }
}
