using BasesDatos.EF.Aire;
using Microsoft.EntityFrameworkCore;

namespace BasesDatos.Entorno
{
    using Entorno = DataSetsBase.ACV.Entorno;

    /// <summary>
    /// A study is made hidden and marked Importar (by SQLNuevo, a copy, a version or an import),
    /// and becomes a listed study only through Activar. One left marked means its making failed.
    /// </summary>
    internal partial class CEntorno
    {
        public bool Activar(List<ushort> acvs)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put("CEntornoActivar", acvs);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Entornos.Where(x => acvs.Contains(x.Id))
                        .ExecuteUpdate(s => s.SetProperty(x => x.Visible, true).SetProperty(x => x.Importar, false));

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Deletes the given studies that are still marked Importar; with null, every study so
        /// marked (those left by an import or a copy that did not finish).
        /// </summary>
        public bool CancelarEntornosImportadosConError(List<ushort>? acvs)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put("CEntornoCancelarEntornosImportadosConError", acvs);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    if (acvs is null)
                    {
                        ctx.Entornos.Where(x => x.Importar).ExecuteDelete();
                    }
                    else
                    {
                        ctx.Entornos.Where(x => x.Importar && acvs.Contains(x.Id)).ExecuteDelete();
                    }

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Deletes a study; the database removes every row that hangs from it.
        /// </summary>
        public bool SQLBorrar(ushort id)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<bool>("CEntornoSQLBorrar", out bool r, id))
                    {
                        result = r;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Entornos.Where(x => x.Id == id).ExecuteDelete();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Turns an environmental-footprint study into a carbon-footprint one.
        /// </summary>
        public bool ConvertirAHC(ushort id)
        {
            return Actualizar("CEntornoConvertirAHC", id, ctx => ctx.Entornos.Where(x => x.Id == id)
                .ExecuteUpdate(s => s.SetProperty(x => x.HuellaDeCarbono, true).SetProperty(x => x.FechaModificacion, DateTime.Now)));
        }

        /// <summary>
        /// Makes a version the base of its own line: version 0 with no base study.
        /// </summary>
        public bool ConvertirAV0(ushort id)
        {
            return Actualizar("CEntornoConvertirAV0", id, ctx => ctx.Entornos.Where(x => x.Id == id)
                .ExecuteUpdate(s => s.SetProperty(x => x.Version, (byte)0).SetProperty(x => x.IdEntornoBase, (ushort?)null)));
        }

        /// <summary>
        /// Fills idDestino, made empty by SQLNuevo, with a copy of idOrigen under the given name: a
        /// study of its own, version 0 with no base, hidden until Activar.
        /// </summary>
        public bool CrearCopia(ushort idOrigen, ushort idDestino, string nombre)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put("CEntornoCrearCopia", idOrigen, idDestino, nombre);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Database.BeginTransaction();

                    Copiar(ctx, idOrigen, idDestino);
                    ctx.Entornos.Where(x => x.Id == idDestino).ExecuteUpdate(s => s
                        .SetProperty(x => x.Nombre, nombre)
                        .SetProperty(x => x.IdEntornoBase, (ushort?)null)
                        .SetProperty(x => x.Version, (byte)0));

                    ctx.Database.CommitTransaction();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Fills idDestino, made empty by SQLNuevo, with a copy of idOrigen as the next version of
        /// the same base study, hidden until Activar.
        /// </summary>
        public bool CrearVersion(ushort idOrigen, ushort idDestino)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put("CEntornoCrearVersion", idOrigen, idDestino);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Database.BeginTransaction();

                    Entorno origen = ctx.Entornos.AsNoTracking().First(x => x.Id == idOrigen);
                    ushort idBase = origen.IdEntornoBase ?? origen.Id;
                    byte version = (byte)(ctx.Entornos.AsNoTracking()
                        .Where(x => x.Id == idBase || x.IdEntornoBase == idBase).Max(x => x.Version) + 1);

                    Copiar(ctx, idOrigen, idDestino);
                    ctx.Entornos.Where(x => x.Id == idDestino).ExecuteUpdate(s => s
                        .SetProperty(x => x.IdEntornoBase, idBase)
                        .SetProperty(x => x.Version, version));

                    ctx.Database.CommitTransaction();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// The empty study made by SQLNuevo gives way to the copy, which is left hidden and marked
        /// Importar as SQLNuevo leaves a new study.
        /// </summary>
        private static void Copiar(DBContext ctx, ushort idOrigen, ushort idDestino)
        {
            ctx.Entornos.Where(x => x.Id == idDestino).ExecuteDelete();
            CopiarACV(ctx, idOrigen, idDestino);
            ctx.Entornos.Where(x => x.Id == idDestino)
                .ExecuteUpdate(s => s.SetProperty(x => x.Visible, false).SetProperty(x => x.Importar, true));
        }

        private bool Actualizar(string funcionOnline, ushort id, Action<DBContext> local)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put(funcionOnline, id);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    local(ctx);

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }
    }
}
