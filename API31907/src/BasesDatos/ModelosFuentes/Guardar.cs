/*
 * Groups a category list with a dataset so both travel together as one payload.
 */
namespace API_3_19_0_7.BasesDatos.ModelosFuentes
{
    using DataSetsBase.Fuentes;
    using System.Collections.Generic;

    internal class Guardar
    {
        public List<Categoria> CatsNuevasYBorradas { get; set; }
        public Dataset DatosNuevos { get; set; }

    }
}
