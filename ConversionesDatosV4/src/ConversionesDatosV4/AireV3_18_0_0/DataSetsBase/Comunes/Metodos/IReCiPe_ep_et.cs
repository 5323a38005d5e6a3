/*
 * Holds eleven nullable decimal impact results as properties mapped to named columns, and
 * translates a TipoImpacto key into the matching property through Set and Get, so loaders and
 * readers can work by key rather than by property name. The keys clima_20, clima, clima_e and
 * recursos_agua, with the same column names, also appear in IReCiPe_ep_ea, so one key can fill
 * either type depending on which subclass instance receives it. Keys held by neither are ignored
 * on Set and rejected on Get.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    public abstract class IReCiPe_ep_et : IImpacto
    {
        /// <summary>
        /// As in the other impact classes here, every Column name matches the TipoImpacto member
        /// used for that property in Set and Get, which keeps the key and the stored column
        /// aligned.
        /// </summary>
        [Column("clima_20")]
        public decimal? Clima20 { get; set; }//: Clima emisiones puntuales terrestre
        [Column("clima")]
        public decimal? Clima { get; set; }//: Clima emisiones puntuales terrestre
        [Column("clima_e")]
        public decimal? ClimaE { get; set; }//: Clima emisiones puntuales terrestre
        [Column("ozono_fotoquimico_eco")]
        public decimal? OzonoFotoquimicoEco { get; set; }//: Ozono fotoquímico, salud humana emisiones puntuales terrestre
        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }//: Acidificación terrestre emisiones puntuales terrestre
        [Column("ecotoxicidad_terrestre_20")]
        public decimal? EcotoxicidadTerrestre20 { get; set; }//: Ecotoxicidad terrestre emisiones puntuales terrestre
        [Column("ecotoxicidad_terrestre_100")]
        public decimal? EcotoxicidadTerrestre100 { get; set; }//: Ecotoxicidad terrestre emisiones puntuales terrestre
        [Column("ecotoxicidad_terrestre")]
        public decimal? EcotoxicidadTerrestre { get; set; }//: Ecotoxicidad terrestre emisiones puntuales terrestre
        /// <summary>
        /// TransformacionTerreno and OcupacionTerreno are separate keys and separate columns;
        /// neither Set nor Get combines them.
        /// </summary>
        [Column("transformacion_terreno")]
        public decimal? TransformacionTerreno { get; set; }//: Cambio en el uso de tierra y minería
        [Column("ocupacion_terreno")]
        public decimal? OcupacionTerreno { get; set; }//: Cambio en el uso de tierra y minería
        [Column("recursos_agua")]
        public decimal? RecursosAgua { get; set; }//: Agotamiento de los recursos hídricos emisiones puntuales terrestre
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // Unknown keys, including ones held by other impact classes such as eutrofizacion_mar,
            // leave every property unchanged; a null d clears the selected one.
            switch (impacto)
            {                
                case TipoImpacto.clima_20:
                    Clima20 = d; break;
                case TipoImpacto.clima:
                    Clima = d; break;
                case TipoImpacto.clima_e:
                    ClimaE = d; break;
                case TipoImpacto.ozono_fotoquimico_eco:
                    OzonoFotoquimicoEco = d; break;
                case TipoImpacto.acidificacion:
                    Acidificacion = d; break;
                case TipoImpacto.ecotoxicidad_terrestre:
                    EcotoxicidadTerrestre = d; break;
                case TipoImpacto.ecotoxicidad_terrestre_20:
                    EcotoxicidadTerrestre20 = d; break;
                case TipoImpacto.ecotoxicidad_terrestre_100:
                    EcotoxicidadTerrestre100 = d; break;
                case TipoImpacto.transformacion_terreno:
                    TransformacionTerreno = d; break;
                case TipoImpacto.ocupacion_terreno:
                    OcupacionTerreno = d; break;
                case TipoImpacto.recursos_agua:
                    RecursosAgua = d; break;
            }
        }
        public decimal? Get(TipoImpacto impacto)
        {
            decimal? d;
            // Get maps the same eleven keys as Set; for example, after
            // Set(TipoImpacto.acidificacion, 0.02m), Get(TipoImpacto.acidificacion) returns 0.02
            // while Get(TipoImpacto.recursos_fosil) throws.
            switch (impacto)
            {                
                case TipoImpacto.clima_20: d = Clima20; break;
                case TipoImpacto.clima: d = Clima; break;
                case TipoImpacto.clima_e: d = ClimaE; break;
                case TipoImpacto.ozono_fotoquimico_eco: d = OzonoFotoquimicoEco; break;
                case TipoImpacto.acidificacion: d = Acidificacion; break;
                case TipoImpacto.ecotoxicidad_terrestre: d = EcotoxicidadTerrestre; break;
                case TipoImpacto.ecotoxicidad_terrestre_20: d = EcotoxicidadTerrestre20; break;
                case TipoImpacto.ecotoxicidad_terrestre_100: d = EcotoxicidadTerrestre100; break;
                case TipoImpacto.transformacion_terreno: d = TransformacionTerreno; break;
                case TipoImpacto.ocupacion_terreno: d = OcupacionTerreno; break;
                case TipoImpacto.recursos_agua: d = RecursosAgua; break;
                // Any key not listed throws NotImplementedException, which also satisfies definite
                // assignment, since d has no initial value.
                default: throw new NotImplementedException();
            }
            return d;
        }
    }
}
