/*
 * Flat record of text fields for one exported impact line: the element, its input, the dataset
 * behind it and the result for one method and impact. Every property starts as an empty string, so
 * an unset field never yields null.
 */
namespace InformeCSV
{
    class ModeloListaImpactos
    {
        /// <summary>
        /// Fields describing the element itself.
        /// </summary>
        public string Nombre { get; set; } = "";
        public string Etapa { get; set; } = "";
        public string Area { get; set; } = "";
        public string Descripcion { get; set; } = "";
        public string Asignacion { get; set; } = "";
        public string Repeticiones { get; set; } = "";
        public string Seccion { get; set; } = "";

        /// <summary>
        /// Input quantities, each paired with its unit text; the vehicle fields hold outbound and
        /// return distances and trip counts.
        /// </summary>
        public string EntradaNombre { get; set; } = "";
        public string EntradaDescripcion { get; set; } = "";
        public string EntradaCantidad { get; set; } = "";
        public string EntradaCantidadUnidad { get; set; } = "";
        public string EntradaCantidad2 { get; set; } = "";
        public string EntradaCantidad2Unidad { get; set; } = "";
        public string EntradaPorPasajero { get; set; } = "";
        public string VehiculoDistanciaIda { get; set; } = "";
        public string VehiculoDistanciaIdaUnidad { get; set; } = "";
        public string VehiculoDistanciaVuelta { get; set; } = "";
        public string VehiculoDistanciaVueltaUnidad { get; set; } = "";
        public string VehiculoViajes { get; set; } = "";
        public string EntradaPara { get; set; } = "";
        public string EntradaParaUnidad { get; set; } = "";
        public string AlmacenProducto { get; set; } = "";
        public string CombustibleMetano { get; set; } = "";
        public string EnergiaComprada { get; set; } = "";
        public string EntradaIndirecta { get; set; } = "";
        public string EntradaAsignacion { get; set; } = "";
        public string VehiculoPasajeros { get; set; } = "";

        /// <summary>
        /// Quality rating of the input, kept apart from the dataset and total ratings below.
        /// </summary>
        public string EntradaDQR { get; set; } = "";

        /// <summary>
        /// Source dataset details, its factor with unit and its own quality rating.
        /// </summary>
        public string Dataset { get; set; } = "";
        public string DatasetFuente { get; set; } = "";
        public string DatasetUbicacion { get; set; } = "";
        public string DatasetFechaInicio { get; set; } = "";
        public string DatasetFechaFin { get; set; } = "";
        public string EcoinventVersion { get; set; } = "";
        public string EcoinventModelo { get; set; } = "";
        public string EcoinventProductoReferencia { get; set; } = "";
        public string DatasetFactor { get; set; } = "";
        public string DatasetFactorUnidad { get; set; } = "";
        public string DatasetDQR { get; set; } = "";

        /// <summary>
        /// Method and impact names with the computed total, its unit and its quality rating.
        /// </summary>
        public string Metodologia { get; set; } = "";
        public string Impacto { get; set; } = "";
        public string Total { get; set; } = "";
        public string TotalUnidad { get; set; } = "";
        public string TotalDQR { get; set; } = "";
    }
}
