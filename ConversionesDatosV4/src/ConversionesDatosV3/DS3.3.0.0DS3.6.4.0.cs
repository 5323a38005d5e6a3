/*
 * Moves each regulatory file row into the attached documents table under the first element, then
 * drops the old table and stamps version 3.6.4.0.
 */
using ConversionesDatosV3.AireV3300;
using System.Collections.Generic;

namespace ConversionesDatosV3
{
    class DS3_3_0_0DS3_6_4_0
    {
        public static void ConvertirEntorno(ref AireV3300.DataSetAire dsantiguo)
        {
            foreach (DataSetAire.ENTORNO_NORMATIVARow en in dsantiguo.ENTORNO_NORMATIVA)
            {
                DataSetAire.DOCUMENTOSADJUNTOSRow nrow = dsantiguo.DOCUMENTOSADJUNTOS.AddDOCUMENTOSADJUNTOSRow(dsantiguo.ELEMENTO[0], en.archivo);

                // Negates and shifts the id, so 0 becomes -1 and 5 becomes -6.
                nrow.id = -1 * en.id - 1;
            }

            dsantiguo.Tables.Remove("ENTORNO_NORMATIVA");

            dsantiguo.VERSION[0].id = "3.6.4.0";
        }
    }
}
