/*
 * Applies script.sql to the SQLite database in one pass. It reads the current version from
 * contadores, executes the script's CRLF-terminated lines one by one, writes the new version and
 * commits. A single command obtained from CSQLite is reused for every step, and after
 * AñadirTransaccion its Transaction is what the later steps roll back or commit. Each step logs
 * its start and outcome through the shared helper. Any failure after the version check rolls back
 * if possible, disposes the command and returns false. If the stored version already equals the
 * requested one, nothing runs and the result is true.
 */
using BatchSQL.BasesDatos;
using BuscarActualizacion;
using System.Text;
using System.Windows;

namespace BatchSQL;

/// <summary>
/// Keeps only the helper passed in; every log line, status update and message box goes through it.
/// </summary>
internal class CBaseDatos(CBatchHelper helper)
{
    private readonly CBatchHelper helper = helper;

    public bool EjecutarScriptSQL(string versionNueva)
    {
        // The connection wrapper is disposed whichever way the method leaves, after the command
        // has been disposed in the branches below.
        using (var sqlite = new CSQLite(helper))
        {
            // Number of CRLF pairs found by the counting pass. It also serves as the total in
            // progress messages, so it keeps whatever value counting reached if that pass fails.
            int maxlen = 0;
            Microsoft.Data.Sqlite.SqliteCommand? myCommand = null;
            try
            {
                helper.AñadirLogAsync(CTraductor.Cadena("log12"));
                
                myCommand = sqlite.GetComando();

                myCommand.CommandText = "SELECT version FROM contadores WHERE idx = 1";

                // ExecuteScalar yields null when there is no row with idx 1. That never equals a
                // non-null versionNueva, so the script still runs.
                string? versionActual = (string?)myCommand.ExecuteScalar();

                if (versionActual == versionNueva)
                {
                    // The message "s" marks the already-up-to-date case. The catch below tells it
                    // apart from real errors by that text and returns true without changing the
                    // database.
                    throw new Exception("s");
                }

                // From here on, the rollback and commit steps inspect myCommand.Transaction; the
                // version query above runs before it is attached.
                sqlite.AñadirTransaccion(myCommand);

                helper.AñadirLogAsync(CTraductor.Cadena("log12") + "#&ok", 1);
            }
            catch (Exception exception)
            {
                try
                {
                    myCommand?.Dispose();
                }
                catch
                {
                }
                myCommand = null;

                if (exception.Message != "s")
                {
                    helper.AñadirLogAsync(CTraductor.Cadena("log12") + "#&err", 1);
                    helper.AñadirLogAsync("#&ex" + exception.Message);
                    helper.VerMensajeSync("[SQL 1] " + exception.Message);
                    return false;
                }

                helper.AñadirLogAsync(CTraductor.Cadena("log12") + "#&ok", 1);

                return true;
            }

            if (File.Exists("script.sql"))
            {
                try
                {
                    // Cálculo del número de líneas

                    try
                    {
                        helper.AñadirLogAsync(CTraductor.Cadena("log13"));

                        using (TextReader tr = new StreamReader("script.sql", Encoding.UTF8))
                        {
                            int caracter;

                            // A line is counted only at a CR immediately followed by LF; a lone CR
                            // or LF is not counted. For "A;\r\nB;\r\n", maxlen ends at 2.
                            do
                            {
                                caracter = tr.Read();

                                if (caracter == '\r')
                                    if (tr.Peek() == '\n')
                                        maxlen += 1;

                            } while (caracter != -1);

                            // The total goes out negated, while the execution loop later sends
                            // positive line numbers to the same method.
                            helper.EstadoAsync(-maxlen);
                        }

                        helper.AñadirLogAsync(CTraductor.Cadena("log13") + "#&verde" + maxlen.ToString(), 1);
                    }
                    catch (Exception exc)
                    {
                        // A failed count only warns, and execution still goes ahead with whatever
                        // maxlen had reached.
                        helper.AñadirLogAsync(CTraductor.Cadena("log13") + "#&warn", 1);
                        helper.AñadirLogAsync("#&ex" + exc.Message);
                        helper.VerMensajeSync("[SQL 2] " + exc.Message);
                    }

                    // Ejecución

                    try
                    {
                        helper.AñadirLogAsync(CTraductor.Cadena("log14"));

                        // The second pass reopens the file from the start and builds each
                        // statement character by character until a CRLF ends it.
                        using (TextReader tr = new StreamReader("script.sql", Encoding.UTF8))
                        {
                            int caracter;
                            int num_linea = 1;
                            string linea = "";

                            helper.AñadirLogAsync(CTraductor.Cadena("log14") + "#&ok", 1);

                            helper.AñadirLogAsync(CTraductor.Cadena("log15") + "0" + " / " + maxlen.ToString());

                            // Time of the last progress message, so progress is logged at most
                            // about every 500 ms while statements run.
                            DateTime dt_a = DateTime.Now;

                            do
                            {
                                caracter = tr.Read();

                                if (caracter == -1)
                                    break;

                                if (caracter == '\r' && tr.Peek() == '\n')
                                {
                                    tr.Read();

                                    helper.EstadoAsync(num_linea);
                                    num_linea += 1;
                                    // Ejecuta una sentencia SQL

                                    if (linea.Trim().Length != 0)
                                    {
                                        myCommand.CommandText = linea;

                                        try
                                        {
                                            if ((DateTime.Now - dt_a).TotalMilliseconds > 500)
                                            {
                                                helper.AñadirLogAsync(CTraductor.Cadena("log15") + (num_linea - 1).ToString() + " / " + maxlen.ToString(), 1);
                                                dt_a = DateTime.Now;
                                            }

                                            myCommand.ExecuteNonQuery();

                                        }
                                        catch (Exception exc)
                                        {
                                            helper.AñadirLogAsync(CTraductor.Cadena("log15") + "#&err " + CTraductor.Cadena("String5") + (num_linea - 1).ToString(), 1);
                                            helper.AñadirLogAsync("#&ex" + exc.Message);
                                            helper.VerMensajeSync("[SQL 3] " + CTraductor.Cadena("String5") + (num_linea - 1).ToString() + ": " + exc.Message);
                                            // This exception type carries a statement failure that
                                            // has already been logged. The rethrow below lets it
                                            // skip the generic read-error logging and reach the
                                            // outer catch, which rolls back and returns false.
                                            throw new NotImplementedException();
                                        }

                                        // Reset only after a non-empty statement. A
                                        // whitespace-only line leaves its whitespace in linea,
                                        // where it becomes harmless leading whitespace of the next
                                        // statement.
                                        linea = "";
                                    }
                                }
                                else
                                {
                                    linea += (char)caracter;
                                }
                            } while (caracter != -1);

                            helper.AñadirLogAsync(CTraductor.Cadena("log15") + "#&verde" + maxlen.ToString() + " / " + maxlen.ToString() + " OK", 1);
                        }
                    }
                    catch (NotImplementedException)
                    {
                        throw;
                    }
                    catch (Exception exc)
                    {
                        // Reached by file read errors and other failures outside a single
                        // statement; they are logged, then rethrown to the rollback below.
                        helper.AñadirLogAsync(CTraductor.Cadena("log16"));
                        helper.AñadirLogAsync("#&ex" + exc.Message);
                        helper.VerMensajeSync("[SQL 4] " + exc.Message);
                        throw;
                    }
                }
                catch
                {
                    // Every failure in the script phase ends here: roll back if a transaction is
                    // attached, then dispose. Errors while cleaning up are swallowed, so false is
                    // still returned.
                    try
                    {
                        if (myCommand != null)
                        {
                            if (myCommand.Transaction != null)
                                myCommand.Transaction.Rollback();
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        myCommand?.Dispose();
                    }
                    catch
                    {
                    }
                    myCommand = null;

                    return false;
                }
            }

            // Nueva versión

            try
            {
                helper.AñadirLogAsync(CTraductor.Cadena("log17"));

                // With no WHERE clause, every row of contadores receives the new version. The
                // value is bound as a parameter on the reused command rather than written into the
                // SQL text.
                myCommand.CommandText = "UPDATE contadores SET version = $version";
                myCommand.Parameters.AddWithValue("$version", versionNueva);

                myCommand.ExecuteNonQuery();

                helper.AñadirLogAsync(CTraductor.Cadena("log17") + "#&ok", 1);
            }
            catch (Exception exception)
            {
                try
                {
                    if (myCommand != null)
                    {
                        if (myCommand.Transaction != null)
			                myCommand.Transaction.Rollback();
                    }
                }
                catch { }
                try
                {
                    myCommand?.Dispose();
                }
                catch
                {
                }
                myCommand = null;

                helper.AñadirLogAsync(CTraductor.Cadena("log17") + "#&err", 1);
                helper.AñadirLogAsync("#&ex" + exception.Message);
                helper.VerMensajeSync("[SQL 5] " + exception.Message);
                return false;
            }

            // Dar por buena la transacción

            try
            {
                helper.AñadirLogAsync(CTraductor.Cadena("log18"));

                // Commit happens only if a transaction is attached. The finally block disposes the
                // command whether the commit succeeds or fails.
                if (myCommand != null)
                {
                    if (myCommand.Transaction != null)
                        myCommand.Transaction.Commit();
                }

                helper.AñadirLogAsync(CTraductor.Cadena("log18") + "#&ok", 1);
            }
            catch (Exception exception)
            {
                try
                {
                    if (myCommand != null)
                    {
                        if (myCommand.Transaction != null)
                            myCommand.Transaction.Rollback();
                    }
                }
                catch
                {

                }

                helper.AñadirLogAsync(CTraductor.Cadena("log18") + "#&err", 1);
                helper.AñadirLogAsync("#&ex" + exception.Message);
                helper.VerMensajeSync("[SQL 6] " + exception.Message);
                return false;
            }
            finally
            {
                try
                {
                    myCommand?.Dispose();
                }
                catch
                {
                }
                myCommand = null;
            }

            // Reached only after the script, the version update and the commit have all succeeded.
            return true;
        }
    }
}
