/*
 * Turns an emission-factor source and a flow row from an ACV dataset into climate results for
 * three impact types: total climate, direct and indirect. Both methods follow the same path. They
 * read the factors through CFactor.Get, re-express them per SI unit, and build a product from the
 * flow's converted quantities. That product is then scaled by the allocation value and
 * FactorUAaUF. Results go back through ref parameters, and false is returned only when the factor
 * lookup fails.
 */
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using System.Collections.Generic;




namespace ComunesInformes
{
    /// <summary>
    /// Holds only static helpers and has no state, so calls can come in any order.
    /// </summary>
    class Factor_Cantidad
    {
        /// <summary>
        /// Returns f0/f1/f3 as factors per SI unit and a0/a1/a3 as those factors applied to the
        /// flow. cantidad2 and unidad_cantidad2 stay untouched when the flow has no second
        /// quantity.
        /// </summary>
        public static bool Calcular(
                  GEnums.Metodos metodo,
                  DataSetsBase.DatasetACV origen,
                  FlujoDataset fd,
                  FuenteBase fuente,
               ref double a0, ref double a1, ref double a3,
               ref double f0, ref double f1, ref double f3, ref string unidad_factor,
               ref double cantidad,  ref string unidad_cantidad, ref double cantidad2, ref string unidad_cantidad2)
        {
            List<Globales.CDSFactor> lf = new List<Globales.CDSFactor>();
            short? idu2 = null;
            short idu = 0;
            

            // Fills lf with the factor values and gives the factor's unit idu, plus an optional
            // second unit idu2 for compound units.
            if (!BaseFuentes.Factor.CFactor.Get(ref lf, fuente, ref idu, ref idu2, metodo))
                return false;
               
            double valor_CC = 0.0d;
            double valor_HH = 0.0d;
            double valor_UU = 0.0d;

            // Each impact type keeps the last matching entry in lf; a type that is not found stays
            // 0.
            foreach (Globales.CDSFactor fac in lf)
            
                if (fac.Impacto == GEnums.TipoImpacto.clima)
                    valor_CC = fac.Valor;
                else
                    if (fac.Impacto == GEnums.TipoImpacto.clima_directas)
                        valor_HH = fac.Valor;
                    else
                        if (fac.Impacto == GEnums.TipoImpacto.clima_indirectas)
                            valor_UU = fac.Valor;
                
            // Dividing by ConvertirSI(idu, 1) re-expresses the factor per SI unit. For example, a
            // value of 2.5 with a unit that converts at 1 stays 2.5.
            f0 = valor_CC / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);
            f1 = valor_HH / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);
            f3 = valor_UU / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);

            unidad_factor = Globales.Unidades.GCUnidades.GetNombreUnidadSI(idu) + (idu2 == null ? "" : " * " + Globales.Unidades.GCUnidades.GetNombreUnidadSI(idu2.Value));

            a0 = f0; a1 = f1; a3 = f3;

            // Converts the flow quantity to SI, so with f0 = 2.5 and a quantity of 10, a0 becomes
            // 25 below.
            cantidad = Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad, origen.GetValor(fd.Cantidad, fd.IdtCantidad));
            unidad_cantidad = Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.IduCantidad);

            a0 = a0 * cantidad;
            a1 = a1 * cantidad;
            a3 = a3 * cantidad;

            // A compound factor unit is divided out of both the factors and the results. In that
            // case the flow's own second unit is ignored.
            if (idu2 != null)
            {
                f0 = f0 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);
                f1 = f1 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);
                f3 = f3 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);

                a0 = a0 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);
                a1 = a1 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);
                a3 = a3 / Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1);
            }
            else
            {
                // Without a compound factor unit, the flow's second unit turns cantidad into a
                // rate and is also divided out of the results.
                if (fd.Idu2Cantidad != null)
                {
                    cantidad = cantidad / Globales.Unidades.GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1);
                    unidad_cantidad = unidad_cantidad + " / " + Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.Idu2Cantidad.Value);

                    a0 = a0 / Globales.Unidades.GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1);
                    a1 = a1 / Globales.Unidades.GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1);
                    a3 = a3 / Globales.Unidades.GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1);
                }
            }

            // A second quantity multiplies the results; it does not add to them.
            if (fd.Cantidad2 != null)
            {
                cantidad2 = Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad2.Value, origen.GetValor(fd.Cantidad2.Value, fd.IdtCantidad2));
                unidad_cantidad2 = Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.IduCantidad2.Value);
                   

                a0 = a0 * cantidad2;
                a1 = a1 * cantidad2;
                a3 = a3 * cantidad2;
            }

            // The allocation is treated as a percentage. Continuing the example, an allocation of
            // 40 gives 25 × 40 / 100 = 10, times FactorUAaUF.
            a0 = Globales.Unidades.GCUnidades.FactorUAaUF(origen, fd) * a0 * origen.GetValor(fd.Asignacion, fd.IdtAsignacion) / 100;
            a1 = Globales.Unidades.GCUnidades.FactorUAaUF(origen, fd) * a1 * origen.GetValor(fd.Asignacion, fd.IdtAsignacion) / 100;
            a3 = Globales.Unidades.GCUnidades.FactorUAaUF(origen, fd) * a3 * origen.GetValor(fd.Asignacion, fd.IdtAsignacion) / 100;
                   

            return true;
        }

        /// <summary>
        /// Vehicle variant. It adds the flow's two quantities instead of multiplying them, and can
        /// include fuel consumption and the number of trips. The allocation is read either as a
        /// percentage or as a per-passenger value.
        /// </summary>
        public static bool CalcularVehiculo(
                 GEnums.Metodos metodo,
                 DataSetsBase.DatasetACV origen,
                 FlujoDataset fd,
                 FuenteBase fuente,
              ref double a0, ref double a1, ref double a3,
              ref double f0, ref double f1, ref double f3, ref string unidad_factor,
              ref double consumo, ref string unidad_consumo, ref double cantidad, ref string unidad_cantidad,
                 ref double cantidad2, ref double asignacion, ref string unidad_asignacion)
        {
            List<Globales.CDSFactor> lf = new List<Globales.CDSFactor>();
            short? idu2 = null;
            short idu = 0;

            // The factor lookup and the split into the three impact types work the same way as in
            // Calcular.
            if (!BaseFuentes.Factor.CFactor.Get(ref lf, fuente, ref idu, ref idu2, metodo))
                return false;

            double valor_CC = 0.0d;
            double valor_HH = 0.0d;
            double valor_UU = 0.0d;

            foreach (Globales.CDSFactor fac in lf)

                if (fac.Impacto == GEnums.TipoImpacto.clima)
                    valor_CC = fac.Valor;
                else
                    if (fac.Impacto == GEnums.TipoImpacto.clima_directas)
                        valor_HH = fac.Valor;
                    else
                        if (fac.Impacto == GEnums.TipoImpacto.clima_indirectas)
                            valor_UU = fac.Valor;

            // The per-passenger flag starts from the source's vehicle, but only when the source is
            // in the vehicle section.
            bool porPasajero = false;
            if (fuente.Seccion == GEnums.TipoSeccion.Vehiculo)
                porPasajero = fuente.Vehiculo_FK.PorPasajero;

            f0 = valor_CC / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);
            f1 = valor_HH / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);
            f3 = valor_UU / Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);
            // Here idu2 only changes the unit label; the factors are not divided by it.
            unidad_factor = Globales.Unidades.GCUnidades.GetNombreUnidadSI(idu) + (idu2 == null ? "" : " * " + Globales.Unidades.GCUnidades.GetNombreUnidadSI(idu2.Value));

            asignacion = origen.GetValor(fd.Asignacion, fd.IdtAsignacion);
            // multicantidad is the sum of both quantities in SI, for example 100 + 50 = 150.
            double multicantidad = Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad, origen.GetValor(fd.Cantidad, fd.IdtCantidad));

            if (fd.IduCantidad2 != null)
            {
                multicantidad = multicantidad + Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad2.Value, origen.GetValor(fd.Cantidad2.Value, fd.IdtCantidad2));
                cantidad2 = Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad2.Value, origen.GetValor(fd.Cantidad2.Value, fd.IdtCantidad2));
            }
            else
                unidad_cantidad = Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.IduCantidad);
             

            cantidad = Globales.Unidades.GCUnidades.ConvertirSI(fd.IduCantidad, origen.GetValor(fd.Cantidad, fd.IdtCantidad));

            // Fuel consumption is turned into a rate per the flow's second quantity unit, so this
            // branch reads Idu2Cantidad.Value.
            if (fd.VehiculoFK.CantidadCombustible != null)
            {
                consumo = Globales.Unidades.GCUnidades.ConvertirSI(fd.VehiculoFK.IduCombustible.Value, origen.GetValor(fd.VehiculoFK.CantidadCombustible.Value, fd.VehiculoFK.IdtCantidadCombustible));
                consumo = consumo / Globales.Unidades.GCUnidades.ConvertirSI(fd.Idu2Cantidad.Value, 1);
                unidad_consumo = Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.VehiculoFK.IduCombustible.Value) + " / " + Globales.Unidades.GCUnidades.GetNombreUnidadSI(fd.Idu2Cantidad.Value);
            }

            double producto;

            // Without fuel data the product is just the summed quantity. With it, consumption is
            // multiplied in, and the flow's vehicle replaces the per-passenger flag.
            if (fd.VehiculoFK.CantidadCombustible == null)
            {
                producto = multicantidad;
            }
            else
            {
                porPasajero = fd.VehiculoFK.PorPasajero.Value;
                producto = consumo;
                producto = producto * multicantidad;
            }
            
            // Multiplies by the number of trips. Example: 0.07 × 150 × 2 = 21.
            producto = producto * origen.GetValor(fd.VehiculoFK.Viajes, fd.VehiculoFK.IdtViajes);

            // A non-per-passenger allocation is a percentage, so 50 becomes 0.5 and the product
            // becomes 10.5. A per-passenger allocation is used as it stands.
            if (porPasajero == false)
            {
                asignacion = asignacion / 100.0d;
                unidad_asignacion = "% / 100";
            }
            else
                unidad_asignacion = Traductor.ResC.Cadena("per psg.|Mt.");

                     
            producto = producto * asignacion;

            // The final product carries the FactorUAaUF conversion, and each factor is multiplied
            // by it, so a0 = f0 × 10.5 × FactorUAaUF.
            producto = producto * Globales.Unidades.GCUnidades.FactorUAaUF(origen, fd);
            a0 = f0 * producto;
            a1 = f1 * producto;
            a3 = f3 * producto;
                  
            return true;
        }
    }
}
