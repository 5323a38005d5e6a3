/*
 * Defines the typed SELECCION table of the chart's candidate values. Rows are added through
 * AddSELECCIONRow. The table's row-type overrides make each row a SELECCIONRow, so the indexer and
 * the typed getters can cast.
 */
using System.Data;

/// <summary>
/// The candidate values of the chart: one SELECCION row per name and method/impact, with its tick,
/// whether it may be ticked, the amount and its unit.
/// </summary>
internal class DSSeleccion : DataSet
{
    internal class SELECCIONDataTable : TypedTableBase<SELECCIONRow>
    {
        public SELECCIONDataTable()
        {
            // No primary key is declared, so the same name and methodology may appear in more than
            // one row, and nothing checks for duplicates.
            TableName = "SELECCION";
            Columns.Add("seleccionado", typeof(bool));
            Columns.Add("enabled", typeof(bool));
            Columns.Add("nombre", typeof(string));
            Columns.Add("tipo", typeof(string));
            Columns.Add("metodologia", typeof(string));
            Columns.Add("cantidad", typeof(double));
            Columns.Add("unidad", typeof(string));
            // id_unidad is the numeric unit and unidad the text shown; only id_unidad has a typed
            // getter on the row.
            Columns.Add("id_unidad", typeof(short));
        }

        public SELECCIONRow this[int index] => (SELECCIONRow)Rows[index];

        public int Count => Rows.Count;

        public SELECCIONRow AddSELECCIONRow(bool seleccionado, bool enabled, string nombre, string tipo, string metodologia, double cantidad, string unidad, short id_unidad)
        {
            SELECCIONRow row = (SELECCIONRow)NewRow();
            // The order must match the columns above: seleccionado, enabled, nombre, tipo,
            // metodologia, cantidad, unidad, id_unidad.
            row.ItemArray = [seleccionado, enabled, nombre, tipo, metodologia, cantidad, unidad, id_unidad];
            Rows.Add(row);
            return row;
        }

        protected override Type GetRowType()
        {
            return typeof(SELECCIONRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SELECCIONRow(builder);
        }
    }

    internal class SELECCIONRow : DataRow
    {
        internal SELECCIONRow(DataRowBuilder builder) : base(builder)
        {
        }

        /// <summary>
        /// seleccionado and enabled are the only columns the typed row can write; the other getters
        /// are read-only and throw InvalidCastException on DBNull.
        /// </summary>
        public bool seleccionado
        {
            get => (bool)this["seleccionado"];
            set => this["seleccionado"] = value;
        }

        public bool enabled
        {
            get => (bool)this["enabled"];
            set => this["enabled"] = value;
        }

        public string nombre => (string)this["nombre"];

        public string metodologia => (string)this["metodologia"];

        public double cantidad => (double)this["cantidad"];

        public short id_unidad => (short)this["id_unidad"];
    }
}
