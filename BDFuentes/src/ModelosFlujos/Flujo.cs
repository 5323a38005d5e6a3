/*
 * Defines display models for flows in lists. Elemental carries an elementary flow's names,
 * categories, quantity and impact values. UPR extends the shared UPR row with descriptive text,
 * and derives read-only columns for type, unit, quality and obsolescence from its ids and codes
 * through translations, the unit catalogue and the loaded SytaLia source. CopiarDesdeUPR fills a
 * display row from a base row.
 */
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using System.Collections.Generic;

namespace BDFuentes.ModelosFlujos
{
    public class Elemental
    {
        public uint Id { get; set; }
        public string Nombre { get; set; }
        public string Sinonimos { get; set; }
        public string CAS { get; set; }

        public string Categoria1 { get; set; }
        public string Categoria2 { get; set; }
        public string Categoria3 { get; set; }

        public string Pais { get; set; }
        public string Io { get; set; }
        /// <summary>
        /// Starts empty so impacts can be added without a null check.
        /// </summary>
        public Dictionary<GEnums.TipoImpacto, DatoImpacto> Impactos { get; set; } = [];
        public double Cantidad { get; set; }
        public short IdUCantidad { get; set; }
        public bool Anual { get; set; }
        /// <summary>
        /// Unit name, plus the translated sf70 text in parentheses when Anual is true.
        /// </summary>
        public string ListaUnidad => Globales.Unidades.GCUnidades.GetNombreUnidad(IdUCantidad) + (Anual?" ("+Traductor.ResC.CadenaV("sf70")+")":"");
        /// <summary>
        /// Holds one impact both as a number and as text, keyed by impact type in Impactos.
        /// </summary>
        public class DatoImpacto
        {
            public double Valor { get; set; }
            public string Texto { get; set; }
        }
    }
    public class UPR : DataSetsBase.Fuentes_Comunes.UPR
    {
        public string Nombre { get; set; }
        public GEnums.TipoSeccion? Seccion { get; set; }
        public string Fuente { get; set; }
        public string Categorias { get; set; }
        public string Ubicacion { get; set; }
        public string Fecha { get; set; }
        public string CAS { get; set; }
        public string ProductoReferencia { get; set; }
        public string Io { get; set; }

        /// <summary>
        /// Resolved in two steps: the section gives a translated label, then Tipo decides whether
        /// that label is used or a fixed one replaces it.
        /// </summary>
        public string ListaTipo
        {
            get
            {
                string tipof = "";
                switch (Seccion)
                {
                    case GEnums.TipoSeccion.Almacen:
                        tipof = Traductor.ResC.CadenaV("sf82");
                        break;
                    case GEnums.TipoSeccion.Combustible:
                        tipof = Traductor.ResC.CadenaV("sf64");
                        break;
                    case GEnums.TipoSeccion.Energia:
                        tipof = Traductor.ResC.CadenaV("sf65");
                        break;
                    case GEnums.TipoSeccion.MateriaPrima:
                        tipof = Traductor.ResC.CadenaV("sf52");
                        break;
                    case GEnums.TipoSeccion.Residuo:
                        tipof = Traductor.ResC.CadenaV("sf66");
                        break;
                    case GEnums.TipoSeccion.Servicio:
                        tipof = Traductor.ResC.CadenaV("sf68");
                        break;
                    case GEnums.TipoSeccion.UsoTerreno:
                        tipof = Traductor.ResC.CadenaV("sf72");
                        break;
                    case GEnums.TipoSeccion.Vehiculo:
                        tipof = Traductor.ResC.CadenaV("sf74");
                        break;
                    // No section leaves an empty string, while an unlisted section yields null;
                    // either reaches the caller only for user and SytaLia flows.
                    case null:
                        break;
                    default:
                        tipof = null;
                        break;
                }

                // Only user datasets and SytaLia rows show their section; Ecoinvent is a literal
                // name, other known types use translated labels, and any other type gives an empty
                // string.
                return Tipo switch
                {
                    GEnums.TipoFlujo.DatasetUsuario => tipof,
                    GEnums.TipoFlujo.SytaLia => tipof,
                    GEnums.TipoFlujo.EcoInvent => "Ecoinvent",
                    GEnums.TipoFlujo.Fantasma => Traductor.ResC.CadenaV("sf326"),
                    GEnums.TipoFlujo.FantasmaSinCaracterizar => Traductor.ResC.CadenaV("sf327"),
                    GEnums.TipoFlujo.Elemental => Traductor.ResC.CadenaV("sf81"),
                    _ => "",
                };
            }
        }
        /// <summary>
        /// A second unit, when present, is appended after " * " as a product of the two unit names.
        /// </summary>
        public string ListaUnidad => Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad) + (IduCantidad2!=null?" * "+Globales.Unidades.GCUnidades.GetNombreUnidad((short)IduCantidad2):""); 
        /// <summary>
        /// Calidad packs four 3-bit fields: bits 12-14, 6-8, 3-5 and 0-2. For example,
        /// 0b011_000_010_001_100 (12428) shows as ":3 Tp:2 Ge:1 Te:4". The first label is the first two
        /// characters of sf300, so that text must be at least two characters long.
        /// </summary>
        public string ListaCalidad
        {
            //Versión:xxxxxx Tp:xxx Ge:xxx Te:xxx
            get
            {
                // The shifts match the bit positions CConvertir.Guardar writes, so a score saved
                // there shows the same digit in all four places.
                return Traductor.ResC.CadenaV("sf300")[..2] + ":" + ((Calidad >> 12) & 0b111).ToString() + " Tp:" + ((Calidad >> 6) & 0b111).ToString() + " Ge:" + ((Calidad >> 3) & 0b111).ToString() + " Te:" + (Calidad & 0b111).ToString();
            }
        }
        /// <summary>
        /// Settable by callers, starts false and is not derived from the row.
        /// </summary>
        public bool ListaError { get; set; } = false;
        /// <summary>
        /// Only flows linked to a SytaLia dataset can be obsolete. The lookup requires GCFuentes to
        /// be created and the id to exist in Datasets, otherwise the indexer throws.
        /// </summary>
        public bool ListaObsoleto 
        { 
            get 
            {
                if(IdSytaLia!= null)
                {
                    return (Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[(uint)IdSytaLia].Obsoleto);
                }   
                return false;
            } 
        }

        /// <summary>
        /// Copies the listed base values one by one; the display properties Nombre through Io and
        /// ListaError keep their current values.
        /// </summary>
        public void CopiarDesdeUPR(DataSetsBase.Fuentes_Comunes.UPR upr)
        {
            Id = upr.Id;
            IdPadre = upr.IdPadre;
            Tipo = upr.Tipo;
            IdCompuesto = upr.IdCompuesto;
            IdFantasma = upr.IdFantasma;
            IdDataset = upr.IdDataset;
            IdEcoinvent = upr.IdEcoinvent;
            IdSytaLia = upr.IdSytaLia;
            Cantidad = upr.Cantidad;
            IduCantidad = upr.IduCantidad;
            IduCantidad2 = upr.IduCantidad2;
            Calidad = upr.Calidad;
        }
    }
}
