/*
 * Shows a summary window that lists each available impact category of one method, with its total
 * for an element and, when given, for a list and a selection, each in its own pair of grid
 * columns. The constructor fills the normalization and weighting combo boxes with every method and
 * region that has a factor for at least one impact. It also hides the columns of absent totals and
 * then calls Recargar. Recargar drops the rows built earlier and adds one row per impact through
 * CargarLinea, which asks GetNormalizacion for the factor combined from both combo choices.
 * Changing either combo after the window has loaded rebuilds all rows.
 */
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using GEnums;
using GFormatos;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace BaseElementos.Totales
{
    /// <summary>
    /// Lógica de interacción para VResumen.xaml
    /// </summary>
    public partial class VResumen : Ventana
    {
        /// <summary>
        /// Totals shown in columns 3 and 4. Get() returns a table indexed by method and impact.
        /// Unlike the other two totals, it is never checked for null.
        /// </summary>
        private readonly CResultado totElemento;
        /// <summary>
        /// Totals for columns 5 and 6. A null value collapses those columns and hides the second
        /// background.
        /// </summary>
        private readonly CResultado totLista;
        /// <summary>
        /// Totals for columns 7 and 8. A null value collapses those columns and hides the second
        /// background.
        /// </summary>
        private readonly CResultado totSel;
        /// <summary>
        /// Method whose impacts become the rows. Any chosen normalization or weighting must share
        /// its indicator unit names.
        /// </summary>
        private readonly Metodos metodo;

        /// <summary>
        /// Si metodo == -1 -> Personalizado; si metodo == -2 -> Ninguno
        /// </summary>
        private class CI : ComboBoxItem
        {
            /// <summary>
            /// Region passed along with the method when fetching a predefined factor. It is empty
            /// for the two special entries.
            /// </summary>
            public string region;
            public string nombre;
            /// <summary>
            /// Kept as int so that -1 and -2 can sit beside real method codes. Real codes are cast
            /// through byte back to Metodos.
            /// </summary>
            public int metodo;

            public CI(int metodo, string nombre, string region)
            {
                this.region = region;
                this.metodo = metodo;
                this.nombre = nombre;
                Content = nombre;
            }
        }

        /// <summary>
        /// Holds the custom normalization and weighting rows, and GetValor turns their quantities
        /// into numbers.
        /// </summary>
        private readonly DatasetACV dsa;
        /// <summary>
        /// Passed to GCSesion.GetImpactoDisponible to decide which impacts get a row.
        /// </summary>
        private readonly bool soloHC;

        public VResumen(Metodos metodo, CResultado totElemento, CResultado totLista, CResultado totSel, bool soloHC, DatasetACV dsa, bool ciclov = false)
        {
            this.totElemento = totElemento;
            this.totLista = totLista;
            this.totSel = totSel;
            this.metodo = metodo;
            this.soloHC = soloHC;
            this.dsa = dsa;

            // The combo boxes and grid exist only after this call, so everything below depends on
            // it.
            InitializeComponent();
            // The special entries come first: -2 means no factor and -1 means the custom tables in
            // dsa. None starts selected in both combos.
            cbPonderacion.Items.Add(new CI(-2, Traductor.ResC.Cadena("(None)"), ""));
            cbPonderacion.SelectedIndex = 0;
            cbPonderacion.Items.Add(new CI(-1, Traductor.ResC.Cadena("(Custom)"), ""));
            cbNormalizacion.Items.Add(new CI(-2, Traductor.ResC.Cadena("(None)"), ""));
            cbNormalizacion.SelectedIndex = 0;
            cbNormalizacion.Items.Add(new CI(-1, Traductor.ResC.Cadena("(Custom)"), ""));

            //Añadir factores
            List<TipoImpacto> imps = [];
            GCFactores.GetImpactos(ref imps, metodo);
            for (int i = imps.Count - 1; i > 0; i--)
            {
                if (!GCSesion.GetImpactoDisponible(metodo, (TipoImpacto)i, soloHC))
                {
                    imps.RemoveAt(i);
                    continue;
                }
            }
            // Scans method codes 0 to 23. A region entry is added only when at least one impact in
            // imps has a factor there, so the normalization and weighting lists can differ for the
            // same method. Each entry reads as "method name {region}".
            for (byte m = 0; m < 24; m++)
            {
                List<string> regiones = [];
                GCFactores.GetRegionesNormalizacion((Metodos)m, ref regiones);
                foreach (string r in regiones)
                {
                    bool esta = false;
                    foreach (TipoImpacto imp in imps)
                    {
                        if (GCFactores.GetNormalizacion((Metodos)m, imp, r) != null)
                        {
                            esta = true;
                            break;
                        }

                    }
                    if (esta)
                        cbNormalizacion.Items.Add(new CI(m, GCFactores.GetNombreMetodo((Metodos)m) + " {" + r + "}", r));
                }
                // The same list is reused for the weighting regions, so it is emptied before being
                // filled again by ref.
                regiones.Clear();
                GCFactores.GetRegionesPonderacion((Metodos)m, ref regiones);
                foreach (string r in regiones)
                {
                    bool esta = false;
                    foreach (TipoImpacto imp in imps)
                    {
                        if (GCFactores.GetPonderacion((Metodos)m, imp, r) != null)
                        {
                            esta = true;
                            break;
                        }
                    }
                    if (esta)
                        cbPonderacion.Items.Add(new CI(m, GCFactores.GetNombreMetodo((Metodos)m) + " {" + r + "}", r));
                }
                regiones.Clear();
            }
            imps.Clear();
            // Sorting by Content orders every entry alphabetically by its displayed text, the
            // special entries included.
            cbNormalizacion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
            cbPonderacion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

            // Without list totals, columns 5 and 6 collapse to zero width. MinWidth is zeroed as
            // well, because a nonzero minimum would keep them visible.
            if (totLista == null)
            {
                grid1.ColumnDefinitions[5].MinWidth = 0;
                grid1.ColumnDefinitions[6].MinWidth = 0;
                grid1.ColumnDefinitions[5].Width = new GridLength(0);
                grid1.ColumnDefinitions[6].Width = new GridLength(0);
            }
            if (totSel == null)
            {
                grid1.ColumnDefinitions[7].MinWidth = 0;
                grid1.ColumnDefinitions[8].MinWidth = 0;
                grid1.ColumnDefinitions[7].Width = new GridLength(0);
                grid1.ColumnDefinitions[8].Width = new GridLength(0);
            }

            // The second background is hidden as soon as either optional total is missing.
            if (totLista == null || totSel == null)
                fondo2.Visibility = Visibility.Hidden;

            if (ciclov)
                lblElemento.Content = Traductor.ResC.CadenaV("sf195");

            lblMetodo.Content = GCFactores.GetNombreMetodo(metodo);
            // First build of the rows. Later builds come only from the combo handlers.
            Recargar();
        }

        private void Recargar()
        {
            // The first six children and first three rows form the fixed part of the grid.
            // Everything after them was added by earlier CargarLinea calls and is removed before
            // rebuilding.
            while (grid1.Children.Count > 6)
                grid1.Children.RemoveAt(6);

            while (grid1.RowDefinitions.Count > 3)
                grid1.RowDefinitions.RemoveAt(3);
            List<TipoImpacto> tipos = [];
            GCFactores.GetImpactos(ref tipos, metodo);

            List<string> nombres = [];
            // Only available impacts contribute a name, so unavailable ones get no row unless they
            // share a name with an available one.
            foreach (TipoImpacto imp in tipos)
            {
                if (GCSesion.GetImpactoDisponible(metodo, imp, soloHC))
                    nombres.Add(GCFactores.GetNombreImpacto(metodo, imp));
            }
            // Rows follow the sorted names, not the enum order. For example, names "Acidification"
            // and "Climate change" land in rows 3 and 4, and each name maps back to every impact
            // that carries it.
            nombres.Sort();
            int linea = 3;
            foreach (string n in nombres)
                foreach (TipoImpacto imp in tipos)
                {
                    if (GCFactores.GetNombreImpacto(metodo, imp) == n)
                    {
                        CargarLinea(imp, linea);
                        linea++;
                    }
                }
            tipos.Clear();
            nombres.Clear();

            // linea now counts every row in use, the three fixed ones included, so the backgrounds
            // stretch over all impact rows.
            Grid.SetRowSpan(fondo1, linea);
            Grid.SetRowSpan(fondo2, linea);
        }

        private void CargarLinea(TipoImpacto impacto, int linea)
        {
            // One new row per call. Since Recargar trims the grid to three rows and increments
            // linea once per call, linea is always the index of this new row.
            grid1.RowDefinitions.Add(new RowDefinition());
            Label lbl = new Label();

            // The unit goes in column 9 only when nothing is normalized. With normalization, this
            // label stays empty.
            if (((CI)cbNormalizacion.SelectedItem).metodo == -2)
                //El factor en indicador es aquí la unidad
                lbl.Content = GCFactores.GetNombreUnidadIndicador(metodo, impacto);
            grid1.Children.Add(lbl);
            Grid.SetRow(lbl, linea);
            Grid.SetColumn(lbl, 9);

            double? factor = GetNormalizacion(impacto);
            bool normalizado = ((CI)cbNormalizacion.SelectedItem).metodo != -2;
            lbl = new Label { Content = GCFactores.GetNombreImpacto(metodo, impacto) + ":" };
            grid1.Children.Add(lbl);
            Grid.SetRow(lbl, linea);
            Grid.SetColumn(lbl, 2);

            lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right };
            // Three cases. Without normalization, the raw total is shown with its unit name. With
            // a factor, the total times the factor is shown. With normalization chosen but no
            // factor, Content stays null, which leaves the cell blank and skips the split.
            if (!normalizado)
                lbl.Content = GCUnidades.GetNombreNormalizado(totElemento.Get()[(int)metodo, (int)impacto], GCFactores.GetIdUnidad(metodo, impacto));
            else if (factor != null)
                lbl.Content = FDouble.ParseN(totElemento.Get()[(int)metodo, (int)impacto] * (double)factor);
            grid1.Children.Add(lbl);
            Grid.SetRow(lbl, linea);
            Grid.SetColumn(lbl, 3);
            // The formatted text is "number unit"; the unit part moves to the next column so
            // numbers line up right-aligned. The text is split at the first space only.
            if (lbl.Content != null && ((string)lbl.Content).Contains(' '))
            {
                // Example: "12.5 kg CO2 eq" leaves "12.5" in this cell and moves "kg CO2 eq" to
                // column 4.
                string und = ((string)lbl.Content).Split(' ', 2)[1];
                lbl.Content = ((string)lbl.Content).Split(' ')[0];
                lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right, Content = und };
                grid1.Children.Add(lbl);
                Grid.SetRow(lbl, linea);
                Grid.SetColumn(lbl, 4);
            }
            // Same three cases and split as above, applied to the list totals in columns 5 and 6.
            if (totLista != null)
            {
                lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right };
                if (!normalizado)
                    lbl.Content = GCUnidades.GetNombreNormalizado(totLista.Get()[(int)metodo, (int)impacto], GCFactores.GetIdUnidad(metodo, impacto));
                else if (factor != null)
                    lbl.Content = FDouble.ParseN(totLista.Get()[(int)metodo, (int)impacto] * (double)factor);
                grid1.Children.Add(lbl);
                Grid.SetRow(lbl, linea);
                Grid.SetColumn(lbl, 5);
                if (lbl.Content != null && ((string)lbl.Content).Contains(' '))
                {
                    string und = ((string)lbl.Content).Split(' ', 2)[1];
                    lbl.Content = ((string)lbl.Content).Split(' ')[0];
                    lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right, Content = und };
                    grid1.Children.Add(lbl);
                    Grid.SetRow(lbl, linea);
                    Grid.SetColumn(lbl, 6);
                }
            }
            // Same three cases and split, applied to the selection totals in columns 7 and 8.
            if (totSel != null)
            {
                lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right };
                if (!normalizado)
                    lbl.Content = GCUnidades.GetNombreNormalizado(totSel.Get()[(int)metodo, (int)impacto], GCFactores.GetIdUnidad(metodo, impacto));
                else if (factor != null)
                    lbl.Content = FDouble.ParseN(totSel.Get()[(int)metodo, (int)impacto] * (double)factor);
                grid1.Children.Add(lbl);
                Grid.SetRow(lbl, linea);
                Grid.SetColumn(lbl, 7);
                if (lbl.Content != null && ((string)lbl.Content).Contains(' '))
                {
                    string und = ((string)lbl.Content).Split(' ', 2)[1];
                    lbl.Content = ((string)lbl.Content).Split(' ')[0];
                    lbl = new Label { HorizontalContentAlignment = HorizontalAlignment.Right, Content = und };
                    grid1.Children.Add(lbl);
                    Grid.SetRow(lbl, linea);
                    Grid.SetColumn(lbl, 8);
                }
            }

            // Icon of the impact. No column is set, so it sits in column 0.
            Image img = new Image()
            {
                Source = new BitmapImage(GCFactores.GetRutaImagen(impacto))
            };

            grid1.Children.Add(img);
            Grid.SetRow(img, linea);
        }

        /// <summary>
        /// Devuelve el factor de normalización y ponderación aplicado a la unidad indicadora mediante los combo Box
        /// </summary>
        /// <param name="impacto"></param>
        /// <returns></returns>
        private double? GetNormalizacion(TipoImpacto impacto)
        {
            double? factor = null;
            // Normalization yields the reciprocal of the normalization value. factor stays null
            // when no normalization applies.
            switch (((CI)cbNormalizacion.SelectedItem).metodo)
            {
                case -1: //Personalizada
                    // Custom normalization takes the first dsa row for this impact whose method
                    // has the same indicator unit name. For example, a value of 200 gives a factor
                    // of 0.005.
                    foreach (Normalizacion n in dsa.Entorno.NormalizacionFK)
                    {
                        if (n.Impacto == impacto)
                            if (GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador(n.Metodo, impacto))
                            {
                                factor = 1 / dsa.GetValor(n.Cantidad, n.IdtCantidad);
                                break;
                            }
                    }
                    break;
                case -2: //Ninguna
                    break;
                default:
                    //Determinar si la normalización es aplicable por la unidad de indicador medidora
                    List<TipoImpacto> impacts = [];
                    // The chosen method must include this impact and share its indicator unit
                    // name. Otherwise factor stays null and the cell is left blank.
                    GCFactores.GetImpactos(ref impacts, (Metodos)(byte)((CI)cbNormalizacion.SelectedItem).metodo);
                    if (impacts.IndexOf(impacto) != -1 && GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador((Metodos)(byte)((CI)cbNormalizacion.SelectedItem).metodo, impacto))
                    {
                        double? norm = GCFactores.GetNormalizacion((Metodos)(byte)((CI)cbNormalizacion.SelectedItem).metodo, impacto, ((CI)cbNormalizacion.SelectedItem).region);
                        factor = norm == null ? null : 1 / norm;
                    }
                    impacts.Clear();
                    break;
            }
            // Weighting is applied only on top of a normalization factor. Without one, null is
            // returned whatever weighting is chosen.
            if (factor != null)
                switch (((CI)cbPonderacion.SelectedItem).metodo)
                {
                    case -1: //Personalizada
                        // If no matching custom weighting row exists, the whole factor becomes
                        // null, so the cell is blank instead of merely normalized.
                        bool encontrado = false;
                        foreach (Ponderacion p in dsa.Entorno.PonderacionFK)
                        {
                            if (p.Impacto == impacto)
                                if (GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador(p.Metodo, impacto))
                                {
                                    factor *= dsa.GetValor(p.Cantidad, p.IdtCantidad);
                                    encontrado = true;
                                    break;
                                }
                        }
                        if (!encontrado)
                            factor = null;
                        break;
                    case -2: //Ninguna
                        break;
                    default:
                        // When the unit names differ, the factor stays normalization-only. A null
                        // from GetPonderacion makes factor null through nullable multiplication.
                        // Example: 0.005 × 0.3 = 0.0015, so a total of 1000 shows as 1.5.
                        if (GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador((Metodos)(byte)((CI)cbPonderacion.SelectedItem).metodo, impacto))
                        {
                            factor *= GCFactores.GetPonderacion((Metodos)(byte)((CI)cbPonderacion.SelectedItem).metodo, impacto, ((CI)cbPonderacion.SelectedItem).region);
                        }
                        break;
                }
            return factor;
        }

        private void FcbNormalizacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The guard stops selections made while the constructor fills the combos from
            // rebuilding the rows early. The constructor calls Recargar itself.
            if (IsLoaded)
            {
                // Weighting is enabled only when a normalization is chosen, matching
                // GetNormalizacion, which ignores weighting when there is no normalization factor.
                cbPonderacion.IsEnabled = ((CI)cbNormalizacion.SelectedItem).metodo > -2;
                Recargar();
            }
        }

        private void FcbPonderacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
                Recargar();
        }
    }
}
