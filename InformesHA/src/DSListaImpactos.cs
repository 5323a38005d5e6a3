/*
 * Defines the LISTA table of report categories, keyed by method and impact, with a short unit id
 * in each row. LISTADataTable derives from plain DataTable and overrides GetRowType and
 * NewRowFromBuilder so NewRow returns a LISTARow. AddLISTARow casts to that type and fills the row
 * in column order. Only the tick column can be written through the typed row; other columns are
 * set by name.
 */
using System.Data;

namespace InformesHA
{
    /// <summary>
    /// The categories a report can be asked for: one LISTA row per method and impact, with the
    /// tick, the image, the names shown and the unit chosen for the results.
    /// </summary>
    public class DSListaImpactos : DataSet
    {
        public class LISTADataTable : DataTable
        {
            public LISTADataTable() : base("LISTA")
            {
                DataColumn metodo = Columns.Add("metodo", typeof(byte));
                DataColumn impacto = Columns.Add("impacto", typeof(byte));
                Columns.Add("sino", typeof(bool));
                Columns.Add("imagen", typeof(string));
                Columns.Add("nmetodo", typeof(string));
                Columns.Add("nimpacto", typeof(string));
                // The CSV report's GenerarUnidades writes the ID of each visible combo box with a
                // selection into this column by name.
                Columns.Add("unidad", typeof(short));
                // Adding a second row with the same method and impact throws ConstraintException.
                PrimaryKey = [metodo, impacto];
            }

            public LISTARow AddLISTARow(byte metodo, byte impacto, bool sino, string imagen, string nmetodo, string nimpacto, short unidad)
            {
                LISTARow row = (LISTARow)NewRow();
                // The order must match the constructor's columns, with unidad last; ItemArray
                // converts each value to its column type.
                row.ItemArray = [metodo, impacto, sino, imagen, nmetodo, nimpacto, unidad];
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(LISTARow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LISTARow(builder);
            }
        }

        public class LISTARow : DataRow
        {
            internal LISTARow(DataRowBuilder builder) : base(builder)
            {
            }

            public byte metodo => (byte)this["metodo"];

            public byte impacto => (byte)this["impacto"];

            public bool sino
            {
                get => (bool)this["sino"];
                set => this["sino"] = value;
            }

            public string nmetodo => (string)this["nmetodo"];

            public string nimpacto => (string)this["nimpacto"];

            /// <summary>
            /// The cast throws InvalidCastException if the cell is DBNull.
            /// </summary>
            public short unidad => (short)this["unidad"];
        }
    }
}
