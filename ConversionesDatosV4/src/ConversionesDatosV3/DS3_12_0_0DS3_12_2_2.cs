/*
 * Upgrades an air dataset in place: four elemental-flow ids are moved to new values, then the
 * version cell is set to 3.12.2.2.
 */
using ConversionesDatosV3.AireV31200;
using Traductor;

namespace ConversionesDatosV3
{
    class DS3_12_0_0DS3_12_2_2
    {
        public static void ConvertirEntorno(ref DataSetAire dsantiguo)
        {
            foreach (DataSetAire.FLUJOELEMENTALRow f in dsantiguo.FLUJOELEMENTAL)
            {
                // Ids 65535 to 65538 map in order to 1048576 to 1048579, so 65537 becomes 1048578;
                // any other id stays unchanged.
                switch (f.id_flujoelemental)
                {
                    case 65535:
                        f.id_flujoelemental = 1048576;
                        break;

                    case 65536:
                        f.id_flujoelemental = 1048577;
                        break;

                    case 65537:
                        f.id_flujoelemental = 1048578;
                        break;

                    case 65538:
                        f.id_flujoelemental = 1048579;
                        break;
                }
            }
            // Needs at least one VERSION row; its first column is overwritten.
            dsantiguo.VERSION.Rows[0][0] = "3.12.2.2";
        }
    }
}
