/*
 * Describes the ReCiPe endpoint resource set: four mineral and fossil impacts, all with a dollar
 * suffix and a null unit id. The IFactores base loads factors through Iniciar and reads these
 * arrays by index. No water map is set, so CambiarIdioma leaves the water list empty.
 */
using static Globales.Unidades;
using GEnums;
using Traductor;

namespace InternalFlujosElementales
{
    //ReCiPe EndPoint (RD)
    internal class CFactoresReCiPeEndpointR : IFactores
    {
        public CFactoresReCiPeEndpointR() : base()
        {
            NUM_IMPACTOS = 4;

            IDSUNIDADES = new short[]{GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA
            };
            UNIDADES = new string[4];

            // The same suffix sits at all four indexes, so GetNombreUnidadIndicador returns " $"
            // for any mapped impact and an empty string otherwise.
            UNIDADES_INDICADOR = new string[]{" $",
                                               " $",
                                               " $",
                                              " $"
            };
            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.recursos_mineral_i,
                                         (byte)TipoImpacto.recursos_mineral,
                                         (byte)TipoImpacto.recursos_fosil,
                                         (byte)TipoImpacto.recursos_fosil_e
            };
            // Filled by the base Iniciar; a null slot makes GetFactoresCompuestos skip that
            // impact.
            MAPA_FACTORES = new object[4];
        }

        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe_ep_r>();
        }

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints(RD)";
        }

        /// <summary>
        /// Combined tags such as "[H,E]" mark impacts that span two perspectives.
        /// recursos_mineral_i and recursos_fosil_e keep the plain name.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            string prefijo;
            switch (impacto)
            {
                case TipoImpacto.recursos_mineral:
                    prefijo = "[H,E] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.recursos_fosil:
                    // recursos_fosil becomes "[I,H] " plus its translated name, while
                    // recursos_fosil_e falls to the default branch.
                    prefijo = "[I,H] " + base.GetNombreImpacto(impacto); break;
                default:
                    prefijo = base.GetNombreImpacto(impacto);
                    break;
            }

            return prefijo;
        }
    }
}
