/*
 * Supplies the ReCiPe endpoint human-health factor set to the IFactores base. The constructor
 * fills parallel per-impact arrays, and Iniciar loads the EF.ReCiPe_ep_s table and builds one
 * column getter per slot. GetNombreImpacto prefixes some translated names with a perspective tag.
 * The base's unit lookups, CambiarIdioma and GetFactoresCompuestos all read these arrays, so
 * Iniciar must succeed before units or factors are requested.
 */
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
            // Bounds every loop over the arrays in Iniciar, the unit lookups and
            // GetFactoresCompuestos. Each array must hold at least this many entries, or those
            // loops index past the end.
            NUM_IMPACTOS = 20;

            // Every slot uses UNIDADNULA, so Iniciar fills UNIDADES with whatever
            // GCUnidades.GetNombreUnidad gives for that id. The DALY label lives only in
            // UNIDADES_INDICADOR.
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

            // GetNombreUnidadIndicador returns the entry at the index where MAPA_IMPACTOS holds
            // the requested impact.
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
            // Each enum name is also the column Iniciar looks for. Slot 0, for example, needs a
            // property whose Column attribute is "clima_20", or its getter stays null and the
            // impact yields no factors. A duplicate here would make the lookups return only the
            // first slot and make CambiarIdioma throw on the repeated name.
            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.clima_20,
                                         (byte)TipoImpacto.clima,
                                         (byte)TipoImpacto.clima_e,
                                         (byte)TipoImpacto.ozono_20,
                                         (byte)TipoImpacto.ozono,
                                         (byte)TipoImpacto.ozono_e,
                                         (byte)TipoImpacto.ionizacion_20,
                                         (byte)TipoImpacto.ionizacion_humana,
                                         (byte)TipoImpacto.ionizacion_e,
                                         (byte)TipoImpacto.ozono_fotoquimico,
                                         (byte)TipoImpacto.particulas_i,
                                         (byte)TipoImpacto.particulas,
                                         (byte)TipoImpacto.toxicidad_cancer_i,
                                         (byte)TipoImpacto.toxicidad_cancer,
                                         (byte)TipoImpacto.toxicidad_cancer_e,
                                         (byte)TipoImpacto.toxicidad_ncancer_i,
                                         (byte)TipoImpacto.toxicidad_ncancer,
                                         (byte)TipoImpacto.toxicidad_ncancer_e,
                                         (byte)TipoImpacto.recursos_agua_i,
                                         (byte)TipoImpacto.recursos_agua
            };
            // Both water impacts also appear in MAPA_IMPACTOS at indices 18 and 19, which is where
            // their units come from.
            MAPA_IMPACTOS_HIDRICOS = new byte[]{(byte)TipoImpacto.recursos_agua_i,
                                                (byte)TipoImpacto.recursos_agua //impacto hidrico
            };
            // Left unset until Iniciar builds a getter for each of the twenty columns.
            MAPA_FACTORES = new object[20];
        }

        /// <summary>
        /// If loading fails, this returns false and MAPA_FACTORES stays all null, so
        /// GetFactoresCompuestos adds nothing.
        /// </summary>
        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe_ep_s>();
        }

        public override string GetNombreMetodo()
        {
            // The method name is a fixed string and is not passed through the translator, unlike
            // impact names.
            return "ReCiPe, endpoints(HH)";
        }

        /// <summary>
        /// Each name carries the tag from its case group. Impacts not listed, such as ozono_fotoquimico
        /// or particulas_i, get no tag.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            string prefijo;
            // The prefixed text becomes the key CambiarIdioma sorts on, so the tag also affects
            // the order GetImpactosIncluidos returns. For example, clima_20 becomes "[I] "
            // followed by its translated name.
            switch (impacto)
            {
                case TipoImpacto.clima_20:
                case TipoImpacto.ozono_20:
                case TipoImpacto.ionizacion_20:
                    prefijo = "[I] " + base.GetNombreImpacto(impacto); break;
                case TipoImpacto.clima:
                case TipoImpacto.ionizacion_humana:
                case TipoImpacto.ozono:
                case TipoImpacto.toxicidad_cancer:
                case TipoImpacto.toxicidad_ncancer:
                    prefijo = "[H] " + base.GetNombreImpacto(impacto); break;
                // recursos_agua is also in MAPA_IMPACTOS_HIDRICOS, so the water list shows it with
                // this tag too.
                case TipoImpacto.particulas:
                case TipoImpacto.recursos_agua:
                    prefijo = "[H,E] " + base.GetNombreImpacto(impacto); break;
                // clima_e, ozono_e, ionizacion_e, toxicidad_cancer_i, toxicidad_cancer_e,
                // toxicidad_ncancer_i, toxicidad_ncancer_e and recursos_agua_i also end here.
                // Their names must differ from every tagged name, or CambiarIdioma throws on the
                // duplicate key.
                default:
                    prefijo = base.GetNombreImpacto(impacto);
                    break;
            }

            return prefijo;
        }
    }
}
