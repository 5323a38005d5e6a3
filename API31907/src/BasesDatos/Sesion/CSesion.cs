/*
 * Reads the close flag and the version stored in the first Contadoress row and returns them as a
 * ComprobarCierreYVersion.
 */
namespace API_3_19_0_7.BasesDatos.Sesion
{
    using API_3_19_0_7.BasesDatos.EF.Aire;
    using API_3_19_0_7.BasesDatos.ModelosSesion;
    using DataSetsBase.Base;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    internal class CSesion(DBContextCifradoOnline bd)
    {
        private DBContextCifradoOnline gm = bd;

        internal async Task<ComprobarCierreYVersion> ComprobarVersion()
        {
            // FirstAsync throws when the set is empty instead of returning null, so an empty table
            // surfaces as an exception.
            var fila = await gm.Contadoress
                .AsNoTracking()
                .FirstAsync();
            return new ComprobarCierreYVersion
            {
                CierreOK = fila.CierreOk,
                Version = fila.Version,
            };
        }
    }
}
