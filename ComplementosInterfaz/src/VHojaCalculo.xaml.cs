/*
 * Dialog that lists the calculations of an LCA dataset and lets the user add, edit and delete
 * them, writing the changes to the database first and then to the in-memory collection. Rows are
 * ModeloDataView objects held directly in the list; each one evaluates its formula when created or
 * edited and keeps the result as text in the Tag of a spare element. Deletions wait in
 * listaBorrados until Aceptar, and a stored calculation that an element, flow, vehicle,
 * normalization or weighting still refers to cannot be deleted. Guardar gives ids to new rows,
 * saves all changes in one call and only then updates dsa.Calculos, keeping the id of the selected
 * row for GetIdSeleccionado.
 */
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using GMsj;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Traductor;

namespace ComplementosInterfaz;

public partial class VHojaCalculo : Ventana
{
    /// <summary>
    /// Raised with ActualizarCalculos after a successful save; it may be null.
    /// </summary>
    public readonly EventHandler<CEvCicloVidaArgs> evActualizar;

    private readonly DatasetACV dsa;
    /// <summary>
    /// Calculation to select and scroll to once the window has loaded; only the second constructor
    /// sets it.
    /// </summary>
    private readonly Calculo dtSeleccionado = null;

    /// <summary>
    /// Ids of stored calculations removed in this session. They are sent as deletions on save and
    /// left out of the used ids when new ids are chosen.
    /// </summary>
    private readonly List<ushort> listaBorrados = [];

    /// <summary>
    /// Id of the row that was selected when saved; it stays null if no row was selected.
    /// </summary>
    private ushort? idNuevo = null;

    /// <summary>
    /// Read-only mode hides the delete, accept and new buttons, so the list can only be viewed.
    /// </summary>
    public VHojaCalculo(bool soloLectura, DatasetACV dsa, EventHandler<CEvCicloVidaArgs> evActualizar)
    {
        InitializeComponent();

        this.evActualizar = evActualizar;

        if (soloLectura)
        {
            btEliminar.Visibility = Visibility.Hidden;
            btAceptar.Visibility = Visibility.Hidden;
            btNuevo.Visibility = Visibility.Hidden;
        }

        this.dsa = dsa;
    }

    /// <summary>
    /// Takes the read-only flag, update event and dataset from the host, and looks up the selected
    /// calculation now so Window_Loaded can highlight it.
    /// </summary>
    public VHojaCalculo(ushort? seleccionado, IHojaCalculos ihoja)
    {
        InitializeComponent();

        if (ihoja.GetSoloLectura())
        {
            btEliminar.Visibility = Visibility.Hidden;
            btAceptar.Visibility = Visibility.Hidden;
            btNuevo.Visibility = Visibility.Hidden;
        }

        evActualizar = ihoja.GetEvCicloVida();
        dsa = ihoja.GetDataSetAire();

        if (seleccionado.HasValue)
            dtSeleccionado = dsa.Calculos[seleccionado.Value];
    }

    /// <summary>
    /// Rows must exist before the search, so Cargar runs first. Matching is by id because the rows
    /// are new objects, not the Calculo instances.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        Cargar();

