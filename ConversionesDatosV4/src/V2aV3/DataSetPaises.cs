/*
 * Holds one typed table, PAIS, whose rows carry an integer id that acts as the primary key and an
 * optional string nombre. The DataSet constructor builds the table and adds it to Tables. The
 * table's constructor creates the columns and the key. Its NewRowFromBuilder override makes every
 * row it creates a PAISRow, which is why the typed indexer, NewPAISRow and the event overrides can
 * cast rows without failing. PAISRow reads and writes through column objects cached in the table,
 * so those fields must match the table's Columns collection; Clone restores that match through
 * InitVars.
 */
namespace V2aV3 {
    internal partial class DataSetPaises : global::System.Data.DataSet {
        private PAISDataTable tablePAIS;
        public DataSetPaises() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PAISDataTable PAIS {
            get {
                return this.tablePAIS;
            }
        }

        private void InitClass() {
            this.DataSetName = "DataSetPaises";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetPaises.xsd";
            // With EnforceConstraints on, adding a PAIS row whose id matches an existing row
            // throws a ConstraintException instead of being accepted.
            this.EnforceConstraints = true;
            this.tablePAIS = new PAISDataTable();
            base.Tables.Add(this.tablePAIS);
        }

        public delegate void PAISRowChangeEventHandler(object sender, PAISRowChangeEvent e);

        public partial class PAISDataTable : global::System.Data.TypedTableBase<PAISRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            public event PAISRowChangeEventHandler PAISRowChanging;
            public event PAISRowChangeEventHandler PAISRowChanged;
            public event PAISRowChangeEventHandler PAISRowDeleting;
            public event PAISRowChangeEventHandler PAISRowDeleted;

            public PAISDataTable() {
                this.TableName = "PAIS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table-level settings from another table, not its columns or rows.
            /// CaseSensitive, Locale and Namespace are taken over only where they differ from the
            /// source table's DataSet, so matching values stay inherited. The source table must
            /// belong to a DataSet, because table.DataSet is dereferenced.
            /// </summary>
            internal PAISDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PAISRow this[int index] {
                get {
                    return ((PAISRow)(this.Rows[index]));
                }
            }

            public void AddPAISRow(PAISRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find searches by the primary key that Constraint1 places on id and returns null
            /// when no row has that id.
            /// </summary>
            public PAISRow FindByid(int id) {
                return ((PAISRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance, so the copy is a PAISDataTable.
            /// InitVars then re-reads the column fields by name from the copy's own Columns
            /// collection.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                PAISDataTable cln = ((PAISDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PAISDataTable();
            }

            /// <summary>
            /// Looks up each cached column by name, and a name missing from Columns leaves its
            /// field null. Renaming a column in InitClass therefore needs the same change here.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                // The true argument makes Constraint1 the table's primary key, which FindByid
                // needs. Together with AllowDBNull false, every added row must carry a distinct,
                // non-null id.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public PAISRow NewPAISRow() {
                return ((PAISRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this for every row it creates, so NewRow returns a PAISRow and the
            /// casts elsewhere in this table succeed.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PAISRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PAISRow);
            }

            /// <summary>
            /// Base handling runs first and raises the untyped DataTable event. The typed event
            /// follows only when it has subscribers and receives the same row, cast to PAISRow, and
            /// the same action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PAISRowChanged != null)) {
                    this.PAISRowChanged(this, new PAISRowChangeEvent(((PAISRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PAISRowChanging != null)) {
                    this.PAISRowChanging(this, new PAISRowChangeEvent(((PAISRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PAISRowDeleted != null)) {
                    this.PAISRowDeleted(this, new PAISRowChangeEvent(((PAISRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PAISRowDeleting != null)) {
                    this.PAISRowDeleting(this, new PAISRowChangeEvent(((PAISRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of leaving it in the
            /// table with a Deleted state.
            /// </summary>
            public void RemovePAISRow(PAISRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PAISRow : global::System.Data.DataRow {

            private PAISDataTable tablePAIS;

            internal PAISRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePAIS = ((PAISDataTable)(this.Table));
            }

            /// <summary>
            /// A DBNull id makes the cast throw InvalidCastException, which is rethrown as
            /// StrongTypingException naming the column. This can happen on a new row before its id
            /// is assigned.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tablePAIS.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PAIS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePAIS.idColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull nombre reads as string.Empty, so this getter alone cannot tell a missing
            /// name from an empty one; IsnombreNull makes that distinction.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePAIS.nombreColumn]));
                    }
                }
                set {
                    this[this.tablePAIS.nombreColumn] = value;
                }
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tablePAIS.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tablePAIS.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        public class PAISRowChangeEvent : global::System.EventArgs {

            private PAISRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Captures the typed row and the DataRowAction of the underlying change, and exposes
            /// them read-only.
            /// </summary>
            public PAISRowChangeEvent(PAISRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PAISRow Row {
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
