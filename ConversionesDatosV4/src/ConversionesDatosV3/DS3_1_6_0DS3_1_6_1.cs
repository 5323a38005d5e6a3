using ConversionesDatosV3.AireV3142;

namespace ConversionesDatosV3
{
    class DS3_1_6_0DS3_1_6_1
    {
        public static void ConvertirEntorno(ref DataSetAire vnueva)
        {
            BorrarIds(ref vnueva);
            vnueva.VERSION[0][0] = "3.1.6.1";
        }
        private static void BorrarIds(ref DataSetAire dsnuevo)
        {
            // Runs backwards because Delete removes newly added rows from the table at once, which
            // would shift later indices.
            for(int i = dsnuevo.FLUJOELEMENTAL.Rows.Count - 1; i >= 0; i--)
            {
                DataSetAire.FLUJOELEMENTALRow flr =
                    dsnuevo.FLUJOELEMENTAL[i];
                if (flr.id_compuesto >= 196608 && flr.id_compuesto < 262144)
                {
                    flr.Delete();
                }
            }
        }

    }
}
