/*
 * Abstract entity base that adds two nullable decimal climate columns on top of IIPCC_ECO. The
 * overridden Set and Get resolve clima_directas and clima_indirectas to these properties and
 * forward every other TipoImpacto to the base implementation. DatasetIPCCeco inherits this and
 * maps it to its own table.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
[PrimaryKey(nameof(Id))]
    public abstract class IPCCeco : IIPCC_ECO, IId, IClimaDirectasIndirectas
    {
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        public uint Id { get; set; }


        [Column("clima_directas")]
        public decimal? ClimaDirectas { get; set; }

        [Column("clima_indirectas")]
        public decimal? ClimaIndirectas { get; set; }



        public override void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case TipoImpacto.clima_directas:
                    ClimaDirectas = d;
                    break;
                case TipoImpacto.clima_indirectas:
                    ClimaIndirectas = d;
                    break;
                default:
                    // Impacts other than the two climate values are left to the base class.
                    base.Set(impacto, d);
                    break;
            }

        }

        public override decimal? Get(TipoImpacto impacto)
        {
            // Reads back what Set wrote: after Set(clima_directas, null), this returns null for
            // clima_directas.
            return impacto switch
            {
                TipoImpacto.clima_directas => ClimaDirectas,
                TipoImpacto.clima_indirectas => ClimaIndirectas,
                _ => base.Get(impacto),
            };
        }

    }
}
