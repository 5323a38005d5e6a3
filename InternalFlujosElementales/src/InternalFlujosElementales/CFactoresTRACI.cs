/*
 * Describes the TRACI method with nine impacts, ranging from acidification and climate to
 * particulates and two human toxicity categories. The constructor sets unit ids, indicator
 * suffixes and the impact order. The IFactores base loads the TRACI table in Iniciar and resolves
 * units and getters by that order. Three impacts are also offered as water impacts, and the names
 * carry no perspective tag.
 */
using static Globales.Unidades;
using GEnums;
using Traductor;

namespace InternalFlujosElementales
{
    //TRACI
    internal class CFactoresTRACI : IFactores
    {
        public CFactoresTRACI() : base()
        {
            NUM_IMPACTOS = 9;

            // Six impacts share unit id 33, while ecotoxicity and the two toxicity impacts at
            // indexes 2, 7 and 8 use the null unit. Iniciar turns each id into the matching entry
            // of UNIDADES.
            IDSUNIDADES = new short[]{ 33,
                                        33,
                                        GCUnidades.UNIDADNULA,
                                        33,
                                        33,
                                        33,
                                        33,
                                        GCUnidades.UNIDADNULA,
                                        GCUnidades.UNIDADNULA
            };
            UNIDADES = new string[9];

            UNIDADES_INDICADOR = new string[]{" SO2e",
                                               " CO2e",
                                               " CTUe",
                                               " Ne",
                                               " CFC-11e",
                                               " O3e",
                                               " PM2.5e",
                                              " CTUc",
                                              " CTUnc"
            };
            MAPA_IMPACTOS = new byte[]{(byte)TipoImpacto.acidificacion,
                                       (byte)TipoImpacto.clima,
                                       (byte)TipoImpacto.ecotoxicidad,
                                       (byte)TipoImpacto.eutrofizacion,
                                       (byte)TipoImpacto.ozono,
                                       (byte)TipoImpacto.ozono_fotoquimico,
                                       (byte)TipoImpacto.particulas,
                                       (byte)TipoImpacto.toxicidad_cancer,
                                       (byte)TipoImpacto.toxicidad_ncancer
            };
            // Acidification, ecotoxicity and eutrophication also appear in the water list built by
            // CambiarIdioma.
            MAPA_IMPACTOS_HIDRICOS = new byte[]{(byte)TipoImpacto.acidificacion,
                                                (byte)TipoImpacto.ecotoxicidad,
                                                (byte)TipoImpacto.eutrofizacion
            };
            MAPA_FACTORES = new object[9];
        }

        public override bool Iniciar()
        {
            return Iniciar<EF.TRACI>();
        }

        public override string GetNombreMetodo()
        {
            return "TRACI";
        }

        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            // Adds nothing to the base name, so TRACI impacts show only their translated name.
            return base.GetNombreImpacto(impacto);
        }
    }
}
