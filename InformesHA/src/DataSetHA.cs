/*
 * Builds a DataSet of nine tables that report pages bind to. Eight of the tables have typed add
 * methods. Each table creates its columns in its own constructor. Each AddXRow method passes its
 * arguments by position to Rows.Add, so the argument order must follow the column order. The
 * DataSetHA constructor body runs after the property initializers have built every table, and then
 * registers all of them in Tables. No keys, relations or constraints are declared, so duplicate
 * rows and any agreement between tables are left to the code that fills them.
 */
using System.Data;

namespace InformesHA
{
    /// <summary>
    /// The tables behind the impact report: each one is the data source of one page.
    /// </summary>
    public class DataSetHA : DataSet
    {
        /// <summary>
        /// The properties are getter-only with initializers, so each table is created once with the
        /// data set and can never be replaced; references that callers hold stay valid.
        /// </summary>
        public GENERALDataTable GENERAL { get; } = new();
        public TOTAL_IMPACTOSDataTable TOTAL_IMPACTOS { get; } = new();
        public ETAPASDataTable ETAPAS { get; } = new();
        /// <summary>
        /// Both page tables share one class, and the constructor argument gives them distinct
        /// names. Tables needs distinct names, since adding a second table with an existing name
        /// throws DuplicateNameException.
        /// </summary>
        public PAGINADataTable NORMALIZACION { get; } = new("NORMALIZACION");
        public PAGINADataTable PONDERACION { get; } = new("PONDERACION");
        public FUENTESDataTable FUENTES { get; } = new();
        public ELEMENTOSDataTable ELEMENTOS { get; } = new();
        public ELEMENTOS_INTERNOSDataTable ELEMENTOS_INTERNOS { get; } = new();
        /// <summary>
        /// PORTADA is a plain DataTable with no typed add method. Its rows go in through
        /// PORTADA.Rows.Add with a single value for its one column.
        /// </summary>
        public DataTable PORTADA { get; } = new("PORTADA");

        public DataSetHA()
        {
            DataSetName = "DataSetHA";
            // The property initializers have already run at this point, so PORTADA exists and gets
            // its column before it joins the set.
            PORTADA.Columns.Add("vacio", typeof(string));
            // This order is the index order in Tables, so Tables[0] is GENERAL and Tables[8] is
            // PORTADA.
            Tables.AddRange([GENERAL, TOTAL_IMPACTOS, ETAPAS, NORMALIZACION, PONDERACION, FUENTES, ELEMENTOS, ELEMENTOS_INTERNOS, PORTADA]);
        }

        public class GENERALDataTable : DataTable
        {
            public GENERALDataTable() : base("GENERAL")
            {
                // All eight columns are strings, including version and fecha, so values must
                // arrive already formatted.
                foreach (string columna in new[] { "nombre", "autor", "version", "fecha", "etiquetas", "descripcion", "ufuncional", "devname" })
                    Columns.Add(columna, typeof(string));
            }

            public void AddGENERALRow(string nombre, string autor, string version, string fecha, string etiquetas, string descripcion, string ufuncional, string devname)
            {
                // Rows.Add places values by position. Since every column here is a string, a
                // mismatch between argument order and column order would shift data silently
                // instead of throwing.
                Rows.Add(nombre, autor, version, fecha, etiquetas, descripcion, ufuncional, devname);
            }
        }

        public class TOTAL_IMPACTOSDataTable : DataTable
        {
            public TOTAL_IMPACTOSDataTable() : base("TOTAL_IMPACTOS")
            {
                Columns.Add("impacto", typeof(string));
                // valor is text here, unlike the double valor in ETAPAS, so the number must be
                // formatted before the row is added.
                Columns.Add("valor", typeof(string));
            }

            public void AddTOTAL_IMPACTOSRow(string impacto, string valor)
            {
                Rows.Add(impacto, valor);
            }
        }

        public class ETAPASDataTable : DataTable
        {
            public ETAPASDataTable() : base("ETAPAS")
            {
                Columns.Add("ifila", typeof(int));
                Columns.Add("isino", typeof(int));
                Columns.Add("impacto", typeof(string));
                Columns.Add("etapa", typeof(string));
                Columns.Add("unidad", typeof(string));
                Columns.Add("valor", typeof(double));
            }

            public void AddETAPASRow(int ifila, int isino, string impacto, string etapa, string unidad, double valor)
            {
                // The values fill int, int, string, string, string and double columns in that
                // order. The typed parameters keep each value matched to its column type.
                Rows.Add(ifila, isino, impacto, etapa, unidad, valor);
            }
        }

        /// <summary>
        /// Normalisation and weighting pages: the values with the page (15 rows each) they go on.
        /// </summary>
        public class PAGINADataTable : DataTable
        {
            public PAGINADataTable(string nombre) : base(nombre)
            {
                // A byte limits pagina to 0–255. At 15 rows a page, that is room for 256 × 15 =
                // 3840 rows.
                Columns.Add("pagina", typeof(byte));
                Columns.Add("nombre", typeof(string));
                Columns.Add("valor", typeof(double));
            }

            /// <summary>
            /// Both add methods write the same three columns. The table that gets the row is the
            /// instance the method is called on, whatever the method's name says.
            /// </summary>
            public void AddNORMALIZACIONRow(byte pagina, string nombre, double valor)
            {
                Rows.Add(pagina, nombre, valor);
            }

            public void AddPONDERACIONRow(byte pagina, string nombre, double valor)
            {
                Rows.Add(pagina, nombre, valor);
            }
        }

        public class FUENTESDataTable : DataTable
        {
            public FUENTESDataTable() : base("FUENTES")
            {
                foreach (string columna in new[] { "nombre", "tipo", "etiquetas", "fuente", "uso", "dqr" })
                    Columns.Add(columna, typeof(string));
            }

            public void AddFUENTESRow(string nombre, string tipo, string etiquetas, string fuente, string uso, string dqr)
            {
                Rows.Add(nombre, tipo, etiquetas, fuente, uso, dqr);
            }
        }

        public class ELEMENTOSDataTable : DataTable
        {
            public ELEMENTOSDataTable() : base("ELEMENTOS")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("tipo", typeof(string));
                Columns.Add("etapa", typeof(string));
                Columns.Add("descripcion", typeof(string));
                // No primary key is set on id, so two rows with the same id are both accepted.
                Columns.Add("tieneInternos", typeof(bool));
            }

            public void AddELEMENTOSRow(int id, string nombre, string tipo, string etapa, string descripcion, bool tieneInternos)
            {
                Rows.Add(id, nombre, tipo, etapa, descripcion, tieneInternos);
            }
        }

        public class ELEMENTOS_INTERNOSDataTable : DataTable
        {
            public ELEMENTOS_INTERNOSDataTable() : base("ELEMENTOS_INTERNOS")
            {
                // Three numeric columns come first, followed by seven string columns, valor among
                // them. The add method below must pass all ten values in exactly this order.
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("id", typeof(int));
                Columns.Add("tipo", typeof(byte));
                foreach (string columna in new[] { "nombre", "descripcion", "factor", "impacto", "valor", "calidad", "fuente" })
                    Columns.Add(columna, typeof(string));
            }

            public void AddELEMENTOS_INTERNOSRow(int id_elemento, int id, byte tipo, string nombre, string descripcion, string factor, string impacto, string valor, string calidad, string fuente)
            {
                Rows.Add(id_elemento, id, tipo, nombre, descripcion, factor, impacto, valor, calidad, fuente);
            }
        }
    }
}
