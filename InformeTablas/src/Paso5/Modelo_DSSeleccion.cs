/*
 * Row model bound to the dgSeleccion grid, filled by CSecciones and CTotal; the interface declares
 * the same properties. Cantidad, NCantidad and DQR are left at their defaults (0, null, null) by
 * those builders.
 */
namespace InformeTablas.Paso5
{
    class Modelo_DSSeleccion : IModelo_DSSeleccion
    {
        public string Nombre { get; set; }
        public bool Seleccionado { get; set; }
        public bool Enabled { get; set; }
        public string Metodologia { get; set; }
        public double CantidadBase { get; set; }
        /// <summary>
        /// This is the unit id taken from GCFactores.GetIdUnidad for the row's method and impact.
        /// </summary>
        public short IduCantidadBase { get; set; }
        public double Cantidad { get; set; }
        public string Unidad { get; set; }
        public string NCantidad { get; set; }
        public double? DQR { get; set; }
    }

    interface IModelo_DSSeleccion
    {
        string Nombre { get; set; }
        bool Seleccionado { get; set; }
        bool Enabled { get; set; }
        string Metodologia { get; set; }
        double CantidadBase { get; set; }
        short IduCantidadBase { get; set; }
        double Cantidad { get; set; }
        string Unidad { get; set; }
        string NCantidad { get; set; }
        double? DQR { get; set; }

    }
}
