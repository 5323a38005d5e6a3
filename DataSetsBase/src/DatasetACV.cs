/*
 * Holds an environment, drawings, elements, relations between elements and a table of calculations
 * keyed by ushort id, and turns the nullable id fields spread across those objects into direct
 * object references. GetValor reads a quantity either as a literal value or as the total of a
 * referenced calculation. RellenarNavs only reads Entorno, Elementos, Relaciones and Calculos, so
 * all four must be filled before it runs. It first links calculations, then the element at each
 * end of every relation, and finally gives each element the flows that name it.
 */
using DataSetsBase.ACV;
using DataSetsBase.Calidades;

namespace DataSetsBase
{
    public class DatasetACV
    {

        public Entorno Entorno { get; set; }
        public List<Dibujo> Dibujos { get; set; }
        public List<Elemento> Elementos { get; set; }
        public List<Relacion> Relaciones { get; set; }


        /// <summary>
        /// The Idt fields resolved in this file are used as keys into this table; the property
        /// setter swaps the whole instance.
        /// </summary>
        private DiccionarioObservable<ushort, Calculo> _calculos = new DiccionarioObservable<ushort, Calculo>();
        public DiccionarioObservable<ushort, Calculo> Calculos { get => _calculos; set => _calculos = value; }

        /// <summary>
        /// A null id means the quantity is literal, so cantidad is returned as is; otherwise
        /// cantidad is ignored and the referenced calculation's Total is used. Example: GetValor(5,
        /// null) gives 5, while GetValor(5, 3) gives Calculos[3].Total whatever cantidad was.
        /// </summary>
        public double GetValor(double cantidad, ushort? idtCantidad)
        {
            if (idtCantidad == null) return cantidad;
            return Calculos[(ushort)idtCantidad].Total;
        }

