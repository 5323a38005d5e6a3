/*
 * Registers four corporate RDLC subreport definitions, read from resources embedded in this
 * assembly, on the given local report, then hands the same report, source and method to the
 * product-level loading in the base class.
 */
using System.Diagnostics.CodeAnalysis;


using Microsoft.Reporting.WinForms;
using System.IO;
using System.Reflection;

using GEnums;

using Traductor;

using CicloVida;

namespace ComunesInformes.EcoinventCorporativo {
   /// <summary>
   /// Inherits the product verification report and changes only which subreport definitions are
   /// loaded first.
   /// </summary>
   public class InformeVerificacion : ComunesInformes.EcoinventProducto.InformeVerificacion {
      public InformeVerificacion()
      : base() {
      }

      public override void CargarInforme(LocalReport lrep, CCicloVida origen, Metodos metodo) {
         Assembly ensambladoActual;
         StreamReader lector;
         Stream str;

         // Resources are looked up in the assembly holding this class, so the .rdlc files must be
         // embedded there under exactly these names.
         ensambladoActual = Assembly.GetAssembly(typeof(InformeVerificacion));

         // An unmatched resource name makes GetManifestResourceStream return null, and the
         // StreamReader constructor then throws ArgumentNullException, stopping the whole load.
         using (str = ensambladoActual.GetManifestResourceStream("ComunesInformes.EcoinventCorporativo.Corporativo.rdlc")) {
            lector = new StreamReader(str);
            // This name is how the report layout refers to the subreport, so it must match that
            // reference exactly.
            lrep.LoadSubreportDefinition("VerificacionC.Ecoinvent", lector);
            lector.Close();
         }

         using (str = ensambladoActual.GetManifestResourceStream("ComunesInformes.EcoinventCorporativo.A1.rdlc")) {
            lector = new StreamReader(str);
            lrep.LoadSubreportDefinition("VerificacionC.EcoinventA1", lector);
            lector.Close();
         }

         using (str = ensambladoActual.GetManifestResourceStream("ComunesInformes.EcoinventCorporativo.A2.rdlc")) {
            lector = new StreamReader(str);
            lrep.LoadSubreportDefinition("VerificacionC.EcoinventA2", lector);
            lector.Close();
         }

         using (str = ensambladoActual.GetManifestResourceStream("ComunesInformes.EcoinventCorporativo.A3.rdlc")) {
            lector = new StreamReader(str);
            lrep.LoadSubreportDefinition("VerificacionC.EcoinventA3", lector);
            lector.Close();
         }

         // Runs only after all four subreports are registered, passing origen and metodo on
         // unchanged.
         base.CargarInforme(lrep, origen, metodo);
      }
   }
}
