using ConversionesDatosV3.AireV3142;

namespace ConversionesDatosV3
{
    class DS3_1_6_1DS3_2_2_2
    {
        public static void ConvertirEntorno(ref DataSetAire vnueva)
        {
            vnueva.VERSION[0][0] = "3.2.2.2";
            // Sólo renombramos la columna en la BD original
            vnueva.FLUJOELEMENTAL.id_compuestoColumn.Caption =
                "id_flujoelemental";
            // The typed id_compuestoColumn accessor still points to the same column, but lookups
            // by string name must now use "id_flujoelemental". The caption is changed too, so
            // displayed headers match the new name.
            vnueva.FLUJOELEMENTAL.id_compuestoColumn.ColumnName =
                "id_flujoelemental";
        }
    }
}