        /// <summary>
        /// Each calculation lookup is guarded only by a null check on the id, so every non-null id
        /// must already be a key in Calculos. A null id leaves the matching navigation property as
        /// it was rather than clearing it.
        /// </summary>
        public void RellenarNavs(List<FlujoDataset> FlujosDatasets, List<FlujoElemental> FlujosElementales,
            List<FlujoEcoinvent> FlujosEcoinvent, List<FlujoEcoinventAgregado> FlujosEcoinventAgregados)
        {
            foreach (var norm in Entorno.NormalizacionFK) if (norm.IdtCantidad != null) norm.CalculoNav = Calculos[(ushort)norm.IdtCantidad];
            foreach (var ponder in Entorno.PonderacionFK) if (ponder.IdtCantidad != null) ponder.CalculoNav = Calculos[(ushort)ponder.IdtCantidad];
            foreach (var elem in Elementos)
            {
                if (elem.IdtAsignacion != null) elem.CalculoAsignacionNav = Calculos[(ushort)elem.IdtAsignacion];
                if (elem.IdtRepeticiones != null) elem.CalculoRepeticionesNav = Calculos[(ushort)elem.IdtRepeticiones];
            }
            // Elements without a SubentornoFK are skipped; IdtUFEntorno and IdtUFSubentorno
            // resolve independently, so either link can be set without the other.
            foreach (var elem in Elementos)
            {
                if (elem.SubentornoFK != null)
                {
                    if (elem.SubentornoFK.IdtUFEntorno != null) elem.SubentornoFK.CalculoUFEntornoNav = Calculos[(ushort)elem.SubentornoFK.IdtUFEntorno];
                    if (elem.SubentornoFK.IdtUFSubentorno != null) elem.SubentornoFK.CalculoUFSubentornoNav = Calculos[(ushort)elem.SubentornoFK.IdtUFSubentorno];
                }
            }
            foreach (var flujo in FlujosDatasets)
            {
                if (flujo.IdtAsignacion != null) flujo.CalculoAsignacionNav = Calculos[(ushort)flujo.IdtAsignacion];
                if (flujo.IdtCantidad != null) flujo.CalculoCantidadNav = Calculos[(ushort)flujo.IdtCantidad];
                if (flujo.IdtCantidad2 != null) flujo.CalculoCantidad2Nav = Calculos[(ushort)flujo.IdtCantidad2];
                if (flujo.IdtCantidadUA != null) flujo.CalculoCantidadUANav = Calculos[(ushort)flujo.IdtCantidadUA];
                if (flujo.IdtCoste != null) flujo.CalculoCosteNav = Calculos[(ushort)flujo.IdtCoste];
            }
            foreach (var flujo in FlujosElementales)
            {
                if (flujo.IdtAsignacion != null) flujo.CalculoAsignacionNav = Calculos[(ushort)flujo.IdtAsignacion];
                if (flujo.IdtCantidad != null) flujo.CalculoCantidadNav = Calculos[(ushort)flujo.IdtCantidad];
                if (flujo.IdtCantidadUA != null) flujo.CalculoCantidadUANav = Calculos[(ushort)flujo.IdtCantidadUA];
                if (flujo.IdtCoste != null) flujo.CalculoCosteNav = Calculos[(ushort)flujo.IdtCoste];
            }
            foreach (var flujo in FlujosEcoinvent)
            {
                if (flujo.IdtAsignacion != null) flujo.CalculoAsignacionNav = Calculos[(ushort)flujo.IdtAsignacion];
                if (flujo.IdtCantidad != null) flujo.CalculoCantidadNav = Calculos[(ushort)flujo.IdtCantidad];
                if (flujo.IdtCantidad2 != null) flujo.CalculoCantidad2Nav = Calculos[(ushort)flujo.IdtCantidad2];
                if (flujo.IdtCantidadUA != null) flujo.CalculoCantidadUANav = Calculos[(ushort)flujo.IdtCantidadUA];
                if (flujo.IdtCoste != null) flujo.CalculoCosteNav = Calculos[(ushort)flujo.IdtCoste];
            }
            // Aggregated flows resolve only four ids here; no coste reference is set for them.
            foreach (var flujo in FlujosEcoinventAgregados)
            {
                if (flujo.IdtAsignacion != null) flujo.CalculoAsignacionNav = Calculos[(ushort)flujo.IdtAsignacion];
                if (flujo.IdtCantidad != null) flujo.CalculoCantidadNav = Calculos[(ushort)flujo.IdtCantidad];
                if (flujo.IdtCantidad2 != null) flujo.CalculoCantidad2Nav = Calculos[(ushort)flujo.IdtCantidad2];
                if (flujo.IdtCantidadUA != null) flujo.CalculoCantidadUANav = Calculos[(ushort)flujo.IdtCantidadUA];
            }
            // A second pass over the dataset flows handles an attached vehicle, resolving
            // IdtViajes and IdtCantidadCombustible only when VehiculoFK is present.
            foreach (var flujo in FlujosDatasets)
            {
                if (flujo.VehiculoFK != null)
                {
                    if (flujo.VehiculoFK.IdtViajes != null) flujo.VehiculoFK.CalculoViajesNav = Calculos[(ushort)flujo.VehiculoFK.IdtViajes];
                    if (flujo.VehiculoFK.IdtCantidadCombustible != null) flujo.VehiculoFK.CalculoCantidadCombustibleNav = Calculos[(ushort)flujo.VehiculoFK.IdtCantidadCombustible];
                }
            }
            // List.Find returns the first element with a matching Id, or null when none matches,
            // so a relation pointing at an unknown id ends with a null navigation rather than an
            // error.
            foreach (var item in Relaciones)
            {
                item.ElementoIdDestinoNav = Elementos.Find(x => x.Id == item.IdDestino);
                item.ElementoIdOrigenNav = Elementos.Find(x => x.Id == item.IdOrigen);
            }
            // FindAll always returns a new list, possibly empty, so each element ends with
            // non-null flow lists that replace what it held before; a flow lands under the element
            // whose Id equals its IdElemento.
            foreach (var item in Elementos)
            {
                item.FlujoDatasetFK = FlujosDatasets.FindAll(x => x.IdElemento == item.Id);
                item.FlujoEcoinventAgregadoFK = FlujosEcoinventAgregados.FindAll(x => x.IdElemento == item.Id);
                item.FlujoEcoinventFK = FlujosEcoinvent.FindAll(x => x.IdElemento == item.Id);
                item.FlujoElementalFK = FlujosElementales.FindAll(x => x.IdElemento == item.Id);
            }
        }
    }
}
