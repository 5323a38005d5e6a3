using BasesDatos.EF.Aire;
using Microsoft.Data.Sqlite;
using System.Windows;

namespace BasesDatos;

/// <summary>
/// The local SQLite file userdata/aire.db: each GetContext is a new context that the caller
/// disposes.
/// </summary>
internal class CSQLite : IDisposable
{
	/// <summary>
	/// Extended SQLite code of a failed foreign key (SQLITE_CONSTRAINT_FOREIGNKEY).
	/// </summary>
	private const int ErrorFK = 787;

	public DBContext GetContext() => new();

	/// <summary>
	/// Releases the pooled connections, so the file is not held once the database is closed.
	/// </summary>
	public void Dispose()
	{
		SqliteConnection.ClearAllPools();
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Ends a failed access: releases the lock taken on bd and shows the error.
	/// </summary>
	public static void ExMsj(Exception ex, CBaseDatos bd)
	{
		ExMsj(ref ex, bd, false);
	}

	/// <summary>
	/// With buscarFK, a failed foreign key returns true and keeps the lock, so the caller can
	/// look up who uses the row before releasing it; any other error releases the lock, is shown
	/// and returns false. ex is left on the SQLite error when it came wrapped.
	/// </summary>
	public static bool ExMsj(ref Exception ex, CBaseDatos bd, bool buscarFK)
	{
		if (ex is not SqliteException && ex.InnerException is SqliteException)
		{
			ex = ex.InnerException;
		}
		if (buscarFK && ex is SqliteException e && e.SqliteExtendedErrorCode == ErrorFK)
		{
			return true;
		}
		bd.ReleaseLock();
		ExMsj(ex);
		return false;
	}

	/// <summary>
	/// Shows the error of an access that holds no lock.
	/// </summary>
	public static void ExMsj(Exception ex)
	{
		GMsj.MsgBox.Ver(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
	}
}
