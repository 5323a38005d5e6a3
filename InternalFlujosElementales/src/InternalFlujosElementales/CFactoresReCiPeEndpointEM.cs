/*
 * Describes the ReCiPe endpoint set with four marine impacts for the shared IFactores base. The
 * constructor fills arrays that the base reads by position, Iniciar loads the factor table, and
 * GetNombreImpacto supplies the display names that CambiarIdioma uses as sorted keys. The water
 * list repeats all four impacts, so each appears in both impact lists.
 */
using GEnums;
using GMsj;
using static Globales.Unidades;
using System.Reflection.Metadata;
using Traductor;

namespace InternalFlujosElementales
{
    //ReCiPe EP (EM)
    internal class CFactoresReCiPeEndpointEM : IFactores
    {
        public CFactoresReCiPeEndpointEM() : base()
        {
            // Index i of every array below describes the same impact, and the base loops from 0 to
            // NUM_IMPACTOS - 1, so each array needs at least four entries in the same order.
            NUM_IMPACTOS = 4;

            IDSUNIDADES = new short[]{    GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA
            };
            // Left with empty slots here; the base Iniciar fills each one from IDSUNIDADES, so
            // with every id null each name comes from GCUnidades.GetNombreUnidad(UNIDADNULA).
            UNIDADES = new string[4];

            UNIDADES_INDICADOR = new string[]{" " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                              " " + ResC.Cadena("Species*year")
            };
            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.eutrofizacion_mar,
                                         (byte)TipoImpacto.ecotoxicidad_marina_20,
                                         (byte)TipoImpacto.ecotoxicidad_marina_100,
                                         (byte)TipoImpacto.ecotoxicidad_marina};
            MAPA_IMPACTOS_HIDRICOS = new byte[]{(byte)TipoImpacto.eutrofizacion_mar,
                                                  (byte)TipoImpacto.ecotoxicidad_marina_20,
                                                  (byte)TipoImpacto.ecotoxicidad_marina_100,
                                                  (byte)TipoImpacto.ecotoxicidad_marina};
            // One slot per impact, filled by the base Iniciar with a getter delegate, or with null
            // when the table has no column named after that impact.
            MAPA_FACTORES = new object[4];
        }

        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe_ep_em>();
        }

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints(EDM)";
        }

        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            string prefijo;
            switch (impacto)
            {
                case TipoImpacto.ecotoxicidad_marina_20:
                    prefijo = "[I] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.ecotoxicidad_marina_100:
                    prefijo = "[H] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.ecotoxicidad_marina:
                    prefijo = "[E] " + base.GetNombreImpacto(impacto); break;
                default:
                    prefijo = base.GetNombreImpacto(impacto);
                    break;
            }

            return prefijo;
        }
    }
}
