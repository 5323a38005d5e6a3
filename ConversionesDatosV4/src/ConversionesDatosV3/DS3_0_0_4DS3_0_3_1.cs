using ConversionesDatosV3.BasesDatos.Exportados;
using ConversionesDatosV3.AireV3031;

namespace ConversionesDatosV3
{
   class DS3_0_0_4DS3_0_3_1
   {
      public static void ConvertirEntorno(ref DataSetAire dsnuevo)
      {
         string nombre = "New";
         // Only the two-letter language of the current thread's UI culture is checked, so es-MX or
         // eu-ES give Nuevo and any other language, including the invariant culture, gives New.
         if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es"
             || System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca"
             || System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl"
             || System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
         {
            nombre = "Nuevo";
         }
         foreach (DataSetAire.ALMACENRow aRow in dsnuevo.ALMACEN) { aRow.nombre = nombre;}
         foreach (DataSetAire.COMBUSTIBLERow cRow in dsnuevo.COMBUSTIBLE) { cRow.nombre = nombre;}
         // ECOINVENT rows get an empty string instead of the placeholder.
         foreach (DataSetAire.ECOINVENTRow eRow in dsnuevo.ECOINVENT) { eRow.nombre = "";}
         foreach (DataSetAire.ENERGIARow eRow in dsnuevo.ENERGIA) { eRow.nombre = nombre;}
         foreach (DataSetAire.FLUJOELEMENTALRow fRow in dsnuevo.FLUJOELEMENTAL) { fRow.nombre = nombre; fRow.descripcion = "";}
         foreach (DataSetAire.MATERIAPRIMARow mRow in dsnuevo.MATERIAPRIMA) { mRow.nombre = nombre;}
         foreach (DataSetAire.RESIDUORow rRow in dsnuevo.RESIDUO) { rRow.nombre = nombre;}
         foreach (DataSetAire.SERVICIORow sRow in dsnuevo.SERVICIO) { sRow.nombre = nombre;}
         foreach (DataSetAire.USOTERRENORow uRow in dsnuevo.USOTERRENO) { uRow.nombre = nombre;}
         foreach (DataSetAire.VEHICULORow vRow in dsnuevo.VEHICULO) { vRow.nombre = nombre;}
         dsnuevo.VERSION.Rows[0][0] = "3.0.3.1";
      }
   }
}
