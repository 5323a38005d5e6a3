/*
 * Defines the unit catalogue in two shapes: DataSetUnidadesXML mirrors the XML read by
 * XmlSerializer, with one list per repeated element, and DataSetUnidades is the runtime copy that
 * CUnidades.Iniciar fills, keying units by Id. ModeloUnidad rows describe units and
 * ModeloConversionUnidades rows link two unit ids by a factor.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DSUnidades
{
    public class DataSetUnidades
    {
        public Dictionary<short, ModeloUnidad> Unidades { get; set; } = [];
        public List<ModeloConversionUnidades> ConversionUnidades { get; set; } = [];
    }

    [XmlRoot("DataSetUnidades", Namespace = "http://tempuri.org/DataSetUnidades.xsd", IsNullable = false)]
    public class DataSetUnidadesXML
    {
        [XmlElement("UNIDAD")]
        public List<ModeloUnidad> Unidades { get; set; }
        [XmlElement("CONVERSIONUNIDADES")]
        public List<ModeloConversionUnidades> ConversionUnidades { get; set; }
    }

    public class ModeloConversionUnidades
    {
        [Required]
        public ushort IdConversion { get; set; }
        [Required]
        public short IdUnidad1 { get; set; }
        [Required]
        public short IdUnidad2 { get; set; }
        [Required]
        public double Equivalencia { get; set; }

        [XmlElement(IsNullable = false)]
        public string Formula { get; set; }
    }

    public class ModeloUnidad
    {
        [Required]
        public short Id { get; set; }
        [Required]
        public string Nombre { get; set; }
        [Required]
        public string Descripcion { get; set; }
        /// <summary>
        /// CUnidades treats the unit marked Referencia as the base its category converts to, and
        /// offers only SI units as normalisation targets.
        /// </summary>
        [Required]
        [XmlElement(IsNullable = false)]
        public bool Referencia { get; set; }
        [Required]
        [XmlElement(IsNullable = false)]
        public bool SI { get; set; }

        //Los booleanos es para saber que tipo de unidad es, llevan la palabra Nullable para que no se tomen por defecto si son NULL
        public bool? Masa { get; set; }
        public bool? Volumen { get; set; }
        public bool? Superficie { get; set; }
        public bool? Distancia { get; set; }
        public bool? Tiempo { get; set; }
        public bool? Energia { get; set; }
        public bool? Potencia { get; set; }
        public bool? Radiactividad { get; set; }
        public bool? Coste { get; set; }

    }
}
