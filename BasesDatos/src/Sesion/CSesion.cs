/*
 * Tracks whether the previous run closed cleanly, and keeps the local configuration.
 * ComprobarCierreYVersion, at start, reads the clean-close flag and the stored version from the
 * local counters row, then clears the flag. Cerrar sets the flag again, but only offline and while
 * FactoresCorregidos is true. A run that never reaches Cerrar therefore leaves the flag false for
 * the next start. The configuration methods open their own CSQLite instead of bd.Sqlite, so they
 * use the local file even when the shared database is online.
 */
using BasesDatos.EF.Aire;
using BasesDatos.ModelosSesion;
using DataSetsBase.Base;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data.Common;
using System.Linq;
using static BasesDatos.ModelosSesion.ComprobarCierreYVersion;
using Configuracion = DataSetsBase.Base.Configuracion;

namespace BasesDatos.Sesion
{
	internal class CSesion
	{
		/// <summary>
		/// Whether the previous run closed cleanly, as ComprobarCierreYVersion read it.
		/// </summary>
		private bool cierreOK = false;
		/// <summary>
		/// Set when the start check finds a clean close, or from outside. Cerrar records a clean
		/// close only while it is true.
		/// </summary>
		public bool FactoresCorregidos { get; set; } = false;

		private readonly CBaseDatos bd;

		internal CSesion(CBaseDatos padre)
		{
			bd = padre;
		}

		public void Cerrar()
		{
			bd.WaitLock();
			// Online nothing is written, and the lock is simply released.
			if (!bd.EsOnline() && FactoresCorregidos)
			{
				try
				{
					using DBContext c = bd.Sqlite.GetContext();
					var cfg = c.Contadoress.First();
					cfg.CierreOk = true;
					c.SaveChanges();
				}
				catch (System.Exception e)
				{
					CSQLite.ExMsj(e, bd);
					return;
				}
			}
			bd.ReleaseLock();
		}

		public bool GetCierreOK()
		{
			return cierreOK;
		}

		// 0-> No sale de la aplicación, 1->Error, 2->Versiones Erróneas
		public byte ComprobarCierreYVersion(string versionAire)
		{
			// Returns 0 when versionAire equals the stored version, 2 when they differ and 1 on an
			// exception. For example, a stored "3" checked against "4" gives 2. It always reads
			// the local database, even when the session is online.
			bd.WaitLock();
			ComprobarCierreYVersion ret;
			try
			{
				using (DBContext c = bd.Sqlite.GetContext())
				{
					// The values are read untracked first, so they are captured before the row is
					// changed below.
					var cfg = c.Contadoress.AsNoTracking()
						.Select(x => new ComprobarCierreYVersion { CierreOK = x.CierreOk, Version = x.Version }).First();
					cierreOK = cfg.CierreOK;
					if (cfg.CierreOK) { FactoresCorregidos = true; }
					// A tracked load is needed to clear CierreOk. Until Cerrar sets it again, a
					// crash shows up at the next start.
					var cons = c.Contadoress.First();
					cons.CierreOk = false;
					c.SaveChanges();
					ret = cfg;
				}
				bd.ReleaseLock();
				// The version is compared after the lock is released, using the values captured
				// above.
				return versionAire == ret.Version ? (byte)0 : (byte)2;
			}
			catch (System.Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return 1;
			}
		}

		public bool ComprobarVersion(string versionAire)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// If the server call fails, ok stays false.
					if (bd.Online.Get("CSesionComprobarVersion", out ComprobarCierreYVersion version))
					{
						ok = versionAire == version.Version;
					}
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					var ver = c.Contadoress.AsNoTracking()
						.Select(x => new ComprobarCierreYVersion { CierreOK = x.CierreOk, Version = x.Version }).First();
					ok = versionAire == ver.Version;
				}
			}
			catch (System.Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return false;
			}
			bd.ReleaseLock();
			return ok;
		}

		public bool LeerConfiguración(out Configuracion conf)
		{
			bool ok = false;
			// conf is null on failure. On success it holds the first configuration row, untracked.
			conf = null;
			bd.WaitLock();
			try
			{
				using (CSQLite cs = new())  //Si es SQLServer la primera vez, habrá que copiar la bd de SQLite con la Configuración
				{
					using DBContext c = cs.GetContext();
					conf = c.Configuraciones.AsNoTracking().First();
					ok = true;
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return false;
			}
			bd.ReleaseLock();
			return ok;
		}

		/// <summary>
		/// Stores the chosen domain in the local configuration, so the next login offers it first.
		/// </summary>
		public void GuardarConfiguraciónBD(string baseDatos)
		{
			bd.WaitLock();
			try
			{
				using CSQLite cs = new();
				using DBContext c = cs.GetContext();
				var conf = c.Configuraciones.First();
				conf.BaseDatos = baseDatos;
				c.SaveChanges();
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return;
			}
			bd.ReleaseLock();
		}

		public bool GuardarConfiguraciónExt(Configuracion conf)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				using (CSQLite cs = new())  //Si es SQLServer la primera vez, habrá que crear una bd SQLite con la Configuración
				{
					using DBContext c = cs.GetContext();
					// Idx is forced to 1 and BaseDatos is copied from the stored row. Update then
					// overwrites that row but keeps the domain saved by GuardarConfiguraciónBD.
					conf.Idx = 1;
					conf.BaseDatos = c.Configuraciones.AsNoTracking().First().BaseDatos;
					c.Configuraciones.Update(conf);
					c.SaveChanges();
					ok = true;
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return false;
			}
			bd.ReleaseLock();
			return ok;
		}
	}
}
