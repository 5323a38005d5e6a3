/*
 * Describes the ReCiPe endpoint set with eleven ecosystem impacts covering climate, ozone
 * formation, acidification, terrestrial ecotoxicity, land and water. The constructor fills arrays
 * that the IFactores base reads by position, Iniciar loads the factor table, and GetNombreImpacto
 * tags perspective variants so each display name is distinct. Only the water impact goes into the
 * water list.
 */
using static Globales.Unidades;
using GEnums;
using Traductor;

namespace InternalFlujosElementales
{
    //ReCiPe EndPoint (ET)
    internal class CFactoresReCiPeEndpointET : IFactores
    {
        public CFactoresReCiPeEndpointET() : base()
        {
            // The eleven entries in each array below line up by index; reordering one array
            // without the others would pair an impact with another impact's unit or suffix.
            NUM_IMPACTOS = 11;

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
            };
            UNIDADES = new string[11];

            // Indexes 8 and 9, land transformation and occupation, use a plain Species suffix,
            // while the rest use Species*year. GetNombreUnidadIndicador returns these by finding
            // the impact's index in MAPA_IMPACTOS.
            UNIDADES_INDICADOR = new string[]{" " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species*year"),
                                               " " + ResC.Cadena("Species"),
                                               " " + ResC.Cadena("Species"),
                                              " " + ResC.Cadena("Species*year")
            };

            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.clima_20,
                                         (byte)TipoImpacto.clima,
                                         (byte)TipoImpacto.clima_e,
                                         (byte)TipoImpacto.ozono_fotoquimico_eco,
                                         (byte)TipoImpacto.acidificacion,
                                         (byte)TipoImpacto.ecotoxicidad_terrestre_20,
                                         (byte)TipoImpacto.ecotoxicidad_terrestre_100,
                                         (byte)TipoImpacto.ecotoxicidad_terrestre,
                                         (byte)TipoImpacto.transformacion_terreno,
                                         (byte)TipoImpacto.ocupacion_terreno,
                                         (byte)TipoImpacto.recursos_agua
            };
            // Only recursos_agua is listed, so GetImpactosHidricosIncluidos yields a single impact
            // once CambiarIdioma has run.
            MAPA_IMPACTOS_HIDRICOS = new byte[]{(byte)TipoImpacto.recursos_agua //impacto hidrico
            };
            // Filled by the base Iniciar with one getter per index, or with null where the table
            // lacks a column named after the impact.
            MAPA_FACTORES = new object[11];
        }

        public override bool Iniciar()
        {
            // Binds the base loader to the ReCiPe_ep_et entity; returns false if loading fails.
            return Iniciar<EF.ReCiPe_ep_et>();
        }

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints(EDT)";
        }

        /// <summary>
        /// Tags are shared across impacts here. For example, [I] marks both clima_20
        /// and ecotoxicidad_terrestre_20. The base names must stay distinct, or CambiarIdioma would add a
        /// duplicate key.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            string prefijo;
            switch (impacto)
            {
                // Two impacts fall through to one tag; for clima_20 the result is "[I] " followed
                // by the translated clima_20 name.
                case TipoImpacto.clima_20:
                case TipoImpacto.ecotoxicidad_terrestre_20:
                    prefijo = "[I] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.clima:
                case TipoImpacto.ecotoxicidad_terrestre_100:
                    prefijo = "[H] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.ecotoxicidad_terrestre:
                    prefijo = "[E] " + base.GetNombreImpacto(impacto); break;
                // Remaining impacts, such as acidificacion or recursos_agua, keep the translated
                // base name without a tag.
                default:
                    prefijo = base.GetNombreImpacto(impacto);
                    break;
            }

            return prefijo;
        }
    }
}
