/*
 * Works on the users table: login, language, and the user list. Login and language go to the
 * server or to the local SQLite database, depending on whether the shared CBaseDatos is online.
 * Guardar, Borrar and GetLista act only online; offline they return false without touching
 * anything. Each method holds the shared lock while it reaches the data.
 */
using BasesDatos.EF.Aire;
using BasesDatos.ModelosSesion;
using DataSetsBase.Base;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BasesDatos.Sesion
{
	internal class CUsuario(CBaseDatos bd)
	{
		private readonly CBaseDatos bd = bd;

		public byte? LeerIdioma()
		{
			byte? idioma = null;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// If the server call fails, idioma stays null. A stored null also gives null.
					if (bd.Online.Get("CUsuarioLeerIdioma", out byte? id))
					{
						idioma = id;
					}
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					// Offline, the language comes from the first user row, the one GuardarIdioma
					// writes. An empty table throws, and the method returns null.
					idioma = c.Usuarios.AsNoTracking().First().Idioma;
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return null;
			}
			bd.ReleaseLock();
			return idioma;
		}

		public bool Guardar(Usuario usr)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// The result is the server's answer to the Put. Offline it stays false.
					if (bd.Online.Put("CUsuarioGuardar", [usr])) { ok = true; }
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

		public bool Borrar(ushort idUsuario)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					if (bd.Online.Put("CUsuarioBorrar", [idUsuario])) { ok = true; }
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

		public bool GetLista(out List<Usuario> dt)
		{
			bool ok = false;
			dt = null;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// The result is true only when the server answered. dt keeps whatever Get
					// assigned.
					if (bd.Online.Get("CUsuarioGetLista", out dt)) { ok = true; }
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
		/// Stores the language of the connected user: online on the server, offline in the first
		/// user row, the one LeerIdioma reads.
		/// </summary>
		public void GuardarIdioma(byte idioma)
		{
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					bd.Online.Put("CUsuarioGuardarIdioma", [idioma]);
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					var usr = c.Usuarios.First();
					usr.Idioma = idioma;
					c.SaveChanges();
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return;
			}
			bd.ReleaseLock();
		}

		/// <summary>
		/// True when login and password match a user, who is then given in idUsuario and
		/// tipoUsuario. Online, a user already connected elsewhere is refused too.
		/// </summary>
		public bool Conectar(string usuario, string pass, ref ushort? idUsuario, ref GEnums.TipoUsuario tipoUsuario)
		{
			ConectarUsuario con = null;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// con is reset on a failed Post, so a partial result can't count as a login.
					if (!bd.Online.Post("CUsuarioConectar", out con, usuario, pass))
					{
						con = null;
					}
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					// The Login and Password columns are compared with the given strings. No
					// matching row gives null.
					con = c.Usuarios.AsNoTracking().Where(x => x.Login == usuario && x.Password == pass)
						.Select(x => new ConectarUsuario { Id = x.Id, Tipo = x.Tipo, Usuario = x.Login }).FirstOrDefault();
				}
			}
			catch (Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return false;
			}
			bd.ReleaseLock();
			// A missing result or a missing Id means the login is refused, and the ref arguments
			// keep the caller's values.
			if (con?.Id is null)
			{
				return false;
			}
			idUsuario = con.Id;
			tipoUsuario = con.Tipo;
			return true;
		}
	}
}
