/*
 * Defines an in-memory dataset of five tables that the cost report loaders fill row by row and the
 * report viewer reads as data sources. Each table creates its columns in its constructor, and its
 * Add...Row method passes values to Rows.Add by position, so the parameter order must match the
 * column order. The dataset constructor registers all five tables in Tables after the property
 * initializers have created them. ELEMENTOS_INTERNOS is the only typed table, whose rows are built
 * as ELEMENTOS_INTERNOSRow with an int accessor for id_elemento.
 */
using System.Data;

namespace InformeCoste
{
    /// <summary>
    /// The tables behind the cost report: each one is the data source of one page.
    /// </summary>
    public class DataSetCoste : DataSet
    {
        public GENERALDataTable GENERAL { get; } = new();
        public ETAPASDataTable ETAPAS { get; } = new();
        public ELEMENTOSDataTable ELEMENTOS { get; } = new();
        public ELEMENTOS_INTERNOSDataTable ELEMENTOS_INTERNOS { get; } = new();
        public PORTADADataTable PORTADA { get; } = new();

        public DataSetCoste()
        {
            DataSetName = "DataSetCoste";
            // Property initializers run before the constructor body, so all five table instances
            // already exist when they are added here.
            Tables.AddRange([GENERAL, ETAPAS, ELEMENTOS, ELEMENTOS_INTERNOS, PORTADA]);
        }

        public class GENERALDataTable : DataTable
        {
            public GENERALDataTable() : base("GENERAL")
            {
                // Every GENERAL column is a string, including version, fecha and total, so callers
                // must pass them already formatted.
                foreach (string columna in new[] { "nombre", "autor", "version", "fecha", "etiquetas", "descripcion", "ufuncional", "total" })
                    Columns.Add(columna, typeof(string));
            }

            public void AddGENERALRow(string nombre, string autor, string version, string fecha, string etiquetas, string descripcion, string ufuncional, string total)
            {
                Rows.Add(nombre, autor, version, fecha, etiquetas, descripcion, ufuncional, total);
            }
        }

        public class ETAPASDataTable : DataTable
        {
            public ETAPASDataTable() : base("ETAPAS")
            {
                Columns.Add("impacto", typeof(string));
                Columns.Add("etapa", typeof(string));
                Columns.Add("unidad", typeof(string));
                // cantidad is the only ETAPAS column stored as a number rather than text.
                Columns.Add("cantidad", typeof(double));
            }

            public void AddETAPASRow(string impacto, string etapa, string unidad, double cantidad)
            {
                Rows.Add(impacto, etapa, unidad, cantidad);
            }
        }

        public class ELEMENTOSDataTable : DataTable
        {
            public ELEMENTOSDataTable() : base("ELEMENTOS")
            {
                Columns.Add("id", typeof(int));
                foreach (string columna in new[] { "nombre", "tipo", "etapa", "descripcion", "resultado" })
                    Columns.Add(columna, typeof(string));
                // The id column and this bool column bracket the five string columns, and
                // AddELEMENTOSRow keeps that same order.
                Columns.Add("tieneInternos", typeof(bool));
            }

            public void AddELEMENTOSRow(int id, string nombre, string tipo, string etapa, string descripcion, string resultado, bool tieneInternos)
            {
                Rows.Add(id, nombre, tipo, etapa, descripcion, resultado, tieneInternos);
            }
        }

        public class ELEMENTOS_INTERNOSDataTable : TypedTableBase<ELEMENTOS_INTERNOSRow>
        {
            public ELEMENTOS_INTERNOSDataTable()
            {
                // The name is set after the parameterless base constructor runs, rather than
                // passed to it as the other tables do.
                TableName = "ELEMENTOS_INTERNOS";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("id", typeof(int));
                Columns.Add("tipo", typeof(byte));
                foreach (string columna in new[] { "nombre", "descripcion", "cadFichero", "valor" })
                    Columns.Add(columna, typeof(string));
            }

            public void AddELEMENTOS_INTERNOSRow(int id_elemento, int id, byte tipo, string nombre, string descripcion, string cadFichero, string valor)
            {
                Rows.Add(id_elemento, id, tipo, nombre, descripcion, cadFichero, valor);
            }

            /// <summary>
            /// This override and NewRowFromBuilder make the table create ELEMENTOS_INTERNOSRow
            /// instances, which the typed enumeration of TypedTableBase casts each row to.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ELEMENTOS_INTERNOSRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ELEMENTOS_INTERNOSRow(builder);
            }
        }

        public class ELEMENTOS_INTERNOSRow : DataRow
        {
            internal ELEMENTOS_INTERNOSRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The value is read by column name and unboxed to int, so a DBNull in this column
            /// makes the cast throw.
            /// </summary>
            public int id_elemento => (int)this["id_elemento"];
        }

        public class PORTADADataTable : DataTable
        {
            public PORTADADataTable() : base("PORTADA")
            {
                // A single string column is enough for one placeholder row.
                Columns.Add("vacio", typeof(string));
            }

            public void AddPORTADARow(string vacio)
            {
                Rows.Add(vacio);
            }
        }
    }
}
