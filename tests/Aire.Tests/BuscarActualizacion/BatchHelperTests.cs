/*
 * Checks CBatchHelper, which writes each step of its work as lines on the "AireBatchPipe" pipe for
 * a monitor to read. Each test plays the monitor with a pipe client. Its connection must already
 * be pending when the helper is built, because without a monitor the constructor throws.
 */
using System.IO.Pipes;
using BuscarActualizacion;

namespace Aire.Tests.BuscarActualizacionTests;

/// <summary>
/// Runs apart from the BatchSQL tests, which use the same pipe.
/// </summary>
[Collection("AireBatchPipe")]
public class BatchHelperTests
{
    [Fact]
    public void CBatchHelper_EnviaCadaPasoAlMonitorPorLaTuberia()
    {
        using var monitor = new NamedPipeClientStream(".", "AireBatchPipe", PipeDirection.In);
        // The connection is started before the helper exists and is awaited only after it is
        // built.
        var conexion = monitor.ConnectAsync(10000);
        string archivo = Path.GetTempFileName();
        List<string> lineas = new();
        using (var helper = new CBatchHelper())
        {
            conexion.Wait();
            bool ok = true;
            helper.BorrarArchivo(archivo, ref ok);
            Assert.True(ok);
            Assert.False(File.Exists(archivo));

            int exitCode = -1;
            // Starting a missing file returns false and logs a "#&err" result followed by a "#&ex"
            // line.
            Assert.False(helper.EjecutarArchivo(Path.Combine(Path.GetTempPath(), "no-existe-" + Guid.NewGuid()), "", ref exitCode));
            helper.AñadirLogAsync("dos\nlineas");
        }
        // The lines are read after disposal, which closes the pipe and so ends ReadLine with null.
        using var lector = new StreamReader(monitor);
        for (string? l; (l = lector.ReadLine()) != null;) lineas.Add(l);

        Assert.Equal("PING", lineas[0]);
        Assert.Equal($"AñadirLog:Delete file {{{archivo}}}...", lineas[1]);
        Assert.Equal($"AñadirLogR1:Delete file {{{archivo}}}... #&ok", lineas[2]);
        Assert.StartsWith("AñadirLog:Start {", lineas[3]);
        Assert.EndsWith("... #&err", lineas[4]);
        Assert.StartsWith("AñadirLogR1:Start {", lineas[4]);
        Assert.StartsWith("AñadirLog:#&ex", lineas[5]);
        // The newline in the message is sent as U+0003, so the message stays on one pipe line.
        Assert.Equal("AñadirLog:dos\u0003lineas", lineas[6]);
        Assert.Equal("PONG", lineas[^1]);
    }

    [Fact]
    public void CBatchHelper_SeCierraAunqueElMonitorSeHayaCerrado()
    {
        var monitor = new NamedPipeClientStream(".", "AireBatchPipe", PipeDirection.In);
        var conexion = monitor.ConnectAsync(10000);
        var helper = new CBatchHelper();
        conexion.Wait();
        using (var lector = new StreamReader(monitor))
            Assert.Equal("PING", lector.ReadLine());

        // Dispose must not throw once the monitor has closed its end.
        helper.Dispose();
    }

    [Fact]
    public void CBatchHelper_FallaSinMonitor()
    {
        var ex = Assert.ThrowsAny<Exception>(() => new CBatchHelper());
        Assert.False(string.IsNullOrEmpty(ex.Message));
    }
}
