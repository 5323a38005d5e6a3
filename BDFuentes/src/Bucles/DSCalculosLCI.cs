using BDFuentes.BDEnMemoria;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using System.Collections.Generic;

namespace BDFuentes.Bucles
{
    /// <summary>
    /// clase con información compartida por los datasets de Spold, Pack e Idemat a los que proceda el cálculo del LCI
    /// </summary>
    internal class DSCalculosLCI
    {
        /// <summary>
        /// información básica de identificación de las fuentes procesadas
        /// </summary>
        public List<Base> Bases { get; } = [];

        /// <summary>
        /// Identification of each processed source, with the units its reference flow quantity is
        /// expressed in.
        /// </summary>
        public class Base
        {
            /// <summary>
            /// id de la fuente procesada
            /// </summary>
            public uint Id { get; set; }

            /// <summary>
            /// unidad principal de la cantidad del flujo de referencia
            /// </summary>
            public short IdUnidadCantidad { get; set; }

            /// <summary>
            /// unidad secundaria de la cantidad para las planificaciones
            /// </summary>
            public short? IdUnidadCandidad2 { get; set; }


            /// <summary>
            /// indica si el dataset es solo elemental
            /// </summary>
            public bool SoloElemental { get; set; } = false;

        }

        /// <summary>
        /// UPRs de la fuentes procesadas
        /// </summary>
        public List<DatasetUPR> UPRs { get; } = [];


        /// <summary>
        /// Compound entries of the processed sources, kept apart from the UPRs above.
        /// </summary>
        public List<DatasetCompuesto> Compuestos { get; } = [];



    }

}
