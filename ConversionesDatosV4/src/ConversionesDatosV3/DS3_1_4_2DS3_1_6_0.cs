using static ConversionesDatosV3.AireV3142.DataSetAire;

namespace ConversionesDatosV3
{
    partial class DS3_1_4_2DS3_1_6_0
    {
        /// <summary>
        /// Todas las conversiones de la ds 3.1.4.2 a la 3.1.6.0 (no borra la Conexiones porque si borra, no puede convertir el zip y no se puede asignar las conexiones de una aerea de otra planta con ids iguales)
        /// </summary>
        public static void ConvertirEntorno(ref AireV3142.DataSetAire vnueva)
        {
            // Obsolete identifiers are removed before the remaining ones are renumbered, so the
            // renumbering only covers rows that survive the conversion.
            BorrarIds(ref vnueva);
            CambiarIds(ref vnueva);

            vnueva.VERSION.Rows[0][0] = "3.1.6.0";
        }
    }
}
