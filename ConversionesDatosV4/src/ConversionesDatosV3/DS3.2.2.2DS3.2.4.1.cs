using AireV322 = ConversionesDatosV3.AireV3222;

namespace ConversionesDatosV3
{
    class DS3_2_2_2DS3_2_4_1
    {
        public static void ConvertirEntorno(ref AireV322.DataSetAire vnueva)
        {
            CambiarIds(ref vnueva);

            // Writes the version into the first column of the first VERSION row, so that table
            // must already hold a row.
            vnueva.VERSION.Rows[0][0] = "3.2.4.1";
        }

        /// <summary>
        /// Cambiamos los ids de las materias primas de la versión 3.2.2.2 para evitar solapamientos.
        /// </summary>
        private static void CambiarIds(ref AireV322.DataSetAire dsnuevo)
        {
            foreach (AireV322.DataSetAire.MATERIAPRIMARow mp in dsnuevo.MATERIAPRIMA.Rows)
            {
                // Each listed id rises by the same 7777 and keeps its step of 16, so -8227 becomes
                // -450 and -7875 becomes -98. The new values are not case labels, so a row is
                // never renumbered twice.
                switch (mp.id_materiaprima)
                {
                    case -8227: mp.id_materiaprima = -450; break;
                    case -8211: mp.id_materiaprima = -434; break;
                    case -8195: mp.id_materiaprima = -418; break;
                    case -8179: mp.id_materiaprima = -402; break;
                    case -8163: mp.id_materiaprima = -386; break;
                    case -8147: mp.id_materiaprima = -370; break;
                    case -8131: mp.id_materiaprima = -354; break;
                    case -8115: mp.id_materiaprima = -338; break;
                    case -8099: mp.id_materiaprima = -322; break;
                    case -8083: mp.id_materiaprima = -306; break;
                    case -8067: mp.id_materiaprima = -290; break;
                    case -8051: mp.id_materiaprima = -274; break;
                    case -8035: mp.id_materiaprima = -258; break;
                    case -8019: mp.id_materiaprima = -242; break;
                    case -8003: mp.id_materiaprima = -226; break;
                    case -7987: mp.id_materiaprima = -210; break;
                    case -7971: mp.id_materiaprima = -194; break;
                    case -7955: mp.id_materiaprima = -178; break;
                    case -7939: mp.id_materiaprima = -162; break;
                    case -7923: mp.id_materiaprima = -146; break;
                    case -7907: mp.id_materiaprima = -130; break;
                    case -7891: mp.id_materiaprima = -114; break;
                    case -7875: mp.id_materiaprima = -98; break;
                    // Ids not listed, including every positive one, are left as they are.
                    default: break;
                }
            }
        }
    }
}
