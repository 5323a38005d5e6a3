/*
 * Loads the compound and UPR dataset tables into a new DatasetsUsuario, and replaces changed
 * datasets by deleting their stored rows and queuing the new ones on the shared context.
 */
using DataSetsBase;
using Microsoft.EntityFrameworkCore;

namespace API_3_19_0_7.BasesDatos.Fuentes
{
    internal class CFlujos
    {
        private readonly BasesDatos.EF.Aire.DBContextCifradoOnline contexto;

        public CFlujos(BasesDatos.EF.Aire.DBContextCifradoOnline ctx)
        {
            contexto = ctx;
        }
        public async Task<DatasetsUsuario> IniciarCache()
        {
            var dsf = new DatasetsUsuario();
     
            // AsNoTracking means the context does not track these rows, so edits to the cached
            // lists are not saved through it.
            dsf.Flujos.Compuestos = await contexto.DatasetsCompuestos.AsNoTracking()
                          .ToListAsync();

            dsf.Flujos.UPRs= await contexto.DatasetsUPRs.AsNoTracking().ToListAsync();
            return dsf;
        }

        internal async Task Guardar(DatasetsUsuario datosNuevos)
        {
            // Null change lists become empty, so Contains matches nothing and nothing is deleted.
            var idsUPR = datosNuevos.OnlineCambios.UPRs ?? [];
            var idsCompuestos = datosNuevos.OnlineCambios.CompuestosYFactores ?? [];


            // ExecuteDeleteAsync runs in the database at once, while AddRangeAsync below only
            // queues inserts until the context is saved.
            await contexto.DatasetsCompuestos.Where(x => idsCompuestos.Contains(x.IdDataset)).ExecuteDeleteAsync();
            // UPR rows are matched by parent id, not by their own dataset id.
            await contexto.DatasetsUPRs.Where(x => idsUPR.Contains(x.IdPadre)).ExecuteDeleteAsync();

            await contexto.DatasetsCompuestos.AddRangeAsync(datosNuevos.Flujos.Compuestos);
            await contexto.DatasetsUPRs.AddRangeAsync(datosNuevos.Flujos.UPRs);
        }
    }
}
