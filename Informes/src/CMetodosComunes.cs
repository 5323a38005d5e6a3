/*
 * Holds the setup and filtering logic shared by the report-option windows. It binds to named
 * controls in a host window that must implement IGenerar, fills the normalisation and weighting
 * combo boxes, and exposes the impact list those windows rebuild. Iniciar configures grid
 * grouping, populates the combos and asks the host for a first GenerarCompleta; after that, each
 * combo change asks again, and the host calls GetEndpoint for each impact to decide which rows
 * pass the current selections. The accept button opens the report viewer with the list and the
 * selected method and region codes, then closes the host; Dispose undoes the event subscriptions
 * made in the constructor.
 */
using ComplementosInterfaz;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Sesion;
using static Globales.Unidades;
using GEnums;
using InformesHA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Informes;

//Clase que mantiene las propiedades común a todos los informes ISO
internal partial class CMetodosComunes : IDisposable
{
    private readonly CicloVida.CCicloVida cva;
    private readonly bool borrador;
    private readonly Window wnd;
    private readonly DataGrid dgImpactos;
    private readonly ComboBox cbPonderacion;
    private readonly ComboBox cbNormalizacion;
    private bool disposedValue;

    //Generador de la lista
    public readonly DSListaImpactos.LISTADataTable lista = new DSListaImpactos.LISTADataTable();

    /// <summary>
    /// The host window must define dgImpactos, cbPonderacion, cbNormalizacion and buttonV with
    /// these types; a missing name gives null and the subscription throws. Handlers are attached
    /// here but regenerate only once the window is loaded.
    /// </summary>
    public CMetodosComunes(CicloVida.CCicloVida cva, bool borrador, Window wnd)
    {
        //Propiedades
        this.cva = cva;
        this.borrador = borrador;
        this.wnd = wnd;

        //Enlazo
        dgImpactos = (DataGrid)wnd.FindName("dgImpactos");

        cbPonderacion = (ComboBox)wnd.FindName("cbPonderacion");
        cbPonderacion.SelectionChanged += FcbPonderacion_SelectionChanged;

        cbNormalizacion = (ComboBox)wnd.FindName("cbNormalizacion");
        cbNormalizacion.SelectionChanged += FcbNormalizacion_SelectionChanged;

        Button buttonV = (Button)wnd.FindName("buttonV");
        buttonV.Click += FbuttonV_Click;
    }

