/*
 * Tests the CSV export's field quoting (Cadena) and its writer ListaImpactos, which writes one
 * ';'-separated line of 44 fields for each entry in lineas. Procesar's constructor cannot run
 * here, so the writer is called on an uninitialised instance whose private fields impactos and
 * lineas are filled through reflection.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using InformeCSV;
using InformesHA;

namespace Aire.Tests.InformeCSVTests;

/// <summary>
/// The CSV export's own writing rules: one ';'-separated line of 44 fields per entry, text
/// fields quoted.
/// </summary>
public class ProcesarTests
{
    [Fact]
    public void Texto_EntreComillasYLasComillasInterioresComoSimples()
    {
        // Inner double quotes become single quotes, and the ';' stays inside the quoted field.
        Assert.Equal("\"Caja 'A'; 2\"", Procesar.Cadena("Caja \"A\"; 2"));
        // Null becomes an empty quoted field.
        Assert.Equal("\"\"", Procesar.Cadena(null!));
    }

    [Fact]
    public void Lineas_UnaPorEntrada_Con44CamposEnElOrdenDelEncabezado()
    {
        DSListaImpactos.LISTADataTable lista = new();
        // A category left unticked adds no line.
        lista.AddLISTARow((byte)GEnums.Metodos.IPCC2013, (byte)GEnums.TipoImpacto.clima, false, "", "IPCC 2013", "Clima", 0);
        // Procesar's constructor keeps the study (CCicloVida, a WPF type that can't load here):
        // the writer is reached on an instance without it.
        Procesar procesar = (Procesar)RuntimeHelpers.GetUninitializedObject(typeof(Procesar));
        // The field names must match the private fields exactly; if one did not, GetField would
        // return null and SetValue would throw.
        typeof(Procesar).GetField("impactos", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(procesar, lista);
        typeof(Procesar).GetField("lineas", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(procesar, new List<ModeloListaImpactos>());
        procesar.lineas.Add(new ModeloListaImpactos
        {
            Etapa = "Fabricación", Nombre = "\"Caja\"", Seccion = "\"Materias primas\"", EntradaNombre = "\"Cartón\"",
            EntradaCantidad = "2", EntradaCantidadUnidad = "\"kg\"", Dataset = "\"Cartón virgen\"",
            Metodologia = "\"IPCC 2013\"", Impacto = "\"Clima\"", Total = "1.5", TotalUnidad = "\"kg CO2 eq\"", TotalDQR = "2",
        });
        // The second entry sets only Nombre and Total, yet its line still carries all 44 fields.
        procesar.lineas.Add(new ModeloListaImpactos { Nombre = "\"Transporte\"", Total = "0.25" });

        using MemoryStream ms = new();
        // UTF-8 without a BOM keeps the first field exactly "Fabricación"; leaveOpen lets the
        // stream be read after disposing the writer flushes it.
        using (StreamWriter sw = new(ms, new UTF8Encoding(false), leaveOpen: true))
        {
            procesar.ListaImpactos(sw);
        }
        // RemoveEmptyEntries drops the empty piece left after the last newline.
        string[] filas = Encoding.UTF8.GetString(ms.ToArray()).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        Assert.Equal(2, filas.Length);
        string[] campos = filas[0].Split(';');
        // None of the values contains ';', so splitting counts the fields directly.
        Assert.Equal(44, campos.Length);
        Assert.Equal("Fabricación", campos[0]);
        Assert.Equal("\"Caja\"", campos[4]);
        Assert.Equal("\"Materias primas\"", campos[6]);
        Assert.Equal("\"Cartón\"", campos[7]);
        Assert.Equal("2", campos[9]);
        Assert.Equal("\"kg\"", campos[10]);
        Assert.Equal("\"Cartón virgen\"", campos[28]);
        Assert.Equal("\"IPCC 2013\"", campos[39]);
        Assert.Equal("\"Clima\"", campos[40]);
        Assert.Equal("1.5", campos[41]);
        Assert.Equal("\"kg CO2 eq\"", campos[42]);
        Assert.Equal("2", campos[43]);
        Assert.Equal(44, filas[1].Split(';').Length);
        Assert.Equal("0.25", filas[1].Split(';')[41]);
    }
}
