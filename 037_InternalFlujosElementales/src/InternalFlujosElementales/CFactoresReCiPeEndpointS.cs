using static Globales.Unidades;
using GEnums;
using Traductor;

namespace InternalFlujosElementales
{
    //ReCiPe EndPoint (HH)
    internal class CFactoresReCiPeEndpointS : IFactores
    {
        /// <summary>
        /// Twenty impacts, all in DALY. Index i of every array refers to the same impact, so an
        /// insert or reorder must touch all of them.
        /// </summary>
        public CFactoresReCiPeEndpointS() : base()
        {
            NUM_IMPACTOS = 20;

            IDSUNIDADES = new short[]{GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
            };
            // Sized to match NUM_IMPACTOS; Iniciar writes UNIDADES[i] for every i below 20 and
            // would throw if this were shorter.
            UNIDADES = new string[20];

            UNIDADES_INDICADOR = new string[]{" DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY",
                                               " DALY"
            };
            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.IMPACTO_SALUD_HUMANA,
                                         (byte)TipoImpacto.IMPACTO_CAMBIO_CLIMATICO,
                                         (byte)TipoImpacto.IMPACTO_RET_ECOSISTEMAS,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_TERRESTRE,
                                         (byte)TipoImpacto.IMPACTO_DEGRADACION_CAP_OZONO,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_AS,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_AD,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_TERRESTRE_SA,
                                         (byte)TipoImpacto.IMPACTO_OCUPACION_TIERRA_SA,
                                         (byte)TipoImpacto.IMPACTO_SMOG,
                                         (byte)TipoImpacto.IMPACTO_OCUPACION_RECURSOS,
                                         (byte)TipoImpacto.IMPACTO_EXTREMO_RESP_INORGANICO,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_AS_SA,
                                         (byte)TipoImpacto.IMPACTO_EXTREMO_TOXIC_CANCER,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_MD_SA,
                                         (byte)TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_MD,
                                         (byte)TipoImpacto.IMPACTO_EXTREMO_TOXIC_NO_CANCER,
                                         (byte)TipoImpacto.IMPACTO_AGOTAMIENTO_CAPA_OZONO_SA,
                                         (byte)TipoImpacto.IMPACTO_SALUD_HUMANA_RTD,
                                         (byte)TipoImpacto.IMPACTO_RET_ECOSISTEMAS_MD
            };
            // Both water impacts also appear in MAPA_IMPACTOS at indices 18 and 19, which is where
            // their units come from.
            MAPA_IMPACTOS_HIDRICOS = new byte[]{(byte)TipoImpacto.IMPACTO_SALUD_HUMANA_RTD,
                                                (byte)TipoImpacto.IMPACTO_RET_ECOSISTEMAS_MD //impacto hidrico
            };
            // Left unset until Iniciar builds a getter for each of the twenty columns.
            MAPA_FACTORES = new object[20];
        }

        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe_ep_s>();
        }

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints(HH)";
        }

        /// <summary>
        /// Each name carries the tag from its case group. Impacts not listed, such as IMPACTO_SMOG
        /// or IMPACTO_OCUPACION_RECURSOS, get no tag.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            string prefijo;
            switch (impacto)
            {
                case TipoImpacto.IMPACTO_SALUD_HUMANA:
                case TipoImpacto.IMPACTO_ECOTOXICIDAD_TERRESTRE:
                case TipoImpacto.IMPACTO_ECOTOXICIDAD_ACUATICA_AD:
                    prefijo = "[I] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.IMPACTO_CAMBIO_CLIMATICO:
                case TipoImpacto.IMPACTO_ECOTOXICIDAD_TERRESTRE_SA:
                case TipoImpacto.IMPACTO_DEGRADACION_CAP_OZONO:
                case TipoImpacto.IMPACTO_EXTREMO_TOXIC_CANCER:
                case TipoImpacto.IMPACTO_EXTREMO_TOXIC_NO_CANCER:
                    prefijo = "[H] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.IMPACTO_EXTREMO_RESP_INORGANICO:
                case TipoImpacto.IMPACTO_RET_ECOSISTEMAS_MD:
                    prefijo = "[H,E] " + base.GetNombreImpacto(impacto); break;
                default:
                    prefijo = base.GetNombreImpacto(impacto);
                    break;
            }

            return prefijo;
        }
    }
}
