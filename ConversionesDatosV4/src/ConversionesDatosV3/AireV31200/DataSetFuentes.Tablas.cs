namespace ConversionesDatosV3.AireV31200 {
    public partial class DataSetFuentes : global::System.Data.DataSet {
        public delegate void UPRRowChangeEventHandler(object sender, UPRRowChangeEvent e);

        public partial class UPRDataTable : global::System.Data.TypedTableBase<UPRRow> {

            private global::System.Data.DataColumn columnid_tipo;
            private global::System.Data.DataColumn columnid_dataset;
            private global::System.Data.DataColumn columnid_otros_sin_fk;
            private global::System.Data.DataColumn columncantidad;
            public event UPRRowChangeEventHandler UPRRowChanging;
            public event UPRRowChangeEventHandler UPRRowChanged;
            public event UPRRowChangeEventHandler UPRRowDeleting;
            public event UPRRowChangeEventHandler UPRRowDeleted;

            /// <summary>
            /// BeginInit/EndInit bracket the schema build, so the columns are added as a single
            /// initialisation.
            /// </summary>
            public UPRDataTable() {
                this.TableName = "UPR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Only settings that differ from the owning DataSet are copied, so inherited case
            /// sensitivity, locale and namespace keep following the DataSet. Columns and rows are
            /// not copied here, so the cached column fields stay null until InitVars runs.
            /// </summary>
            internal UPRDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name, not by reference, so two equal
                // cultures count as inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn id_tipoColumn {
                get {
                    return this.columnid_tipo;
                }
            }

            public global::System.Data.DataColumn id_datasetColumn {
                get {
                    return this.columnid_dataset;
                }
            }

            public global::System.Data.DataColumn id_otros_sin_fkColumn {
                get {
                    return this.columnid_otros_sin_fk;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            /// <summary>
            /// This is hidden from designer property grids. It is the same as Rows.Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UPRRow this[int index] {
                get {
                    return ((UPRRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row should come from NewUPRRow on this table. A row from another table, or one
            /// already added, is rejected by Rows.Add.
            /// </summary>
            public void AddUPRRow(UPRRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                UPRDataTable cln = ((UPRDataTable)(base.Clone()));
                // The cached column fields must be rebound to the clone's own columns by name.
                // Otherwise the clone's accessors would read the source table's columns.
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UPRDataTable();
            }

            /// <summary>
            /// Lookup is by column name. A renamed or missing column leaves its field null, and
            /// every row accessor for that column then fails.
            /// </summary>
            internal void InitVars() {
                this.columnid_tipo = base.Columns["id_tipo"];
                this.columnid_dataset = base.Columns["id_dataset"];
                this.columnid_otros_sin_fk = base.Columns["id_otros_sin_fk"];
                this.columncantidad = base.Columns["cantidad"];
            }

            private void InitClass() {
                // id_tipo holds a byte, so only values from 0 to 255 fit. Columns are created with
                // no expression and all allow DBNull.
                this.columnid_tipo = new global::System.Data.DataColumn("id_tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo);
                this.columnid_dataset = new global::System.Data.DataColumn("id_dataset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dataset);
                this.columnid_otros_sin_fk = new global::System.Data.DataColumn("id_otros_sin_fk", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_otros_sin_fk);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
            }

            public UPRRow NewUPRRow() {
                return ((UPRRow)(this.NewRow()));
            }

            /// <summary>
            /// This override makes NewRow return UPRRow instances, which the casts in NewUPRRow,
            /// the indexer and the event raisers rely on.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UPRRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UPRRow);
            }

            /// <summary>
            /// The base handler runs first, so plain RowChanged subscribers are notified before the
            /// typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UPRRowChanged != null)) {
                    this.UPRRowChanged(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UPRRowChanging != null)) {
                    this.UPRRowChanging(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UPRRowDeleted != null)) {
                    this.UPRRowDeleted(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UPRRowDeleting != null)) {
                    this.UPRRowDeleting(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Remove detaches the row at once instead of marking it Deleted, so the removal is not
            /// kept as a pending change.
            /// </summary>
            public void RemoveUPRRow(UPRRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class UPRRow : global::System.Data.DataRow {

            private UPRDataTable tableUPR;

            internal UPRRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The owning table is cached once, so the column accessors below avoid a cast on
                // every access.
                this.tableUPR = ((UPRDataTable)(this.Table));
            }

            public byte id_tipo {
                get {
                    try {
                        // A DBNull value fails the cast and surfaces as StrongTypingException.
                        // Callers should check the matching Is...Null method before reading.
                        return ((byte)(this[this.tableUPR.id_tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_tipoColumn] = value;
                }
            }

            public int id_dataset {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_datasetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_dataset\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_datasetColumn] = value;
                }
            }

            public int id_otros_sin_fk {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_otros_sin_fkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_otros_sin_fk\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_otros_sin_fkColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableUPR.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.cantidadColumn] = value;
                }
            }

            public bool Isid_tipoNull() {
                return this.IsNull(this.tableUPR.id_tipoColumn);
            }

            public void Setid_tipoNull() {
                // The value is cleared to DBNull, so the typed getter for this column throws until
                // a value is set again.
                this[this.tableUPR.id_tipoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_datasetNull() {
                return this.IsNull(this.tableUPR.id_datasetColumn);
            }

            public void Setid_datasetNull() {
                this[this.tableUPR.id_datasetColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_otros_sin_fkNull() {
                return this.IsNull(this.tableUPR.id_otros_sin_fkColumn);
            }

            public void Setid_otros_sin_fkNull() {
                this[this.tableUPR.id_otros_sin_fkColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableUPR.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableUPR.cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries the typed row and the DataRowAction for the four UPR row events.
        /// </summary>
        public class UPRRowChangeEvent : global::System.EventArgs {

            private UPRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public UPRRowChangeEvent(UPRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UPRRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}
