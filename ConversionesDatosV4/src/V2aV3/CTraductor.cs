/*
 * Supplies the progress and report texts of the v2.3.x to v3.0 update, in Spanish or English
 * depending on the current thread's UI culture. Each public static field reads one entry through
 * the nested ResourceManager. ResourceManager picks the Español or Ingles table, and both tables
 * are indexed by the same numeric id. The fields are filled once, during type initialization,
 * before any of them is first read. A UI culture set after that point does not change the texts.
 */
using System;
using System.Text;
using System.Threading;

namespace V2aV3
{
    class CTraductor
    {
        /// <summary>
        /// Routes an id to Spanish for the es, ca, gl and eu UI cultures and to English for any
        /// other culture.
        /// </summary>
        class ResourceManager
        {
            public static string GetString(int id)
            {
                // The culture is read from the calling thread at the moment of the call, so
                // whichever thread triggers type initialization decides the language of every
                // field below.
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es" ||
                    Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ca" ||
                    Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "gl" ||
                    Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "eu")
                {
                    return Español.GetString(id);
                }
                else
                {
                    return Ingles.GetString(id);
                }
            }
        }

        /// <summary>
        /// Position i here must carry the same message as position i in Ingles, because both tables
        /// are reached with the same id.
        /// </summary>
        class Español
        {
            public static string GetString(int id)
            {
                // An id outside 0 to 49 throws IndexOutOfRangeException; there is no fallback to
                // the other language or to an empty text.
                return cadena[id];
            }

            /// <summary>
            /// Fifty entries, ids 0 to 49. The blank line after the version notes text adds no
            /// entry, so that text is id 17 and the goals heading is id 18. Inserting an entry
            /// shifts every later id, and the change must be mirrored in Ingles and in the field
            /// mapping below.
            /// </summary>
            private static string[] cadena = 
            {
			"Actualización de Air.e v2.3.x a v3.0",
			"Conectando a base de datos...",
			"Actualizando coste de materias primas...",
			"Actualizando coste de servicios...",
			"Actualizando coste de energias...",
			"Actualizando coste de vehiculos...",
			"Convirtiendo sumideros...",
			"Creando tablas nuevas...",
			"Moviendo datos...",
			"Cambiando esquemas...",
			"Moviendo almacenamientos de carbono...",
			"País: ",
			"Contacto: ",
			"Emisión adicional ciclo de vida",
			"Sumidero de CO2",
			"Tipo de eliminación:",
			"El output básico incluye las emisiones por reciclado.",
			"Notas de la versión:",

			"OBJETIVOS",
			"REGLAS DE PRODUCTO/PCR",
			"INTERPRETACION",
			"Leyendo productos y ubicaciones...",
			"ALCANCE",
			"LIMITES",
			"ASIGNACIONES",
			"METODOLOGIA/INCERTIDUMBRE",
			"CERTIFICACION/VERIFICACION",
			"ESTRATEGIAS/PROGRAMAS",
			"INFORMACION ADICIONAL",
			"Actualizando ciclos de vida (paso 1)...",
			"PERIODOS",
			"LIMITES ORGANIZACIONALES",
			"EXCLUSIONES",
			"Adq. material/Preprocesado",
			"Producción",
			"Distribución/Almacenaje",
			"Uso",
			"Fin de vida",
			"Eliminando triggers y tablas...",
			"Convirtiendo ciclos de vida...",
			"Modificando costes en ciclos de vida...",
			"Arreglando referencias...",
			"GHG Protocol productos",
			"GHG Protocol corporativa (participación)",
			"ISO 14064 (participación)",
			"GHG Protocol corporativa (control)",
			"ISO 14064 (control)",
			"ILCD Huella ambiental productos",
			"Int AB Declaración ambiental producto",
			"WFN Estándar huella de agua"
            };
        }

        /// <summary>
        /// English counterpart of Español, used for every UI culture outside the four listed in
        /// ResourceManager.
        /// </summary>
        class Ingles
        {
            public static string GetString(int id)
            {
                return cadena[id];
            }

