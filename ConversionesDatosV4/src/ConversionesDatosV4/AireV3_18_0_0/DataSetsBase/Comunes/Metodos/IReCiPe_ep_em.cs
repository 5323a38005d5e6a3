/*
 * Holds four nullable decimal results, EutrofizacionMar and three EcotoxicidadMarina variants, as
 * column-mapped properties and exposes them by TipoImpacto key: Set writes the matching property
 * and Get reads it back.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    public abstract class IReCiPe_ep_em : IImpacto
    {
        [Column("eutrofizacion_mar")]
        public decimal? EutrofizacionMar { get; set; }
        [Column("ecotoxicidad_marina_20")]
        public decimal? EcotoxicidadMarina20 { get; set; }
        [Column("ecotoxicidad_marina_100")]
        public decimal? EcotoxicidadMarina100 { get; set; }
        [Column("ecotoxicidad_marina")]
        public decimal? EcotoxicidadMarina { get; set; }
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // Keys outside these four fall through with no effect, so calling Set with
            // TipoImpacto.clima on this type changes nothing and raises no error.
            switch (impacto)
            {                
                case TipoImpacto.eutrofizacion_mar:
                    EutrofizacionMar = d; break;    
                case TipoImpacto.ecotoxicidad_marina:
                    EcotoxicidadMarina = d; break;
                case TipoImpacto.ecotoxicidad_marina_20:
                    EcotoxicidadMarina20 = d; break;
                case TipoImpacto.ecotoxicidad_marina_100:
                    EcotoxicidadMarina100 = d; break;
            }
        }
        public decimal? Get(TipoImpacto impacto)
        {
            decimal? d;
            // Get is stricter than Set: the same TipoImpacto.clima here throws
            // NotImplementedException, so callers must only ask for keys this type holds.
            switch (impacto)
            {                
                case TipoImpacto.eutrofizacion_mar:
                    d = EutrofizacionMar; break;
                case TipoImpacto.ecotoxicidad_marina:
                    d = EcotoxicidadMarina; break;
                case TipoImpacto.ecotoxicidad_marina_20: d = EcotoxicidadMarina20; break;
                case TipoImpacto.ecotoxicidad_marina_100: d = EcotoxicidadMarina100; break;
                default: throw new NotImplementedException();
            }
            return d;
        }
    }
}
