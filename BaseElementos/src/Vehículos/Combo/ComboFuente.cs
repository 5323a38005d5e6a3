/*
 * Builds the tooltip shown for an item in a source combo box. ComboFuente overrides GetToolTip to
 * return a ComboFuenteToolTip grid, which sets its DataContext to a ModeloVista built from the
 * row. ModeloVista works out every display value once, in its constructor: category names and the
 * vehicle's fuel name (from the user datasets or the SytaLia store), the functional unit text, the
 * validity range, the impact image, and the factor value with its unit.
 */
using BaseFuentes.Factor;
using ComplementosInterfaz;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.Unidades;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace BaseElementos.Vehículos.Combo
{
    public class ComboFuente : ComboFuenteDataset
    {
        protected override Grid? GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r)
        {
            // The row argument is cast to FuenteBase, so an object of any other type throws
            // InvalidCastException.
            return new ComboFuenteToolTip(metodo, impacto, (FuenteBase)r);
        }
    }
}

namespace BaseElementos.Vehículos.Combo
{
    /// <summary>
    /// Lógica de interacción para ComboFuente.ToolTip.xaml
    /// </summary>
    internal partial class ComboFuenteToolTip : Grid, ComplementosInterfaz.Combos.IGridTooltip
    {
        public ComboFuenteToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, FuenteBase r)
        {
            InitializeComponent();
            // The view model is computed once here, so the bindings show values as they were when
            // the tooltip was created.
            DataContext = new ModeloVista(metodo, impacto, r);
        }

        void ComplementosInterfaz.Combos.IGridTooltip.SetSencillo()
        {
            // The simple mode swaps the full description for the short one by collapsing one text
            // block and showing the other.
            tbDescripcion.Visibility = System.Windows.Visibility.Collapsed;
            tbDescripcionSencilla.Visibility = System.Windows.Visibility.Visible;
        }
    }

    class ModeloVista
    {
        public string? Para { get; set; }
        public ImageSource? Imagen { get; set; }
        public string? Factor { get; set; }
        public string? Unidad { get; set; }
        public string Categorias { get; }
        public string Fecha { get; }
        public FuenteBase Row { get; }
        public bool VehiculoConCombustible { get; set; }
        public string? CombustibleDeVehiculo { get; set; }

        internal ModeloVista(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, FuenteBase r)
        {
            Row = r;

            DataSetsBase.DatasetsUsuario? dsu = null;
            // The user datasets are loaded only when they are needed: for the categories of a user
            // Dataset, or for a vehicle row that references a user fuel.
            if (r is Dataset || (r.Seccion == GEnums.TipoSeccion.Vehiculo && r.Vehiculo_FK.IdCombustible != null))
                Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsu);

            if (r is Dataset d1)
            {
                if (dsu != null)
                {
                    var catsFuente = d1.DatasetCategorias_FK.Select(x => x.IdCategoria).ToArray();
                    // Joins, one per line, the names of the user categories whose key appears
                    // among the row's category ids, in the order of dsu.Categorias. If dsu could
                    // not be loaded, Categorias is left unassigned.
                    Categorias = string.Join('\n', dsu.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => x.Value.Nombre));
                }
            }
            else
            {
                // Any row that is not a user Dataset is cast to the SytaLia Dataset model, and its
                // categories are looked up in the SytaLia store.
                var catsFuente = ((BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)r).DatasetCategorias_FK.Select(x => x.IdCategoria).ToArray();
                Categorias = string.Join('\n', Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => x.Value.Nombre));
            }

            if (dsu != null && r.Seccion == GEnums.TipoSeccion.Vehiculo && r.Vehiculo_FK.IdCombustible != null)
            {
                VehiculoConCombustible = true;
                CombustibleDeVehiculo = dsu.Datasets[r.Vehiculo_FK.IdCombustible.Value].Nombre;
            }

            // Checked after the user fuel, so when both ids are set the SytaLia fuel name
            // wins.
            if (r.Seccion == GEnums.TipoSeccion.Vehiculo && r.Vehiculo_FK.IdCombustibleSF != null)
            {
                VehiculoConCombustible = true;
                CombustibleDeVehiculo = Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Datasets[r.Vehiculo_FK.IdCombustibleSF.Value].Nombre;
            }

            List<CDSFactor> DSFs = [];
            short idu = 0;
            short? idu2 = null;
            // CFactor.Get fills DSFs and the unit ids. Para is set only when it returns true, and
            // the per-passenger suffix is appended only for vehicle rows.
            if (CFactor.Get(ref DSFs, r, ref idu, ref idu2, metodo))
            {
                Para = Globales.Unidades.GCUnidades.GetDescripcion(idu);
                if (r.Seccion == GEnums.TipoSeccion.Vehiculo && r.Vehiculo_FK.PorPasajero)
                    Para += " " + Traductor.ResC.Cadena("and Psg|Mt");
            }

            // A null start or end date leaves that side empty around the " .. " separator.
            Fecha = r.FechaInicio?.ToShortDateString() + " .. " + r.FechaFin?.ToShortDateString();

            Imagen = new System.Windows.Media.Imaging.BitmapImage(Globales.FlujosElementales.GCFactores.GetRutaImagen(impacto));
            // Takes the first factor for the chosen impact. If there is none, Factor and Unidad
            // stay null.
            var df = DSFs.FirstOrDefault(x => x.Impacto == impacto);
            if (df != null)
            {
                Factor = df.Valor.ToString();
                // The unit text is the method's unit name followed directly by the indicator unit
                // name.
                Unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad(metodo, df.Impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador(metodo, impacto);
            }
            DSFs = null!;
        }
    }
}
