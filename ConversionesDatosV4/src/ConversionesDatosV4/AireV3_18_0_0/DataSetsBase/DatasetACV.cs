/*
 * Holds the loaded data of the session user's environment and its calculations, keyed by a ushort
 * id, and links those records together in memory. GetValor turns a quantity into a number, taking
 * either the literal value or a calculation's total. RellenarNavs takes the four flow lists from
 * the caller. It resolves every nullable Idt* id on the environment, elements, subentornos, flows
 * and vehicles to its entry in Calculos, then links relations to their elements, and finally
 * groups the flows under their element. Entorno, Elementos, Relaciones and Calculos must all be
 * filled before RellenarNavs runs.
 */
using System.Collections.Generic;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase
{
    /*************************************************************************/
    /// <summary>
    /// Dataset de ACV que incluye los vehículos.
    /// </summary>
    public class DatasetACV
    {
        //Entorno del usuario de sesión.
        public ACV.Entorno Entorno { get; set; }

        //Dibujos de los subentornos del entorno del usuario de sesión. Indica el recorte gráfico.
        public List<ACV.Dibujo> Dibujos { get; set; }

        //Elementos (etapas y subentornos) del entorno del usuario de sesión.
        public List<ACV.Elemento> Elementos { get; set; }

        //Relaciones que existen entre los elementos.
        public List<ACV.Relacion> Relaciones { get; set; }

        //Indica el total de un cálculo.
        public DiccionarioObservable<ushort, ACV.Calculo> Calculos { get; set; } = new DiccionarioObservable<ushort, ACV.Calculo>();
        /// <summary>
        /// When idtCantidad is null, cantidad is returned unchanged. Otherwise cantidad is ignored
        /// and the Total of that calculation is returned. For example, GetValor(5.0, null) gives
        /// 5.0, while GetValor(5.0, 3) gives Calculos[3].Total, whatever cantidad was.
        /// </summary>
        public double GetValor(double cantidad, ushort? idtCantidad)
        {
            if (!idtCantidad.HasValue)
                return cantidad;

            // The cast from ushort? to ushort is only reached after the null case has already
            // returned above.
            return Calculos[(ushort)idtCantidad].Total;
        }
        /// <summary>
        /// Works by mutation: it sets navigation properties on the passed flows and on the
        /// dataset's own Entorno, Elementos and Relaciones, and returns nothing. Each collection is
        /// iterated directly, so none of them may be null when this is called.
        /// </summary>
        public void RellenarNavs(List<ACV.FlujoDataset> FlujosDatasets,
            List<ACV.FlujoElemental> FlujosElementales,
            List<ACV.FlujoEcoinvent> FlujosEcoinvent,
            List<ACV.FlujoEcoinventAgregado> FlujosEcoinventAgregados)
        {

            // Normalization and weighting entries get a calculation only when they carry an id.
            // Entries without one keep whatever CalculoNav they already had.
            foreach (var item in Entorno.NormalizacionFK)
            {
                if (item.IdtCantidad.HasValue)
                    item.CalculoNav = Calculos[(ushort)item.IdtCantidad];
            }
            foreach (var item in Entorno.PonderacionFK)
            {
                if (item.IdtCantidad.HasValue)
                    item.CalculoNav = Calculos[(ushort)item.IdtCantidad];
            }
            // An element can point to two separate calculations, one for its assignment and one
            // for its repetitions. Each is linked independently of the other.
            foreach (var item in Elementos)
            {
                if (item.IdtAsignacion.HasValue)
                    item.CalculoAsignacionNav = Calculos[(ushort)item.IdtAsignacion];
                if (item.IdtRepeticiones.HasValue)
                    item.CalculoRepeticionesNav = Calculos[(ushort)item.IdtRepeticiones];
            }
            // A second pass over Elementos handles only elements that have a subentorno. Elements
            // whose SubentornoFK is null are skipped.
            foreach (var item in Elementos)
            {
                if (item.SubentornoFK is not null)
                {
                    if (item.SubentornoFK.IdtUFEntorno.HasValue)
                        item.SubentornoFK.CalculoUFEntornoNav = Calculos[(ushort)item.SubentornoFK.IdtUFEntorno];
                    if (item.SubentornoFK.IdtUFSubentorno.HasValue)
                        item.SubentornoFK.CalculoUFSubentornoNav = Calculos[(ushort)item.SubentornoFK.IdtUFSubentorno];
                }
            }
            // The flow kinds differ in how many calculations they link. Dataset and Ecoinvent
            // flows have five, elementary flows lack Cantidad2, and aggregated Ecoinvent flows
            // lack Coste.
            foreach (var item in FlujosDatasets)
            {
                if (item.IdtAsignacion.HasValue)
                    item.CalculoAsignacionNav = Calculos[(ushort)item.IdtAsignacion];
                if (item.IdtCantidad.HasValue)
                    item.CalculoCantidadNav = Calculos[(ushort)item.IdtCantidad];
                if (item.IdtCantidad2.HasValue)
                    item.CalculoCantidad2Nav = Calculos[(ushort)item.IdtCantidad2];
                if (item.IdtCantidadUA.HasValue)
                    item.CalculoCantidadUANav = Calculos[(ushort)item.IdtCantidadUA];
                if (item.IdtCoste.HasValue)
                    item.CalculoCosteNav = Calculos[(ushort)item.IdtCoste];
            }
            foreach (var item in FlujosElementales)
            {
                if (item.IdtAsignacion.HasValue)
                    item.CalculoAsignacionNav = Calculos[(ushort)item.IdtAsignacion];
                if (item.IdtCantidad.HasValue)
                    item.CalculoCantidadNav = Calculos[(ushort)item.IdtCantidad];
                if (item.IdtCantidadUA.HasValue)
                    item.CalculoCantidadUANav = Calculos[(ushort)item.IdtCantidadUA];
                if (item.IdtCoste.HasValue)
                    item.CalculoCosteNav = Calculos[(ushort)item.IdtCoste];
            }
            foreach (var item in FlujosEcoinvent)
            {
                if (item.IdtAsignacion.HasValue)
                    item.CalculoAsignacionNav = Calculos[(ushort)item.IdtAsignacion];
                if (item.IdtCantidad.HasValue)
                    item.CalculoCantidadNav = Calculos[(ushort)item.IdtCantidad];
                if (item.IdtCantidad2.HasValue)
                    item.CalculoCantidad2Nav = Calculos[(ushort)item.IdtCantidad2];
                if (item.IdtCantidadUA.HasValue)
                    item.CalculoCantidadUANav = Calculos[(ushort)item.IdtCantidadUA];
                if (item.IdtCoste.HasValue)
                    item.CalculoCosteNav = Calculos[(ushort)item.IdtCoste];
            }
            foreach (var item in FlujosEcoinventAgregados)
            {
                if (item.IdtAsignacion.HasValue)
                    item.CalculoAsignacionNav = Calculos[(ushort)item.IdtAsignacion];
                if (item.IdtCantidad.HasValue)
                    item.CalculoCantidadNav = Calculos[(ushort)item.IdtCantidad];
                if (item.IdtCantidad2.HasValue)
                    item.CalculoCantidad2Nav = Calculos[(ushort)item.IdtCantidad2];
                if (item.IdtCantidadUA.HasValue)
                    item.CalculoCantidadUANav = Calculos[(ushort)item.IdtCantidadUA];
            }
            // Vehicles are reached only through dataset flows, so a vehicle gets its trips and
            // fuel calculations only if a flow in FlujosDatasets references it.
            foreach (var item in FlujosDatasets)
            {
                if (item.VehiculoFK is not null)
                {
                    if (item.VehiculoFK.IdtViajes.HasValue)
                        item.VehiculoFK.CalculoViajesNav = Calculos[(ushort)item.VehiculoFK.IdtViajes];
                    if (item.VehiculoFK.IdtCantidadCombustible.HasValue)
                        item.VehiculoFK.CalculoCantidadCombustibleNav = Calculos[(ushort)item.VehiculoFK.IdtCantidadCombustible];
                }
            }
            // List.Find returns the first element with a matching Id, or null when there is none.
            // A relation whose origin or destination is not in Elementos therefore ends up with a
            // null navigation instead of raising an error.
            foreach (var item in Relaciones)
            {
                item.ElementoIdDestinoNav = Elementos.Find(x => x.Id == item.IdDestino);
                item.ElementoIdOrigenNav = Elementos.Find(x => x.Id == item.IdOrigen);
            }
            // FindAll builds a new list for each element, replacing any previous FK lists. A flow
            // whose IdElemento matches no element is attached nowhere. The work grows with
            // elements times flows, because each element scans all four lists.
            foreach (var item in Elementos)
            {
                item.FlujoDatasetFK = FlujosDatasets.FindAll(x => x.IdElemento == item.Id);
                item.FlujoEcoinventAgregadoFK = FlujosEcoinventAgregados.FindAll(x=> x.IdElemento == item.Id);
                item.FlujoEcoinventFK = FlujosEcoinvent.FindAll(x=> x.IdElemento == item.Id);
                item.FlujoElementalFK = FlujosElementales.FindAll(x => x.IdElemento == item.Id);
            }
        }
    }
}
