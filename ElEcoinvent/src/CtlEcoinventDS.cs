/*
 * Wraps one electricity or Ecoinvent flow as an editable, bindable row whose fields come from
 * IFlujoElectricidad, plus the source-specific ids that say where it came from. CrearCopia fills a
 * row from a FlujoEcoinvent, a FlujoEcoinventAgregado or another row. GetCopiaEcoinvent and
 * GetCopiaAgregado turn it back into one of the two flow types. The lowercase properties turn raw
 * values into display text through the dataset held by the row. ActualizarItem tells bound views
 * to re-read every property after an edit.
 */
using System.ComponentModel;
using System.Reflection;
using BaseElementos;
using DataSetsBase;
using DataSetsBase.ACV;
using static Globales.Fuentes;
using static Globales.Unidades;
using Traductor;

namespace ElEcoinvent;

internal class CtlEcoinventDS : IFlujoElectricidad, IActualizarItem, INotifyPropertyChanged
{
    /// <summary>
    /// Dataset used to format numeric values and to resolve unit names for the display properties.
    /// </summary>
    private readonly DatasetACV dsa;

    public CtlEcoinventDS(DatasetACV dsa)
    {
        this.dsa = dsa;
    }

    public ulong? DSIdEcoinvent { get; set; }
    public ushort? DSIdElementoAgregado { get; set; }
    public short DSIduElementoAgregado { get; set; }
    public short? DSIduElementoAgregado2 { get; set; }
    public ulong? DSIdEcoinventBase { get; set; }

    public string dataset
    {
        // Looks up the dataset name in the Ecoinvent source by id, and returns an empty string
        // when the row has no Ecoinvent id.
        get
        {
            if (DSIdEcoinvent.HasValue)
                return GCFuentes.Ecoinvent.GetDatos(DSIdEcoinvent.Value).Nombre;
            return "";
        }
    }

    /// <summary>
    /// Formatted first quantity with its unit; when Cantidad2 is set, the localized "sf69" text and
    /// the name of the second unit are appended.
    /// </summary>
    public string ncantidad => dsa.GetValor(Cantidad, IdtCantidad) + " " + GCUnidades.GetNombreUnidad(dsa, IduCantidad) +
                               (!Cantidad2.HasValue ? "" : " " + ResC.CadenaV("sf69") + " " +
                   GCUnidades.GetNombreUnidad(dsa, IduCantidad2!.Value));

    public string ncantidad2 => Cantidad2.HasValue
        ? dsa.GetValor(Cantidad2.Value, IdtCantidad2) + " " + GCUnidades.GetNombreUnidad(dsa, IduCantidad2!.Value)
        : "";

    public string ncantidad_ua => dsa.GetValor(CantidadUA, IdtCantidadUA) + " " + GCUnidades.GetNombreUnidad(dsa, IduCantidadUA);

    public string nasignacion => dsa.GetValor(Asignacion, IdtAsignacion) + " %";

    public string ncoste => dsa.GetValor(Coste, IdtCoste) + " " + GCUnidades.GetNombreUnidad(IduCoste);

    /// <summary>
    /// Averages four 3-bit scores at bit offsets 0, 3, 6 and 12; bits 9–11 are not read. Example:
    /// fields 1, 2, 3, 4 give Calidad = 1 + 16 + 192 + 16384 = 16593, and (1+2+3+4)/4 = 2.5, shown
    /// with one decimal.
    /// </summary>
    public string ncalidad => (((Calidad & 7) + ((Calidad >> 3) & 7) + ((Calidad >> 6) & 7) + ((Calidad >> 12) & 7)) / 4.0).ToString("F1");

    public string NOMBRE_TIPO { get; set; }
    public bool PERSONALIZAR { get; set; }

