using System;
using Microsoft.Data.Sqlite;

namespace ConversionesDatosV3.BasesDatos;

/// <summary>
/// Plain reads on the user database (userdata/aire.db), where the ECOINVENT_ID table lives; the
/// connection opens on the first query and closes with Dispose.
/// </summary>
internal class CSQLite : IDisposable
{
    SqliteConnection conexion;

    /// <summary>
    /// The first column of the first row, null when there is none. False when the query fails.
    /// </summary>
    public bool SQLSelectEscalar(string sql, ref long? valor)
    {
        try
        {
            if (conexion == null)
            {
                conexion = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = ".\\userdata\\aire.db", Mode = SqliteOpenMode.ReadOnly }.ToString());
                conexion.Open();
            }
            using SqliteCommand cmd = conexion.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            valor = o == null || o is DBNull ? null : Convert.ToInt64(o);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public void Dispose()
    {
        conexion?.Dispose();
        conexion = null;
    }
}
