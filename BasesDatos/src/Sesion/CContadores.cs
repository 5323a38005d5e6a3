/*
 * Reads and writes the first row of the Contadoress table: a stored certificate, a data string and
 * a licence number. The certificate is kept only in the local SQLite database. It is loaded as
 * PKCS#12 with a password that CMotorBD.GetPass derives from claveCert, and the loaded certificate
 * is also kept in the static comsCert. The data and licence methods go to the server when the
 * shared CBaseDatos is online, and to the local row otherwise. Each method takes the shared lock
 * before it touches any data.
 */
using BasesDatos.EF.Aire;
using BasesDatos.ModelosSesion;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace BasesDatos.Sesion
{
	internal class CContadores(CBaseDatos bd)
	{
		private readonly CBaseDatos bd = bd;

		// Clave de ejemplo: sustituir por la clave real del certificado
		private static readonly byte[] claveCert = new byte[16];

		/// <summary>
		/// Holds the certificate last loaded by LeerCertificado or GuardarCertificado. A stored
		/// null certificate leaves it unchanged.
		/// </summary>
		internal static X509Certificate2? comsCert;

		public X509Certificate2? LeerCertificado()
		{
			bd.WaitLock();
			X509Certificate2? cert;
			try
			{
				using DBContext c = bd.Sqlite.GetContext();
				// First throws on an empty table, and the catch then makes the method return null.
				var cfg = c.Contadoress.AsNoTracking().Select(x => new { x.DatosCert }).First();
				// A null blob gives null without an error. A blob that fails to load with this
				// password throws, and the method returns null.
				cert = cfg.DatosCert is null ? null : X509CertificateLoader.LoadPkcs12(cfg.DatosCert, CMotorBD.GetPass(claveCert), X509KeyStorageFlags.DefaultKeySet);
				if (cert is not null) { comsCert = cert; }
			}
			catch (System.Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return null;
			}
			bd.ReleaseLock();
			return cert;
		}

		public bool GuardarCertificado(byte[] cer)
		{
			// Null input or input shorter than two bytes is refused before the lock is taken.
			if (cer == null || cer.Length < 2) { return false; }
			bd.WaitLock();
			try
			{
				using DBContext c = bd.Sqlite.GetContext();
				var cfg = c.Contadoress.First();
				cfg.DatosCert = cer;
				c.SaveChanges();
				// The bytes are saved before they are parsed. A blob that fails to load therefore
				// stays in the row, while the method returns false.
				comsCert = X509CertificateLoader.LoadPkcs12(cer, CMotorBD.GetPass(claveCert), X509KeyStorageFlags.DefaultKeySet);
			}
			catch (System.Exception e)
			{
				CSQLite.ExMsj(e, bd);
				return false;
			}
			bd.ReleaseLock();
			return true;
		}

		/// <summary>
		/// The ref arguments are changed only on success. If the server call fails, they keep the
		/// caller's values and the method returns false.
		/// </summary>
		public bool LeerDatos(ref string datos, ref string licencia)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					if (bd.Online.Get("CContadoresLeerDatos", out LeerDatos leerDatos))
					{
						datos = leerDatos.Datos;
						licencia = leerDatos.NumLicencia;
						ok = true;
					}
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					var cfg = c.Contadoress.AsNoTracking().Select(x => new LeerDatos { Datos = x.Datos, NumLicencia = x.NumLicencia }).First();
					datos = cfg.Datos;
					licencia = cfg.NumLicencia;
					ok = true;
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

		public bool ActualizarDatos_Set(string datos)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					// Online, the result is the server's answer to the Put. Offline it is true
					// unless saving throws.
					ok = bd.Online.Put("CContadoresActualizarDatos_Set", [datos]);
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					var cfg = c.Contadoress.First();
					cfg.Datos = datos;
					c.SaveChanges();
					ok = true;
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

		public bool SetNumeroLicencia(string num_licencia)
		{
			bool ok = false;
			bd.WaitLock();
			try
			{
				if (bd.EsOnline())
				{
					ok = bd.Online.Put("CContadoresSetNumeroLicencia", [num_licencia]);
				}
				else
				{
					using DBContext c = bd.Sqlite.GetContext();
					var cfg = c.Contadoress.First();
					cfg.NumLicencia = num_licencia;
					c.SaveChanges();
					ok = true;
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
	}
}
