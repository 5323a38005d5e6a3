using DataSetsBase.Ecoinvent;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
#pragma warning disable IDE1006, CS1591, CA1811

namespace BasesDatos.EF.Ecoinvent;

using Ecoinvent = DataSetsBase.Ecoinvent.Ecoinvent;

/// <summary>
/// Runs on each connection a context opens; cifrado selects the encrypted-file setup and also
/// decides whether the custom SQL function and collation are registered.
/// </summary>
class DbConnInterceptorFijos : DbConnectionInterceptor
{
	bool cifrado;
	public DbConnInterceptorFijos(bool cifrado) { this.cifrado = cifrado; }
	readonly static System.Globalization.CompareInfo cmpInfo = CultureInfo.InvariantCulture.CompareInfo;
	public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
	{
		using (var command = connection.CreateCommand())
		{
			if (cifrado)
			{
				command.CommandText = "PRAGMA cipher = 'sqlcipher'; PRAGMA legacy=4; PRAGMA legacy_page_size=16384;";
				command.ExecuteNonQuery();
				// Single quotes in the key are doubled so the key stays a single SQL string
				// literal.
				command.CommandText = "PRAGMA key = '" + CMotorBD.GetPassSQL()?.Replace("'", "''") + "';";
				command.ExecuteNonQuery();
			}

			// Turns off journaling, sync and change counting and keeps temporary data in memory.
			command.CommandText += "PRAGMA journal_mode=OFF; PRAGMA count_changes=OFF; PRAGMA synchronous=OFF; PRAGMA temp_store=memory;";
			// Page size is set only for the plain file; the encrypted one gets legacy_page_size
			// above.
			command.CommandText += cifrado ? "" : "PRAGMA page_size=32768;";

			command.ExecuteNonQuery();
		}
		// Only plain-file connections get these overrides, so NOCASE columns in the encrypted file
		// use SQLite's built-in NOCASE. The replacement collation puts null before any string and
		// otherwise compares case-insensitively with invariant-culture rules.
		if (!cifrado)
		{
			((SqliteConnection)connection).CreateFunction<string, string, bool>(
				"like", Like2);
			((SqliteConnection)connection).CreateCollation("NOCASE", (string x, string y) => ReferenceEquals(x, y) ? 0 :
				x == null ? -1 :
				y == null ? 1 :
				cmpInfo.Compare(x, y, CompareOptions.IgnoreCase));
		}

		base.ConnectionOpened(connection, eventData);
	}

	/// <summary>
	/// Implements SQL LIKE with the pattern first: % becomes .*, _ becomes one character,
	/// everything else is escaped, and the whole string must match. Example: "ab%" gives "^ab.*$",
	/// which matches "ABC" because case is ignored. Singleline lets % span newlines. A null on
	/// either side gives false.
	/// </summary>
	[DbFunction("like")]
	public static bool Like2(string match, string str)
	{
		if (match == null || str == null)
		{
			return false;
		}
		string patron = "^" + Regex.Escape(match).Replace("%", ".*").Replace("_", ".") + "$";
		return Regex.IsMatch(str, patron, RegexOptions.IgnoreCase | RegexOptions.Singleline);
	}
}
/// <summary>
/// For each version key, the two dictionaries hold either two open contexts (local files) or null
/// in both (available online). Entries are added to and removed from both dictionaries together.
/// </summary>
internal class CEcoinvent : IDisposable
{
	internal Dictionary<uint, DBContext> Ctx { get; private set; } = [];
	internal Dictionary<uint, DBContextCifrado> CtxC { get; private set; } = [];

