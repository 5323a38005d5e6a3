using BasesDatos.EF.Aire;
using DataSetsBase.ACV;
using Microsoft.EntityFrameworkCore;
using Point = System.Windows.Point;

namespace BasesDatos.ACV
{
    /// <summary>
    /// Elements, calculations, drawings, relations and aggregated flows of a study. Elements and
    /// flows are keyed inside their study, and their ids are given by the program.
    /// </summary>
    internal partial class CDatasetAire
    {
        /// <summary>
        /// Deleted, new and updated calculations of one study, in one transaction. Deletions touch
        /// only that study.
        /// </summary>
        public bool GuardarCalculos(ushort idEntorno, List<ushort> borrados, List<Calculo> nuevos, List<Calculo> actualizados)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireGuardarCalculos", idEntorno, borrados, nuevos, actualizados), ctx =>
            {
                ctx.Database.BeginTransaction();
                ctx.Calculos.Where(x => x.IdEntorno == idEntorno && borrados.Contains(x.Id)).ExecuteDelete();
                ctx.ChangeTracker.AutoDetectChangesEnabled = false;
                foreach (Calculo c in nuevos) ctx.Entry(c).State = EntityState.Added;
                foreach (Calculo c in actualizados) ctx.Entry(c).State = EntityState.Modified;
                ctx.SaveChanges();
                ctx.Database.CommitTransaction();
            });
        }

        /// <summary>
        /// Adds the elements with their flows and moves others of the same study, in one
        /// transaction.
        /// </summary>
        public bool AñadirElementosYMover(List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireAñadirElementosYMover", el, posiciones), ctx =>
            {
                ctx.Database.BeginTransaction();
                AñadirYMover(ctx, el.First().IdEntorno, el, posiciones);
                ctx.Database.CommitTransaction();
            });
        }

        /// <summary>
        /// Saves one element with its flows, attachments, coproduct and subassessment: a new one is
        /// added, a stored one is overwritten and its dependent rows are replaced by the given
        /// ones. The study's modification time is stamped.
        /// </summary>
        public bool GuardarElemento(Elemento el)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireGuardarElemento", el), ctx =>
            {
                ctx.Database.BeginTransaction();
                GuardarElementoTrans(ctx, el);
                SellarEntorno(ctx, el.IdEntorno);
                ctx.SaveChanges();
                ctx.Database.CommitTransaction();
            });
        }

        /// <summary>
        /// The Ecoinvent element of the inventory is saved together with the elements it brings
        /// and the new positions of the others.
        /// </summary>
        public bool GuardarElementoEcoinvent(Elemento elEco, List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireGuardarElementoEcoinvent", elEco, el, posiciones), ctx =>
            {
                ctx.Database.BeginTransaction();
                GuardarElementoTrans(ctx, elEco);
                SellarEntorno(ctx, elEco.IdEntorno);
                ctx.SaveChanges();
                ctx.ChangeTracker.Clear();
                AñadirYMover(ctx, elEco.IdEntorno, el, posiciones);
                ctx.Database.CommitTransaction();
            });
        }

        /// <summary>
        /// Deletes the elements; their flows, attachments and the relations that reach them go
        /// with them.
        /// </summary>
        public bool BorrarElementos(List<Elemento> el)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireBorrarElementos", el), ctx =>
            {
                ctx.Database.BeginTransaction();
                foreach (var porEntorno in el.GroupBy(x => x.IdEntorno))
                {
                    List<ushort> ids = [.. porEntorno.Select(x => x.Id)];
                    ctx.Relaciones.Where(x => x.IdEntorno == porEntorno.Key && (ids.Contains(x.IdOrigen) || ids.Contains(x.IdDestino))).ExecuteDelete();
                    ctx.Elementos.Where(x => x.IdEntorno == porEntorno.Key && ids.Contains(x.Id)).ExecuteDelete();
                }
                ctx.Database.CommitTransaction();
            });
        }

        public bool MoverElementos(ushort idEntorno, Dictionary<ushort, Point> posiciones)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireMoverElementos", idEntorno, posiciones), ctx =>
            {
                ctx.Database.BeginTransaction();
                Mover(ctx, idEntorno, posiciones);
                ctx.Database.CommitTransaction();
            });
        }

        public bool BorrarDibujo(Dibujo dib)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireBorrarDibujo", dib), ctx =>
                ctx.Dibujos.Where(x => x.IdEntorno == dib.IdEntorno && x.Id == dib.Id).ExecuteDelete());
        }

        public bool BorrarRelacion(Relacion rel)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireBorrarRelacion", rel), ctx =>
                ctx.Relaciones.Where(x => x.IdEntorno == rel.IdEntorno && x.IdOrigen == rel.IdOrigen && x.IdDestino == rel.IdDestino).ExecuteDelete());
        }

        public bool BorrarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            return Guardar(() => bd.Online.Put("CDatasetAireBorrarFlujoAgregado", fl), ctx =>
                ctx.FlujosEcoinventAgregados.Where(x => x.IdEntorno == fl.IdEntorno && x.IdElemento == fl.IdElemento && x.Id == fl.Id).ExecuteDelete());
        }

        /// <summary>
        /// Points flows at another source: elemental flows at another elementary flow, Ecoinvent
        /// flows at another process, dataset flows at another dataset or SytaLia dataset. A quantity
        /// unit other than UNIDADNULA replaces the stored one.
        /// </summary>
        public bool Reemplazar(List<ISeccionElemento> cambios)
        {
            List<FlujoElemental> cambiosEl = [.. cambios.OfType<FlujoElemental>()];
            List<FlujoEcoinvent> cambiosEc = [.. cambios.OfType<FlujoEcoinvent>()];
            List<FlujoDataset> cambiosDa = [.. cambios.OfType<FlujoDataset>()];
            short nula = Globales.Unidades.GCUnidades.UNIDADNULA;

            return Guardar(() => bd.Online.Put("CDatasetAireReemplazar", cambiosEl, cambiosEc, cambiosDa), ctx =>
            {
                ctx.Database.BeginTransaction();
                foreach (FlujoElemental f in cambiosEl)
                {
                    var q = ctx.FlujosElementales.Where(x => x.IdEntorno == f.IdEntorno && x.IdElemento == f.IdElemento && x.Id == f.Id);
                    q.ExecuteUpdate(s => s.SetProperty(x => x.IdFlujoElemental, f.IdFlujoElemental));
                    if (f.IduCantidad != nula) q.ExecuteUpdate(s => s.SetProperty(x => x.IduCantidad, f.IduCantidad));
                }
                foreach (FlujoEcoinvent f in cambiosEc)
                {
                    var q = ctx.FlujosEcoinvent.Where(x => x.IdEntorno == f.IdEntorno && x.IdElemento == f.IdElemento && x.Id == f.Id);
                    q.ExecuteUpdate(s => s.SetProperty(x => x.IdEcoinvent, f.IdEcoinvent));
                    if (f.IduCantidad != nula) q.ExecuteUpdate(s => s.SetProperty(x => x.IduCantidad, f.IduCantidad));
                }
                foreach (FlujoDataset f in cambiosDa)
                {
                    var q = ctx.FlujosDatasets.Where(x => x.IdEntorno == f.IdEntorno && x.IdElemento == f.IdElemento && x.Id == f.Id);
                    q.ExecuteUpdate(s => s.SetProperty(x => x.IdDataset, f.IdDataset).SetProperty(x => x.IdSytaLia, f.IdSytaLia));
                    if (f.IduCantidad != nula) q.ExecuteUpdate(s => s.SetProperty(x => x.IduCantidad, f.IduCantidad));
                }
                ctx.Database.CommitTransaction();
            });
        }

        /// <summary>
        /// Runs one save under the lock: online through the server call, offline on a new context
        /// of the local file.
        /// </summary>
        private bool Guardar(Func<bool> online, Action<DBContext> local)
        {
            bool r = false;
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    r = online();
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    local(ctx);
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            bd.ReleaseLock();
            return r;
        }

        /// <summary>
        /// Only the element and the rows that hang from it are written: the calculations and
        /// other objects their navigations reach in memory are already stored, so change detection
        /// is off and each row is given its state.
        /// </summary>
        private static void GuardarElementoTrans(DBContext ctx, Elemento el)
        {
            ctx.ChangeTracker.AutoDetectChangesEnabled = false;
            if (ctx.Elementos.AsNoTracking().Any(x => x.IdEntorno == el.IdEntorno && x.Id == el.Id))
            {
                // The rows that hang from the element are deleted and added again as given, so
                // flows taken out in the program go from the file too. Aggregated flows are kept:
                // they are saved on their own.
                ctx.FlujosDatasets.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();
                ctx.FlujosElementales.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();
                ctx.FlujosEcoinvent.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();
                ctx.DocumentosAdjuntos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();
                ctx.Coproductos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();
                ctx.Subentornos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDelete();

                ctx.Entry(el).State = EntityState.Modified;
                AñadirDependientes(ctx, el, false);
            }
            else
            {
                ctx.Entry(el).State = EntityState.Added;
                AñadirDependientes(ctx, el, true);
            }
        }

        private static void AñadirDependientes(DBContext ctx, Elemento el, bool conAgregados)
        {
            foreach (FlujoDataset f in el.FlujoDatasetFK ?? [])
            {
                Añadir(ctx, el, f);
                if (f.AlmacenFK != null) { f.AlmacenFK.IdEntorno = el.IdEntorno; f.AlmacenFK.IdElemento = el.Id; ctx.Entry(f.AlmacenFK).State = EntityState.Added; }
                if (f.EnergiaFK != null) { f.EnergiaFK.IdEntorno = el.IdEntorno; f.EnergiaFK.IdElemento = el.Id; ctx.Entry(f.EnergiaFK).State = EntityState.Added; }
                if (f.CombustibleFK != null) { f.CombustibleFK.IdEntorno = el.IdEntorno; f.CombustibleFK.IdElemento = el.Id; ctx.Entry(f.CombustibleFK).State = EntityState.Added; }
                if (f.VehiculoFK != null) { f.VehiculoFK.IdEntorno = el.IdEntorno; f.VehiculoFK.IdElemento = el.Id; ctx.Entry(f.VehiculoFK).State = EntityState.Added; }
            }
            foreach (FlujoElemental f in el.FlujoElementalFK ?? []) Añadir(ctx, el, f);
            foreach (FlujoEcoinvent f in el.FlujoEcoinventFK ?? []) Añadir(ctx, el, f);
            foreach (DocumentoAdjunto d in el.DocumentoAdjuntoFK ?? []) { d.IdEntorno = el.IdEntorno; d.IdElemento = el.Id; ctx.Entry(d).State = EntityState.Added; }
            if (el.CoproductoFK != null) { el.CoproductoFK.IdEntorno = el.IdEntorno; el.CoproductoFK.IdElemento = el.Id; ctx.Entry(el.CoproductoFK).State = EntityState.Added; }
            if (el.SubentornoFK != null) { el.SubentornoFK.IdEntorno = el.IdEntorno; el.SubentornoFK.IdElemento = el.Id; ctx.Entry(el.SubentornoFK).State = EntityState.Added; }
            if (conAgregados)
            {
                foreach (FlujoEcoinventAgregado f in el.FlujoEcoinventAgregadoFK ?? []) Añadir(ctx, el, f);
            }
        }

        private static void Añadir(DBContext ctx, Elemento el, ISeccionElemento f)
        {
            f.IdEntorno = el.IdEntorno;
            f.IdElemento = el.Id;
            ctx.Entry(f).State = EntityState.Added;
        }

        private static void AñadirYMover(DBContext ctx, ushort idEntorno, List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            ctx.ChangeTracker.AutoDetectChangesEnabled = false;
            foreach (Elemento e in el)
            {
                ctx.Entry(e).State = EntityState.Added;
                AñadirDependientes(ctx, e, true);
            }
            ctx.SaveChanges();
            Mover(ctx, idEntorno, posiciones);
        }

        /// <summary>
        /// Writes only X and Y of each element.
        /// </summary>
        private static void Mover(DBContext ctx, ushort idEntorno, Dictionary<ushort, Point> posiciones)
        {
            foreach (KeyValuePair<ushort, Point> kvp in posiciones)
            {
                double x = kvp.Value.X, y = kvp.Value.Y;
                ctx.Elementos.Where(e => e.IdEntorno == idEntorno && e.Id == kvp.Key)
                    .ExecuteUpdate(s => s.SetProperty(e => e.X, x).SetProperty(e => e.Y, y));
            }
        }

        private static void SellarEntorno(DBContext ctx, ushort idEntorno)
        {
            var et = ctx.Entornos.First(x => x.Id == idEntorno);
            et.FechaModificacion = DateTime.Now;
            ctx.Entry(et).Property(x => x.FechaModificacion).IsModified = true;
        }
    }
}
