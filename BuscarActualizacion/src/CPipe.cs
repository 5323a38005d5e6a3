/*
 * Acts as the server end of a write-only named pipe: it waits up to TIMEOUT (4000 ms) for a
 * client, then writes one text line per command. Iniciar connects only once, while Enviar bounds
 * each write with a timeout and, after any failure, closes the pipe and tries again to connect. A
 * message whose write failed is not sent again. The public methods only build the command
 * prefixes, and Dispose writes a last line before closing.
 */
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace BuscarActualizacion;

class CPipe : IDisposable
{
    NamedPipeServerStream server = null!;
    /// <summary>
    /// A null writer marks the pipe as not connected; Enviar checks it both to skip writing and to
    /// decide on a reconnect.
    /// </summary>
    StreamWriter salida = null!;
    const int TIMEOUT = 4000;
    bool disposedValue;


    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                var s = salida;
                // The final line gets the same 4000 ms limit, and its errors are swallowed so
                // CerrarLog always runs.
                try { if (s != null) Task.Run(() => s.WriteLine("PONG")).Wait(TIMEOUT); } catch { }
                CerrarLog();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // No cambiar este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }


    public bool Iniciar(ref string err)
    {
        if (server != null)
            return true;
        return IniciarPrivado(ref err);
    }
    bool IniciarPrivado(ref string err)
    {
        if (server != null)
            CerrarLog();
        try
        {
            server = new NamedPipeServerStream("AireBatchPipe", PipeDirection.Out);
            using(var cts = new CancellationTokenSource())
            {
                // If no client connects within 4000 ms the pending wait is cancelled and a
                // TimeoutException takes the outer catch.
                if (!server.WaitForConnectionAsync(cts.Token).Wait(TIMEOUT))
                {
                    try {cts.Cancel(); } catch { }
                    throw new TimeoutException();
                }
            }

            try
            {
                // AutoFlush makes every WriteLine go out on the pipe at once instead of staying in
                // the writer's buffer.
                salida = new StreamWriter(server) { AutoFlush = true };
                if (!Task.Run(async () =>
                {
                    await salida.WriteLineAsync($"PING");
                }).Wait(TIMEOUT))
                    throw new TimeoutException();
            }
            catch (Exception ex)
            {
                // Both failure paths reset server and salida to null, so a later Enviar can try to
                // connect again.
                CerrarLog();
                err = ex.Message;
                return false;
            }
        }
        catch (Exception ex)
        {
            CerrarLog();
            err = ex.Message;
            return false;
        }
        return true;
    }

    void CerrarLog()
    {
        try { salida?.Close(); } catch { }
        try { server?.Dispose(); } catch { }
        salida = null!;
        server = null!;
    }

    void Enviar(string cadena, int timeOut = TIMEOUT)
    {
        if (salida != null)
        {
            try
            {
                cadena = cadena.Replace("\r\n", "\u0003").Replace("\n", "\u0003");
                if (!Task.Run(() =>
                {
                    salida.WriteLine(cadena);
                }).Wait(timeOut))
                    throw new TimeoutException();
            }
            catch
            {
                // A write that throws or runs past timeOut closes the pipe, even though the write
                // task itself may still be running.
                CerrarLog();
            }
        }

        // 2. Reintentar si ha caído
        if (salida == null)
        {
            string err = null!;
            // Each reconnect attempt can block for up to 4000 ms waiting for a client, and it
            // happens on every call while no client is connected.
            IniciarPrivado(ref err);
        }
    }
    public void AñadirLogAsync(string linea, byte reemplazar)
        => Enviar($"AñadirLogR{reemplazar}:{linea}");
    public void AñadirLogAsync(string linea)
        => Enviar($"AñadirLog:{linea}");

    public void QuitarLogAsync(byte reemplazar)
        => Enviar($"QuitarLog:{reemplazar}");

    public void VerMensajeSync(string mensaje)
    {
        Enviar($"VerMensaje:{mensaje}");
        // The SYNC line gets 300000 ms (five minutes) instead of 4000, so the caller can be held
        // that long waiting for the write to finish.
        Enviar($"SYNC", 1000 * 60 * 5);
    }
    public void EstadoAsync(int tam)
        => Enviar($"Estado:{tam}");
    public void FinUsuario()
        => Enviar($"FinUsuario");
}
