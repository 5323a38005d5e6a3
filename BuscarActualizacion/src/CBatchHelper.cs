/*
 * Runs batch steps (launching a program and waiting for it, deleting a directory or file, renaming
 * or copying a file) and reports each step as log lines over the named pipe held in a private
 * CPipe. The constructor opens that pipe and throws if it cannot. Each step first sends a start
 * line, then a result line through the replacement overload with value 1 carrying an ok, warn or
 * err suffix, and on failure an extra line with the exception message. The file steps only ever
 * set the caller's ok flag to false, so one flag can gather failures across several calls. The
 * remaining methods forward straight to the pipe.
 */
using System.Diagnostics;

namespace BuscarActualizacion;

public class CBatchHelper : IDisposable
{
    private bool disposedValue;
    /// <summary>
    /// Created with this object and owned by it; Dispose(true) is the only place it is released.
    /// </summary>
    private readonly CPipe pipe = new CPipe();
    public CBatchHelper()
    {
        // Starts as null, so if Iniciar fails without filling it the fixed fallback text becomes
        // the exception message.
        string error = null!;
        if (!pipe.Iniciar(ref error))
            throw new Exception(error ?? "Fallo de inicialización de pipe en CLog");
    }


    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                pipe.Dispose();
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

    /// <summary>
    /// Returns true only when the program started and exited, and only that path writes exitCode,
    /// so a failed start leaves the caller's value untouched; a nonzero exit code still returns
    /// true and is logged with the warn suffix.
    /// </summary>
    public bool EjecutarArchivo(string nombre, string argumentos, ref int exitCode)
    {
        using Process proceso = new Process();
        pipe.AñadirLogAsync($"Start {{{nombre}}}...");

        // Records whether the exception came before or after Start, so the error line names the
        // stage that failed.
        bool iniciado = false;
        try
        {
            proceso.StartInfo.FileName = nombre;
            proceso.StartInfo.Arguments = argumentos;
            // The program named by nombre is launched directly rather than through the shell, with
            // no console window.
            proceso.StartInfo.UseShellExecute = false;
            proceso.StartInfo.CreateNoWindow = true;

            proceso.Start();
            iniciado = true;

            // The value 1 selects the AñadirLogR overload, so the pipe sends this as
            // "AñadirLogR1:Running {...}...".
            pipe.AñadirLogAsync($"Running {{{nombre}}}...", 1);
            proceso.WaitForExit();

            pipe.AñadirLogAsync($"Completed {{{nombre}}}... {(proceso.ExitCode == 0 ? "#&ok" : "#&warn")} (ExitCode: {proceso.ExitCode})", 1);
            exitCode = proceso.ExitCode;
        }
        catch (Exception ex)
        {
            if (iniciado)
                pipe.AñadirLogAsync($"Running {{{nombre}}}... #&err", 1);
            else
                pipe.AñadirLogAsync($"Start {{{nombre}}}... #&err", 1);

            pipe.AñadirLogAsync($"#&ex{ex.Message}");
            return false;
        }
        return true;
    }

    /// <summary>
    /// A directory that does not exist counts as success; with recursivo false, Directory.Delete
    /// throws on a non-empty directory and the step is logged as warn.
    /// </summary>
    public void BorrarDirectorio(string nombre, bool recursivo, ref bool ok)
    {
        pipe.AñadirLogAsync($"Delete directory {{{nombre}}}...");
        try
        {
            if (Directory.Exists(nombre))
                Directory.Delete(nombre, recursivo);
            pipe.AñadirLogAsync($"Delete directory {{{nombre}}}... #&ok", 1);
        }
        catch (Exception ex)
        {
            pipe.AñadirLogAsync($"Delete directory {{{nombre}}}... #&warn", 1);
            pipe.AñadirLogAsync($"#&ex{ex.Message}");
            ok = false;
        }
    }
    /// <summary>
    /// A file that does not exist is treated as already deleted and logged as ok.
    /// </summary>
    public void BorrarArchivo(string nombre, ref bool ok)
    {
        pipe.AñadirLogAsync($"Delete file {{{nombre}}}...");
        try
        {
            if (File.Exists(nombre))
                File.Delete(nombre);
            pipe.AñadirLogAsync($"Delete file {{{nombre}}}... #&ok", 1);
        }
        catch (Exception ex)
        {
            pipe.AñadirLogAsync($"Delete file {{{nombre}}}... #&warn", 1);
            pipe.AñadirLogAsync($"#&ex{ex.Message}");
            ok = false;
        }
    }

    public void RenombrarArchivo(string nombreAntiguo, string nombreNuevo, ref bool ok)
    {
        pipe.AñadirLogAsync($"Rename file {nombreAntiguo} to {nombreNuevo}...");
        try
        {
            // The overwrite flag replaces an existing file at nombreNuevo instead of failing.
            File.Move(nombreAntiguo, nombreNuevo, true);
            pipe.AñadirLogAsync($"Rename file {nombreAntiguo} to {nombreNuevo}... #&ok", 1);
        }
        catch (Exception ex)
        {
            pipe.AñadirLogAsync($"Rename file {nombreAntiguo} to {nombreNuevo}... #&warn", 1);
            pipe.AñadirLogAsync($"#&ex{ex.Message}");
            ok = false;
        }
    }
    public void CopiarArchivo(string nombreAntiguo, string nombreNuevo, ref bool ok)
    {
        pipe.AñadirLogAsync($"Copy file {nombreAntiguo} to {nombreNuevo}...");
        try
        {
            // Overwrites nombreNuevo if it already exists; the source file is kept.
            File.Copy(nombreAntiguo, nombreNuevo, true);
            pipe.AñadirLogAsync($"Copy file {nombreAntiguo} to {nombreNuevo}... #&ok", 1);
        }
        catch (Exception ex)
        {
            pipe.AñadirLogAsync($"Copy file {nombreAntiguo} to {nombreNuevo}... #&warn", 1);
            pipe.AñadirLogAsync($"#&ex{ex.Message}");
            ok = false;
        }
    }


    /// <summary>
    /// These wrappers let callers send their own messages on the same pipe connection as the batch
    /// steps.
    /// </summary>
    public void AñadirLogAsync(string linea, byte reemplazar)
        => pipe.AñadirLogAsync(linea, reemplazar);
    public void AñadirLogAsync(string linea)
        => pipe.AñadirLogAsync(linea);

    public void QuitarLogAsync(byte reemplazar)
        => pipe.QuitarLogAsync(reemplazar);

    public void VerMensajeSync(string mensaje)
        => pipe.VerMensajeSync(mensaje);
    public void EstadoAsync(int tam)
        => pipe.EstadoAsync(tam);
    public void FinUsuario()
        => pipe.FinUsuario();
}
