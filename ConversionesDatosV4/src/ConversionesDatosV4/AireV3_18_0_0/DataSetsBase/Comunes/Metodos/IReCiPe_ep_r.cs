/*
 * Holds four nullable decimal results, RecursosMineralI, RecursosMineral, RecursosFosil and
 * RecursosFosilE, as column-mapped properties reachable by TipoImpacto key through Set and Get.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    public abstract class IReCiPe_ep_r : IImpacto
    {

        [Column("recursos_mineral_i")]
        public decimal? RecursosMineralI { get; set; }
        [Column("recursos_mineral")]
        public decimal? RecursosMineral { get; set; }
        [Column("recursos_fosil")]
        public decimal? RecursosFosil { get; set; }
        [Column("recursos_fosil_e")]
        public decimal? RecursosFosilE { get; set; }

        public void Set(TipoImpacto impacto, decimal? d)
        {
            // Keys other than these four are ignored, so a value sent under a key from another
            // impact class is dropped without an error.
            switch (impacto)
            {
                case TipoImpacto.recursos_mineral_i:
                    RecursosMineralI = d; break;
                case TipoImpacto.recursos_mineral:
                    RecursosMineral = d; break;
                case TipoImpacto.recursos_fosil:
                    RecursosFosil = d; break;
                case TipoImpacto.recursos_fosil_e:
                    RecursosFosilE = d; break;
            }
        }
        public decimal? Get(TipoImpacto impacto)
        {
            decimal? res;
            // Any other key throws NotImplementedException, so a mismatch that Set let pass shows
            // up here on reading; recursos_mineral and recursos_mineral_i are distinct keys with
            // distinct columns.
            switch (impacto)
            {
                case TipoImpacto.recursos_mineral_i: res= RecursosMineralI; break;
                case TipoImpacto.recursos_mineral: res = RecursosMineral; break;
                case TipoImpacto.recursos_fosil: res = RecursosFosil; break;
                case TipoImpacto.recursos_fosil_e: res = RecursosFosilE; break;
                default: throw new NotImplementedException();
            }
            return res;
        }
    }
}