            /// <summary>
            /// Must keep exactly the same order and count as the Spanish table, or an id would give
            /// different messages in the two languages.
            /// </summary>
            private static string[] cadena = 
            {
			"Air.e v2.3.x to v3.0 update",
			"Connecting to database...",
			"Updating raw materials cost...",
			"Updating services cost...",
			"Updating energies cost...",
			"Updating vehicles cost...",
			"Converting sinks...",
			"Creating new tables...",
			"Moving data...",
			"Changing schemas...",
			"Moving carbon storages...",
			"Country: ",
			"Contact: ",
			"Aditional emission for life cycle",
			"CO2 Sink",
			"Type of removal:",
			"The basic output includes the recycling emissions.",
			"Version notes:",

			"GOALS",
			"PRODUCT RULES/PCR",
			"INTERPRETATION",
			"Reading products and locations...",
			"SCOPE",
			"BOUNDARIES",
			"ALLOCATION",
			"METHODOLOGY/UNCERTAINTY",
			"CERTIFICATION/VERIFICATION",
			"STRATEGIES/PROGRAMS",
			"ADITIONAL INFORMATION",
			"Updating life cycles (step 1)...",
			"PERIODS",
			"ORGANIZATIONAL BOUNDARIES",
			"EXCLUSIONS",
			"Material acq./Preprocess",
			"Production",
			"Distribution/Storage",
			"Use",
			"End of life",
			"Removing triggers and tables...",
			"Converting life cycles...",
			"Modifing costs in life cycles...",
			"Fixing references...",
			"GHG Protocol products",
			"GHG Protocol corporate (share)",
			"ISO 14064 (share)",
			"GHG Protocol corporate (control)",
			"ISO 14064 (control)",
			"ILCD Product environmental footprint",
			"Int AB Environmental product declaration",
			"WFN Water footprint standard" 
            };
        }

        /// <summary>
        /// Field names do not follow the ids. st00 to st10 map to ids 0 to 10, but the other groups
        /// draw from scattered ids, so the message is found by the argument, not by the name.
        /// </summary>
        public static string st00 = ResourceManager.GetString(0);
        public static string st01 = ResourceManager.GetString(1);
        public static string st02 = ResourceManager.GetString(2);
        public static string st03 = ResourceManager.GetString(3);
        public static string st04 = ResourceManager.GetString(4);
        public static string st05 = ResourceManager.GetString(5);
        public static string st06 = ResourceManager.GetString(6);
        public static string st07 = ResourceManager.GetString(7);
        public static string st08 = ResourceManager.GetString(8);
        public static string st09 = ResourceManager.GetString(9);
        public static string st10 = ResourceManager.GetString(10);
        /// <summary>
        /// Id 21 is the reading products and locations progress text, which sits among the report
        /// headings in the tables; id 29 below is the life cycle step 1 text.
        /// </summary>
        public static string st11 = ResourceManager.GetString(21);
        public static string st12 = ResourceManager.GetString(29);
        public static string st13 = ResourceManager.GetString(38);
        public static string st14 = ResourceManager.GetString(39);
        public static string st15 = ResourceManager.GetString(40);
        public static string st16 = ResourceManager.GetString(41);
        /// <summary>
        /// The st1xx group covers ids 11 to 37 except 21 and 29, which st11 and st12 take; its
        /// numbering skips st115, st116 and st119.
        /// </summary>
        public static string st100 = ResourceManager.GetString(11);
        public static string st101 = ResourceManager.GetString(12);
        public static string st102 = ResourceManager.GetString(13);
        public static string st103 = ResourceManager.GetString(14);
        public static string st104 = ResourceManager.GetString(15);
        public static string st105 = ResourceManager.GetString(16);
        public static string st106 = ResourceManager.GetString(17);
        public static string st107 = ResourceManager.GetString(18);
        public static string st108 = ResourceManager.GetString(19);
        public static string st109 = ResourceManager.GetString(20);
        public static string st110 = ResourceManager.GetString(22);
        public static string st111 = ResourceManager.GetString(23);
        public static string st112 = ResourceManager.GetString(24);
        public static string st113 = ResourceManager.GetString(25);
        public static string st114 = ResourceManager.GetString(26);
        public static string st117 = ResourceManager.GetString(27);
        public static string st118 = ResourceManager.GetString(28);
        public static string st120 = ResourceManager.GetString(30);
        public static string st121 = ResourceManager.GetString(31);
        public static string st122 = ResourceManager.GetString(32);
        public static string st123 = ResourceManager.GetString(33);
        public static string st124 = ResourceManager.GetString(34);
        public static string st125 = ResourceManager.GetString(35);
        public static string st126 = ResourceManager.GetString(36);
        public static string st127 = ResourceManager.GetString(37);
        /// <summary>
        /// The st2xx group maps ids 42 to 49, the standards names, one to one.
        /// </summary>
        public static string st200 = ResourceManager.GetString(42);
        public static string st201 = ResourceManager.GetString(43);
        public static string st202 = ResourceManager.GetString(44);
        public static string st203 = ResourceManager.GetString(45);
        public static string st204 = ResourceManager.GetString(46);
        public static string st205 = ResourceManager.GetString(47);
        public static string st206 = ResourceManager.GetString(48);
        /// <summary>
        /// Id 49 is the last valid index of both tables, so a new field past it needs new entries
        /// in both arrays first.
        /// </summary>
        public static string st207 = ResourceManager.GetString(49);
    }
}