        if (dtSeleccionado != null)
        {
            foreach (ModeloDataView item in lista.Items)
            {
                if (item.id == dtSeleccionado.Id)
                {
                    lista.SelectedItem = item;
                    lista.ScrollIntoView(item);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// A new row is simply dropped. A stored row is checked for references first, and if one is
    /// found the message names it and nothing is removed.
    /// </summary>
    private void Eliminar_Click(object sender, RoutedEventArgs e)
    {
        if (lista.SelectedIndex == -1)
            return;

        if (!((ModeloDataView)lista.SelectedItem).nuevo)
        {
            string? probs;
            if ((probs = ComprobarBorrar(((ModeloDataView)lista.SelectedItem).id)) != null)
            {
                MsgBox.Ver(ResC.Cadena("s342") + "\n\n" + probs, "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Only queued: the database and dsa.Calculos change in Guardar.
            listaBorrados.Add(((ModeloDataView)lista.SelectedItem).id);
        }

        lista.Items.RemoveAt(lista.SelectedIndex);
    }


    /// <summary>
    /// A new row starts with id 0 and formula "0"; its real id is chosen in Guardar.
    /// </summary>
    private void Nuevo_Click(object sender, RoutedEventArgs e) => lista.ScrollIntoView(lista.Items[lista.Items.Add(new ModeloDataView(true, 0, ResC.Cadena("New calculation"), "0"))]);

    /// <summary>
    /// A failed save leaves the window open. DialogResult is set only when a row was selected at
    /// save time.
    /// </summary>
    private void Aceptar_Click(object sender, RoutedEventArgs e)
    {
        if (Guardar())
        {
            if (idNuevo != null)
                DialogResult = true;

            // The sender is null; handlers are only told to refresh calculations.
            evActualizar?.Invoke(null, new CEvCicloVidaArgs(EvCicloVida.ActualizarCalculos));
            Close();
        }
    }

    public ushort? GetIdSeleccionado() => idNuevo;

    /// <summary>
    /// Adds one stored (not new) row per entry of dsa.Calculos.
    /// </summary>
    private void Cargar()
    {
        foreach (KeyValuePair<ushort, Calculo> item in dsa.Calculos)
            (lista.Items).Add(new ModeloDataView(false, item.Key, item.Value.Descripcion, item.Value.Formula));
    }

    /// <summary>
    /// Row model for one calculation: cantidad1 is the formula text and the Tag of total holds its
    /// evaluated result as a string.
    /// </summary>
    private class ModeloDataView
    {
        public readonly bool nuevo;
        public readonly ushort id;
        private string formula;

        public string descripcion
        {
            get;
            set;
        }

        /// <summary>
        /// A plain element used only to carry the result text in its Tag.
        /// </summary>
        public FrameworkElement total => p_total;

        public string cantidad1
        {
            get { return formula; }
            // Each edit of the formula evaluates it again at once, so Error and the total follow
            // the current text.
            set
            {
                formula = value;

                ActualizarTotal();
            }
        }

        public bool Error
        {
            get; set;
        }

        private readonly FrameworkElement p_total = new();

        public ModeloDataView(bool nuevo, ushort id, string descripcion, string cantidad)
        {
            this.nuevo = nuevo;
            this.id = id;

            this.descripcion = descripcion;
            formula = cantidad;
            ActualizarTotal();
        }

        /// <summary>
        /// Evaluates the formula with DataTable.Compute. A parse or evaluation failure sets Error
        /// and leaves the total at 0. Results of other types, such as bool, also give 0 but without
        /// Error.
        /// </summary>
        private void ActualizarTotal()
        {
            Error = false;

            double v = 0.0;
            using DataTable dataTable = new();
            try
            {
                object res = dataTable.Compute(formula, "");
                if (res is decimal)
                {
                    v = (double)(decimal)res;
                }
                else if (res is double)
                {
                    v = (double)res;
                }
                else if (res is int)
                {
                    v = (double)(int)res;
                }
                else if (res is long)
                {
                    v = (double)(long)res;
                }
            }
            catch
            {
                Error = true;
            }

            // Written with the current culture, which is also what double.Parse in Guardar uses to
            // read it back.
            total.Tag = v.ToString();
        }
    }

    /// <summary>
    /// Returns a readable name for the first place that uses the calculation, or null if none does.
    /// For each element it checks its allocation and repetitions ids, then each kind of flow and
    /// their vehicles, then its subenvironment; after all elements it checks the environment's
    /// normalization and weighting lists. The first match wins.
    /// </summary>
    private string? ComprobarBorrar(ushort idCalculo)
    {
        foreach (Elemento elem in dsa.Elementos)
        {
            if (elem.IdtAsignacion == idCalculo)
                return elem.Nombre;

            if (elem.IdtRepeticiones == idCalculo)
                return elem.Nombre;

            if (elem.FlujoDatasetFK != null)
            {
                foreach (FlujoDataset fd in elem.FlujoDatasetFK)
                {
                    if (fd.IdtAsignacion == idCalculo)
                        return elem.Nombre + "->" + fd.Nombre;
                    if (fd.IdtCantidad == idCalculo)
                        return elem.Nombre + "->" + fd.Nombre;
                    if (fd.IdtCantidad2 == idCalculo)
                        return elem.Nombre + "->" + fd.Nombre;
                    if (fd.IdtCantidadUA == idCalculo)
                        return elem.Nombre + "->" + fd.Nombre;
                    if (fd.IdtCoste == idCalculo)
                        return elem.Nombre + "->" + fd.Nombre;

                    if (fd.VehiculoFK != null)
                    {
                        if (fd.VehiculoFK.IdtCantidadCombustible == idCalculo)
                            return elem.Nombre + "->" + fd.Nombre;
                        if (fd.VehiculoFK.IdtViajes == idCalculo)
                            return elem.Nombre + "->" + fd.Nombre;
                    }
                }
            }

            if (elem.FlujoEcoinventAgregadoFK != null)
            {
                foreach (FlujoEcoinventAgregado fe in elem.FlujoEcoinventAgregadoFK)
                {
                    if (fe.IdtAsignacion == idCalculo)
                        return elem.Nombre + "->" + dsa.Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre;
                    if (fe.IdtCantidad == idCalculo)
                        return elem.Nombre + "->" + dsa.Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre;
                    if (fe.IdtCantidad2 == idCalculo)
                        return elem.Nombre + "->" + dsa.Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre;
                    if (fe.IdtCantidadUA == idCalculo)
                        return elem.Nombre + "->" + dsa.Elementos.Find(x => x.Id == fe.IdElementoAgregado).Nombre;
                }
            }

            if (elem.FlujoEcoinventFK != null)
            {
                foreach (FlujoEcoinvent fe in elem.FlujoEcoinventFK)
                {
                    if (fe.IdtAsignacion == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCantidad == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCantidad2 == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCantidadUA == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCoste == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                }
            }


            if (elem.FlujoElementalFK != null)
            {
                foreach (FlujoElemental fe in elem.FlujoElementalFK)
                {
                    if (fe.IdtAsignacion == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCantidad == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCantidadUA == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                    if (fe.IdtCoste == idCalculo)
                        return elem.Nombre + "->" + fe.Nombre;
                }
            }

            if (elem.SubentornoFK != null)
            {
                // A subenvironment match reports only the element name, or an empty string when it
                // has none.
                if (elem.SubentornoFK.IdtUFEntorno == idCalculo)
                    return elem.Nombre ?? "";
                if (elem.SubentornoFK.IdtUFSubentorno == idCalculo)
                    return elem.Nombre ?? "";
            }
        }

        if (dsa.Entorno.NormalizacionFK != null)
        {
            // Normalization and weighting matches report a localized label instead of a name.
            foreach (Normalizacion nor in dsa.Entorno.NormalizacionFK)
                if (nor.IdtCantidad == idCalculo)
                    return ResC.CadenaV("s295");
        }

        if (dsa.Entorno.PonderacionFK != null)
        {
            foreach (Ponderacion pon in dsa.Entorno.PonderacionFK)
                if (pon.IdtCantidad == idCalculo)
                    return ResC.CadenaV("s296");
        }

        return null;
    }

    /// <summary>
    /// Builds new and edited Calculo objects from every row and writes them, with the queued
    /// deletions, in one database call; only when that succeeds are the same changes applied to
    /// dsa.Calculos. A row with a formula error stops the save before anything is written and
    /// returns false.
    /// </summary>
    private bool Guardar()
    {
        List<Calculo> nuevos = [];
        List<Calculo> editar = [];

        // Ids already taken, without the queued deletions, so a freed id can be reused.
        List<ushort> usadas = GetIdsUsadas();

        foreach (ModeloDataView item in lista.Items)
        {
            // Infinite totals are stored as 0.
            if (((string)item.total.Tag == Double.PositiveInfinity.ToString()) || ((string)item.total.Tag == Double.NegativeInfinity.ToString()))
                item.total.Tag = "0";

            if (item.Error)
                return false;

            if (item.nuevo)
            {
                nuevos.Add(new Calculo()
                {
                    Id = GetIdNueva(usadas),
                    IdEntorno = dsa.Entorno.Id,
                    Descripcion = item.descripcion,
                    Formula = item.cantidad1,
                    Total = double.Parse((string)item.total.Tag)
                });
                // Adding the id and sorting again keeps usadas ascending for GetIdNueva, so the
                // next new row gets the next free id. Example: used {1,2,4} gives 3, then
                // {1,2,3,4} gives 5.
                usadas.Add(nuevos[^1].Id);
                usadas.Sort();

                if (lista.SelectedItem == item)
                    idNuevo = nuevos[^1].Id;
            }
            else
            {
                editar.Add(new Calculo()
                {
                    Id = item.id,
                    IdEntorno = dsa.Entorno.Id,
                    Descripcion = item.descripcion,
                    Formula = item.cantidad1,
                    Total = double.Parse((string)item.total.Tag)
                });

                if (lista.SelectedItem == item)
                    idNuevo = item.id;
            }
        }

        // If the database call fails, listaBorrados and dsa.Calculos stay as they were, so the
        // user can try again.
        if (!PasarelaBD.CACV.GuardarCalculos(dsa.Entorno.Id, listaBorrados, nuevos, editar))
            return false;

        // Emptied as it is applied, so a later save does not send the same deletions again.
        while (listaBorrados.Count > 0)
        {
            dsa.Calculos.Borrar(listaBorrados[0]);
            listaBorrados.RemoveAt(0);
        }

        while (nuevos.Count > 0)
        {
            dsa.Calculos.Añadir(nuevos[0].Id, nuevos[0]);
            nuevos.RemoveAt(0);
        }

        // Edited entries are changed in place rather than replaced.
        foreach (Calculo item in editar)
        {
            Calculo c = dsa.Calculos[item.Id];
            c.Descripcion = item.Descripcion;
            c.Formula = item.Formula;
            c.Total = item.Total;
        }

        return true;
    }

    /// <summary>
    /// Keys of dsa.Calculos minus the queued deletions, sorted ascending as GetIdNueva needs.
    /// </summary>
    private List<ushort> GetIdsUsadas()
    {
        List<ushort> usadas = [];

        foreach (KeyValuePair<ushort, Calculo> item in dsa.Calculos)
            usadas.Add(item.Key);

        foreach (ushort item in listaBorrados)
            usadas.Remove(item);

        usadas.Sort();

        return usadas;
    }

    /// <summary>
    /// Returns the smallest id from 1 up that is not in the sorted list. Example: with {1,2,4} it
    /// gives 3.
    /// </summary>
    private static ushort GetIdNueva(List<ushort> usadas)
    {
        // Relies on usadas being ascending and without duplicates; a duplicate would also advance
        // id and skip a free value.
        ushort id = 1;

        foreach (ushort item in usadas)
        {
            if (item > id)
                break;
            else
                id++;
        }

        return id;
    }
}
