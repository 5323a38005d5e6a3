/*
 * Builds the tooltip shown when hovering over a source in a combo. A view model flattens either a
 * FuenteBase row or an Ecoinvent row into description, categories, source, unit, date range,
 * location and quality strings. The tooltip control sets that model as its DataContext and loads
 * the long description into a rich text box: plain text for FuenteBase rows, parsed FlowDocument
 * XAML for Ecoinvent rows. Through IGridTooltip, the grid can switch the tooltip to a plain text
 * block.
 */
using DataSetsBase.Fuentes_Comunes;
using InternalUnidades;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using ComplementosInterfaz.Combos;
using ComplementosInterfaz;
using GEnums;
using static Globales.Fuentes;
using static Globales.Unidades;
using Traductor;
using DataSetsBase.Ecoinvent;
using BaseFuentes.Combo;

namespace BaseFuentes.Caracterización
{
    /// <summary>
    /// Display-only model. Its properties are set once in a constructor and are then read by the
    /// tooltip's bindings.
    /// </summary>
    class ComboFuenteVFactoresToolTip_ModeloVista
    {
        public string DescripcionSencilla { get; set; }
        public string Categoria { get; set; } = null!;
        public string? Fuente { get; set; }
        public string Fecha { get; set; } = null!;
        public string Para{ get; set; } = null!;
        public string Pais { get; set; } = null!;
        public double Calidad { get; set; }


        public ComboFuenteVFactoresToolTip_ModeloVista()
        {
        
        }

        /// <summary>
        /// The constructor chooses its branch by the runtime type; anything other than
        /// DataSetsBase.Fuentes.Dataset must be a SytaLia dataset or the cast throws.
        /// </summary>
        public ComboFuenteVFactoresToolTip_ModeloVista(FuenteBase r)
        {
            DescripcionSencilla = r.Descripcion;

            bool porPasajero;
            if (r is DataSetsBase.Fuentes.Dataset f)
            {
                // If the user datasets fail to load, Categoria is left unset and the tooltip shows
                // no categories.
                if (GCFuentes.Usuario.GetDatasetsUsuario(out var datasetsUsuario) != ResultadoBDOnline.Error)
                {
                    // Category names are joined one per line. For example, a dataset linked to
                    // categories 3 and 7 shows the names of both entries on separate lines.
                    ushort[] catsFuente = f.DatasetCategorias_FK.Select(x => ((IDatasetCategoria)x).IdCategoria).ToArray();
                    Categoria += string.Join('\n', datasetsUsuario.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => ((ICategoria)x.Value).Nombre));
                }
                // A missing vehicle counts as not per passenger.
                porPasajero = f.Vehiculo_FK?.PorPasajero ?? false;
            }
            else
            {
                var d = (BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)r;
                ushort[] catsFuente = d.DatasetCategorias_FK.Select(x => ((IDatasetCategoria)x).IdCategoria).ToArray();
                Categoria += string.Join('\n', GCFuentes.SytaLia.GetDS.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => ((ICategoria)x.Value).Nombre));
                porPasajero = d.Vehiculo_FK?.PorPasajero ?? false;
            }

            Fuente = r.Fuente;

            // Para names the unit the source is given for. A second unit is appended after the
            // localized "sf69" text.
            Para = GCUnidades.GetDescripcion(r.IdUnidadPara);
            if (r.IdUnidadPara2 != null)
            {
                Para = Para + " " + UILocal.Cadena<Ventana>("sf69") + " " + GCUnidades.GetDescripcion(r.IdUnidadPara2.Value);
            }
            // The per-passenger suffix applies only to vehicle-section sources.
            if (r.Seccion == TipoSeccion.Vehiculo && porPasajero)
            {
                Para = Para + " " + UILocal.Cadena<Ventana>("and Psg|Mt");
            }

            // A missing start or end date leaves that side empty. With both missing, the result is
            // just " .. ".
            Fecha = r.FechaInicio?.ToShortDateString() + " .. " + r.FechaFin?.ToShortDateString();
            Pais = r.Ubicacion;
            Calidad = r.Dqr;
        }

        public ComboFuenteVFactoresToolTip_ModeloVista(Ecoinvent er)
        {
            DescripcionSencilla = er.Comment;

            Categoria = er.CategoriaNav?.Nombre;
            // The Fuente enum value is used as an index into this array, so value 0 shows "APOS"
            // and value 2 shows "Cut-off".
            string[] modelosSistema = ["APOS", "Consequential", "Cut-off", "EN15804"];
            Fuente = modelosSistema[(int)er.Fuente];
     

            // Ecoinvent rows never get the per-passenger suffix; only the second-unit text is
            // added.
            Para = GCUnidades.GetDescripcion(er.IdUnidadPara);
            if (er.IdUnidadPara2 != null)
            {
                Para = Para + " " + UILocal.Cadena<Ventana>("sf69") + " " + GCUnidades.GetDescripcion(er.IdUnidadPara2.Value);
            }

            Fecha = er.FechaInicio?.ToShortDateString() + " .. " + er.FechaFin?.ToShortDateString();
            Pais = er.UbicacionNav?.Nombre;
            Calidad = er.DQR;
        }
    }


    /// <summary>
    /// Lógica de interacción para ComboFuenteVFactoresToolTip.xaml
    /// </summary>
    partial class ComboFuenteVFactoresToolTip : IGridTooltip
    {
        public ComboFuenteVFactoresToolTip(FuenteBase r)
        {
            InitializeComponent();
            DataContext = new ComboFuenteVFactoresToolTip_ModeloVista(r);

            // FuenteBase descriptions are appended as plain text.
            rtbDescripcion.AppendText(r.Descripcion);
        }
        public ComboFuenteVFactoresToolTip(Ecoinvent r)
        {
            InitializeComponent();
            DataContext = new ComboFuenteVFactoresToolTip_ModeloVista(r);

            // Ecoinvent descriptions are stored as FlowDocument XAML. A null description is
            // replaced by an empty FlowDocument in the WPF presentation namespace, so parsing
            // always produces a document.
            var stringReader = new System.IO.StringReader(r.Descripcion ?? "<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'/>");
            var xmlReader = System.Xml.XmlReader.Create(stringReader);
            var flowDocument = (FlowDocument)System.Windows.Markup.XamlReader.Load(xmlReader);

            rtbDescripcion.Document = flowDocument;
        }

        /// <summary>
        /// Compact mode hides the rich description and shows the plain text block in its place.
        /// </summary>
        void IGridTooltip.SetSencillo()
        {
            rtbDescripcion.Visibility = Visibility.Collapsed;
            tbDescripcion.Visibility = Visibility.Visible;
        }
    }
}
