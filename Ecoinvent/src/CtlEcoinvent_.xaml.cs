/*
 * Lists Ecoinvent datasets and passes nearly all of its work to a CMetodosVEcoinvent built from
 * the list, the filter controls and the filter group; this code-behind only routes events. On
 * every load it sets the title, and on the first load it also runs the one-time start.
 * Context-menu items pick a section type and an LCI flag for personalisation. Filter edits
 * refilter the list, and column headers sort it through the grid's data context.
 */
using System.ComponentModel;
using System.Windows.Controls;
using BaseFuentes;
using ComplementosInterfaz;
using DataSetsBase .Ecoinvent;
using GEnums;
using static Globales .Unidades;

namespace Ecoinvent;

public partial class CtlEcoinvent :System .Windows .Controls .UserControl
{
        /// <summary>
        /// Loaded can fire again when the control is re-added to the visual tree. This flag makes
        /// Iniciar run only once, while the title is refreshed every time.
        /// </summary>
        bool init = true;
        
        readonly CMetodosVEcoinvent metodos;

        public CtlEcoinvent(uint  version )
        {
            InitializeComponent();
            // InitializeComponent must run first, because it creates lista, the filter combo
            // boxes, the text boxes and gbFiltro that are handed to CMetodosVEcoinvent.
            metodos = new CMetodosVEcoinvent(version, this, lista, cbFCategoria, cbFFuente, cbFUbicacion, txtFNombre, txtFProducto, txtFDescripcion,gbFiltro  );
        }
        public object GetPersonalizado() => metodos .GetPersonalizado();
        
        void UserControl_Loaded(object sender, System .Windows .RoutedEventArgs e)
        {
            metodos .SetTitulo ();
            if (init)
            {
                metodos .Iniciar ();
                init = false;
            }
        }

        void Button_Click(object sender, System .Windows .RoutedEventArgs e)
        {
            metodos .VentanaFactores ();
        }
        
        /// <summary>
        /// GroupBox1 is enabled only when exactly one row is selected; selecting none or several
        /// rows disables it.
        /// </summary>
        void Flista_SelectionChanged(object sender, System .Windows .Controls .SelectionChangedEventArgs e) => GroupBox1 .IsEnabled =lista .SelectedItems .Count == 1;
        void Flista_ContextMenuOpening(object sender, System .Windows .Controls .ContextMenuEventArgs e)
        {
            // Personalising works on a single dataset. PrepararPersonalizar therefore runs each
            // time the menu opens with one row selected, before any Personalizar item can be
            // clicked.
            if (lista .SelectedItems .Count == 1)
            {
                mnPersonalizar .IsEnabled = true;
                metodos .PrepararPersonalizar();
            }
            else
                mnPersonalizar .IsEnabled = false;
        }
        /// <summary>
        /// The control's Parent must be a Window, which is closed first. The main window must
        /// implement IBuscable, and the selected item must be an id-to-dataset KeyValuePair whose
        /// dataset is searched for.
        /// </summary>
        void FmnBuscar_Click(object sender, System .Windows .RoutedEventArgs e)
        {
            ((System .Windows .Window )Parent ).Close();
            ((IBuscable )System .Windows .Application .Current .MainWindow ).Buscar (((KeyValuePair<ulong, DataSetsBase .Ecoinvent .Ecoinvent >)lista .SelectedItem ).Value);
        }
        /// <summary>
        /// Each menu item passes its own section type. The false in these handlers and the true in
        /// the FmnLCI handlers select between the plain and LCI variants.
        /// </summary>
        void FmnAlmacen_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Almacen , false);
        void FmnCombustible_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Combustible , false);
        void FmnEnergia_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Energia , false);
        void FmnMateria_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .MateriaPrima , false);
        void FmnResiduo_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Residuo , false);
        void FmnServicio_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Servicio , false);
        void FmnUsoTerreno_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .UsoTerreno , false);
        void FmnVehiculo_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Vehiculo , false);
        void FmnLCIAlmacen_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Almacen , true);
        void FmnLCICombustible_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Combustible , true);
        void FmnLCIEnergia_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Energia , true);
        void FmnLCIMateria_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .MateriaPrima , true);
        void FmnLCIResiduo_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Residuo , true);
        void FmnLCIServicio_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Servicio , true);
        void FmnLCIUsoTerreno_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .UsoTerreno , true);
        void FmnLCIVehiculo_Click(object sender, System .Windows .RoutedEventArgs e) => metodos .Personalizar (TipoSeccion .Vehiculo , true);
        /// <summary>
        /// Every keystroke in a filter text box and every change of a filter combo box calls
        /// Filtrar again.
        /// </summary>
        void FtxtFiltro_TextChanged(object sender, System .Windows .Controls .TextChangedEventArgs e) => metodos .Filtrar();
        void FcbFiltro_SelectionChanged(object sender, System .Windows .Controls .SelectionChangedEventArgs e) => metodos .Filtrar();

        void Flista_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Marking the event handled suppresses the DataGrid's built-in sort, so only
            // DatagridEcoinventVista orders the rows.
            e .Handled = true;

            // A column that has never been sorted is first set to Descending, so the toggle below
            // turns it Ascending. After that, each click flips the direction: null, then
            // Ascending, then Descending, then Ascending.
            e .Column .SortDirection = e .Column .SortDirection ?? ListSortDirection .Descending;
            if (e .Column .SortDirection == ListSortDirection .Ascending)
                e .Column .SortDirection = ListSortDirection .Descending;
            else
                e .Column .SortDirection = ListSortDirection .Ascending;
            
            // If the DataContext is not a DatagridEcoinventVista, the header arrow still flips but
            // the rows are not reordered.
            if (lista .DataContext is DatagridEcoinventVista dt)
                dt .Ordenar(e .Column .SortMemberPath, e .Column .SortDirection .Value );
        }
}
