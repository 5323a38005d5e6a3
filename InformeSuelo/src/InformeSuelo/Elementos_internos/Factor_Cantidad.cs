/*
 * Computes a flow's soil contribution from the soil factor its source has for the chosen method.
 * Both methods get the factor and its units from CFactor.GetSuelo and bring factor and flow
 * quantities to SI units. They write the factor, its unit name and the result through ref
 * arguments. They return false only when no factor can be obtained, and return true with the
 * outputs untouched when the factor is zero.
 */
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using BaseFuentes.Factor;
using GEnums;
using DataSetsBase;
using static Globales.Unidades;

namespace InformeSuelo.Elementos_internos
{
    internal static class Factor_Cantidad
    {
        /// <summary>
        /// Worked example with every SI conversion equal to 1: factor 5, quantity 200, no second
        /// quantity, FactorUAaUF 1 and allocation 50 give total = 1 * (5 * 200) * 50 / 100 = 500.
        /// The allocation is read as a percentage.
        /// </summary>
        public static bool Calcular(Metodos metodo, DatasetACV origen, FlujoDataset fd, FuenteBase fuente, ref string unidad_factor, ref double factor, ref double total)
        {
            double v = 0;
            short? iu = null;
            short iu_factor = 0;
            // Suelo
            if (!CFactor.GetSuelo(ref v, fuente, ref iu_factor, ref iu, metodo)) return false;
            if (v == 0) return true;
            // Dividing by the SI size of one factor unit turns a value per unit into a value per
            // SI unit. If one unit is 1000 SI units, a factor of 5 becomes 0.005.
            double vvf = v / GCUnidades.ConvertirSI(iu_factor, 1);
            unidad_factor = GCUnidades.GetNombreUnidadSI(iu_factor) + (iu == null ? "" : " * " + GCUnidades.GetNombreUnidadSI(iu.Value));
            // Transformamos todas las cantidades a las unidades del sistema internacional (ISO)
            double vvc = GCUnidades.ConvertirSI(fd.IduCantidad, origen.GetValor(fd.Cantidad, fd.IdtCantidad));
            // A second factor unit is divided out of the factor. Only when the factor has no
            // second unit is the flow's own second unit divided out of the quantity, so at most
            // one of these divisions happens.
            if (iu != null)
            {
                vvf = vvf / (GCUnidades.ConvertirSI(iu.Value, 1));
            }
            else if (fd.Idu2Cantidad != null)
            {
                vvc = vvc / (GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1));
            }
            // A second quantity multiplies the first; IduCantidad2 must have a value whenever
            // Cantidad2 does.
            if (fd.Cantidad2 != null)
            {
                vvc = vvc * GCUnidades.ConvertirSI(fd.IduCantidad2.Value, origen.GetValor(fd.Cantidad2.Value, fd.IdtCantidad2));
            }
            // factor reports the factor after the second-unit division, while total also applies
            // the unit conversion, the quantities and the allocation.
            factor = vvf;
            total = GCUnidades.FactorUAaUF(origen, fd) * (vvf * vvc) * origen.GetValor(fd.Asignacion, fd.IdtAsignacion) / 100;
            return true;
        }

        /// <summary>
        /// Vehicle variant: cantidad receives the final amount with the factor already applied, and
        /// the allocation field serves as the distance term. fd.VehiculoFK must be set.
        /// </summary>
        public static bool CalcularVehiculo(Metodos metodo, DatasetACV origen, FlujoDataset fd, FuenteBase fuente, ref string unidad_factor, ref double factor, ref double cantidad)
        {
            double v = 0;
            short? iu = null;
            bool pasajero = false;
            short iu_factor = 0;
            // Suelo
            if (!CFactor.GetSuelo(ref v, fuente, ref iu_factor, ref iu, metodo)) return false;
            if (v == 0) return true;
            // The source's per-passenger flag applies only to vehicle sources, and only when the
            // flow's vehicle has no fuel quantity.
            if (fuente.Seccion == TipoSeccion.Vehiculo) pasajero = fuente.Vehiculo_FK.PorPasajero;
            double vvf = v / GCUnidades.ConvertirSI(iu_factor, 1);
            // Unlike Calcular, factor is set here with no second-unit division, which this method
            // never applies.
            factor = vvf;
            unidad_factor = GCUnidades.GetNombreUnidadSI(iu_factor) + (iu == null ? "" : " * " + GCUnidades.GetNombreUnidadSI(iu.Value));
            // Ahora hay varios factores. Primero el factor de la distancia
            double vvd = origen.GetValor(fd.Asignacion, fd.IdtAsignacion);
            double vvc = GCUnidades.ConvertirSI(fd.IduCantidad, origen.GetValor(fd.Cantidad, fd.IdtCantidad));
            // Here the second quantity is added to the first, not multiplied.
            if (fd.Cantidad2 != null)
            {
                vvc = vvc + GCUnidades.ConvertirSI(fd.IduCantidad2.Value, origen.GetValor(fd.Cantidad2.Value, fd.IdtCantidad2));
            }

            // Ahora el factor de viajes (se tiene en cuenta el combustible gastado)
            bool rpasajero;
            // Without a fuel quantity, the converted quantity is used directly. With one, the fuel
            // quantity is scaled by the ratio of the fuel unit to the flow's second unit and then
            // by the quantity, so IduCombustible, Idu2Cantidad and PorPasajero must have values or
            // Value throws.
            if (fd.VehiculoFK.CantidadCombustible == null)
            {
                rpasajero = pasajero;
                cantidad = vvc;
            }
            else
            {
                rpasajero = fd.VehiculoFK.PorPasajero.Value;
                cantidad = origen.GetValor(fd.VehiculoFK.CantidadCombustible.Value, fd.VehiculoFK.IdtCantidadCombustible);
                cantidad = cantidad * (GCUnidades.ConvertirSI(fd.VehiculoFK.IduCombustible.Value, 1) / GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1));
                cantidad = cantidad * vvc;
            }
            cantidad = cantidad * origen.GetValor(fd.VehiculoFK.Viajes, fd.VehiculoFK.IdtViajes);
            // Unless the flow is per passenger, the distance term is divided by 100. Example with
            // every factor of 1 except those named: quantity 10, 4 trips and distance term 50, not
            // per passenger, give 10 * 4 * 0.5 = 20, and a factor of 0.005 makes cantidad 0.1.
            if (!rpasajero) vvd = vvd / 100;
            cantidad = cantidad * vvd;
            cantidad = cantidad * GCUnidades.FactorUAaUF(origen, fd);
            cantidad = cantidad * vvf;
            return true;
        }
    }
}
