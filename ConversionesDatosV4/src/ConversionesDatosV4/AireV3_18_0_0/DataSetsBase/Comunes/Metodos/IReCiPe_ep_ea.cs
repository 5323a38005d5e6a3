/*
 * Stores eight nullable decimal impact results as properties mapped to named table columns, and
 * lets callers reach any of them by a TipoImpacto value instead of by property name. Set routes a
 * value into the matching property and Get reads it back, so Set(TipoImpacto.clima, 1.5m) followed
 * by Get(TipoImpacto.clima) yields 1.5. The class is abstract and implements IImpacto, so concrete
 * subclasses inherit both the columns and this keyed access.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    public abstract class IReCiPe_ep_ea : IImpacto
    {
        /// <summary>
        /// Each Column name is spelled like the TipoImpacto member that Set and Get tie to the same
        /// property, so clima_20 is both the column and the key for Clima20.
        /// </summary>
        [Column("clima_20")]
        public decimal? Clima20 { get; set; }//: Clima emisiones puntuales agua
        [Column("clima")]
        public decimal? Clima { get; set; }//: Clima emisiones puntuales agua
        [Column("clima_e")]
        public decimal? ClimaE { get; set; }//: Clima emisiones puntuales agua
        [Column("eutrofizacion_agua")]
        public decimal? EutrofizacionAgua { get; set; }//: Eutrofización agua dulce emisiones puntuales agua
        [Column("ecotoxicidad_20")]
        public decimal? Ecotoxicidad20 { get; set; }//: Ecotoxicidad de agua dulce emisiones puntuales agua
        [Column("ecotoxicidad_100")]
        public decimal? Ecotoxicidad100 { get; set; }//: Ecotoxicidad de agua dulce emisiones puntuales agua
        [Column("ecotoxicidad")]
        public decimal? Ecotoxicidad { get; set; }//: Ecotoxicidad de agua dulce emisiones puntuales agua
        [Column("recursos_agua")]
        public decimal? RecursosAgua { get; set; }//: Agotamiento de los recursos hídricos emisiones puntuales agua
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // There is no default branch, so a TipoImpacto this class does not hold, such as
            // eutrofizacion_mar, is silently ignored, and passing a null d clears the chosen
            // property.
            switch (impacto)
            {
                case TipoImpacto.clima_20:
                    Clima20 = d; break;
                case TipoImpacto.clima:
                    Clima = d; break;
                case TipoImpacto.clima_e:
                    ClimaE = d; break;
                case TipoImpacto.eutrofizacion_agua:
                    EutrofizacionAgua = d; break;
                case TipoImpacto.ecotoxicidad:
                    Ecotoxicidad = d; break;
                case TipoImpacto.ecotoxicidad_20:
                    Ecotoxicidad20 = d; break;
                case TipoImpacto.ecotoxicidad_100:
                    Ecotoxicidad100 = d; break;
                case TipoImpacto.recursos_agua:
                    RecursosAgua = d; break;
            }
        }
        public decimal? Get(TipoImpacto impacto)
        {
            decimal? d;
            // Unlike Set, any other TipoImpacto throws NotImplementedException here, and that
            // throwing default is also what lets d be returned without an initial value. A null
            // result means the property was never set or was set to null.
            switch (impacto)
            {
                case TipoImpacto.clima_20: d = Clima20; break;
                case TipoImpacto.clima: d = Clima; break;
                case TipoImpacto.clima_e: d = ClimaE; break;
                case TipoImpacto.eutrofizacion_agua: d = EutrofizacionAgua; break;
                case TipoImpacto.ecotoxicidad: d = Ecotoxicidad; break;
                case TipoImpacto.ecotoxicidad_20: d = Ecotoxicidad20; break;
                case TipoImpacto.ecotoxicidad_100: d = Ecotoxicidad100; break;
                case TipoImpacto.recursos_agua: d = RecursosAgua; break;
                default: throw new NotImplementedException();
            }
            return d;
        }
    }
}
