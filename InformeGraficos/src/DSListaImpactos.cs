/*
 * Defines the typed LISTA table of categories, keyed by method and impact. The constructor
 * declares the columns and a two-column primary key. The GetRowType and NewRowFromBuilder
 * overrides make each row the table creates a LISTARow, so the casts in the indexer, AddLISTARow
 * and FindBymetodoimpacto hold.
 */
using System.Data;

/// <summary>
/// The categories the wizards offer: one LISTA row per method and impact, with the tick,
/// the image and the names shown.
/// </summary>
internal class DSListaImpactos : DataSet
{
    internal class LISTADataTable : TypedTableBase<LISTARow>
    {
        public LISTADataTable()
        {
            TableName = "LISTA";
            DataColumn metodo = Columns.Add("metodo", typeof(byte));
            DataColumn impacto = Columns.Add("impacto", typeof(byte));
            Columns.Add("sino", typeof(bool));
            Columns.Add("imagen", typeof(string));
            Columns.Add("nmetodo", typeof(string));
            Columns.Add("nimpacto", typeof(string));
            // With this key, adding a second row with the same pair throws ConstraintException,
            // and Rows.Find can look a pair up.
            PrimaryKey = [metodo, impacto];
        }

        public LISTARow this[int index] => (LISTARow)Rows[index];

        public int Count => Rows.Count;

        public LISTARow AddLISTARow(byte metodo, byte impacto, bool sino, string imagen, string nmetodo, string nimpacto)
        {
            LISTARow row = (LISTARow)NewRow();
            // Values go in by position, in the column order of the constructor.
            row.ItemArray = [metodo, impacto, sino, imagen, nmetodo, nimpacto];
            Rows.Add(row);
            return row;
        }

        public LISTARow FindBymetodoimpacto(byte metodo, byte impacto)
        {
            // Find returns null when no row has the pair, so the cast gives null rather than
            // throwing.
            return (LISTARow)Rows.Find([metodo, impacto]);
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

    internal class LISTARow : DataRow
    {
        internal LISTARow(DataRowBuilder builder) : base(builder)
        {
        }

        /// <summary>
        /// These getters cast directly, so a cell holding DBNull throws InvalidCastException.
        /// </summary>
        public byte metodo => (byte)this["metodo"];

        public byte impacto => (byte)this["impacto"];

        public bool sino
        {
            get => (bool)this["sino"];
            set => this["sino"] = value;
        }

        public string imagen => (string)this["imagen"];

        public string nmetodo => (string)this["nmetodo"];

        public string nimpacto => (string)this["nimpacto"];
    }
}
