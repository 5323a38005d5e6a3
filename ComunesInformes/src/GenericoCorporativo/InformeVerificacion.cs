/*
 * Registers four extra corporate subreport definitions (Corporativo, A1, A2 and A3) from embedded
 * resources in the LocalReport, then hands off to the product-level base class. The base class
 * loads the generic verification subreports and fills the dataset. Because the base call comes
 * last, every subreport is registered before any data is loaded.
 */
using System;
using BaseElementos.Elementos;
using Microsoft.VisualBasic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Threading;
using DataSetsBase;
using DataSetsBase.ACV;

namespace ComunesInformes.GenericoCorporativo;

public class InformeVerificacion : GenericoProducto.InformeVerificacion
{

    public InformeVerificacion()
    {
    }

    public override void CargarInforme(Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen, InformeServicios.InformeVerificacion servicios, InformeEmisiones.InformeVerificacion emisiones, InformeCambiosSuelo.InformeVerificacion suelos, InformeAlmacen.InformeVerificacion almacenes, InformeConsumos.InformeVerificacion consumos, InformeResiduos.InformeVerificacion residuos, InformeMaterias.InformeVerificacion objetos, InformeVehiculos.InformeVerificacion vehiculos, InformeFlujosElementales.InformeVerificacion flujos_elementales, GEnums.Metodos metodo)
    {
        var currentUICulture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        switch (currentUICulture ?? "")
        {
            case "es":
            case "ca":
            case "eu":
            case "gl":
                {
                    currentUICulture = "es";
                    break;
                }

            default:
                {
                    currentUICulture = "en";
                    break;
                }
        }

        var assem = Assembly.GetAssembly(typeof(InformeVerificacion));
        // These resource names have no language segment, unlike the ones loaded in the base class,
        // so the same corporate definitions are used for every UI culture.
        using (var stream = assem.GetManifestResourceStream("ComunesInformes.GenericoCorporativo.Corporativo.rdlc"))
        {
            var sr = new StreamReader(stream);
            // The names given to LoadSubreportDefinition must match the subreport names the parent
            // report definition refers to, here the VerificacionC.* family.
            lrep.LoadSubreportDefinition("VerificacionC.Generico", sr);
            sr.Close();
        }

        using (var stream1 = assem.GetManifestResourceStream("ComunesInformes.GenericoCorporativo.A1.rdlc"))
        {
            var sr1 = new StreamReader(stream1);
            lrep.LoadSubreportDefinition("VerificacionC.GenericoA1", sr1);
            sr1.Close();
        }

        using (var stream2 = assem.GetManifestResourceStream("ComunesInformes.GenericoCorporativo.A2.rdlc"))
        {
            var sr2 = new StreamReader(stream2);
            lrep.LoadSubreportDefinition("VerificacionC.GenericoA2", sr2);
            sr2.Close();
        }

        using (var stream3 = assem.GetManifestResourceStream("ComunesInformes.GenericoCorporativo.A3.rdlc"))
        {
            var sr3 = new StreamReader(stream3);
            lrep.LoadSubreportDefinition("VerificacionC.GenericoA3", sr3);
            sr3.Close();
        }

        // Runs after the corporate definitions are in place. It loads the generic calculation,
        // data and main subreports, stores metodo and fills the dataset that the report's data
        // sources read.
        base.CargarInforme(lrep, origen, servicios, emisiones, suelos, almacenes, consumos, residuos, objetos, vehiculos, flujos_elementales, metodo);
    }

}
