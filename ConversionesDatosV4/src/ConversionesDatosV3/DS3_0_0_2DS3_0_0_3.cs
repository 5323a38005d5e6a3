using System;
using ConversionesDatosV3.BasesDatos.Exportados;
using ConversionesDatosV3.AireV3003;
using System.Resources;

namespace ConversionesDatosV3
{
   class DS3_0_0_2DS3_0_0_3
   {
      public static void ConvertirEntorno(ref DataSetAire dsnuevo)
      {
         // Moves stored normative file paths from the "aire\" folder to "airelca\".
         foreach (DataSetAire.ENTORNO_NORMATIVARow cRow in dsnuevo.ENTORNO_NORMATIVA.Rows)
         {
            // Replace changes every occurrence, not only the leading folder, and it is
            // case-sensitive. A path written as "Aire\" stays as it is.
            cRow.archivo = cRow.archivo.Replace("aire\\", "airelca\\");
         }
         dsnuevo.VERSION.Rows[0][0] = "3.0.0.3";
      }
   }
}