    public byte ENLACE { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged once for each public property found by reflection, so every bound
    /// column refreshes.
    /// </summary>
    public void ActualizarItem()
    {
        foreach (PropertyInfo p in typeof(CtlEcoinventDS).GetProperties())
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p.Name));
    }

    /// <summary>
    /// Copies the shared flow fields, then fills the source ids according to the concrete type of
    /// origen; any other implementation leaves them null or zero.
    /// </summary>
    public static CtlEcoinventDS CrearCopia(DatasetACV dsa, IFlujoElectricidad origen)
    {
        var d = new CtlEcoinventDS(dsa)
        {
            Id = origen.Id,
            Asignacion = origen.Asignacion,
            Calidad = origen.Calidad,
            Cantidad = origen.Cantidad,
            Cantidad2 = origen.Cantidad2,
            CantidadUA = origen.CantidadUA,
            Coste = origen.Coste,
            Descripcion = origen.Descripcion,
            Electricidad = origen.Electricidad,
            IdElemento = origen.IdElemento,
            IdEntorno = origen.IdEntorno,
            IdtAsignacion = origen.IdtAsignacion,
            IdtCantidad = origen.IdtCantidad,
            IdtCantidad2 = origen.IdtCantidad2,
            IdtCantidadUA = origen.IdtCantidadUA,
            IdtCoste = origen.IdtCoste,
            IduCantidad = origen.IduCantidad,
            IduCantidad2 = origen.IduCantidad2,
            IduCantidadUA = origen.IduCantidadUA,
            IduCoste = origen.IduCoste,
            Interno = origen.Interno,
            Nombre = origen.Nombre
        };
        if (origen is FlujoEcoinvent ecoinvent)
        {
            d.DSIdEcoinvent = ecoinvent.IdEcoinvent;
        }
        else if (origen is FlujoEcoinventAgregado) {
            var fea = (FlujoEcoinventAgregado)origen;
            d.DSIdEcoinventBase = fea.IdEcoinventBase;
            d.DSIdElementoAgregado = fea.IdElementoAgregado;
            d.DSIduElementoAgregado = fea.IduElementoAgregado;
            d.DSIduElementoAgregado2 = fea.IduElementoAgregado2;
        }
        else if (origen is CtlEcoinventDS eco)
        {
            d.DSIdEcoinvent = eco.DSIdEcoinvent;
            d.DSIdEcoinventBase = eco.DSIdEcoinventBase;
            d.DSIdElementoAgregado = eco.DSIdElementoAgregado;
            d.DSIduElementoAgregado = eco.DSIduElementoAgregado;
            d.DSIduElementoAgregado2 = eco.DSIduElementoAgregado2;
            d.NOMBRE_TIPO = eco.NOMBRE_TIPO;
            d.ENLACE = eco.ENLACE;
        }
        return d;
    }
    
    public static CtlEcoinventDS CrearNueva(DatasetACV dsa)
    {
        return new CtlEcoinventDS(dsa);
    }

    /// <summary>
    /// DSIdEcoinvent must be set; if it is null, reading .Value throws InvalidOperationException.
    /// </summary>
    public FlujoEcoinvent GetCopiaEcoinvent()
    {
        return new FlujoEcoinvent
        {
            Id = Id,
            Asignacion = Asignacion,
            Calidad = Calidad,
            Cantidad = Cantidad,
            Cantidad2 = Cantidad2,
            CantidadUA = CantidadUA,
            Coste = Coste,
            Descripcion = Descripcion,
            Electricidad = Electricidad,
            IdElemento = IdElemento,
            IdEntorno = IdEntorno,
            IdtAsignacion = IdtAsignacion,
            IdtCantidad = IdtCantidad,
            IdtCantidad2 = IdtCantidad2,
            IdtCantidadUA = IdtCantidadUA,
            IdtCoste = IdtCoste,
            IduCantidad = IduCantidad,
            IduCantidad2 = IduCantidad2,
            IduCantidadUA = IduCantidadUA,
            IduCoste = IduCoste,
            Interno = Interno,
            Nombre = Nombre,
            IdEcoinvent = DSIdEcoinvent!.Value
        };
    }

    /// <summary>
    /// Needs DSIdElementoAgregado to be set, or .Value throws; Coste, Descripcion and Nombre are
    /// not carried into the aggregated flow.
    /// </summary>
    public FlujoEcoinventAgregado GetCopiaAgregado()
    {
        return new FlujoEcoinventAgregado
        {
            Id = Id,
            Asignacion = Asignacion,
            Calidad = Calidad,
            Cantidad = Cantidad,
            Cantidad2 = Cantidad2,
            CantidadUA = CantidadUA,
            Electricidad = Electricidad,
            IdElemento = IdElemento,
            IdEntorno = IdEntorno,
            IdtAsignacion = IdtAsignacion,
            IdtCantidad = IdtCantidad,
            IdtCantidad2 = IdtCantidad2,
            IdtCantidadUA = IdtCantidadUA,
            IduCantidad = IduCantidad,
            IduCantidad2 = IduCantidad2,
            IduCantidadUA = IduCantidadUA,
            Interno = Interno,
            IdElementoAgregado = DSIdElementoAgregado!.Value,
            IdEcoinventBase = DSIdEcoinventBase,
            IduElementoAgregado = DSIduElementoAgregado,
            IduElementoAgregado2 = DSIduElementoAgregado2
        };
    }
}
