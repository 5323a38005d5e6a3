/*
 * Concrete SQLite engine for userdata/aire.db under the working directory. The file is opened
 * read-write, so it must already exist. The engine can wrap a command in a serializable
 * transaction on the shared connection.
 */
using Microsoft.Data.Sqlite;
using System;
using System.IO;

namespace BatchSQL.BasesDatos
{
    internal class CSQLite : CMotorBD
    {
        private readonly BuscarActualizacion.CBatchHelper helper;
        private bool cerrado = false;

        public CSQLite(BuscarActualizacion.CBatchHelper helper)
        {
            this.helper = helper;
            SQLitePCL.Batteries_V2.Init();

            strConn = new SqliteConnectionStringBuilder()
            {
                DataSource = Directory.GetCurrentDirectory() + @"/userdata/aire.db",
                Mode = SqliteOpenMode.ReadWrite
            }.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (!cerrado)
            {
                if (disposing)
                {
                    // Clears the provider's connection pools, then the base disposes the
                    // connection itself.
                    SqliteConnection.ClearAllPools();
                }
            }

            cerrado = true;
            base.Dispose(disposing);
        }

        public void AñadirTransaccion(SqliteCommand comando)
        {
            // Call this after GetComando, because the transaction comes from the connection that
            // GetComando opened. With no open connection, the command's Transaction is set to
            // null.
            comando.Transaction = conDB?.BeginTransaction(System.Data.IsolationLevel.Serializable);
        }
    }
}
