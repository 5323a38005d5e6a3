using System.Collections.Generic;

namespace ConversionesDatosV3
{
    internal partial class DSF3_12_2_2DSF3_13_0_0
    {
        /// <summary>
        /// Convierte las fuentes de version v3.12.2.2 a v3.13.0.0.
        /// </summary>
        /// <param name="importado">Conjunto de datos que contiene las fuentes de la base de datos importada.</param>
        public static void ConvertirFuentes(ref System.Data.DataSet importado)
        {

            // Predecesor: v3.12.2.2
            // Sucesor: v3.13.0.0
            List<string> subversiones = new List<string>
            {
                "ALMACEN",
                "COMBUSTIBLE",
                "ENERGIA",
                "MATERIAPRIMA",
                "RESIDUO",
                "SERVICIO",
                "USOTERRENO",
                "VEHICULO"
            };
            // Each category name is passed to CambiarTablas one at a time, in list order, and
            // every call modifies the same DataSet through the reference, so later calls see the
            // changes made by earlier ones.
            foreach (string nombreSubversion in subversiones)
            {
                CambiarTablas(ref importado, nombreSubversion);
            }
        }
    }
}
