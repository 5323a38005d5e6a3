/*
 * Lets the user pick environments from a tree grouped under their base environment, narrow it by
 * search text and two tag combos, inspect the selected one, and open it for viewing or editing or
 * delete it. On load, Iniciar reads the environments and tags through RefrescarLista(true), which
 * also sets up the grouping and applies the filter. Selection or method changes go through Cargar
 * to fill the detail panel and impact list. Opening records (Id, read-only) pairs and closes the
 * window, and the caller then reads them through GetEntornosSeleccionados.
 */
using ComplementosInterfaz;
using DataSetsBase.ACV;
using Globales;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Aire.AbrirEntorno
{
    /// <summary>
    /// Lógica de interacción para VAbrirEntorno.xaml
    /// </summary>
    internal partial class VAbrirEntorno : Ventana, IDisposable
    {
        // To detect redundant calls
        private bool disposed;

        /// <summary>
        /// Each entry is an environment Id and whether it opens read-only; Abrir only ever appends
        /// to it.
        /// </summary>
        private readonly List<(ushort, bool)> entornosSeleccionados = [];
        /// <summary>
        /// Set while Cargar runs, so that control changes made inside Cargar cannot start it again.
        /// </summary>
        private bool cargando = false;

        /// <summary>
        /// Index 0 holds the "(Undefined)" placeholder, which the filter treats as no tag
        /// restriction.
        /// </summary>
        private readonly List<Etiqueta> listaEtiquetas = [];

        private readonly CollectionViewSource cvs = new();

        /// <summary>
        /// The CConversorId built in RefrescarLista holds this same list, so clearing and refilling
        /// it changes the names used as group keys.
        /// </summary>
        private readonly List<DataSetsBase.ACV.Entorno> datos = [];

        public VAbrirEntorno()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Iniciar();
        }

        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            if (TreeView1.SelectedItem != null)
            {   
                Eliminar();
            }
        }
        
        private void BtVer_Click(object sender, RoutedEventArgs e)
        {
            if (TreeView1.SelectedItem != null)
            {
                // Abrir must run before Close so the list is filled when the caller reads it.
                Abrir(lectura: true);

                Close();
            }
        }

        private void BtEditar_Click(object sender, RoutedEventArgs e)
        {
            if (TreeView1.SelectedItem != null)
            {
                Abrir(lectura: false);
                
                Close();
            }
        }

        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the method refills the impact list for the current selection.
            Cargar();
        }

        private void FcbProductos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // These handlers can fire while the XAML is still being loaded, before any data or
            // DataContext exists, so they do nothing until the window is loaded.
            if (IsLoaded)
            {
                Filtrar();

                // Passing false clears the detail panel and reapplies the filter without reading
                // the database again.
                RefrescarLista(false);
            }
        }

        private void FcbUbicacion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                Filtrar();

                RefrescarLista(false);
            }
        }

        private void FtxtBuscar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsLoaded)
            {
                Filtrar();

                RefrescarLista(false);
            }
        }

        private void TreeView1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (TreeView1.SelectedItem != null)
            {
                Abrir(lectura: false);

                Close();
            }
        }

        private void TreeView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {   
            Cargar();
        }
        
        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose only empties the two lists; the window itself is not closed here.
                    datos.Clear();
                    listaEtiquetas.Clear();
                }              
                
                disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<(ushort, bool)> GetEntornosSeleccionados() => entornosSeleccionados;

        #region Funciones privadas
        private void Iniciar()
        {
            // Read-only users lose the edit button, and Abrir forces read-only for them as well.
            if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == GEnums.TipoUsuario.Lectura)
            {
                btEditar.Visibility = Visibility.Collapsed;
            }

            RefrescarLista(true);

            TreeView1.SelectedIndex = -1;

            // Without the environmental-footprint licence, the method combo preselects the entry
            // whose value is EF31; entries with a null value are skipped.
            if (!Globales.Sesion.GCSesion.LicenciaConHuellaAmbiental())
            {
                for (int i = 0; i < cbMetodos.Items.Count; i++)
                {
                    ComplementosInterfaz.ComboDatos.CItem item = (ComplementosInterfaz.ComboDatos.CItem)cbMetodos.Items[i];

                    if (item.Valor != null && (GEnums.Metodos)item.Valor == GEnums.Metodos.EF31)
                    {
                        cbMetodos.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every call empties the detail panel and disables both buttons, because the filter may
        /// drop the selected row. With usarBD the environments and tags are read again and the
        /// grouping and item source are rebuilt.
        /// </summary>
        private void RefrescarLista(bool usarBD)
        {          
            txtNombre.Text = "";
            lblVersion.Content = "";
            lblFechaCrea.Content = "";
            lblFechaModif.Content = "";
            txtEtiqueta.Text = "";
            txtDescripcion.Text = "";
            txtAutor.Text = "";
            btVer.IsEnabled = false;
            btEditar.IsEnabled = false;

            if (usarBD)
            {
                datos.Clear();
                listaEtiquetas.Clear();

                //Datos
                Sesion.Entornos.CEntornos.LeerLista(datos);

                //Listas
                Sesion.Entornos.CEntornos.LeerEtiquetas(listaEtiquetas);
                // Placing the placeholder first makes SelectedIndex 0 mean "no tag filter" in both
                // combos.
                listaEtiquetas.Insert(0, new Etiqueta
                {
                    Nombre = Traductor.UILocal.Cadena<App>("(Undefined)")
                });

                //Grupos
                TreeView1.Items.GroupDescriptions.Clear();
                // Items are grouped on Id, converted to the base environment's name, so
                // environments 5 and 7 (base 5) appear in one group.
                TreeView1.Items.GroupDescriptions.Add(new PropertyGroupDescription("Id",
                    new CConversorId(datos)));

                //Datos
                TreeView1.DataContext = new ObservableCollection<DataSetsBase.ACV.Entorno>(datos);

                // Both tag combos share the same list, so they offer the same choices.
                cbEtiqueta2.DataContext = listaEtiquetas;
                cbEtiqueta1.DataContext = listaEtiquetas;

                //Filtros
                cbEtiqueta2.SelectedIndex = 0;
                cbEtiqueta1.SelectedIndex = 0;
            }

            if (datos != null)
            {
                Filtrar();
            }

        }

        /// <summary>
        /// Aplica el filtro a la lista de entornos y quita la selección
        /// </summary>
        private void Filtrar()
        {
            // Before the first load there is no item source to filter. Setting Filter makes the
            // view re-evaluate every item, and the selection is cleared because the selected row
            // may have been filtered out.
            if (TreeView1.DataContext != null)
            {
                TreeView1.Items.Filter = new Predicate<object>(Filtrar);
                TreeView1.SelectedItem = null;
            }
        }

        /// <summary>
        /// Filtra los datos en base a la busqueda y las etiquetas
        /// </summary>
        /// <param name="oetn"> Recibe un item de la lista</param>
        /// <returns>Un booleano que indica si aprueba el filtro</returns>
        private bool Filtrar(object oetn)
        {
            // Items are expected to be environments, because the view is built from a collection
            // of Entorno.
            DataSetsBase.ACV.Entorno etn = oetn as DataSetsBase.ACV.Entorno;

            bool valido = true;

            #region filtrar por datos           
            // An empty search box lets every name through.
            if (txtBuscar.Text.Length != 0)
            {
                valido = etn.Nombre
                    .Contiene(txtBuscar.Text);
            }

            #endregion

            #region Filtrar por etiquetas
            // The two tag combos combine as AND: with tag A in one and B in the other, an
            // environment must carry both tags, and each check runs only if the earlier ones
            // passed.
            if (valido && cbEtiqueta2.SelectedIndex > 0)
            {
                valido = etn.EntornoACVEtiquetaFK.Any(x => x.IdEtiqueta == ((Etiqueta)cbEtiqueta2.SelectedItem).Id);
            }

            if (valido && cbEtiqueta1.SelectedIndex > 0)
            {
                valido = etn.EntornoACVEtiquetaFK.Any(x => x.IdEtiqueta == ((Etiqueta)cbEtiqueta1.SelectedItem).Id);
            }
            #endregion

            return valido;

        }

        /// <summary>
        /// Muestra los datos del entorno seleccionado y los impactos del método elegido
        /// </summary>
        private void Cargar()
        {
            // A call made while Cargar is running, or before the window has loaded, is ignored.
            if (cargando || !IsLoaded)
            {
                return;
            }
            cargando = true;

            cbImpactos.Items.Clear();

            // With no row selected the panel is emptied and the buttons disabled.
            var item = TreeView1.SelectedItem as DataSetsBase.ACV.Entorno;
            txtNombre.Text = item?.Nombre ?? "";
            lblVersion.Content = item?.Version.ToString() ?? "";
            lblFechaCrea.Content = item?.FechaACV?.ToShortDateString() ?? "";
            lblFechaModif.Content = item?.FechaModificacion.ToShortDateString() ?? "";
            txtAutor.Text = item?.Autor ?? "";
            // The same converter used in the tree builds the "#tag" line here.
            txtEtiqueta.Text = item is null ? "" : (string)new CConversorEtiquetas().Convert(item, typeof(string), null, null);
            txtDescripcion.Text = item?.Descripcion ?? "";
            btVer.IsEnabled = item is not null;
            btEditar.IsEnabled = item is not null;

            // Impacts are listed only when both an environment and a method are selected;
            // otherwise the list stays empty.
            if (item is not null && cbMetodos.SelectedItem is not null)
            {
                var impactos = new List<GEnums.TipoImpacto>();
                // GetImpactos fills the list for the chosen method, and each impact is kept only
                // if GetImpactoDisponible accepts it for that method and the environment's
                // HuellaDeCarbono value.
                Globales.FlujosElementales.GCFactores.GetImpactos(ref impactos, cbMetodos.GetMetodo());
                foreach (GEnums.TipoImpacto impacto in impactos)
                {
                    if (Globales.Sesion.GCSesion.GetImpactoDisponible(cbMetodos.GetMetodo(), impacto, item.HuellaDeCarbono))
                    {
                        cbImpactos.Items.Add(Globales.FlujosElementales.GCFactores.GetNombreImpacto(cbMetodos.GetMetodo(), impacto));
                    }
                }
                // The first available impact is preselected.
                cbImpactos.SelectedIndex = 0;
            }
            cargando = false;
        }

        /// <summary>
        /// Añade el entorno seleccionado a la lista de entornos para abrir
        /// </summary>
        /// <param name="lectura">Indica si se abre en modo solo lectura</param>
        private void Abrir(bool lectura)
        {
            // Every selected environment is added with the same flag, so a multiple selection
            // opens several environments in one mode.
            foreach (DataSetsBase.ACV.Entorno item in TreeView1.SelectedItems)
            {
                // A read-only user always gets lectura set to true, whatever button was used.
                if (Globales.Sesion.GCSesion.Usuarios_GetTipoConectado() == GEnums.TipoUsuario.Lectura)
                {
                    lectura = true;
                }

                entornosSeleccionados.Add((item.Id, lectura));
            }
        }

        /// <summary>
        /// Elimina los datos de la base de datos y refrescar la lista
        /// </summary>
        private void Eliminar()
        {
            //Pregunta
            // Only an explicit No cancels; any other result goes on to delete.
            if (GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<App>("s025"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            //Eliminar 
            foreach (DataSetsBase.ACV.Entorno item in TreeView1.SelectedItems)
            {
                // Deletion stops at the first selected environment that GetAbierto reports as
                // open, after showing a message.
                if (Globales.Sesion.GCSesion.Entornos.GetAbierto(item.Id))
                {
                    GMsj.MsgBox.Ver(Traductor.ResC.Cadena("s241"),
                        "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Each environment is deleted by Id, one at a time in selection order.
                Globales.Sesion.GCSesion.Entornos.Bloqueados.SQLBorrarEntorno(item.Id);                
            }

            //Refrescar lista
            RefrescarLista(true);
        }
      
        #endregion
    }
}
