/*
 * Handles vehicle flows in an LCA model. CtlVehiculoDS is a bindable row that formats the fuel,
 * distance, trips and allocation texts for display, and it is built through CrearCopia or
 * CrearNueva. CVehiculo computes a vehicle flow's impacts and soil value. It resolves the source
 * dataset, looking first at the user id and then at the SytaLia id, and gets its factors through
 * CFactor. It then turns the distances into an SI amount, scales that amount by fuel use, trips,
 * allocation and the functional unit, and expresses it in the factor's unit. ICalcularImpactos and
 * ICalcularSuelo repeat the same arithmetic step for step, so a change to one needs the same
 * change in the other.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Factor;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using Globales;
using System.Collections.Generic;
using System.ComponentModel;
using static Globales.CDSFactor;

namespace BaseElementos.Vehículos
{
    internal class CtlVehiculoDS : ICCtlModeloComunes, ICtlModeloComunes, IActualizarItem, INotifyPropertyChanged
    {
        public override string ncantidad 
        {
            get
            {
                if (VehiculoFK.CantidadCombustible != null)
                {
                    // Formats the fuel per distance unit, with an optional per-passenger suffix.
                    // When Idu2Cantidad is a volume unit, the outbound distance and its unit are
                    // appended in parentheses, because the distance columns are then left blank.
                    return dsa!.GetValor(VehiculoFK.CantidadCombustible!.Value, VehiculoFK.IdtCantidadCombustible) + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(VehiculoFK.IduCombustible!.Value) + " " + Traductor.ResC.CadenaV("sf168")
                        + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(Idu2Cantidad!.Value) + (VehiculoFK.PorPasajero!.Value ? " " + Traductor.ResC.Cadena("and Psg|Tm") : "")
                        + (Globales.Unidades.GCUnidades.GetTipoUnidad(Idu2Cantidad!.Value) == Globales.TipoUnidad.Volumen ? $" ({dsa.GetValor(Cantidad, IdtCantidad)} {Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad)})" : "");
                }
                // Without a fuel quantity, the quantity column is empty.
                return "";
            }
        }

        /// <summary>
        /// Holds the allocation text, which is filled by SetNAsignacion or by ActualizarDataset.
        /// </summary>
        private string _nasignacion;

        public override string nasignacion
        {
            get { return _nasignacion; }
        }

        public string ndistancia_ida
        {
            get
            {
                // When fuel is given per a gas volume unit, the distance already appears in
                // ncantidad, so the column stays blank to avoid showing it twice.
                if (VehiculoFK.CantidadCombustible != null && Globales.Unidades.GCUnidades.GetTipoUnidad(Idu2Cantidad!.Value) == Globales.TipoUnidad.Volumen)
                    return "";

                // Shows the outbound distance with its unit, using the value from dsa.GetValor for
                // Cantidad and its value type.
                return dsa!.GetValor(Cantidad, IdtCantidad)
                    + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad!);
            }
        }
        public string ndistancia_vuelta
        {
            get
            {
                if (VehiculoFK.CantidadCombustible != null && Globales.Unidades.GCUnidades.GetTipoUnidad(Idu2Cantidad!.Value) == Globales.TipoUnidad.Volumen)
                    return "";

                // Reads Cantidad2 and IduCantidad2 through .Value, so both must be set. CrearNueva
                // starts them at 0 and km.
                return dsa.GetValor(Cantidad2!.Value, IdtCantidad2)
                    + " " + Globales.Unidades.GCUnidades.GetNombreUnidad(IduCantidad2!.Value);
            }
        }

        public string nviajes
        {
            // The trip count goes through dsa.GetValor like the other quantities, so it is
            // formatted from the resolved value.
            get { return dsa.GetValor(VehiculoFK.Viajes, VehiculoFK.IdtViajes).ToString(); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void ActualizarItem()
        {
            // Raises PropertyChanged for every public property of the class, inherited ones
            // included, so that bindings re-read all the formatted texts after an edit.
            foreach (var pr in typeof(CtlVehiculoDS).GetProperties())
                PropertyChanged?.Invoke(this, new(pr.Name));
        }

        /// <summary>
        /// The constructor is private, so instances are created only through CrearCopia and
        /// CrearNueva.
        /// </summary>
        private CtlVehiculoDS(DatasetACV dsa) : base(dsa) { }

        public static FlujoDataset CrearCopia(DatasetACV dsa, FlujoDataset origen)
        {
            // Copies the listed flow fields. VehiculoFK is a new object holding the same ids and
            // vehicle values, so changing the copy's vehicle record leaves the origen record as it
            // was.
            return new CtlVehiculoDS(dsa)
            {
                Id = origen.Id,

                Asignacion = origen.Asignacion,
                Calidad = origen.Calidad,
                Cantidad = origen.Cantidad,
                Cantidad2 = origen.Cantidad2,
                CantidadUA = origen.CantidadUA,
                Coste = origen.Coste,
                Descripcion = origen.Descripcion,
                IdDataset = origen.IdDataset,
                IdElemento = origen.IdElemento,
                IdEntorno = origen.IdEntorno,
                IdSytaLia = origen.IdSytaLia,
                IdtAsignacion = origen.IdtAsignacion,
                IdtCantidad = origen.IdtCantidad,
                IdtCantidad2 = origen.IdtCantidad2,
                IdtCantidadUA = origen.IdtCantidadUA,
                IdtCoste = origen.IdtCoste,
                IduCantidad = origen.IduCantidad,
                Idu2Cantidad = origen.Idu2Cantidad,
                IduCantidad2 = origen.IduCantidad2,
                IduCantidadUA = origen.IduCantidadUA,
                IduCoste = origen.IduCoste,
                Interno = origen.Interno,
                Nombre = origen.Nombre,
                Tipo = origen.Tipo,
                VehiculoFK = new()
                {
                    Id = origen.Id,
                    IdElemento = origen.IdElemento,
                    IdEntorno = origen.IdEntorno,

                    CantidadCombustible = origen.VehiculoFK.CantidadCombustible,
                    IdtCantidadCombustible = origen.VehiculoFK.IdtCantidadCombustible,
                    IduCombustible = origen.VehiculoFK.IduCombustible,
                    Viajes = origen.VehiculoFK.Viajes,
                    IdtViajes = origen.VehiculoFK.IdtViajes,
                    PorPasajero = origen.VehiculoFK.PorPasajero
                }
            };
        }
        public static FlujoDataset CrearNueva(DatasetACV dsa, GEnums.TipoSeccion tipo)
        {
            // A new row measures both distances in km and starts the return distance at 0, so
            // ndistancia_vuelta can format it straight away.
            return new CtlVehiculoDS(dsa)
            {
                Tipo = GEnums.TipoSeccion.Vehiculo,
                IduCantidad = (short)GEnums.UnidadIndex.km,
                Cantidad2 = 0,
                IduCantidad2 = (short)GEnums.UnidadIndex.km,
                VehiculoFK = new()
            };
        }
        public void SetNAsignacion(string nasignacion)
        {
            _nasignacion = nasignacion;
        }

        /// <summary>
        /// Resolves the source dataset and refreshes its name and allocation text. A user dataset
        /// id takes priority over IdSytaLia. Error is set when the user datasets can't be
        /// loaded or the id isn't among them, and the previous texts are kept in that case.
        /// </summary>
        public override void ActualizarDataset(DatasetsUsuario? dsu = null)
        {
            // Error is cleared at the start of every call, so it reflects only the latest
            // resolution.
            Error = false;

            DataSetsBase.Fuentes_Comunes.FuenteBase? ds = null;
            if (IdDataset != null)
            {
                // The user datasets are loaded only when the caller has not passed them in. This
                // lets a caller that updates many rows load them once.
                if (dsu == null)
                    Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsu);

                if (dsu != null)
                {
                    if (dsu.Datasets.ExisteId(IdDataset.Value))
                        ds = dsu.Datasets[IdDataset.Value];
                    else
                        Error = true;
                }
                else
                    Error = true;
            }
            else if (IdSytaLia != null)
                ds = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[IdSytaLia.Value];

            if (ds != null)
            {
                dataset = ds.Nombre;
                // The allocation text is the resolved allocation value followed by the unit chosen
                // in Standard.
                this._nasignacion = dsa.GetValor(Asignacion, IdtAsignacion) + " " + Standard();
            }

            string Standard()
            {
                // If the source dataset is a vehicle, its PorPasajero flag decides the unit;
                // otherwise the row's own flag does. Per passenger gives the km-passenger unit
                // name, and otherwise the text is "%".
                return ds!.Seccion == GEnums.TipoSeccion.Vehiculo ? (ds.Vehiculo_FK!.PorPasajero ? Globales.Unidades.GCUnidades.GetNombreUnidad((short)GEnums.UnidadIndex.km_pasajero) : "%")
                    : (VehiculoFK!.PorPasajero!.Value ? Globales.Unidades.GCUnidades.GetNombreUnidad((short)GEnums.UnidadIndex.km_pasajero) : "%");
            }
        }
    }

    public class CVehiculo : CCalculable
    {
        /// <summary>
        /// The vehicle record of sRow, taken once in the constructor; it supplies the fuel
        /// quantity, units, trips and per-passenger flag.
        /// </summary>
        private readonly DataSetsBase.ACV.Vehiculo vRow;

        public CVehiculo(DatasetACV dsa, FlujoDataset row) : this(dsa, row, null) { }

        public CVehiculo(DatasetACV dsa, FlujoDataset row, CElemento? elemento)
        {
            this.dsa = dsa;
            sRow = row;
            vRow = sRow.VehiculoFK!;
            IniciarAgregado(elemento);
        }

        protected override void ICalcularImpactos(ref CResultado totales, GEnums.Metodos metodo)
        {
            List<CResultadoItem> impactos = [];
            List<CDSFactor> DSFs = [];

            short? idu2 = null;
            short idu = 0;

            // The source's per-passenger flag is used only when the row gives no fuel quantity. It
            // stays false when the source is not a vehicle or the user datasets fail to load.
            bool? porPasajeroFuente = false;
            if (sRow.IdDataset != null)
            {
                if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? dsu) != GEnums.ResultadoBDOnline.Error)
                {
                    // A user dataset id that is no longer present ends the calculation without
                    // adding any impacts.
                    if (!dsu!.Datasets.TryCogerValor(sRow.IdDataset.Value, out var d))
                        return;

                    if (d.Seccion == GEnums.TipoSeccion.Vehiculo)
                        porPasajeroFuente = d.Vehiculo_FK!.PorPasajero;
                }
                if (!CFactor.Get(ref DSFs, sRow.IdDataset.Value, false, ref idu, ref idu2, metodo))
                    return;
            }
            else if (sRow.IdSytaLia != null)
            {
                // For SytaLia sources the result of CFactor.Get is not checked, so calculation
                // goes on with whatever DSFs holds.
                CFactor.Get(ref DSFs, sRow.IdSytaLia.Value, true, ref idu, ref idu2, metodo);

                if (Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Datasets[sRow.IdSytaLia.Value].Seccion == GEnums.TipoSeccion.Vehiculo)
                    porPasajeroFuente = Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Datasets[sRow.IdSytaLia.Value].Vehiculo_FK!.PorPasajero;
            }
            else
                return;

            double asignacion = dsa.GetValor(sRow.Asignacion, sRow.IdtAsignacion);
            // The outbound and return distances are each converted to SI before they are summed,
            // so legs given in different units add correctly.
            double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad, dsa.GetValor(sRow.Cantidad, sRow.IdtCantidad));
            if (sRow.Cantidad2 != null)
                cantidad += Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad2!.Value, dsa.GetValor(sRow.Cantidad2!.Value, sRow.IdtCantidad2));

            double valor;
            bool porPasajero;

            if (vRow.CantidadCombustible != null)
            {
                porPasajero = vRow.PorPasajero!.Value;

                valor = dsa.GetValor(vRow.CantidadCombustible!.Value, vRow.IdtCantidadCombustible);
                // Converts fuel per Idu2Cantidad unit into fuel per SI distance, then multiplies
                // by the distance. For example, with SI factors of 1 for the fuel and 1000 for the
                // distance unit, 0.08 becomes 0.00008, and times 15000 gives 1.2.
                valor *= Globales.Unidades.GCUnidades.ConvertirSI(vRow.IduCombustible!.Value, 1) / Globales.Unidades.GCUnidades.ConvertirSI(sRow.Idu2Cantidad!.Value, 1);
                valor *= cantidad;
            }
            else
            {
                valor = cantidad;
                porPasajero = porPasajeroFuente!.Value;
            }

            // Every amount is multiplied by the number of trips.
            valor *= dsa.GetValor(vRow.Viajes, vRow.IdtViajes);

            // When the flow is not per passenger, the allocation is a percentage, so 25 becomes
            // 0.25. When it is per passenger, the value is used unchanged.
            if (!porPasajero)
                asignacion /= 100;

            // A standalone flow applies the allocation and the conversion from FactorUAaUF. An
            // aggregated flow applies only a per-passenger allocation.
            if (!agregado)
            {
                valor *= asignacion;
                valor *= Globales.Unidades.GCUnidades.FactorUAaUF(dsa, sRow);
            }
            else if (porPasajero)
                valor *= asignacion;

            // Dividing by the SI factor of the factor's unit idu puts the amount in the unit the
            // factors are given in.
            valor /= Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);

            foreach (var f in DSFs)
                impactos.Add(new(metodo, f.Impacto, f.Valor * valor));
            DSFs.Clear();

            if (metodo == GEnums.Metodos.Coste)
                CalcularCoste(dsa, sRow, agregado, ref impactos);

            CalculosTotalesConAgregados(ref impactos, ref totales, metodo, false, sRow.Interno);
        }

        /// <summary>
        /// Uses the same scaling as ICalcularImpactos, applied to a single soil factor. It returns
        /// 0 when the row has no source, the user dataset is missing or the user factor lookup
        /// fails.
        /// </summary>
        protected override double ICalcularSuelo(GEnums.Metodos metodo)
        {
            double suelo = 0;

            short? idu2 = null;
            short idu = 0;
            bool? porPasajeroFuente = false;
            if (sRow.IdDataset != null)
            {
                if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? dsu) != GEnums.ResultadoBDOnline.Error)
                {
                    if (!dsu!.Datasets.TryCogerValor(sRow.IdDataset.Value, out var d))
                        return 0;

                    if (d.Seccion == GEnums.TipoSeccion.Vehiculo)
                        porPasajeroFuente = d.Vehiculo_FK!.PorPasajero;
                }

                if (!CFactor.GetSuelo(ref suelo, sRow.IdDataset.Value, false, ref idu, ref idu2, metodo))
                    return 0;
            }
            else if (sRow.IdSytaLia != null)
            {
                // Here too, the SytaLia lookup result is not checked, and suelo keeps whatever
                // CFactor.GetSuelo left in it.
                CFactor.GetSuelo(ref suelo, sRow.IdSytaLia.Value, true, ref idu, ref idu2, metodo);

                if (Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Datasets[sRow.IdSytaLia.Value].Seccion == GEnums.TipoSeccion.Vehiculo)
                    porPasajeroFuente = Globales.Fuentes.GCFuentes.SytaLia!.GetDS.Datasets[sRow.IdSytaLia.Value].Vehiculo_FK!.PorPasajero;
            }
            else
                return 0;

            double asignacion = dsa.GetValor(sRow.Asignacion, sRow.IdtAsignacion);
            double cantidad = Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad, dsa.GetValor(sRow.Cantidad, sRow.IdtCantidad));
            if (sRow.Cantidad2 != null)
                cantidad += Globales.Unidades.GCUnidades.ConvertirSI(sRow.IduCantidad2!.Value, dsa.GetValor(sRow.Cantidad2!.Value, sRow.IdtCantidad2));

            double valor;
            bool porPasajero;

            if (vRow.CantidadCombustible != null)
            {
                porPasajero = vRow.PorPasajero!.Value;

                valor = dsa.GetValor(vRow.CantidadCombustible!.Value, vRow.IdtCantidadCombustible);
                valor *= Globales.Unidades.GCUnidades.ConvertirSI(vRow.IduCombustible!.Value, 1) / Globales.Unidades.GCUnidades.ConvertirSI(sRow.Idu2Cantidad!.Value, 1);
                valor *= cantidad;
            }
            else
            {
                valor = cantidad;
                porPasajero = porPasajeroFuente!.Value;
            }

            valor *= dsa.GetValor(vRow.Viajes, vRow.IdtViajes);

            if (!porPasajero)
                asignacion /= 100;

            if (!agregado)
            {
                valor *= asignacion;
                valor *= Globales.Unidades.GCUnidades.FactorUAaUF(dsa, sRow);
            }
            else if (porPasajero)
                valor *= asignacion;

            valor /= Globales.Unidades.GCUnidades.ConvertirSI(idu, 1);

            // The soil factor is scaled by the same amount that ICalcularImpactos applies to each
            // impact factor.
            return suelo * valor;
        }
    }
}
