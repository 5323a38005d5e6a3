/*
 * Reads and writes the Datos and NumLicencia values of the first row of the Contadoress table
 * through the injected context. The read uses no tracking. Each setter loads that row tracked,
 * changes one field and saves, so the other field keeps its stored value.
 */
namespace API_3_19_0_7.BasesDatos.Sesion
{
    using API_3_19_0_7.BasesDatos.EF.Aire;
    using API_3_19_0_7.BasesDatos.ModelosSesion;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    internal class CContadores(DBContextCifradoOnline ctx)
    {
        private DBContextCifradoOnline gl = ctx;

        internal async Task<LeerDatos> LeerDatos()
        {
            // FirstAsync throws when the table has no rows, and all three methods here depend on
            // that first row.
            return await gl.Contadoress
                .AsNoTracking()
                .Select(x => new LeerDatos
                {
                    Datos = x.Datos,
                    NumLicencia = x.NumLicencia,
                })
                .FirstAsync();
        }
        public async Task ActualizarDatos_Set(string datos)
        {
            var fila = await gl.Contadoress.FirstAsync();
            fila.Datos = datos;
            await gl.SaveChangesAsync();
        }
        public async Task SetNumeroLicencia(string numLicencia)
        {
            var fila = await gl.Contadoress.FirstAsync();
            fila.NumLicencia = numLicencia;
            await gl.SaveChangesAsync();
        }
    }
}
