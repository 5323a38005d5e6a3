/*
 * View model for one source row in a combo. It gathers the row's category names, the unit its
 * factor applies to, the date range, an icon for the chosen impact, and the factor value with its
 * unit for the given method and impact. Categories come from the user's datasets or from the
 * SytaLia store, depending on the row's runtime type. CFactor.Get supplies both the factor list
 * and the unit ids. All properties are read-only once construction ends.
 */
using System.Windows.Media.Imaging;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Unidades;
using GEnums;
using System.Linq;
using BaseFuentes.Factor;
using System.Collections.Generic;
using Traductor;
using ComplementosInterfaz;

using System.Windows.Media;

namespace BaseFuentes.Combo
{
    class ModeloVista
    {
        public string Para { get; }
        public ImageSource Imagen { get; }
        public string Factor {get;}
        public string Unidad { get; }
        public string Categorias { get; }
        public string Fecha { get; }
        public FuenteBase Row { get; }
        /// <summary>
        /// Any source that is not a DataSetsBase.Fuentes.Dataset is cast to the SytaLia dataset; a
        /// third FuenteBase kind would throw InvalidCastException here.
        /// </summary>
        internal ModeloVista(Metodos metodo, TipoImpacto impacto, FuenteBase r)
        {
            Row = r;
            if (r is DataSetsBase.Fuentes.Dataset f)
            {
                // If the user datasets fail to load, Categorias stays null.
                if (GCFuentes.Usuario.GetDatasetsUsuario(out var datasetsUsuario) != ResultadoBDOnline.Error)
                {
                    ushort[] catsFuente = f.DatasetCategorias_FK.Select(x => ((IDatasetCategoria)x).IdCategoria).ToArray();
                    Categorias = string.Join('\n', datasetsUsuario.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => ((ICategoria)x.Value).Nombre));
                }
            }
            else
            {
                ushort[] catsFuente = ((BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)r).DatasetCategorias_FK.Select(x => ((IDatasetCategoria)x).IdCategoria).ToArray();
                Categorias = string.Join('\n', GCFuentes.SytaLia.GetDS.Categorias.Where(x => catsFuente.Contains(x.Key)).Select(x => ((ICategoria)x.Value).Nombre));
            }

     
            List<CDSFactor> cdsFactor = new List<CDSFactor>();
            short id = 0;
            short? id2 = null;
            // CFactor.Get fills cdsFactor and the unit ids by ref. When it returns false, Para
            // stays null, but the factor lookup below still uses whatever the list holds.
            if (CFactor.Get(ref cdsFactor, r,ref id,ref id2, metodo))
            {
           
                Para = GCUnidades.GetDescripcion(id);
                if (id2 != null)
                {
                    Para += " " + UILocal.Cadena<Ventana>("sf69") + " " + GCUnidades.GetDescripcion(id2.Value);
                }
               

            }
            Fecha = r.FechaInicio?.ToShortDateString() + " .. " + r.FechaFin?.ToShortDateString();

            // The icon path depends only on impacto, not on the method.
            Imagen = new BitmapImage(GCFactores.GetRutaImagen(impacto));

            // Only the first factor whose Impacto matches is shown. When there is none, Factor and
            // Unidad stay null.
            var factor = cdsFactor.FirstOrDefault(x => x.Impacto == impacto);
            
            if (factor != null)
            {
                Factor = factor.Valor.ToString();
                // The unit name and the indicator unit name are concatenated with no separator.
                Unidad = GCFactores.GetNombreUnidad(metodo, factor.Impacto) + GCFactores.GetNombreUnidadIndicador(metodo, impacto);

            }
            cdsFactor = null;
        }
    }



}
