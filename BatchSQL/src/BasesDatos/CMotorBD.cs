/*
 * Keeps one SQLite connection for derived engines and opens it only when it is first needed.
 * GetComando opens the connection from strConn, trying up to ten times 400 ms apart, and returns
 * commands bound to it. Desconectar disposes the connection and sets it to null. Dispose runs
 * Desconectar once, guarded by a closed flag, but GetComando checks only the connection, so a
 * later call still opens a new one.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace BatchSQL.BasesDatos
{
    internal abstract class CMotorBD : IDisposable
    {
        protected SqliteConnection? conDB;
        /// <summary>
        /// Derived classes must set this before the first GetComando.
        /// </summary>
        protected string strConn = "";

        private bool cerrado = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!cerrado)
                if (disposing) Desconectar();

            cerrado = true;
        }

        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private void Conectar()
        {
            if (conDB != null) Desconectar();

            for (byte i = 0; i < 10; i++)
            {
                conDB = new SqliteConnection(strConn);

                try
                {
                    conDB.Open();
                }
                catch (Exception ex)
                {
                    // A failed Open leaves an object that cannot be used, so it is disposed and
                    // cleared before the next try. Tries 0 to 8 wait 400 ms each. Try 9 rethrows
                    // with a [SQLite] prefix, so a failing open waits about 3.6 s in all before it
                    // throws.
                    Desconectar();
                    
                    if (i == 9)
                        throw new Exception("[SQLite] " + ex.Message);
                    else
                    {
                        Thread.Sleep(400);
                        continue;
                    }
                }

                return;
            }
            
            throw new TimeoutException();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void Desconectar()
        {
            if (conDB != null)
            {
                try
                {
                    conDB.Dispose();
                }
                finally
                {
                    conDB = null;
                }
            }
        }

        public SqliteCommand GetComando()
        {
            // A connection is opened only when none is held, so every command shares it until
            // Desconectar runs.
            if (conDB == null) Conectar();

            return conDB?.CreateCommand() ?? throw new Exception("CreateCommand null");
        }
    }
}
