namespace BasesDatos.ModelosFuentes
{
    using DataSetsBase.Fuentes;
    using System.Collections.Generic;

    /// <summary>
    /// The server's answer to saving a dataset: categories with no name were deleted, the others
    /// are new.
    /// </summary>
    internal class Guardar
    {
        public List<Categoria> CatsNuevasYBorradas { get; set; }
        public Dataset DatosNuevos { get; set; }
    }
}
