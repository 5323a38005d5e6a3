using System;
using ConversionesDatosV3.BasesDatos.Exportados;
using ConversionesDatosV3.AireV3090;

namespace ConversionesDatosV3
{
   class DS3_0_10_0DS3_1_0_0
   {  
      public static bool ConvertirEntorno(ref DataSetAire dsnuevo)
      {
         CambiarIds(ref dsnuevo);
         dsnuevo.VERSION.Rows[0][0] = "3.1.0.0";
         return true;
      }

      private static void CambiarIds(ref DataSetAire dsnuevo)
      {
         // The using block disposes the CConversiones instance once the loop ends or throws.
         using (CConversiones cConversiones = new CConversiones())
         {
            foreach (DataSetAire.ECOINVENTRow eRow in dsnuevo.ECOINVENT.Rows)
            {
               if (eRow.Isid_tipo_agregadoNull())
               {
                  string? nombreAgregado = null;
                  // Only rows without id_tipo_agregado are looked up; the name is compared only
                  // when the lookup returns true, and the match is exact and case-sensitive.
                  if (cConversiones.DS3_0_10_0DS3_1_0_0GetNombres(eRow.id_agregado, ref nombreAgregado) && nombreAgregado != null && nombreAgregado == "Deleted/Obsolete")
                  {
                     eRow.idu_cantidad = 33;
                     eRow.Setidu_cantidad2Null();
                     eRow.Setidt_cantidad2Null();
                     eRow.Setcantidad2Null();
                     eRow.Setidu_agregado2Null();
                  }
               }
            }
         }
      }
   }
}
