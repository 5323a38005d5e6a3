/*
 * Stores and queries user rows through the injected context. It reads and saves a user's language,
 * inserts or updates a user, deletes one, lists users and checks credentials at login. Guardar
 * treats one reserved id as a new user and assigns the next id inside a transaction. Conectar asks
 * the session store whether the matched user is already connected.
 */
namespace API_3_19_0_7.BasesDatos.Sesion
{
    using API_3_19_0_7.BasesDatos.EF.Aire;
    using API_3_19_0_7.BasesDatos.ModelosSesion;
    using API_3_19_0_7.Sync;
    using GEnums;
    using MySqlConnector;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    internal class CUsuario(DBContextCifradoOnline ctx)
    {
        private DBContextCifradoOnline gn = ctx;

        public async Task<byte?> LeerIdioma(ushort id)
        {
            return await gn.Usuarios
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => x.Idioma)
                .FirstOrDefaultAsync();
        }
        public async Task Guardar(DataSetsBase.Base.Usuario usr)
        {
            // The transaction covers both reading the maximum id and saving, and it is committed
            // only after SaveChanges returns.
            await gn.Database.BeginTransactionAsync();
            // Id 65535 (ushort.MaxValue) takes the insert path, and the new id is the current
            // maximum plus one: a maximum of 12 gives 13. Any other id updates the row, and
            // Password is marked modified only when it is not null, so a null password keeps the
            // stored one.
            if (usr.Id == 65535)
            {
                usr.Id = (ushort)(await gn.Usuarios
                    .AsNoTracking()
                    .MaxAsync(x => x.Id) + 1);
                await gn.Usuarios.AddAsync(usr);
            }
            else
                gn.Usuarios.Update(usr).Property(x => x.Password).IsModified = usr.Password != null;
            await gn.SaveChangesAsync();
            await gn.Database.CommitTransactionAsync();
        }
        public async Task GuardarIdioma(ushort id, byte idioma)
        {
            // Runs as one UPDATE in the database without loading the row, so an unknown id changes
            // nothing.
            await gn.Usuarios.Where(x => x.Id == id)
                .ExecuteUpdateAsync(s => s.SetProperty(x => x.Idioma, idioma));
        }
        public async Task Borrar(ushort idUsuario)
        {
            await gn.Usuarios.Where(x => x.Id == idUsuario)
                .ExecuteDeleteAsync();
        }
        /// <summary>
        /// Users with Tipo 0 are left out, and the rest are sorted by login.
        /// </summary>
        public async Task<List<DataSetsBase.Base.Usuario>> GetLista()
        {
            return await gn.Usuarios
                .AsNoTracking()
                .Where(x => x.Tipo != 0)
                .OrderBy(x => x.Login)
                .ToListAsync();
        }
        public async Task<ConectarUsuario> Conectar(ISesiones _sesionContext,
                string dominio, string usuario, string pass)
        {
            // Login and password are compared by equality in the query, and no match returns an
            // empty ConectarUsuario.
            var dbUsr = await gn.Usuarios.AsNoTracking().FirstOrDefaultAsync(x => x.Login == usuario && x.Password == pass);
            if (dbUsr == null)
                return new ConectarUsuario();
            // A user who is already connected on this domain gets only the login back, with no Id
            // or Tipo.
            if (await _sesionContext.EstaConectadoAsync(dominio, dbUsr.Id))
                return new ConectarUsuario { Usuario = dbUsr.Login };
            return new ConectarUsuario
            {
                Id = dbUsr.Id,
                Tipo = dbUsr.Tipo,
                Usuario = dbUsr.Login
            };
        }
	}
}
