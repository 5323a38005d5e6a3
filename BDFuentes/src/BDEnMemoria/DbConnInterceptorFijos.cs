using GEnums;
using Globales;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System;
using System.Data.Common;

namespace BDFuentes.BDEnMemoria
{
    /// <summary>
    /// interceptor para la conexión a la base de datos de los datos del impacto de fuentes
    /// </summary>
    /// <param name="cifrado">true si la base de datos está cifrado</param>
    internal class DbConnInterceptorFijos(bool cifrado): DbConnectionInterceptor
    {
        /// <summary>
        /// Invariant culture, so the NOCASE collation registered below orders text the same way on
        /// any machine locale.
        /// </summary>
        private static readonly System.Globalization.CompareInfo cmpInfo = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;

        /// <summary>
        /// indica si la base de datos está cifrada
        /// </summary>
        private bool bdCifrada = cifrado;

        /// <summary>
        /// Realización de la conexión a la base de datos
        /// </summary>
        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
        {
            using (var cmd = connection.CreateCommand())
                {
                cmd.CommandText = (bdCifrada)? $"PRAGMA key = '{BasesDatos.CMotorBD.GetPassSQL()?.Replace("'", "''")}'; " : "";
                    // Journaling and synchronous writes are off and temp data stays in memory.
                    // This favours speed over durability, which fits a store held in memory.
                    cmd.CommandText += "PRAGMA journal_mode=OFF; PRAGMA count_changes=OFF; PRAGMA synchronous=OFF; PRAGMA temp_store=memory;";
                    cmd.ExecuteNonQuery();
                }

            ((SqliteConnection)connection).CreateCollation("NOCASE", (x, y) => (x == y) ? 0 :
                                                                               (x == null) ? -1 :
                                                                               (y == null) ? 1 :
                                                                               cmpInfo.Compare(x, y, System.Globalization.CompareOptions.IgnoreCase));
            // By this point the key and the NOCASE collation are in place, so every query made
            // after the open finds them.
            base.ConnectionOpened(connection, eventData);
        }
    }
}