    protected virtual void Dispose(bool disposing)
    {
        // disposedValue makes repeated Dispose calls do nothing; buttonV is looked up again by
        // name because only its handler, not the button, is kept.
        if (!disposedValue)
        {
            if (disposing)
            {
                cbPonderacion.SelectionChanged -= FcbPonderacion_SelectionChanged;
                cbNormalizacion.SelectionChanged -= FcbNormalizacion_SelectionChanged;
                Button buttonV = (Button)wnd.FindName("buttonV");
                buttonV.Click -= FbuttonV_Click;  
                lista.Dispose();
            }
            disposedValue = true;
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    //Iniciar la ventana
    public void Iniciar()
    {
        //Virtualizando, la tabla no es capaz de ordenar (por defecto, no se genera)
        //https://docs.microsoft.com/en-us/dotnet/framework/wpf/controls/how-to-disable-the-virtualization-of-a-listview
        VirtualizingPanel.SetIsVirtualizing(dgImpactos, false);

        VirtualizingPanel.SetIsVirtualizing(dgImpactos, false);
        lista.DefaultView.Sort = "nmetodo,nimpacto";

        // Wrapping the sorted view in a CollectionViewSource lets the grid group rows by method
        // name while keeping the nmetodo,nimpacto order inside each group.
        dgImpactos.DataContext = new CollectionViewSource
        {
            Source = lista.DefaultView
        };

        ((CollectionViewSource)dgImpactos.DataContext).GroupDescriptions.Add(new PropertyGroupDescription("nmetodo"));

        // Code -2 marks "(None)" and -1 marks "(Custom)"; the other items carry a method number,
        // which GetNormalizacion and GetPonderacion switch on. Selecting index 0 raises
        // SelectionChanged, but when Iniciar runs from the window constructors, as it does here,
        // the window is not loaded yet, so the handlers skip regeneration.
        cbPonderacion.Items.Add(new CI(-2, Traductor.ResC.Cadena("(None)"), ""));
        cbPonderacion.SelectedIndex = 0;
        cbPonderacion.Items.Add(new CI(-1, Traductor.ResC.Cadena("(Custom)"), ""));

        cbNormalizacion.Items.Add(new CI(-2, Traductor.ResC.Cadena("(None)"), ""));
        cbNormalizacion.SelectedIndex = 0;
        cbNormalizacion.Items.Add(new CI(-1, Traductor.ResC.Cadena("(Custom)"), ""));

        // Metodos.MAXV bounds the loop, so every value below it is taken as a method; each region of
        // a method becomes one item carrying that method number and the region text.
        for (byte i = 0; i < (byte)Metodos.MAXV; i++)
        {
            List<string> regiones = new List<string>();
            GCFactores.GetRegionesNormalizacion((Metodos)i, ref regiones);
            foreach (string r in regiones)
            {
                cbNormalizacion.Items.Add(new CI(i, GCFactores.GetNombreMetodo((Metodos)i) + " {" + r + "}", r));
            }
            regiones.Clear();

            GCFactores.GetRegionesPonderacion((Metodos)i, ref regiones);
            foreach (string r in regiones)
            {
                cbPonderacion.Items.Add(new CI(i, GCFactores.GetNombreMetodo((Metodos)i) + " {" + r + "}", r));
            }
            regiones.Clear();
        }

        // Items are ordered by their displayed text, so method-and-region entries appear
        // alphabetically whatever order the loop added them in.
        cbNormalizacion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
        cbPonderacion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

        //Genero
        ((IGenerar)wnd).GenerarCompleta();
    }

    //Eventos ---------------------
    //Salvo
    private void FbuttonV_Click(object sender, RoutedEventArgs e)
    {
        // The host is hidden rather than closed while the viewer is open, which is why the viewer
        // is owned by the main window instead of the host.
        GenerarUnidades();
        wnd.Visibility = Visibility.Hidden;
        try
        {
            VisorInforme ventana = new VisorInforme(borrador, cva, lista, ((CI)cbNormalizacion.SelectedItem).metodo, ((CI)cbNormalizacion.SelectedItem).region, ((CI)cbPonderacion.SelectedItem).metodo, ((CI)cbPonderacion.SelectedItem).region);

            //Iniciamos
            ventana.Owner = Application.Current.MainWindow;
            ventana.ShowDialog();

            // DialogResult is set only if building and showing the viewer does not throw; the host
            // is closed in both cases.
            wnd.DialogResult = true;
        }
        catch { }

        wnd.Close();
    }

    //Evento recarga
    private void FcbPonderacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        //En windows generar el informe
        if (wnd.IsLoaded)
        {
            ((IGenerar)wnd).GenerarCompleta();
        }
    }

    private void FcbNormalizacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        //En windows generar el informe
        if (wnd.IsLoaded)
        {
            // Weighting is offered only once a normalisation is chosen: picking "(None)" disables
            // the weighting combo and moves it back to its "(None)" item, so GetEndpoint never
            // applies weighting without normalisation.
            cbPonderacion.IsEnabled = ((CI)cbNormalizacion.SelectedItem).metodo > -2;
            if (!cbPonderacion.IsEnabled)
            {
                foreach (CI ci in cbPonderacion.Items)
                {
                    if (ci.metodo == -2) { cbPonderacion.SelectedItem = ci; }
                }
            }
            ((IGenerar)wnd).GenerarCompleta();
        }
    }

    //Utilidades
    public void FcbUnidad_Loaded(object sender, RoutedEventArgs e)
    {
        // The row's metodo and impacto columns give the indicator unit, and impacts without a unit
        // hide the combo. Otherwise the unit's SI id fixes which unit type the combo offers; an SI
        // id not listed leaves Fija1 as it was, and Cargar then selects the impact's own unit.
        ComboUnidad combobox = (ComboUnidad)sender;
        DataRowView rowView = (DataRowView)combobox.DataContext;
        short idUnidad = GCFactores.GetIdUnidad((Metodos)rowView["metodo"], (TipoImpacto)rowView["impacto"]);

        if (idUnidad == GCUnidades.UNIDADNULA)
        {
            combobox.Visibility = Visibility.Collapsed;
            return;
        }

        short idUnidadSI = GCUnidades.GetIdUnidadSI(idUnidad);

        //Irrelevante obtener toda la información, sólo a partir de una unidad, se infiere lo demás
        switch (idUnidadSI)
        {
            case 33:
                {
                    combobox.Fija1 = TipoUnidad.Tiempo;
                }
                break;

            case 4: //Energía
                {
                    combobox.Fija1 = TipoUnidad.Energia;
                }
                break;

            case 6: //Masa
                {
                    combobox.Fija1 = TipoUnidad.Masa;
                }
                break;

            //Riesgo
            case 7:
                {
                    combobox.Fija1 = TipoUnidad.NINGUNA;
                }
                break;

            case 9:
                {
                    combobox.Fija1 = TipoUnidad.Volumen;
                }
                break;

            case 50:
                {
                    combobox.Fija1 = TipoUnidad.Superficie;
                }
                break;
        }

        //Dejo la que es
        combobox.Cargar(idUnidad);
    }

