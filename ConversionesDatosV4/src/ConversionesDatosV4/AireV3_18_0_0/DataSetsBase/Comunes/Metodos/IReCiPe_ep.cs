/*
 * Carries a second family of nullable decimal impact columns, grouped as salud, ecosistema and
 * recursos, with the same Set/Get by TipoImpacto pair as IReCiPe, so both can be read and written
 * through one enum. Each column text equals the TipoImpacto member its cases use, and Get(k)
 * returns what the last Set(k, x) stored, or null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract and listing IImpacto as its base; a new column needs its property plus a case in both
/// Set and Get.
/// </summary>
public abstract class IReCiPe_ep : IImpacto
{
    #region Columnas

    /// <summary>
    /// Each group is an _i, plain and _e triple, except ecosistema_mar, which has only the plain
    /// column.
    /// </summary>
    [Column("salud_i")]
    public decimal? SaludI { get; set; }

    [Column("salud")]
    public decimal? Salud { get; set; }

    [Column("salud_e")]
    public decimal? SaludE { get; set; }

    [Column("ecosistema_terrestre_i")]
    public decimal? EcosistemaTerrestreI { get; set; }

    [Column("ecosistema_terrestre")]
    public decimal? EcosistemaTerrestre { get; set; }

    [Column("ecosistema_terrestre_e")]
    public decimal? EcosistemaTerrestreE { get; set; }

    [Column("ecosistema_agua_i")]
    public decimal? EcosistemaAguaI { get; set; }

    [Column("ecosistema_agua")]
    public decimal? EcosistemaAgua { get; set; }

    [Column("ecosistema_agua_e")]
    public decimal? EcosistemaAguaE { get; set; }

    [Column("ecosistema_mar")]
    public decimal? EcosistemaMar { get; set; }

    /// <summary>
    /// recursos_i here is a different column and TipoImpacto member from recursos_mineral_i in
    /// IReCiPe.
    /// </summary>
    [Column("recursos_i")]
    public decimal? RecursosI { get; set; }

    [Column("recursos")]
    public decimal? Recursos { get; set; }

    [Column("recursos_e")]
    public decimal? RecursosE { get; set; }

    #endregion

    /// <summary>
    /// Only the thirteen members below are handled; any other TipoImpacto, for example
    /// TipoImpacto.clima, falls through the switch with no default and leaves every property as it
    /// was. Passing null for d clears the chosen property.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case TipoImpacto.salud_i:
                SaludI = d;
                break;
            case TipoImpacto.salud:
                Salud = d;
                break;
            case TipoImpacto.salud_e:
                SaludE = d;
                break;
            case TipoImpacto.ecosistema_terrestre_i:
                EcosistemaTerrestreI = d;
                break;
            case TipoImpacto.ecosistema_terrestre:
                EcosistemaTerrestre = d;
                break;
            case TipoImpacto.ecosistema_terrestre_e:
                EcosistemaTerrestreE = d;
                break;
            case TipoImpacto.ecosistema_agua_i:
                EcosistemaAguaI = d;
                break;
            case TipoImpacto.ecosistema_agua:
                EcosistemaAgua = d;
                break;
            case TipoImpacto.ecosistema_agua_e:
                EcosistemaAguaE = d;
                break;
            case TipoImpacto.ecosistema_mar:
                EcosistemaMar = d;
                break;
            case TipoImpacto.recursos_i:
                RecursosI = d;
                break;
            case TipoImpacto.recursos:
                Recursos = d;
                break;
            case TipoImpacto.recursos_e:
                RecursosE = d;
                break;
        }
    }

    /// <summary>
    /// Returns the matching property, which is null when nothing was stored for it.
    /// </summary>
    public decimal? Get(TipoImpacto impacto)
    {
        switch (impacto)
        {
            case TipoImpacto.salud_i:
                return SaludI;
            case TipoImpacto.salud:
                return Salud;
            case TipoImpacto.salud_e:
                return SaludE;
            case TipoImpacto.ecosistema_terrestre_i:
                return EcosistemaTerrestreI;
            case TipoImpacto.ecosistema_terrestre:
                return EcosistemaTerrestre;
            case TipoImpacto.ecosistema_terrestre_e:
                return EcosistemaTerrestreE;
            case TipoImpacto.ecosistema_agua_i:
                return EcosistemaAguaI;
            case TipoImpacto.ecosistema_agua:
                return EcosistemaAgua;
            case TipoImpacto.ecosistema_agua_e:
                return EcosistemaAguaE;
            case TipoImpacto.ecosistema_mar:
                return EcosistemaMar;
            case TipoImpacto.recursos_i:
                return RecursosI;
            case TipoImpacto.recursos:
                return Recursos;
            case TipoImpacto.recursos_e:
                return RecursosE;
            // Any member outside these thirteen, such as TipoImpacto.clima from IReCiPe's set,
            // throws NotImplementedException here rather than returning null.
            default:
                throw new System.NotImplementedException();
        }
    }
}
