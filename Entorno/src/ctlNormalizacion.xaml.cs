/*
 * Edits an environment's normalization factors, which are kept per impact and unit, and its
 * weighting factors, which are kept per impact only. The constructor fills the impact combo boxes
 * and the predefined-factor combo boxes from GCFactores, loads the stored rows into tablaN and
 * tablaP, and binds those tables to the two grids. The user picks an impact, or a predefined
 * factor for a method and region, enters a quantity and adds or updates a row; selecting a grid
 * row loads it back into the editors. GuardarDataset rebuilds the environment's NormalizacionFK
 * and PonderacionFK lists from the two tables. Dispose empties both tables and disposes both
 * quantity editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BaseElementos;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using Globales;
using static Globales.FlujosElementales;
using Traductor;

namespace Entorno;

internal partial class CtlNormalizacion : IDisposable, IEtnGuardable
{
    /// <summary>
    /// Supplies the stored rows (GetDatos), the dataset that resolves quantities (GetDataset) and
    /// the read-only flag.
    /// </summary>
    private readonly CEntorno elEntorno;
    /// <summary>
    /// Normalization rows are identified by Impacto together with UnidadImpacto, and weighting rows
    /// by Impacto alone, with an empty unit.
    /// </summary>
    private readonly ListaObservable<CtlNormalizacionDS> tablaN = new();
    private readonly ListaObservable<CtlNormalizacionDS> tablaP = new();
    /// <summary>
    /// Set by Dispose(bool), so that a second call does nothing.
    /// </summary>
    private bool disposed;

    public CtlNormalizacion(CEntorno el)
    {
        elEntorno = el;

        InitializeComponent();

        // The combo boxes are filled before the rows are loaded, and each table is bound only once
        // it holds its stored rows.
        IniciarNormalizacion();
        IniciarPonderacion();

        CargarNormalizacion();
        CargarPonderacion();
        dgNormalizacion.DataContext = tablaN;
        dgPonderacion.DataContext = tablaP;
        // In read-only mode only the add buttons are hidden.
        if(el.GetSoloLectura())
        {
            btAñadirN.Visibility = Visibility.Hidden;
            btAñadirP.Visibility = Visibility.Hidden;
        }
    }

    /// <summary>
    /// Both lists are replaced in full from the current tables, and the result is always true.
    /// </summary>
    public bool GuardarDataset(DataSetsBase.ACV.Entorno entorno)
    {
        GuardarNormalizacion(entorno);
        GuardarPonderacion(entorno);
        return true;
    }

    /// <summary>
    /// When the first region has factors, index 0 of each fixed-factor combo is that region's
    /// disabled header, so index 1 selects its first real factor.
    /// </summary>
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        cbImpactoFijoN.SelectedIndex = 1;
        cbImpactoN.SelectedIndex = 0;
        cbImpactoFijoP.SelectedIndex = 1;
        cbImpactoP.SelectedIndex = 0;
    }

    #region Normalización

    /// <summary>
    /// Adds one item for each impact code from 0 to 129 that any method lists, using the name given
    /// by the first method, in enum order, that lists it.
    /// </summary>
    private void IniciarNormalizacion()
    {
        // Esto el impactoN ComboBox
        for(byte i = 0; i < 130; ++i)
        {
            for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            {
                var impactos = new List<GEnums.TipoImpacto>();
                GCFactores.GetImpactos(ref impactos, (GEnums.Metodos)met);
                if(impactos.IndexOf((GEnums.TipoImpacto)i) == -1)
                    continue;
                var name = GCFactores.GetNombreImpacto((GEnums.Metodos)met, (GEnums.TipoImpacto)i);
                // A leading "[H] " is dropped, while "[E] " or "[I] " is dropped and re-inserted
                // as "(E) " or "(I) " one position before the first remaining '['.
                if(name.StartsWith("[H] "))
                    name = name.Remove(0, 4);
                else if(name.StartsWith("[E] "))
                {
                    name = name.Remove(0, 4);
                    name = name.Insert(name.IndexOf('[') - 1, "(E) ");
                }
                else if(name.StartsWith("[I] "))
                {
                    name = name.Remove(0, 4);
                    name = name.Insert(name.IndexOf('[') - 1, "(I) ");
                }
                cbImpactoN.AñadirItem(i, name);
                impactos.Clear();
                // Stops at the first matching method, so each impact code is added only once.
                break;
            }
        }
        // The items are sorted by display text, so a list position does not match an impact code;
        // the handlers therefore look items up through GetByte.
        cbImpactoN.Items.SortDescriptions.Add(new SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
        cbImpactoN.SelectedIndex = 0;

        // Keying by display name puts the method sections in alphabetical order; SortedList.Add
        // throws on a duplicate key, so the method names must be distinct.
        var dic = new SortedList();
        for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            dic.Add(GCFactores.GetNombreMetodo((GEnums.Metodos)met), (GEnums.Metodos)met);
        foreach(DictionaryEntry met in dic)
        {
            var regiones = new List<string>();
            GCFactores.GetRegionesNormalizacion((GEnums.Metodos)met.Value, ref regiones);
            regiones.Sort();
            foreach(var region in regiones)
            {
                // Factors within a region are sorted by their ReCiPe impact name, whichever method
                // actually provides the factor.
                var imp = new SortedList();
                for(byte i = 0; i < 130; ++i)
                {
                    var v = GCFactores.GetNormalizacion((GEnums.Metodos)met.Value, (GEnums.TipoImpacto)i,
                        region);
                    if(v != null)
                        imp.Add(GCFactores.GetNombreImpacto(GEnums.Metodos.ReCiPe,
                            (GEnums.TipoImpacto)i), i);
                }
                // A disabled, coloured header showing the method and its region is added only for
                // regions that have at least one factor.
                if(imp.Count != 0)
                {
                    ComboBoxItem h = new()
                    {
                        Content = GCFactores.GetNombreMetodo((GEnums.Metodos)met.Value) + " {" + region + "}"
                    };
                    h.IsEnabled = false;
                    h.Background = new SolidColorBrush(Color.FromRgb(255, 233, 173));
                    h.Foreground = SystemColors.ControlTextBrush;
                    cbImpactoFijoN.Items.Add(h);
                }
                foreach(DictionaryEntry i in imp)
                    cbImpactoFijoN.Items.Add(new CII((GEnums.TipoImpacto)i.Value, (GEnums.Metodos)met.Value, region));
                imp.Clear();
            }
            regiones.Clear();
        }
        dic.Clear();
    }

    /// <summary>
    /// Builds one row per stored record; the unit string is the method's unit joined with its
    /// indicator unit, and the quantity is resolved through the dataset using IdtCantidad.
    /// </summary>
    private void CargarNormalizacion()
    {
        foreach(var x in elEntorno.GetDatos().NormalizacionFK)
        {
            CtlNormalizacionDS y = new()
            {
                Impacto = x.Impacto,
                UnidadImpacto = GCFactores.GetNombreUnidad(x.Metodo, x.Impacto) + GCFactores.GetNombreUnidadIndicador(x.Metodo, x.Impacto),
                Cantidad = elEntorno.GetDataset().GetValor(x.Cantidad, x.IdtCantidad),
                IdtCantidad = x.IdtCantidad,
                NImpacto = GCFactores.GetNombreImpacto(x.Metodo, x.Impacto),
                NCantidad = elEntorno.GetDataset().GetValor(x.Cantidad, x.IdtCantidad) + " " +
                            GCFactores.GetNombreUnidad(x.Metodo, x.Impacto) +
                            GCFactores.GetNombreUnidadIndicador(x.Metodo, x.Impacto)
            };
            // Saving writes one record per matching method, so records that share an impact and
            // unit string collapse here into the first row.
            if(!tablaN.Any(x => x.Impacto == y.Impacto && x.UnidadImpacto == y.UnidadImpacto))
                tablaN.Add(y);
        }
    }

    /// <summary>
    /// Uses the given environment, or the control's own data when it is null.
    /// </summary>
    private void GuardarNormalizacion(DataSetsBase.ACV.Entorno entorno)
    {
        var entorno2 = entorno ?? elEntorno.GetDatos();

        // The existing list object is emptied before it is replaced, so any other holder of that
        // list also sees it empty.
        entorno2.NormalizacionFK?.Clear();
        entorno2.NormalizacionFK = [];
        foreach(CtlNormalizacionDS x in tablaN)
            for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            {
                var imp = new List<GEnums.TipoImpacto>();
                GCFactores.GetImpactos(ref imp, (GEnums.Metodos)met);
                // A record is written for every method that lists the impact and whose unit string
                // equals the row's; for example, if two methods give impact X the unit "kg eq" and
                // a third gives it a different unit, one row produces two records.
                if(imp.IndexOf(x.Impacto) != -1 &&
                   x.UnidadImpacto ==
                   GCFactores.GetNombreUnidad((GEnums.Metodos)met, x.Impacto) +
                   GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)met, x.Impacto))
                    entorno2.NormalizacionFK.Add(new Normalizacion
                    {
                        IdEntorno = entorno2.Id,
                        Impacto = x.Impacto,
                        Metodo = (GEnums.Metodos)met,
                        Cantidad = x.Cantidad,
                        IdtCantidad = x.IdtCantidad
                    });
                imp.Clear();
            }
    }

    /// <summary>
    /// Loads the selected row into the editors and sets rb1N checked and rb2N unchecked before
    /// doing so.
    /// </summary>
    private void FdgNormalizacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(dgNormalizacion.SelectedIndex == -1)
            return;

        rb2N.IsChecked = false;
        rb1N.IsChecked = true;
        // Searches by impact code rather than by position because cbImpactoN is sorted.
        for(var x = 0; x < cbImpactoN.Items.Count; x++)
            if((byte)((CtlNormalizacionDS)dgNormalizacion.SelectedItem).Impacto == cbImpactoN.GetByte(x))
            {
                cbImpactoN.SelectedIndex = x;
                break;
            }
        // The unit is matched against whatever cbUnidadN holds at this point; if nothing matches,
        // the unit selection is left as it is.
        foreach(string x in cbUnidadN.Items)
            if(x == ((CtlNormalizacionDS)dgNormalizacion.SelectedItem).UnidadImpacto)
            {
                cbUnidadN.SelectedItem = x;
                break;
            }
        txtCantidadN.Cargar(((CtlNormalizacionDS)dgNormalizacion.SelectedItem).Cantidad);
    }

    /// <summary>
    /// Adds a new row, or updates in place an existing row with the same impact code and selected
    /// unit, so pressing the button twice for the same pair keeps a single row.
    /// </summary>
    private void FbtAñadirN_Click(object sender, RoutedEventArgs e)
    {
        CtlNormalizacionDS fila = new();
        var nueva = true;
        foreach(CtlNormalizacionDS x in tablaN)
            if((byte)x.Impacto == cbImpactoN.GetByte() && (string)cbUnidadN.SelectedItem == x.UnidadImpacto)
            {
                fila = x;
                nueva = false;
                break;
            }
        fila.Impacto = cbImpactoN.Get<GEnums.TipoImpacto>();
        fila.UnidadImpacto = (string)cbUnidadN.SelectedItem;
        // Writes the entered quantity and its identifier into the row through the two property
        // expressions.
        txtCantidadN.Guardar(fila, () => fila.Cantidad, () => fila.IdtCantidad);
        fila.NImpacto = cbImpactoN.GetNombreItem();
        fila.NCantidad = txtCantidadN.GetValor() + " " + cbUnidadN.SelectedItem;
        if(nueva)
            tablaN.Add(fila);
    }

    /// <summary>
    /// Removing a row also drops it from SelectedItems, so removing the first entry over and over
    /// ends once the selection is empty.
    /// </summary>
    private void FmnEliminarN_Click(object sender, RoutedEventArgs e)
    {
        while(dgNormalizacion.SelectedItems.Count > 0)
            tablaN.Remove((CtlNormalizacionDS)dgNormalizacion.SelectedItems[0]);
    }

    /// <summary>
    /// Rebuilds the unit list with the distinct unit strings of every method that lists the chosen
    /// impact, then selects the first one.
    /// </summary>
    private void FcbImpactoN_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(cbImpactoN.SelectedIndex == -1)
            return;

        cbUnidadN.Items.Clear();
        var i = (GEnums.TipoImpacto)cbImpactoN.GetByte();
        for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
        {
            var imp = new List<GEnums.TipoImpacto>();
            GCFactores.GetImpactos(ref imp, (GEnums.Metodos)met);
            if(imp.IndexOf(i) != -1)
            {
                var uni = GCFactores.GetNombreUnidad((GEnums.Metodos)met, i) +
                          GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)met, i);
                if(cbUnidadN.Items.IndexOf(uni) == -1)
                    cbUnidadN.Items.Add(uni);
            }
            imp.Clear();
        }
        cbUnidadN.SelectedIndex = 0;
    }

    /// <summary>
    /// Applies a predefined factor: selects the same impact in cbImpactoN, selects the method's
    /// unit string and loads the factor's value.
    /// </summary>
    private void FcbImpactoFijoN_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(cbImpactoFijoN.SelectedIndex == -1)
            return;

        var imp = ((CII)cbImpactoFijoN.SelectedItem).impacto;
        var met = ((CII)cbImpactoFijoN.SelectedItem).metodo;
        var reg = ((CII)cbImpactoFijoN.SelectedItem).region;
        foreach(ComboDatos.CItem item in cbImpactoN.Items)
            if((byte)item.Valor == (byte)imp)
            {
                cbImpactoN.SelectedItem = item;
                break;
            }
        // IndexOf gives -1 when the unit string is not in cbUnidadN, which leaves no unit
        // selected.
        cbUnidadN.SelectedIndex = cbUnidadN.Items.IndexOf(GCFactores.GetNombreUnidad(met, imp) +
                                                          GCFactores.GetNombreUnidadIndicador(met, imp));
        // A factor with no value for this method, impact and region loads 0.
        var v = GCFactores.GetNormalizacion(met, imp, reg);
        if(v != null)
            txtCantidadN.Cargar((double)v);
        else
            txtCantidadN.Cargar(0);
    }

    /// <summary>
    /// Re-applies the current predefined factor when rb2N is checked; the IsLoaded test skips
    /// checks that happen before the control has loaded.
    /// </summary>
    private void Frb2N_Checked(object sender, RoutedEventArgs e)
    {
        if(IsLoaded)
            FcbImpactoFijoN_SelectionChanged(sender, null);
    }

    #endregion

    #region Ponderación

    /// <summary>
    /// Same construction as IniciarNormalizacion, but the region lists and factor values come from
    /// the weighting tables.
    /// </summary>
    private void IniciarPonderacion()
    {
        // Esto el impactoP ComboBox
        for(byte i = 0; i < 130; ++i)
        {
            for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            {
                var impactos = new List<GEnums.TipoImpacto>();
                GCFactores.GetImpactos(ref impactos, (GEnums.Metodos)met);
                if(impactos.IndexOf((GEnums.TipoImpacto)i) == -1)
                    continue;
                var name = GCFactores.GetNombreImpacto((GEnums.Metodos)met, (GEnums.TipoImpacto)i);
                if(name.StartsWith("[H] "))
                    name = name.Remove(0, 4);
                else if(name.StartsWith("[E] "))
                {
                    name = name.Remove(0, 4);
                    name = name.Insert(name.IndexOf('[') - 1, "(E) ");
                }
                else if(name.StartsWith("[I] "))
                {
                    name = name.Remove(0, 4);
                    name = name.Insert(name.IndexOf('[') - 1, "(I) ");
                }
                cbImpactoP.AñadirItem(i, name);
                impactos.Clear();
                break;
            }
        }
        cbImpactoP.Items.SortDescriptions.Add(new SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
        cbImpactoP.SelectedIndex = 0;

        var dic = new SortedList();
        for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            dic.Add(GCFactores.GetNombreMetodo((GEnums.Metodos)met), (GEnums.Metodos)met);
        foreach(DictionaryEntry met in dic)
        {
            var regiones = new List<string>();
            GCFactores.GetRegionesPonderacion((GEnums.Metodos)met.Value, ref regiones);
            regiones.Sort();
            foreach(var region in regiones)
            {
                var imp = new SortedList();
                for(byte i = 0; i < 130; ++i)
                {
                    var v = GCFactores.GetPonderacion((GEnums.Metodos)met.Value, (GEnums.TipoImpacto)i, region);
                    if(v != null)
                        imp.Add(GCFactores.GetNombreImpacto(GEnums.Metodos.ReCiPe,
                            (GEnums.TipoImpacto)i), i);
                }
                if(imp.Count != 0)
                {
                    ComboBoxItem h = new()
                    {
                        Content = GCFactores.GetNombreMetodo((GEnums.Metodos)met.Value) + " {" + region + "}"
                    };
                    h.IsEnabled = false;
                    h.Background = new SolidColorBrush(Color.FromRgb(255, 233, 173));
                    h.Foreground = SystemColors.ControlTextBrush;
                    cbImpactoFijoP.Items.Add(h);
                }
                foreach(DictionaryEntry i in imp)
                    cbImpactoFijoP.Items.Add(new CII((GEnums.TipoImpacto)i.Value, (GEnums.Metodos)met.Value, region));
                imp.Clear();
            }
            regiones.Clear();
        }
        dic.Clear();
    }

    /// <summary>
    /// Weighting rows have no unit, so stored records are merged by impact alone, and the display
    /// text is the resolved value with no unit.
    /// </summary>
    private void CargarPonderacion()
    {
        foreach(Ponderacion x in elEntorno.GetDatos().PonderacionFK)
            if(!tablaP.Any(y => y.Impacto == x.Impacto))
                tablaP.Add(new CtlNormalizacionDS
                {
                    Impacto = x.Impacto,
                    UnidadImpacto = "",
                    Cantidad = x.Cantidad,
                    IdtCantidad = x.IdtCantidad,
                    NImpacto = GCFactores.GetNombreImpacto(x.Metodo, x.Impacto),
                    NCantidad = elEntorno.GetDataset().GetValor(x.Cantidad, x.IdtCantidad).ToString()
                });
    }

    /// <summary>
    /// Writes one record for every method that lists the row's impact, with no unit check; an
    /// impact listed by three methods yields three records.
    /// </summary>
    private void GuardarPonderacion(DataSetsBase.ACV.Entorno entorno)
    {
        var entorno2 = entorno ?? elEntorno.GetDatos();

        entorno2.PonderacionFK?.Clear();
        entorno2.PonderacionFK = [];
        foreach(CtlNormalizacionDS x in tablaP)
            for(byte met = 0; met < (byte)GEnums.Metodos.MAXV; ++met)
            {
                var imp = new List<GEnums.TipoImpacto>();
                GCFactores.GetImpactos(ref imp, (GEnums.Metodos)met);
                if(imp.IndexOf(x.Impacto) != -1)
                    entorno2.PonderacionFK.Add(new Ponderacion
                    {
                        IdEntorno = entorno2.Id,
                        Impacto = x.Impacto,
                        Metodo = (GEnums.Metodos)met,
                        Cantidad = x.Cantidad,
                        IdtCantidad = x.IdtCantidad
                    });
                imp.Clear();
            }
    }

    /// <summary>
    /// Loads only the impact and the quantity, because weighting rows have no unit.
    /// </summary>
    private void FdgPonderacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(dgPonderacion.SelectedIndex == -1)
            return;

        rb2P.IsChecked = false;
        rb1P.IsChecked = true;
        for(var x = 0; x < cbImpactoP.Items.Count; x++)
            if((byte)((CtlNormalizacionDS)dgPonderacion.SelectedItem).Impacto == cbImpactoP.GetByte(x))
            {
                cbImpactoP.SelectedIndex = x;
                break;
            }
        txtCantidadP.Cargar(((CtlNormalizacionDS)dgPonderacion.SelectedItem).Cantidad);
    }

    /// <summary>
    /// An existing row is matched by impact alone, so each impact holds at most one weighting row.
    /// </summary>
    private void FbtAñadirP_Click(object sender, RoutedEventArgs e)
    {
        CtlNormalizacionDS fila = new();
        var nueva = true;
        foreach(CtlNormalizacionDS x in tablaP)
            if(x.Impacto == cbImpactoP.Get<GEnums.TipoImpacto>())
            {
                fila = x;
                nueva = false;
                break;
            }
        fila.Impacto = cbImpactoP.Get<GEnums.TipoImpacto>();
        fila.UnidadImpacto = "";
        txtCantidadP.Guardar(fila, () => fila.Cantidad, () => fila.IdtCantidad);
        fila.NImpacto = cbImpactoP.GetNombreItem();
        fila.NCantidad = txtCantidadP.GetValor().ToString();
        if(nueva)
            tablaP.Add(fila);
    }

    private void FmnEliminarP_Click(object sender, RoutedEventArgs e)
    {
        while(dgPonderacion.SelectedItems.Count > 0)
            tablaP.Remove((CtlNormalizacionDS)dgPonderacion.SelectedItems[0]);
    }

    /// <summary>
    /// Selects the same impact and loads the factor's value, or 0 when there is none; unlike the
    /// normalization version, no unit is set.
    /// </summary>
    private void FcbImpactoFijoP_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(cbImpactoFijoP.SelectedIndex == -1)
            return;

        var imp = ((CII)cbImpactoFijoP.SelectedItem).impacto;
        var met = ((CII)cbImpactoFijoP.SelectedItem).metodo;
        var reg = ((CII)cbImpactoFijoP.SelectedItem).region;
        
        for(var j = 0; j < cbImpactoP.Items.Count; j++)
            if(cbImpactoP.GetByte(j) == (byte)imp)
            {
                cbImpactoP.SelectedIndex = j;
                break;
            }
        var v = GCFactores.GetPonderacion(met, imp, reg);
        if(v != null)
            txtCantidadP.Cargar((double)v);
        else
            txtCantidadP.Cargar(0);
    }

    /// <summary>
    /// Same as Frb2N_Checked, applied to the weighting editors.
    /// </summary>
    private void Frb2P_Checked(object sender, RoutedEventArgs e)
    {
        if(IsLoaded)
            FcbImpactoFijoP_SelectionChanged(sender, null);
    }

    #endregion

    #region Clase CII

    /// <summary>
    /// A combo item that remembers which impact, method and region it stands for; its text is the
    /// ReCiPe impact name indented with " - " under its region header.
    /// </summary>
    private class CII : ComboBoxItem
    {
        public GEnums.Metodos metodo;
        public string region;
        public GEnums.TipoImpacto impacto;

        public CII(GEnums.TipoImpacto impacto, GEnums.Metodos metodo, string region)
        {
            this.metodo = metodo;
            this.region = region;
            this.impacto = impacto;
            Content = " - " + GCFactores.GetNombreImpacto(GEnums.Metodos.ReCiPe,
                impacto);
        }
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Releases resources once and suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only when disposing is true are the tables emptied and the quantity editors disposed; the
    /// flag is set in every case, so any later call does nothing.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if(!disposed)
            if(disposing)
            {
                tablaN.Clear();
                tablaP.Clear();
                txtCantidadN.Dispose();
                txtCantidadP.Dispose();
            }
        disposed = true;
    }

    #endregion

}
