/*
 * Reads state rows through the injected context without tracking them, so callers get detached
 * results.
 */
namespace API_3_19_0_7.BasesDatos.IniciarAire
{
    using API_3_19_0_7.BasesDatos.EF.Aire;
    using DataSetsBase.Base;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Threading.Tasks;

    internal class CEstado(DBContextCifradoOnline bd)
    {
        private DBContextCifradoOnline go = bd;

        public async Task<bool> Comprobar()
        {
            return await go.Contadoress
                .AsNoTracking()
                .AnyAsync(x => x.Idx == 1);
        }
        public async Task<T_ComprobarAlertas> ComprobarAlertas()
        {
            var result = await go.Alertas
                .AsNoTracking()
                .FirstOrDefaultAsync();
            // With no alert row, a new one stamped with the current local time is returned, so
            // callers never get null.
            if (result == null)
            {
                result = new();
                result.Fecha = DateTime.Now;
            }
            return result;
        }
    }
}