    /// <summary>
    /// Decides whether an impact passes the current selections. With a weighting chosen, both
    /// weighting and normalisation must accept it; otherwise only normalisation is checked, and
    /// with both at "(None)" every impact passes. Example: normalisation set to a method and
    /// weighting at "(None)" returns GetNormalizacion alone.
    /// </summary>
    public bool GetEndpoint(Metodos metodo, TipoImpacto impacto)
    {
        //Si tenemos método de ponderaión, antes 
        if (((CI)cbPonderacion.SelectedItem).metodo != -2)
        {
            return GetPonderacion(metodo, impacto) && GetNormalizacion(metodo, impacto);
        }
        else
        {
            //Ha seleccionado sólo la normalización
            if (((CI)cbNormalizacion.SelectedItem).metodo == -2) { return true; }
            return GetNormalizacion(metodo, impacto);
        }
    }

    //Cargar la normalización
    private bool GetNormalizacion(Metodos metodo, TipoImpacto impacto)
    {
        //Busco que esté disponible,  y cojo la unidad del indicador correcta
        switch (((CI)cbNormalizacion.SelectedItem).metodo)
        {
            case -2:
                return true;

            // Custom normalisation passes when the entity's own normalisation set has an entry for
            // this impact whose method reports the same indicator unit name as the listed method;
            // a null set or no match gives false.
            case -1:
                {
                    //Si tuviera normalización explicita
                    if (cva.GetDatosEntorno().NormalizacionFK != null)
                    {
                        foreach (DataSetsBase.ACV.Normalizacion d in cva.GetDatosEntorno().NormalizacionFK)
                        {
                            if (d.Impacto == impacto && GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador(d.Metodo, impacto))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
        }
        // For a library method, a factor must exist for the selected method, impact and region,
        // and the selected method must use the same indicator unit name as the listed method. A
        // different unit name for the same impact therefore excludes the row.
        var normalizacion = GCFactores.GetNormalizacion((Metodos)((CI)cbNormalizacion.SelectedItem).metodo, impacto, ((CI)cbNormalizacion.SelectedItem).region);
        if (normalizacion == null) { return false; }

        //Si la unidad es la misma no permito, es el mismo método
        return (GCFactores.GetNombreUnidadIndicador((Metodos)((CI)cbNormalizacion.SelectedItem).metodo, impacto) == GCFactores.GetNombreUnidadIndicador(metodo, impacto));
    }

    //Cargar la ponderación
    private bool GetPonderacion(Metodos metodo, TipoImpacto impacto)
    {
        //Busco que esté disponible,  y cojo la unidad del indicador correcta
        switch (((CI)cbPonderacion.SelectedItem).metodo)
        {
            case -2:
                return true;

            // Same rule as custom normalisation, applied to the entity's weighting set.
            case -1:
                {
                    //Si tuviera ponderación explicita
                    if (cva.GetDatosEntorno().PonderacionFK != null)
                    {
                        foreach (DataSetsBase.ACV.Ponderacion d in cva.GetDatosEntorno().PonderacionFK)
                        {
                            if (d.Impacto == impacto && GCFactores.GetNombreUnidadIndicador(metodo, impacto) == GCFactores.GetNombreUnidadIndicador(d.Metodo, impacto))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
        }
        // As with normalisation: a factor for the selected method, impact and region must exist,
        // and the indicator unit names must match.
        var ponderacion = GCFactores.GetPonderacion((Metodos)((CI)cbPonderacion.SelectedItem).metodo, impacto, ((CI)cbPonderacion.SelectedItem).region);
        if (ponderacion == null) { return false; }
        return (GCFactores.GetNombreUnidadIndicador((Metodos)((CI)cbPonderacion.SelectedItem).metodo, impacto) == GCFactores.GetNombreUnidadIndicador(metodo, impacto));
    }

    //Clases de ComboItem con region
    private class CI : ComboBoxItem
    {
        /// <summary>
        /// region is empty for the "(None)" and "(Custom)" items; metodo holds -2, -1 or a method
        /// number taken from Metodos.
        /// </summary>
        public string region;
        public string nombre;
        public short metodo;

        /// <summary>
        /// Content is set to the name, which is the text the combo boxes sort on.
        /// </summary>
        public CI(short metodo, string nombre, string region)
        {
            this.region = region;
            this.metodo = metodo;
            this.nombre = nombre;
            Content = nombre;
        }
    }
}