	#region [IDisposable]
	private bool disposedValue;
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				// Entries are disposed and then removed one at a time; null online markers are
				// simply removed.
				while (Ctx.Count > 0)
				{
					Ctx.First().Value?.Dispose();
					Ctx.Remove(Ctx.First().Key);
				}
				while (CtxC.Count > 0)
				{
					CtxC.First().Value?.Dispose();
					CtxC.Remove(CtxC.First().Key);
				}
			}
			disposedValue = true;
		}
	}
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
	#endregion

	/// <summary>
	/// Stops at the first version whose files exist but fail to open. Versions lacking either file
	/// count as success and stay absent.
	/// </summary>
	public bool Iniciar()
	{
		foreach (uint d in GEnums.VersionEcoinvent.GetLista())
		{
			if (!Iniciar(d))
			{
				return false;
			}
		}
		return true;
	}

	public bool Iniciar(uint version)
	{
		// A version that is already present, local or marked online, is left as is. Both files
		// must exist: version 255 looks for .\dbdata\ecoinvent0000ff.db and
		// .\dbdata\ecoinventc0000ff.db.
		if (!Ctx.ContainsKey(version))
		{
			if (File.Exists($".\\dbdata\\ecoinvent{version:x6}.db"))
			{
				if (File.Exists($".\\dbdata\\ecoinventc{version:x6}.db"))
				{
					DBContext? ctx = null;
					DBContextCifrado? ctxC = null;
					try
					{
						ctx = new DBContext(online: true, version);
						ctxC = new DBContextCifrado(online: true, version);
						// Creating a context does not open its file; these queries force a
						// connection, so a file that cannot be opened or read fails here, inside
						// the catch, rather than on first use.
						ctx.EcoinventIds.Any();
						ctxC.Ecoinvent.Any();
					}
					catch (Exception ex)
					{
						// Both contexts are disposed on failure so no half-opened version is kept;
						// the caller gets false and the user sees a warning.
						ctx?.Dispose();
						ctxC?.Dispose();
						Aviso(ex.Message);
						return false;
					}
					Ctx.Add(version, ctx);
					CtxC.Add(version, ctxC);
				}
			}
		}
		return true;
	}

	/// <summary>
	/// The message box is kept out of Iniciar, so starting needs no window library until a
	/// version fails.
	/// </summary>
	private static void Aviso(string msj) => GMsj.MsgBox.Ver(msj, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);

	/// <summary>
	/// Drops null online markers so SetDominio checks those versions again; open local contexts
	/// stay.
	/// </summary>
	public void SetDominioLocal()
	{
		foreach (uint d in GEnums.VersionEcoinvent.GetLista())
		{
			if (Ctx.TryGetValue(d, out DBContext? value) && value == null)
			{
				Ctx.Remove(d);
			}
			if (CtxC.TryGetValue(d, out DBContextCifrado? valueC) && valueC == null)
			{
				CtxC.Remove(d);
			}
		}
	}
	/// <summary>
	/// Disposes and removes both contexts of a version; for an online marker the null values are
	/// only removed.
	/// </summary>
	public void CerrarBD(uint version)
	{
		if (Ctx.TryGetValue(version, out DBContext? ctx))
		{
			ctx?.Dispose();
			Ctx.Remove(version);
			CtxC[version]?.Dispose();
			CtxC.Remove(version);
		}
	}

	/// <summary>
	/// Meant to run after Iniciar. Each version still missing locally is checked online under a key
	/// such as 0000ff/CEcoinventSetDominio, and a positive answer stores null in both dictionaries.
	/// Any exception shows a warning and returns false, keeping markers already added for earlier
	/// versions.
	/// </summary>
	public bool SetDominio(CBaseDatos bd)
	{
		SetDominioLocal();
		foreach (uint d in GEnums.VersionEcoinvent.GetLista())
		{
			if (!Ctx.ContainsKey(d))
			{
				try
				{
					if (bd.Online.Get($"{d:x6}/{nameof(CEcoinvent)}{nameof(SetDominio)}", out bool existe, null))
					{
						if (existe)
						{
							Ctx.Add(d, null!);
							CtxC.Add(d, null!);
						}
					}
				}
				catch (Exception ex)
				{
					GMsj.MsgBox.Ver(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Returns whether the version can be used at all. online is true only for a null (remote)
	/// entry; it is false for local files and for absent versions.
	/// </summary>
	public bool EstaListo(uint version, out bool online)
	{
		if (Ctx.TryGetValue(version, out DBContext? context))
		{
			online = context == null;
			return true;
		}
		online = false;
		return false;
	}
}
/// <summary>
/// Context over the plain read-only file; queries are never tracked and thread-safety checks are
/// off.
/// </summary>
internal class DBContext : TablasDBContext
{
	private readonly string strConn;

	/// <summary>
	/// ClearAllPools closes the pooled connections of every SQLite connection string in the
	/// process, not only this context's, so the file is released on dispose.
	/// </summary>
	public override void Dispose()
	{
		SqliteConnection.ClearAllPools();
		base.Dispose();
	}

	public DBContext(bool online, uint version)
	{
		strConn = new SqliteConnectionStringBuilder
		{
			DataSource = $".\\dbdata\\ecoinvent{version:x6}.db",
			Mode = SqliteOpenMode.ReadOnly
		}.ToString();
		ChangeTracker.LazyLoadingEnabled = false;
		ChangeTracker.AutoDetectChangesEnabled = false;
	}

	protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
	{
		optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
		optionsBuilder.EnableThreadSafetyChecks(false);
		optionsBuilder.AddInterceptors(new DbConnInterceptorFijos(false));
		optionsBuilder.UseSqlite(strConn);
	}

	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		// un UPR pertenece SIEMPRE a un flujo, si se borra el flujo se borran los UPR
		// pero al borrar un UPR no se puede borrar el flujo
		modelBuilder.Entity<UPR>()
			.HasOne(fk => fk.EcoinventIdNav)
			.WithMany(fk => fk.UPR_FK)
			.HasForeignKey(fk => fk.IdDataset)
			.OnDelete(DeleteBehavior.Cascade);
		// A UPR also belongs to a flow through IdFlujo, with the same cascade rule.
		modelBuilder.Entity<UPR>()
			.HasOne(fk => fk.NavFlujo)
			.WithMany(fk => fk.UPRIdFlujo_FK)
			.HasForeignKey(fk => fk.IdFlujo)
			.OnDelete(DeleteBehavior.Cascade);

		base.OnModelCreating(modelBuilder);
	}
}
internal class DBContextCifrado : TablasDBContextC
{
	public override void Dispose()
	{
		SqliteConnection.ClearAllPools();
		base.Dispose();
	}
	private readonly string strConn;

	public DBContextCifrado(bool online, uint version)
	{
		// Initialises the SQLitePCL native provider before any connection of this context opens.
		SQLitePCL.Batteries_V2.Init();
		strConn = new SqliteConnectionStringBuilder
		{
			DataSource = $".\\dbdata\\ecoinventc{version:x6}.db",
			Mode = SqliteOpenMode.ReadOnly
		}.ToString();
		ChangeTracker.LazyLoadingEnabled = false;
		ChangeTracker.AutoDetectChangesEnabled = false;
	}

	protected override void OnConfiguring(DbContextOptionsBuilder options)
	{
		options.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
		options.EnableThreadSafetyChecks(false);
		options.AddInterceptors(new DbConnInterceptorFijos(true));
		options.UseSqlite(strConn);
	}

	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		// Comparisons on these text columns use SQLite's own NOCASE, since the interceptor
		// registers no replacement for encrypted connections.
		modelBuilder.UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Nombre).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Synonyms).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Comment).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Technology).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.ActivityStart).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.ActivityEnd).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.ProductoInfo).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Geography).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.SamplingProcedure).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Extrapolations).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.ProductoReferencia).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.TimePeriod).UseCollation("NOCASE");
		modelBuilder.Entity<Ecoinvent>().Property(a => a.Allocation).UseCollation("NOCASE");

		modelBuilder.Entity<Categoria>().Property(a => a.Nombre).UseCollation("NOCASE");
		modelBuilder.Entity<Ubicacion>().Property(a => a.Nombre).UseCollation("NOCASE");
		base.OnModelCreating(modelBuilder);
	}

}
