/*
 * Checks whether a chosen database is usable and compacts the local one. Comprobar first points
 * the shared CBaseDatos at a domain. Then, holding its lock, it either asks the server for its
 * state and any pending alert, or checks that the local counters table has a row. Vacuum acts only
 * on the local SQLite file. Both Comprobar and Vacuum work between WaitLock and ReleaseLock on the
 * shared object.
 */
using BasesDatos.EF.Aire;
using DataSetsBase.Base;
using GMsj;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using Configuracion = DataSetsBase.Base.Configuracion;

namespace BasesDatos.IniciarAire
{
	internal class CEstado(CBaseDatos bd)
	{
		private readonly CBaseDatos bd = bd;

		public bool EsSQLServer() => bd.EsOnline();

		public string GetBD() => bd.Dominio;

		public void SetDominio(string dominio, bool externo) => bd.SetDominio(dominio, externo);

		/// <summary>
		/// Returns false when the domain can't be set, when an alert with text is shown, or on an
		/// exception. Otherwise it returns the server's answer online, or offline whether the
		/// counters table has any row.
		/// </summary>
		public bool Comprobar(string dominio, bool externo, CancellationTokenSource? ts)
		{
			if (!bd.SetDominio(dominio, externo))
			{
				return false;
			}
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					if (bd.Online.Get("CEstadoComprobar", out ok, ts))
					{   //Se comprueba si hay nuevas alertas
						// Alerts are asked for only when the server answered that the database is
						// usable.
						if (ok && bd.Online.Get("CEstadoComprobarAlertas", out Alertas alertas))
						{
							string s = "[" + alertas.Fecha.ToString() + "]  " + alertas.Mensaje + "\n\n";
							// An empty message means there is no alert, so ok stays true.
							if (!string.IsNullOrEmpty(alertas.Mensaje))
							{
								// This path returns early, so the lock is released here, before
								// the alert is shown.
								bd.ReleaseLock();
								VerAlerta(s);
								return false;
							}
							ok = true;
						}
					}
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					ok = c.Contadoress.AsNoTracking().Any();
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
		/// The message box is kept out of Comprobar, so the local check needs no window library.
		/// </summary>
		private static void VerAlerta(string s) => MsgBox.Ver(s, "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);

		public void Vacuum()
		{
			bd.WaitLock();
			try
			{
				if (!bd.EsOnline())
				{
					using DBContext c = bd.Sqlite.GetContext();
					// Rebuilds the SQLite file to reclaim free pages. Online nothing is run.
					c.Database.ExecuteSqlRaw("VACUUM");
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return;
			}
			bd.ReleaseLock();
		}
	}
}
