/*
 * Maps a row of nullable decimal impact values to named database columns and lets code read or
 * write any one of them by a TipoImpacto value instead of by property name. Each column attribute
 * carries the same text as the TipoImpacto member that Set and Get use for it, so the enum, the
 * column and the property are paired by hand. Set and Get branch over the same list of members, so
 * a value written with Set(k, x) is what Get(k) returns until the next Set for k. Properties never
 * set read as null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract, so it is only used through derived row types, and it lists IImpacto as its base.
/// Adding an impact column means adding the property here and a matching case in both Set and Get,
/// or that value cannot be reached by TipoImpacto.
/// </summary>
public abstract class IReCiPe : IImpacto
{
    #region Columnas

    /// <summary>
    /// Most measures come as a three-column group such as clima_20, clima and clima_e, with the
    /// suffixes kept as the database names them. A null in any of these properties means no value
    /// has been stored, which is distinct from a stored zero.
    /// </summary>
    [Column("clima_20")]
    public decimal? Clima20 { get; set; }

    [Column("clima")]
    public decimal? Clima { get; set; }

    [Column("clima_e")]
    public decimal? ClimaE { get; set; }

    [Column("ozono_20")]
    public decimal? Ozono20 { get; set; }

    [Column("ozono")]
    public decimal? Ozono { get; set; }

    [Column("ozono_e")]
    public decimal? OzonoE { get; set; }

    [Column("ionizacion_20")]
    public decimal? Ionizacion20 { get; set; }

    /// <summary>
    /// The middle column of this group is ionizacion_humana, not ionizacion, and both Set and Get
    /// key it on TipoImpacto.ionizacion_humana.
    /// </summary>
    [Column("ionizacion_humana")]
    public decimal? IonizacionHumana { get; set; }

    [Column("ionizacion_e")]
    public decimal? IonizacionE { get; set; }

    [Column("ozono_fotoquimico")]
    public decimal? OzonoFotoquimico { get; set; }

    /// <summary>
    /// Particles have only _i and plain columns with no _e, while ozono_fotoquimico and
    /// ozono_fotoquimico_eco are separate single columns rather than a group.
    /// </summary>
    [Column("particulas_i")]
    public decimal? ParticulasI { get; set; }

    [Column("particulas")]
    public decimal? Particulas { get; set; }

    [Column("ozono_fotoquimico_eco")]
    public decimal? OzonoFotoquimicoEco { get; set; }

    [Column("acidificacion")]
    public decimal? Acidificacion { get; set; }

    [Column("eutrofizacion_agua")]
    public decimal? EutrofizacionAgua { get; set; }

    [Column("eutrofizacion_mar")]
    public decimal? EutrofizacionMar { get; set; }

    /// <summary>
    /// The ecotoxicity groups use _20, _100 and a plain column instead of the _i/_e suffixes seen
    /// elsewhere, and each of the nine columns has its own TipoImpacto case.
    /// </summary>
    [Column("ecotoxicidad_terrestre_20")]
    public decimal? EcotoxicidadTerrestre20 { get; set; }

    [Column("ecotoxicidad_terrestre_100")]
    public decimal? EcotoxicidadTerrestre100 { get; set; }

    [Column("ecotoxicidad_terrestre")]
    public decimal? EcotoxicidadTerrestre { get; set; }

    [Column("ecotoxicidad_20")]
    public decimal? Ecotoxicidad20 { get; set; }

    [Column("ecotoxicidad_100")]
    public decimal? Ecotoxicidad100 { get; set; }

    [Column("ecotoxicidad")]
    public decimal? Ecotoxicidad { get; set; }

    [Column("ecotoxicidad_marina_20")]
    public decimal? EcotoxicidadMarina20 { get; set; }

    [Column("ecotoxicidad_marina_100")]
    public decimal? EcotoxicidadMarina100 { get; set; }

    [Column("ecotoxicidad_marina")]
    public decimal? EcotoxicidadMarina { get; set; }

    [Column("toxicidad_cancer_i")]
    public decimal? ToxicidadCancerI { get; set; }

    [Column("toxicidad_cancer")]
    public decimal? ToxicidadCancer { get; set; }

    [Column("toxicidad_cancer_e")]
    public decimal? ToxicidadCancerE { get; set; }

    /// <summary>
    /// The property names spell NoCancer while the columns and TipoImpacto members use ncancer, so
    /// search by the column text when tracing these.
    /// </summary>
    [Column("toxicidad_ncancer_i")]
    public decimal? ToxicidadNoCancerI { get; set; }

    [Column("toxicidad_ncancer")]
    public decimal? ToxicidadNoCancer { get; set; }

    [Column("toxicidad_ncancer_e")]
    public decimal? ToxicidadNoCancerE { get; set; }

    /// <summary>
    /// From here on the land and resource measures are single columns, except recursos_mineral,
    /// which has an _i variant but no _e.
    /// </summary>
    [Column("transformacion_terreno")]
    public decimal? TransformacionTerreno { get; set; }

    [Column("ocupacion_terreno")]
    public decimal? OcupacionTerreno { get; set; }

    [Column("recursos_agua")]
    public decimal? RecursosAgua { get; set; }

    [Column("recursos_mineral_i")]
    public decimal? RecursosMineralI { get; set; }

    [Column("recursos_mineral")]
    public decimal? RecursosMineral { get; set; }

    [Column("recursos_fosil")]
    public decimal? RecursosFosil { get; set; }

    #endregion

    #region Métodos

    /// <summary>
    /// Writes d into the property whose column matches impacto, and passing null clears that
    /// property. For example, Set(TipoImpacto.ozono, 1.5m) stores 1.5 in Ozono, and
    /// Get(TipoImpacto.ozono) then returns 1.5.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
    {
        // There is no default case: a TipoImpacto member not listed here, such as
        // TipoImpacto.salud, which IReCiPe_ep handles, leaves every property unchanged and raises
        // nothing.
        switch (impacto)
        {
            case TipoImpacto.clima_20:
                Clima20 = d;
                break;
            case TipoImpacto.clima:
                Clima = d;
                break;
            case TipoImpacto.clima_e:
                ClimaE = d;
                break;
            case TipoImpacto.ozono_20:
                Ozono20 = d;
                break;
            case TipoImpacto.ozono:
                Ozono = d;
                break;
            case TipoImpacto.ozono_e:
                OzonoE = d;
                break;
            case TipoImpacto.ionizacion_20:
                Ionizacion20 = d;
                break;
            case TipoImpacto.ionizacion_humana:
                IonizacionHumana = d;
                break;
            case TipoImpacto.ionizacion_e:
                IonizacionE = d;
                break;
            case TipoImpacto.ozono_fotoquimico:
                OzonoFotoquimico = d;
                break;
            case TipoImpacto.particulas_i:
                ParticulasI = d;
                break;
            case TipoImpacto.particulas:
                Particulas = d;
                break;
            case TipoImpacto.ozono_fotoquimico_eco:
                OzonoFotoquimicoEco = d;
                break;
            case TipoImpacto.acidificacion:
                Acidificacion = d;
                break;
            case TipoImpacto.eutrofizacion_agua:
                EutrofizacionAgua = d;
                break;
            case TipoImpacto.eutrofizacion_mar:
                EutrofizacionMar = d;
                break;
            // Within the ecotoxicity groups the plain case comes before _20 and _100, unlike the
            // property order; case order has no effect on which branch runs.
            case TipoImpacto.ecotoxicidad_terrestre:
                EcotoxicidadTerrestre = d;
                break;
            case TipoImpacto.ecotoxicidad_terrestre_20:
                EcotoxicidadTerrestre20 = d;
                break;
            case TipoImpacto.ecotoxicidad_terrestre_100:
                EcotoxicidadTerrestre100 = d;
                break;
            case TipoImpacto.ecotoxicidad:
                Ecotoxicidad = d;
                break;
            case TipoImpacto.ecotoxicidad_20:
                Ecotoxicidad20 = d;
                break;
            case TipoImpacto.ecotoxicidad_100:
                Ecotoxicidad100 = d;
                break;
            case TipoImpacto.ecotoxicidad_marina:
                EcotoxicidadMarina = d;
                break;
            case TipoImpacto.ecotoxicidad_marina_20:
                EcotoxicidadMarina20 = d;
                break;
            case TipoImpacto.ecotoxicidad_marina_100:
                EcotoxicidadMarina100 = d;
                break;
            case TipoImpacto.toxicidad_cancer_i:
                ToxicidadCancerI = d;
                break;
            case TipoImpacto.toxicidad_cancer:
                ToxicidadCancer = d;
                break;
            case TipoImpacto.toxicidad_cancer_e:
                ToxicidadCancerE = d;
                break;
            case TipoImpacto.toxicidad_ncancer_i:
                ToxicidadNoCancerI = d;
                break;
            case TipoImpacto.toxicidad_ncancer:
                ToxicidadNoCancer = d;
                break;
            case TipoImpacto.toxicidad_ncancer_e:
                ToxicidadNoCancerE = d;
                break;
            case TipoImpacto.transformacion_terreno:
                TransformacionTerreno = d;
                break;
            case TipoImpacto.ocupacion_terreno:
                OcupacionTerreno = d;
                break;
            case TipoImpacto.recursos_agua:
                RecursosAgua = d;
                break;
            case TipoImpacto.recursos_mineral_i:
                RecursosMineralI = d;
                break;
            case TipoImpacto.recursos_mineral:
                RecursosMineral = d;
                break;
            case TipoImpacto.recursos_fosil:
                RecursosFosil = d;
                break;
        }
    }

    /// <summary>
    /// Returns the stored value for impacto, or null if that property was never set or was set to
    /// null; a null result does not tell these two apart.
    /// </summary>
    public decimal? Get(TipoImpacto impacto)
    {
        switch (impacto)
        {
            case TipoImpacto.clima_20:
                return Clima20;
            case TipoImpacto.clima:
                return Clima;
            case TipoImpacto.clima_e:
                return ClimaE;
            case TipoImpacto.ozono_20:
                return Ozono20;
            case TipoImpacto.ozono:
                return Ozono;
            case TipoImpacto.ozono_e:
                return OzonoE;
            case TipoImpacto.ionizacion_20:
                return Ionizacion20;
            case TipoImpacto.ionizacion_humana:
                return IonizacionHumana;
            case TipoImpacto.ionizacion_e:
                return IonizacionE;
            case TipoImpacto.ozono_fotoquimico:
                return OzonoFotoquimico;
            case TipoImpacto.particulas_i:
                return ParticulasI;
            case TipoImpacto.particulas:
                return Particulas;
            case TipoImpacto.ozono_fotoquimico_eco:
                return OzonoFotoquimicoEco;
            case TipoImpacto.acidificacion:
                return Acidificacion;
            case TipoImpacto.eutrofizacion_agua:
                return EutrofizacionAgua;
            case TipoImpacto.eutrofizacion_mar:
                return EutrofizacionMar;
            case TipoImpacto.ecotoxicidad_terrestre:
                return EcotoxicidadTerrestre;
            case TipoImpacto.ecotoxicidad_terrestre_20:
                return EcotoxicidadTerrestre20;
            case TipoImpacto.ecotoxicidad_terrestre_100:
                return EcotoxicidadTerrestre100;
            case TipoImpacto.ecotoxicidad:
                return Ecotoxicidad;
            case TipoImpacto.ecotoxicidad_20:
                return Ecotoxicidad20;
            case TipoImpacto.ecotoxicidad_100:
                return Ecotoxicidad100;
            case TipoImpacto.ecotoxicidad_marina:
                return EcotoxicidadMarina;
            case TipoImpacto.ecotoxicidad_marina_20:
                return EcotoxicidadMarina20;
            case TipoImpacto.ecotoxicidad_marina_100:
                return EcotoxicidadMarina100;
            case TipoImpacto.toxicidad_cancer_i:
                return ToxicidadCancerI;
            case TipoImpacto.toxicidad_cancer:
                return ToxicidadCancer;
            case TipoImpacto.toxicidad_cancer_e:
                return ToxicidadCancerE;
            case TipoImpacto.toxicidad_ncancer_i:
                return ToxicidadNoCancerI;
            case TipoImpacto.toxicidad_ncancer:
                return ToxicidadNoCancer;
            case TipoImpacto.toxicidad_ncancer_e:
                return ToxicidadNoCancerE;
            case TipoImpacto.transformacion_terreno:
                return TransformacionTerreno;
            case TipoImpacto.ocupacion_terreno:
                return OcupacionTerreno;
            case TipoImpacto.recursos_agua:
                return RecursosAgua;
            case TipoImpacto.recursos_mineral_i:
                return RecursosMineralI;
            case TipoImpacto.recursos_mineral:
                return RecursosMineral;
            case TipoImpacto.recursos_fosil:
                return RecursosFosil;
            // Unlike Set, an unlisted member fails here: Get(TipoImpacto.salud) on this class
            // throws NotImplementedException, so callers must only ask for the members handled
            // above.
            default:
                throw new System.NotImplementedException();
        }
    }

    #endregion
}
