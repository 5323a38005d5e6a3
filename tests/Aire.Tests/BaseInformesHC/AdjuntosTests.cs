using System.Data;
using BaseInformesHC;
using DataSetsBase;
using DataSetsBase.ACV;
using Microsoft.Reporting.WinForms;

namespace Aire.Tests.BaseInformesHCTests;

/// <summary>
/// The verification report's attachments page: one row for the study (id -1) and one per element
/// with attachments, each listing the file names without their folders.
/// </summary>
public class AdjuntosTests
{
    [Fact]
    public void Adjuntos_UnaFilaPorDueño_ConLosNombresDeFichero()
    {
        DatasetACV dsa = new()
        {
            Entorno = new Entorno
            {
                EntornoDocumentoAdjuntoFK = [new EntornoDocumentoAdjunto { Direccion = @"C:\informes\memoria.pdf" }, new EntornoDocumentoAdjunto { Direccion = "/home/u/datos.xlsx" }],
            },
            Elementos =
            [
                new Elemento { Id = 3, DocumentoAdjuntoFK = [new DocumentoAdjunto { Direccion = "factura.pdf" }] },
                new Elemento { Id = 4 },
            ],
        };
        using var adjuntos = new InformeVerificacionAdjuntos();
        LocalReport lr = new();

        adjuntos.CargarInforme(lr, dsa);

        var tabla = (DataTable)adjuntos.GetReportDataSource().Value;
        Assert.Equal(2, tabla.Rows.Count);
        Assert.Equal(-1, tabla.Rows[0]["id"]);
        Assert.Equal("memoria.pdf, datos.xlsx", tabla.Rows[0]["ficheros"]);
        Assert.Equal(3, tabla.Rows[1]["id"]);
        Assert.Equal("factura.pdf", tabla.Rows[1]["ficheros"]);
    }
}
