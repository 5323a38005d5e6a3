/*
 * Window whose behaviour lives in a CMetodosComunes helper, which is built from the life-cycle
 * data and this window. The constructor prepares the helper and connects the generate button to
 * it. The checkbox and combo-box handlers forward to the helper, and closing the window disposes
 * it. GenerarCompleta fills the helper's shared lista with one row per method and impact pair.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Media.Media3D;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using CicloVida;
using System.Windows.Resources;
using ComplementosInterfaz;

namespace InformeCSV
{
    public partial class VDetalleCSV : Ventana
    {
        readonly CMetodosComunes comunes;


        /// <summary>
        /// InitializeComponent must run first because it creates txtDecimal and buttonV. The helper
        /// is then built, started with Iniciar, and only after that attached to the button.
        /// </summary>
        public VDetalleCSV(CicloVida.CCicloVida cva)
        {
            InitializeComponent();

            // Keeps just the first character of the UI culture's decimal separator, for example a
            // comma under Spanish or a point under English.
            txtDecimal.Text = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.
                NumberDecimalSeparator.Substring(0, 1);

            comunes = new CMetodosComunes(cva, this);

            comunes.Iniciar();
            buttonV.Click += comunes.FbuttonGenerarCSV_Click;
        }


        private void Ventana_Closed(object sender, EventArgs e)
        {
            // After this the helper is disposed, so nothing should call into it once the window
            // has closed.
            comunes.Dispose();
        }


        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            comunes.CheckBox_Checked(sender, e);
        }


        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            comunes.CheckBox_Unchecked(sender, e);
        }


        private void CheckBoxI_Checked(object sender, RoutedEventArgs e)
        {
            comunes.ComprobarChecks();
        }


        private void FcbUnidad_Loaded(object sender, RoutedEventArgs e)
        {
            comunes.FcbUnidad_Loaded(sender, e);
        }


        public void GenerarCompleta()
        {
            // Clearing first means repeated calls replace the rows instead of appending.
            comunes.lista.Clear();

            // Methods are keyed by display name so rows come out sorted by name. Add throws if two
            // methods share a name.
            SortedDictionary<string, GEnums.Metodos> sorMetodos = new();

            for (byte i = 0; i < (byte)GEnums.Metodos.MAXV; i++)
            {
                sorMetodos.Add(GCFactores.GetNombreMetodo((GEnums.Metodos)i), (GEnums.Metodos)i);
            }

            foreach (KeyValuePair<string, GEnums.Metodos> dic in sorMetodos)
            {
                List<GEnums.TipoImpacto> impactos = new();
                GCFactores.GetImpactos(ref impactos, dic.Value);
                foreach (GEnums.TipoImpacto i in impactos)
                {
                    // For a carbon-footprint study, only the climate impact types listed here get
                    // a row. Otherwise every impact of every method is added.
                    if ((!comunes.cva.GetDatosEntorno().HuellaDeCarbono)
                        || (i == GEnums.TipoImpacto.clima_e)
                        || (i == GEnums.TipoImpacto.clima_absorciones)
                        || (i == GEnums.TipoImpacto.clima_directas)
                        || (i == GEnums.TipoImpacto.clima_indirectas)
                        || (i == GEnums.TipoImpacto.clima_terreno)
                        || (i == GEnums.TipoImpacto.clima_20)
                        || (i == GEnums.TipoImpacto.clima_20)
                        || (i == GEnums.TipoImpacto.clima_20)
                        || (i == GEnums.TipoImpacto.clima_20)
                        || (i == GEnums.TipoImpacto.clima)
                        || (i == GEnums.TipoImpacto.clima_500)
                        || (i == GEnums.TipoImpacto.clima_500)
                        || (i == GEnums.TipoImpacto.clima_500)
                        || (i == GEnums.TipoImpacto.clima_500)
                        || (i == GEnums.TipoImpacto.clima_500)
                        || (i == GEnums.TipoImpacto.clima_fosil)
                        || (i == GEnums.TipoImpacto.clima_bio)
                        || (i == GEnums.TipoImpacto.clima_100min)
                        || (i == GEnums.TipoImpacto.clima_100max))
                    {
                        // Each row stores the method and impact as bytes, false, the impact's
                        // image path, the method name, the impact name and the null unit.
                        comunes.lista.AddLISTARow((byte)dic.Value, (byte)i, false, GCFactores.GetRutaImagen(i).AbsolutePath,
                            dic.Key, GCFactores.GetNombreImpacto(dic.Value, i), GCUnidades.UNIDADNULA);
                    }
                }
                impactos.Clear();
            }
        }


    }
}
