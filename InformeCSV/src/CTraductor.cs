/*
 * Builds the fixed text blocks for the CSV report: a header row and a note about Ecoinvent
 * licensing. Each block is in Spanish or English, chosen by Traductor.ResC.EnEspañol. Cells are
 * wrapped in double quotes and separated by semicolons. Rows within a block are joined with CRLF.
 * Both methods return plain strings and keep no state, so callers can combine them in any order.
 */
namespace InformeCSV
{
    //----------------------------------------------------------------------------------------------------
    internal static class CTraductor
    {
        /// <summary>
        /// Returns the header as one line of 44 quoted column titles with no trailing line break.
        /// The Spanish and English branches list the same columns in the same order, so the
        /// language changes only the wording, not the layout.
        /// </summary>
        public static string GetEncabezados()
        {
            // The language flag is read on every call, so a change to it applies to the next
            // header built.
            if (Traductor.ResC.EnEspañol)
            {
                return "\"ETAPA\";\"ÁREA\";\"Asignación\";\"Repeticiones\";\"ELEMENTO\";\"DESCRIPCIÓN DEL ELEMENTO\";" +
                    "\"Sección dentro del elemento\";\"ENTRADA\";\"DESCRIPCIÓN DE LA ENTRADA\";" +
                    "\"DATO DE ACTIVIDAD PRINCIPAL\";\"Ud. DATO DE ACTIVIDAD PRINCIPAL\";" +
                    "\"DATO ACTIVIDAD 2\";\"Ud. DATO ACTIVIDAD 2\";" +
                    "\"¿POR PASAJERO o TONELADA?\";\"DISTANCIA IDA\";\"Ud. DISTANCIA IDA\";" +
                    "\"DISTANCIA VUELTA\";\"Ud. DISTANCIA VUELTA\";" +
                    "\"Nº de Viajes\";\"PARA cada\";\"Ud. PARA\";" +
                    "\"¿Almacén/Captura es parte del producto?\";\"¿COMBUSTIÓN BIOMASA?\";" +
                    "\"¿ENERGÍA COMPRADA?\";\"¿EMISIÓN INDIRECTA O DE TERCEROS?\";\"ASIGNACIÓN\";" +
                    "\"Pasajeros ó toneladas\";\"DQR DATO DE ACTIVIDAD\";" +
                    "\"DATASET\";\"FUENTE\";\"Dataset - Geografía\";\"Dataset - fecha inicio validez\";" +
                    "\"Fecha fin validez\";\"Ecoinvent - versión\";\"Ecoinvent - modelo\";" +
                    "\"Ecoinvent - producto referencia\";" +
                    "\"Dataset - factor\";\"Dataset - ud. factor\";\"Dataset DQR\";" +
                    "\"Metodología\";\"Impacto\";\"Total por U.F.\";\"Total - unidad\";\"DQR TOTAL\"";
            }
            else
            {
                return "\"STAGE\";\"AREA\";\"Allocation\";\"Repetitions\";\"ELEMENT\";\"ELEMENT DESCRIPTION\";" +
                    "\"Section inside element\";\"ENTRY\";\"ENTRY DESCRIPTION\";" +
                    "\"MAIN ACTIVITY DATA\";\"MAIN ACTIVITY DATA Un.\";" +
                    "\"ACTIVITY DATA 2\";\"ACTIVITY DATA 2 Un.\";" +
                    "\"PER PASSENGER OR METRIC TONNE?\";\"DISTANCE OUTWARD\";\"DISTANCE OUTWARD Un.\";" +
                    "\"DISTANCE BACK\";\"DISTANCE BACK Un.\";" +
                    "\"Number of Trips\";\"FOR each\"; \"FOR Un.\";" +
                    "\"Storage/Capture is part of the product?\";\"BIOMASS COMBUSTION?\";" +
                    "\"¿ENERGY IS PURCHASED?\";\"INDIRECT EMISSION OR THIRD PARTY?\";\"ALLOCATION\";" +
                    "\"Passangers or metric tonnes\";\"ACTIVITY DATA DQR\";" +
                    "\"DATASET\";\"SOURCE\";\"Dataset geography\";\"Validity start date\";" +
                    "\"Validity end date\";\"Ecoinvent version\";\"Ecoinvent model\";" +
                    "\"Ecoinvent reference product\";" +
                    "\"Dataset factor\";\"Dataset factor un.\";\"Dataset DQR\";" +
                    "\"Methodology\";\"Impact\";\"Total per F.U\";\"Total unit\";\"Total DQR\"";
            }
        }
        /// <summary>
        /// Returns three CSV rows joined by CRLF. The first is a warning that Ecoinvent-sourced
        /// factors are licensed. The second points to where the licence terms can be read. The
        /// third holds only separators, so it shows as an empty row before whatever follows.
        /// </summary>
        public static string GetNotaEcoinvent()
        {
            if (Traductor.ResC.EnEspañol)
            {
                // Each sentence sits inside double quotes, so its punctuation cannot split it
                // across cells. The run of semicolons after it only adds empty cells to that row.
                return "\"**IMPORTANTE: Los factores de emisión mostrados a continuación indicados con fuente " +
                    "'Ecoinvent' son propiedad de Ecoinvent Association. Divulgarlos o aplicarlos fuera del " +
                    "ámbito de revisión o verificación del ACV subyacente a este informe va en contra de la " +
                    "licencia de uso y podría tener consecuencias legales.\"" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;" +
                    "\r\n" +
                    "\"Puede ver los detalles de licencia de uso de Ecoinvent aquí: " +
                    "https://ecoinvent.org/app/uploads/2024/07/EULA_new_branding_08_11_2023.pdf\"" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;" +
                    "\r\n" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
            }
            else
            {
                return "\"IMPORTANT: The emission factors shown below and indicated as ‘Ecoinvent’ source are " +
                    "property of the Ecoinvent Association. Disclosing or applying them outside the scope of " +
                    "review or verification of the LCA underlying this report is contrary to the license of " +
                    "use and could have legal consequences.\"" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;" +
                    "\r\n" +
                    "\"You can view the Ecoinvent license details here: " +
                    "https://ecoinvent.org/app/uploads/2024/07/EULA_new_branding_08_11_2023.pdf\"" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;" +
                    "\r\n" +
                    ";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;";
            }
        }
    }
}
