/*
 * Holds the blue, grey and green water footprint values of an impact record as nullable decimal
 * columns. Callers can read or write any one of them, chosen by a TipoImpacto value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System.Text.Json.Serialization;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Clase interna de <see cref="ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.IAgua"/>
    /// </summary>
    public abstract class IAgua : IImpacto
    {
        /// <summary>
        /// Huella hídrica de agua azul
        /// </summary>
        [Column("agua_azul")]
        public Decimal? AguaAzul { get; set; }
        /// <summary>
        /// Huella hídrica de agua gris
        /// </summary>
        [Column("agua_gris")]
        public Decimal? AguaGris { get; set; }

        /// <summary>
        /// Huella hídrica de agua verde
        /// </summary>
        [Column("agua_verde")]
        public Decimal? AguaVerde { get; set; }

        /// <summary>
        /// Writes d into the column that matches impacto. Any other impact type falls to default
        /// and is silently ignored, so nothing changes and no error is raised.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case TipoImpacto.agua_azul: AguaAzul = d;break;
                case TipoImpacto.agua_gris: AguaGris = d; break;
                case TipoImpacto.agua_verde: AguaVerde = d;break;
                default:
                    break;
            }
        }

        public decimal? Get(TipoImpacto impacto)
        {
            // Reads the column that matches impacto and returns null if it was never set. Unlike
            // Set, any other impact type throws NotImplementedException instead of being ignored.
            return impacto switch
            {
                TipoImpacto.agua_azul => AguaAzul,    
                TipoImpacto.agua_gris => AguaGris,    
                TipoImpacto.agua_verde => AguaVerde,

                _ => throw new NotImplementedException()
            };
        }
    }
}
