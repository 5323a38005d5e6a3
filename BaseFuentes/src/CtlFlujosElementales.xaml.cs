/*
 * A WPF user control that lists elementary flows built from the global compound table, with one
 * extra grid column per impact of the method chosen in cbMetodos and a set of filters over the
 * rows. The first Loaded event fills the filter combo boxes and `lista`, loads the factors and
 * binds the grid; later Loaded events only select the row whose id was passed to
 * SetIdPersonalizada. Each filter control writes its own slot of `filtrosEl`, and Filtrar joins
 * the filled slots with AndAlso into one compiled predicate for the grid's view. Sorting on impact
 * columns uses the CmpImpactos comparer, and a small converter turns unit ids into unit names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BaseFuentes.Caracterización;
using BDFuentes.ModelosFlujos;
using FlujosElementalesDS;
using Globales;
using GEnums;
using Traductor;
using ComplementosInterfaz;
using static BDFuentes.ModelosFlujos.Elemental;

namespace BaseFuentes;

/// <summary>
/// Lógica de interacción para CtlFlujosElementales.xaml
/// </summary>
public partial class CtlFlujosElementales : UserControl
{
    /// <summary>
    /// Id of the row to select on the next Loaded event after the first; cleared once it has been
    /// used.
    /// </summary>
    uint? idPersonalizada = null;

    /// <summary>
    /// Count of fixed columns defined in the XAML; every column from this index on is an impact
    /// column that CargarColumnas rebuilds.
    /// </summary>
    const int COLUMNAS_DG_EL = 9;

    /// <summary>
    /// One filter slot per control: 0 CAS, 1 category 1, 2 category 2, 3 category 3, 4 country, 5
    /// input/output, 6 name. A null slot means no filter.
    /// </summary>
    private readonly Expression<Predicate<object>>[] filtrosEl = new Expression<Predicate<object>>[7];

    private readonly List<Elemental> lista = [];

    /// <summary>
    /// True until the first Loaded event has finished; while true, Filtrar and the combo-box
    /// handlers do nothing, so the filling of combo boxes does not trigger filtering.
    /// </summary>
    private bool init = true;

    public CtlFlujosElementales()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Call before the control is shown again; the id is only acted on by the second and later
    /// Loaded events.
    /// </summary>
    public void SetIdPersonalizada(uint? id)
    {
        idPersonalizada = id;
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (init)
        {
            // Marks the name column with the ascending arrow and adds the matching sort, so the
            // header matches the real order.
            lsComposicion.Columns[0].SortDirection = ListSortDirection.Ascending;
            lsComposicion.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));

            cbCat1.Items.Add(UILocal.Cadena<Ventana>("(All)"));
            cbCat2.Items.Add(UILocal.Cadena<Ventana>("(All)"));
            cbCat3.Items.Add(UILocal.Cadena<Ventana>("(All)"));
            cbPais.Items.Add(UILocal.Cadena<Ventana>("(All)"));
            cbPais.Items.Add(UILocal.Cadena<Ventana>("(Undefined)"));
            cbIO.Items.Add(UILocal.Cadena<Ventana>("(All)"));
            cbIO.Items.Add("Input");
            cbIO.Items.Add("Output");

            // Each loop walks its enum by incrementing from the first to the last member named, so
            // it relies on those members having consecutive values.
            for (TipoCategoria1 cat = TipoCategoria1.Emissions; cat <= TipoCategoria1.Ecoinvent; cat++)
            {
                cbCat1.Items.Add(cat.GetNombre());
            }
            for (TipoCategoria2 cat = TipoCategoria2.Cost; cat <= TipoCategoria2.Social; cat++)
            {
                cbCat2.Items.Add(cat.GetNombre());
            }
            for (TipoCategoria3 cat = TipoCategoria3.EmissionsToAgriculturalSoil; cat <= TipoCategoria3.Waste; cat++)
            {
                cbCat3.Items.Add(cat.GetNombre());
            }
            foreach (KeyValuePair<uint, Compuesto> par in Globales.FlujosElementales.GCFactores.Tabla)
            {
                Compuesto fEl = par.Value;
                Elemental el = new()
                {
                    Nombre = fEl.Nombre,
                    Sinonimos = fEl.Sinonimos,
                    Id = fEl.Id,
                    CAS = fEl.CAS,
                    Categoria1 = fEl.Categoria1,
                    Categoria2 = fEl.Categoria2,
                    Categoria3 = fEl.Categoria3,
                    Pais = fEl.Pais,
                    Io = fEl.Io,
                    Anual = fEl.IdUnidad2 != null,
                    IdUCantidad = fEl.IdUnidad
                };
                lista.Add(el);

                // Only countries not yet in the list are added, so each country appears once
                // whatever the number of compounds that share it.
                if (fEl.Pais != null)
                {
                    if (cbPais.Items.IndexOf(fEl.Pais) == -1)
                    {
                        cbPais.Items.Add(fEl.Pais);
                    }
                }
            }
            // An empty property path sorts the combo items by their own string values.
            cbPais.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));

            // Factors are loaded before the grid gets its DataContext, so the rows already carry
            // their impact values when first shown.
            CargarFactores();

            lsComposicion.DataContext = lista;

            init = false;
        }
        else
        {
            if (idPersonalizada != null)
            {
                txtCAS.Text = null;
                txtNombre.Text = null;

                // Index 0 of each combo box is "(All)"; these resets, together with the cleared
                // text boxes, empty every filter slot so the wanted row cannot be hidden.
                cbCat1.SelectedIndex = 0;
                cbCat2.SelectedIndex = 0;
                cbCat3.SelectedIndex = 0;
                cbPais.SelectedIndex = 0;
                cbIO.SelectedIndex = 0;

                // Find returns null when no row has the id; the selection is then cleared.
                Elemental? el = lista.Find(x => x.Id == idPersonalizada);

                lsComposicion.SelectedItem = el;
                lsComposicion.ScrollIntoView(el);


                idPersonalizada = null;
            }
        }
    }

    /// <summary>
    /// Starts from the first non-null slot and appends each later one with AndAlso. For example,
    /// with slots 0 and 6 set, the result is CAS filter AndAlso name filter; with no slots set, the
    /// view filter is removed.
    /// </summary>
    private void Filtrar()
    {
        if (!init)
        {
            Expression<Predicate<object>>? filtro = null;
            for (byte i = 0; i < filtrosEl.Length; i++)
            {
                if (filtrosEl[i] != null)
                {
                    if (filtro == null)
                    {
                        filtro = filtrosEl[i];
                    }
                    else
                    {
                        // Each stored lambda has its own parameter, while the joined lambda is
                        // built only on the parameters of `filtro`, so the new body is first
                        // passed through PrepararExpression with both parameters.
                        System.Linq.Expressions.Expression exp = new Globales.PrepararExpression(filtrosEl[i].Parameters[0], filtro.Parameters[0]).Visit(filtrosEl[i].Body);
                        filtro = System.Linq.Expressions.Expression.Lambda<Predicate<object>>(
                            System.Linq.Expressions.Expression.AndAlso(filtro.Body, exp), filtro.Parameters);
                    }
                }
            }

            if (filtro == null)
            {
                lsComposicion.Items.Filter = null;
            }
            else
            {
                lsComposicion.Items.Filter = filtro.Compile();
            }
        }
    }

    /// <summary>
    /// Rebuilds the impact columns, asks the global table for the factors of the current method
    /// into a dictionary keyed by flow id, and replaces each row's Impactos with them before
    /// reapplying the filters.
    /// </summary>
    private void CargarFactores()
    {
        CargarColumnas();

        // Every id gets an empty list up front, so the indexer lookup further down finds a key
        // even for flows with no factors.
        Dictionary<uint, List<CDSFactor>> data = [];
        foreach (Elemental el in lista)
        {
            data.Add(el.Id, []);
        }

        Globales.FlujosElementales.GCFactores.GetFactoresCompuestos(ref data, cbMetodos.GetMetodo());

        foreach (Elemental el in lista)
        {
            el.Impactos.Clear();
            foreach (CDSFactor df in data[el.Id])
            {
                // The text is in scientific notation with two to eight decimals and a signed
                // three-digit exponent, e.g. 0.000123 becomes "1.23E-004".
                el.Impactos.Add(df.Impacto, new DatoImpacto() { Valor = df.Valor, Texto = df.Valor.ToString("0.00######E+000") });
            }
        }

        Filtrar();
    }

    private void CargarColumnas()
    {
        // Removes the impact columns of the previous method; if a removed column held the sort,
        // the grid goes back to sorting by name ascending.
        while (lsComposicion.Columns.Count > COLUMNAS_DG_EL)
        {
            if (lsComposicion.Columns[COLUMNAS_DG_EL].SortDirection != null)
            {
                lsComposicion.Columns[0].SortDirection = ListSortDirection.Ascending;
                lsComposicion.Items.SortDescriptions.Clear();
                lsComposicion.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));
            }

            lsComposicion.Columns.RemoveAt(COLUMNAS_DG_EL);
        }

        List<TipoImpacto> lti = [];
        Globales.FlujosElementales.GCFactores.GetImpactos(ref lti, cbMetodos.GetMetodo());
#pragma warning disable CA1861
        CConversorVFactores_Elemental conv = new();
#pragma warning restore CA1861
        foreach (TipoImpacto impacto in lti)
        {
            // The two climate sub-impacts get no column of their own.
            if (impacto == TipoImpacto.clima_directas || impacto == TipoImpacto.clima_indirectas)
            {
                continue;
            }

            // The binding takes the whole Impactos dictionary and the converter picks the entry
            // named by ConverterParameter, which LsComposicion_Sorting also reads back to know the
            // impact.
            DataGridTextColumn col = new()
            {
                Binding = new Binding(nameof(Elemental.Impactos)),
                ElementStyle = (Style)lsComposicion.FindResource("alnRight"),
                SortMemberPath = nameof(Elemental.Impactos) + '[' + impacto + "]." + nameof(Elemental.DatoImpacto.Valor)
            };
            ((Binding)col.Binding).Converter = conv;
            ((Binding)col.Binding).ConverterParameter = impacto;

            // The header is a StackPanel with icon and unit text; LsComposicion_Sorting uses a
            // StackPanel header to tell impact columns from fixed ones.
            StackPanel sp = new()
            {
                Name = "sp" + ((byte)impacto).ToString(CultureInfo.InvariantCulture),
                Orientation = Orientation.Horizontal,
                ToolTip = Globales.FlujosElementales.GCFactores.GetNombreImpacto(cbMetodos.GetMetodo(), impacto)
            };

            sp.Children.Add(new Image());
            sp.Children.Add(new TextBlock());

            ((Image)sp.Children[0]).Source = new BitmapImage(Globales.FlujosElementales.GCFactores.GetRutaImagen(impacto));
            ((Image)sp.Children[0]).Height = 16;

            ((TextBlock)sp.Children[1]).Text = "  " + Globales.FlujosElementales.GCFactores.GetNombreUnidad(cbMetodos.GetMetodo(), impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(cbMetodos.GetMetodo(), impacto);
            ((TextBlock)sp.Children[1]).FontSize = 10;

            col.Header = sp;

            lsComposicion.Columns.Add(col);
        }
    }

    private void FtxtNombre_TextChanged(object sender, TextChangedEventArgs e)
    {
        // The name filter starts at two characters and also matches synonyms; the text is copied
        // into a local so the predicate keeps the value typed at this moment.
        if (txtNombre.Text.Length > 1)
        {
            string n = txtNombre.Text;
            filtrosEl[6] = x => ((Elemental)x).Nombre.Contains(n, StringComparison.CurrentCultureIgnoreCase)
                                || (((Elemental)x).Sinonimos != null && ((Elemental)x).Sinonimos!.Contains(n, StringComparison.CurrentCultureIgnoreCase));
        }
        else
        {
            filtrosEl[6] = null;
        }
        Filtrar();
    }

    private void FtxtCAS_TextChanged(object sender, TextChangedEventArgs e)
    {
        // The CAS filter starts at three characters; rows with no CAS never match it.
        if (txtCAS.Text.Length > 2)
        {
            string cas = txtCAS.Text;
            filtrosEl[0] = x => ((Elemental)x).CAS != null && ((Elemental)x).CAS!.Contains(cas, StringComparison.CurrentCultureIgnoreCase);
        }
        else
        {
            filtrosEl[0] = null;
        }
        Filtrar();
    }

    private void FcbCat3_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            if ((string)cbCat3.SelectedValue == UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[3] = null;
            }
            else
            {
                string cat = (string)cbCat3.SelectedValue;
                filtrosEl[3] = x => ((Elemental)x).Categoria3 == cat;
            }
            Filtrar();
        }
    }

    private void FcbCat2_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            if ((string)cbCat2.SelectedValue == UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[2] = null;
            }
            else
            {
                string cat = (string)cbCat2.SelectedValue;
                filtrosEl[2] = x => ((Elemental)x).Categoria2 == cat;
            }
            Filtrar();
        }
    }

    private void FcbCat1_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            if ((string)cbCat1.SelectedValue == UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[1] = null;
            }
            else
            {
                string cat = (string)cbCat1.SelectedValue;
                filtrosEl[1] = x => ((Elemental)x).Categoria1 == cat;
            }
            Filtrar();
        }
    }

    private void FcbIO_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            if ((string)cbIO.SelectedValue == UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[5] = null;
            }
            else
            {
                string io = (string)cbIO.SelectedValue;
                filtrosEl[5] = x => ((Elemental)x).Io == io;
            }
            Filtrar();
        }
    }

    /// <summary>
    /// "(Undefined)" keeps only rows with no country; any other entry keeps rows whose country
    /// equals it exactly.
    /// </summary>
    private void FcbPais_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            if ((string)cbPais.SelectedValue == UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[4] = null;
            }
            else if ((string)cbPais.SelectedValue == UILocal.Cadena<Ventana>("(Undefined)"))
            {
                filtrosEl[4] = x => ((Elemental)x).Pais == null;
            }
            else
            {
                string pais = (string)cbPais.SelectedValue;
                filtrosEl[4] = x => ((Elemental)x).Pais != null && ((Elemental)x).Pais! == pais;
            }
            Filtrar();
        }
    }

    /// <summary>
    /// Changing the method rebuilds the columns and factors, which also reapplies the current
    /// filters.
    /// </summary>
    private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!init)
        {
            CargarFactores();
        }
    }

    /// <summary>
    /// Fixed columns keep the default sort. For impact columns the direction flips from ascending
    /// to descending and otherwise, starting at ascending, and a custom comparer replaces the
    /// default one.
    /// </summary>
    private void LsComposicion_Sorting(object sender, DataGridSortingEventArgs e)
    {
        if (e.Column.Header is StackPanel)
        {
            e.Column.SortDirection = e.Column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(lsComposicion.ItemsSource);
            lcv.CustomSort = new CmpImpactos((TipoImpacto)((Binding)((DataGridTextColumn)e.Column).Binding).ConverterParameter, e.Column.SortDirection!.Value);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Compares two rows by the value of one impact; a row without that impact gets MaxValue when
    /// ascending and MinValue when descending, so it sorts to the end in both directions.
    /// </summary>
    private class CmpImpactos(TipoImpacto ti, ListSortDirection dir) : IComparer
    {
        private readonly TipoImpacto impacto = ti;
        private readonly ListSortDirection direccion = dir;

        public int Compare(object? x, object? y)
        {
            ((Elemental)x!).Impactos.TryGetValue(impacto, out DatoImpacto? iX);
            ((Elemental)y!).Impactos.TryGetValue(impacto, out DatoImpacto? iY);

            double vx = iX == null ? direccion == ListSortDirection.Ascending ? double.MaxValue : double.MinValue : iX!.Valor;
            double vy = iY == null ? direccion == ListSortDirection.Ascending ? double.MaxValue : double.MinValue : iY!.Valor;

            return direccion == ListSortDirection.Ascending ? vx.CompareTo(vy) : vy.CompareTo(vx);
        }
    }

}

/// <summary>
/// One-way converter from a short unit id to its unit name; ConvertBack returns UnsetValue, so
/// nothing is written back to the source.
/// </summary>
[ValueConversion(typeof(short), typeof(string))]
class CConversorIdUnidad : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return Globales.Unidades.GCUnidades.GetNombreUnidad((short)value!);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return DependencyProperty.UnsetValue;
    }
}
