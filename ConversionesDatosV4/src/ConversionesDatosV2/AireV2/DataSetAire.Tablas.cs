/*
 * Builds an in-memory ADO.NET DataSet of 24 tables. Some tables have their typed table, row and
 * event classes declared here, and the rest come from the nested table types of
 * ConversionesDatosV2.AireV2300.DataSetAire. Each typed table keeps DataColumn fields: InitClass
 * creates them, and InitVars looks them up again by name after a clone. Each typed row caches its
 * table and reads or writes cells through those columns. String accessors turn DBNull into an
 * empty string, while value-typed accessors throw StrongTypingException, so callers test the
 * Is...Null helpers first. Row changes raise the base DataTable events, then the typed events.
 */
namespace ConversionesDatosV2.AireV2 {
    internal partial class DataSetAire : global::System.Data.DataSet {
        /// <summary>
        /// Typed handles for the eight tables this class exposes as properties. InitClass assigns
        /// each handle and then adds that same object to Tables, so the property and the Tables
        /// entry are one instance. The other sixteen tables have no field and are reached only
        /// through Tables.
        /// </summary>
        private VERSIONDataTable tableVERSION;
        private ENTORNODataTable tableENTORNO;
        private ENTORNODIBUJODataTable tableENTORNODIBUJO;
        private PROCESOSERVICIODataTable tablePROCESOSERVICIO;
        private SERVICIODataTable tableSERVICIO;
        private EMISIONDataTable tableEMISION;
        private TRANSPORTEDataTable tableTRANSPORTE;
        private TRANSPORTADORCONTENIDODataTable tableTRANSPORTADORCONTENIDO;
        /// <summary>
        /// BeginInit and EndInit wrap InitClass so that tables, columns and constraints are set up
        /// as a single initialization step. When the constructor returns, all 24 tables exist and
        /// every table is empty.
        /// </summary>
        public DataSetAire() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// The order of the Add calls is the index order of Tables, so any code that reads Tables
        /// by position depends on this sequence. Inserting, removing or reordering a line here
        /// shifts the index of every later table.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML, and it
            // must match when XML is read back into this schema.
            this.DataSetName = "DataSetAire";
            this.Prefix = "";
            // Namespace qualifies the XML produced by WriteXml. Tables built by the copying
            // constructors take their own namespace only when it differs from the namespace of
            // their source table's set.
            this.Namespace = "http://tempuri.org/DataSetAire.xsd";
            // With EnforceConstraints on, the unique, non-null id columns of PROCESOSERVICIO and
            // SERVICIO are checked as rows are added or changed. A duplicate id throws
            // ConstraintException and a null id throws NoNullAllowedException.
            this.EnforceConstraints = true;
            // VERSION is registered first, so Tables[0] and the VERSION property return the same
            // table.
            this.tableVERSION = new VERSIONDataTable();
            base.Tables.Add(this.tableVERSION);
            // ENTORNO becomes Tables[1].
            this.tableENTORNO = new ENTORNODataTable();
            base.Tables.Add(this.tableENTORNO);
            // ENTORNODIBUJO becomes Tables[2]. It is the last typed table before the run of
            // AireV2300 tables.
            this.tableENTORNODIBUJO = new ENTORNODIBUJODataTable();
            base.Tables.Add(this.tableENTORNODIBUJO);
            // DIBUJOS, built from the AireV2300 nested type, lands at Tables[3]. Like the other
            // AireV2300 tables it has no field or property in this class, so callers must go
            // through Tables.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.DIBUJOSDataTable());
            // HOJACALCULOS is Tables[4].
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.HOJACALCULOSDataTable());
            // COMPONENTE is Tables[5]. The three lines after it put COMPONENTEMATERIA,
            // COMPONENTEUSOTERRENO and CAMBIOSSUELO at indexes 6, 7 and 8.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.COMPONENTEDataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.COMPONENTEMATERIADataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.COMPONENTEUSOTERRENODataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.CAMBIOSSUELODataTable());
            // COPRODUCTO is Tables[9].
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.COPRODUCTODataTable());
            // PROCESO is Tables[10]. It closes the run of eight AireV2300 tables that began with
            // DIBUJOS at index 3.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.PROCESODataTable());
            // PROCESOSERVICIO goes to Tables[11]. Its column setup adds a primary-key unique
            // constraint on id, and the set enforces it from this point on.
            this.tablePROCESOSERVICIO = new PROCESOSERVICIODataTable();
            base.Tables.Add(this.tablePROCESOSERVICIO);
            // SERVICIO goes to Tables[12]. Like PROCESOSERVICIO, it carries a primary-key unique
            // constraint on id.
            this.tableSERVICIO = new SERVICIODataTable();
            base.Tables.Add(this.tableSERVICIO);
            // CONSUMOENERGIA sits at Tables[13], between the typed SERVICIO and EMISION tables.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.CONSUMOENERGIADataTable());
            // EMISION goes to Tables[14].
            this.tableEMISION = new EMISIONDataTable();
            base.Tables.Add(this.tableEMISION);
            // RESIDUO, SUBENTORNO and SUMIDERO follow at indexes 15, 16 and 17.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.RESIDUODataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.SUBENTORNODataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.SUMIDERODataTable());
            // TRANSPORTE goes to Tables[18].
            this.tableTRANSPORTE = new TRANSPORTEDataTable();
            base.Tables.Add(this.tableTRANSPORTE);
            // TRANSPORTADOR is Tables[19].
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.TRANSPORTADORDataTable());
            // TRANSPORTADORCONTENIDO goes to Tables[20].
            this.tableTRANSPORTADORCONTENIDO = new TRANSPORTADORCONTENIDODataTable();
            base.Tables.Add(this.tableTRANSPORTADORCONTENIDO);
            // UNIDADUSUARIO and EQUIVALENCIAUNIDADES take indexes 21 and 22.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.UNIDADUSUARIODataTable());
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.EQUIVALENCIAUNIDADESDataTable());
            // DOCUMENTOSADJUNTOS is the last table, Tables[23], which brings the total to 24.
            base.Tables.Add(new global::ConversionesDatosV2.AireV2300.DataSetAire.DOCUMENTOSADJUNTOSDataTable());
        }

        /// <summary>
        /// Returns the handle stored by InitClass, which is Tables[0]. Browsable(false) hides the
        /// property from property grids, and DesignerSerializationVisibility.Content makes designer
        /// serialization write the table's contents rather than replace the reference.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VERSIONDataTable VERSION {
            get {
                return this.tableVERSION;
            }
        }

        /// <summary>
        /// Same object as Tables[1]. The getter creates nothing, so the value is fixed for the life
        /// of the set.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNODataTable ENTORNO {
            get {
                return this.tableENTORNO;
            }
        }

        /// <summary>
        /// Same object as Tables[2].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNODIBUJODataTable ENTORNODIBUJO {
            get {
                return this.tableENTORNODIBUJO;
            }
        }

        /// <summary>
        /// Same object as Tables[11]. Its rows can be looked up by id through FindByid.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PROCESOSERVICIODataTable PROCESOSERVICIO {
            get {
                return this.tablePROCESOSERVICIO;
            }
        }

        /// <summary>
        /// Same object as Tables[12]. Its rows can be looked up by id through FindByid.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SERVICIODataTable SERVICIO {
            get {
                return this.tableSERVICIO;
            }
        }

        /// <summary>
        /// Same object as Tables[14].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMISIONDataTable EMISION {
            get {
                return this.tableEMISION;
            }
        }

        /// <summary>
        /// Same object as Tables[18].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRANSPORTEDataTable TRANSPORTE {
            get {
                return this.tableTRANSPORTE;
            }
        }

        /// <summary>
        /// Same object as Tables[20].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRANSPORTADORCONTENIDODataTable TRANSPORTADORCONTENIDO {
            get {
                return this.tableTRANSPORTADORCONTENIDO;
            }
        }

        /// <summary>
        /// Signature of the four typed VERSION events. The argument carries the row already cast to
        /// VERSIONRow and the DataRowAction taken from the underlying DataTable event.
        /// </summary>
        public delegate void VERSIONRowChangeEventHandler(object sender, VERSIONRowChangeEvent e);

        /// <summary>
        /// Same shape as the VERSION handler, but for ENTORNO rows.
        /// </summary>
        public delegate void ENTORNORowChangeEventHandler(object sender, ENTORNORowChangeEvent e);

        /// <summary>
        /// Handler type used by the typed ENTORNODIBUJO events that OnRowChanged and its siblings
        /// raise.
        /// </summary>
        public delegate void ENTORNODIBUJORowChangeEventHandler(object sender, ENTORNODIBUJORowChangeEvent e);

        /// <summary>
        /// Handler type for PROCESOSERVICIO row events. Subscribers receive the typed row, so they
        /// need no cast.
        /// </summary>
        public delegate void PROCESOSERVICIORowChangeEventHandler(object sender, PROCESOSERVICIORowChangeEvent e);

        /// <summary>
        /// Handler type for SERVICIO row events.
        /// </summary>
        public delegate void SERVICIORowChangeEventHandler(object sender, SERVICIORowChangeEvent e);

        /// <summary>
        /// Handler type for EMISION row events.
        /// </summary>
        public delegate void EMISIONRowChangeEventHandler(object sender, EMISIONRowChangeEvent e);

        /// <summary>
        /// Handler type for TRANSPORTE row events.
        /// </summary>
        public delegate void TRANSPORTERowChangeEventHandler(object sender, TRANSPORTERowChangeEvent e);

        /// <summary>
        /// Handler type for TRANSPORTADORCONTENIDO row events.
        /// </summary>
        public delegate void TRANSPORTADORCONTENIDORowChangeEventHandler(object sender, TRANSPORTADORCONTENIDORowChangeEvent e);

        public partial class VERSIONDataTable : global::System.Data.TypedTableBase<VERSIONRow> {

            /// <summary>
            /// The only column of VERSION, a string named id. InitClass sets this field and Clone
            /// refreshes it through InitVars. VERSIONRow reads every cell through it.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            /// <summary>
            /// Typed mirrors of the DataTable row events. The On... overrides raise them after the
            /// base event, and only when at least one handler is attached.
            /// </summary>
            public event VERSIONRowChangeEventHandler VERSIONRowChanging;
            public event VERSIONRowChangeEventHandler VERSIONRowChanged;
            public event VERSIONRowChangeEventHandler VERSIONRowDeleting;
            public event VERSIONRowChangeEventHandler VERSIONRowDeleted;

            /// <summary>
            /// TableName is set before InitClass. BeginInit and EndInit wrap the column setup so
            /// the table is in a consistent state before it can be added to a set.
            /// </summary>
            public VERSIONDataTable() {
                this.TableName = "VERSION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Builds an empty table that copies settings from an existing table. The source table
            /// must belong to a DataSet, because its DataSet's CaseSensitive, Locale and Namespace
            /// are read for comparison. No columns are created here, and columnid stays null until
            /// InitVars binds it.
            /// </summary>
            internal VERSIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when it differs from the source's set. For example,
                // a case-sensitive table in a case-insensitive set passes on true, while a table
                // that matches its set leaves the property to follow whatever set the new table
                // joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Cultures are compared by name through ToString. A table locale of "en-US" in an
                // "es-ES" set is copied, while "es-ES" in "es-ES" is left unset.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Namespace follows the same rule: it is copied only when the table overrides its
                // set's value.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied, whatever the set holds.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Exposes the id column so that VERSIONRow and callers can index cells by DataColumn
            /// instead of by name.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            /// <summary>
            /// Always equal to Rows.Count. Rows marked Deleted but not yet accepted are still
            /// counted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the given position. The cast holds because NewRowFromBuilder makes
            /// every row of this table a VERSIONRow. An index outside 0 to Count-1 throws from the
            /// Rows indexer.
            /// </summary>
            public VERSIONRow this[int index] {
                get {
                    return ((VERSIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewVERSIONRow. A row that already belongs to a table is
            /// rejected by Rows.Add.
            /// </summary>
            public void AddVERSIONRow(VERSIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and attaches a row in one call. For example, AddVERSIONRow("2.3")
            /// returns a row whose id reads back "2.3". VERSION has no constraints, so calling it
            /// twice with the same id adds two rows.
            /// </summary>
            public VERSIONRow AddVERSIONRow(string id) {
                VERSIONRow rowVERSIONRow = ((VERSIONRow)(this.NewRow()));
                // Values go into the array in column order. Here there is one column, so the array
                // has one element.
                object[] columnValuesArray = new object[] {
                        id};
                // ItemArray assigns by position, and the row is still detached at this point, so
                // the table raises no row events until Rows.Add below.
                rowVERSIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVERSIONRow);
                return rowVERSIONRow;
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and gives it its own DataColumn
            /// objects. InitVars then looks the columns up by name so columnid points at the
            /// clone's column; without it, a VERSIONRow in the clone would read through a column
            /// that is missing or belongs to another table.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                VERSIONDataTable cln = ((VERSIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when cloning or copying, so the copy is a VERSIONDataTable
            /// rather than a plain DataTable, which is what allows the cast in Clone.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new VERSIONDataTable();
            }

            /// <summary>
            /// Looks the column up by name. If no column named id exists, the field becomes null
            /// and later accessors fail.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
            }

            /// <summary>
            /// Defines one string column with no key or constraint. Null and duplicate ids are
            /// accepted, and the table offers no lookup by id.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
            }

            /// <summary>
            /// The new row is detached. Its id reads as an empty string until a value is set, and
            /// it joins the table only through AddVERSIONRow.
            /// </summary>
            public VERSIONRow NewVERSIONRow() {
                return ((VERSIONRow)(this.NewRow()));
            }

            /// <summary>
            /// NewRow calls this factory, which is why every row in the table is a VERSIONRow. The
            /// casts in the indexer and in the event overrides rely on it.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VERSIONRow(builder);
            }

            /// <summary>
            /// Tells the base table which row type to expect, for example when it creates arrays of
            /// rows.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(VERSIONRow);
            }

            /// <summary>
            /// The base call comes first, so plain RowChanged subscribers run before typed ones.
            /// e.Action tells handlers whether the row was added, changed, committed or rolled
            /// back.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VERSIONRowChanged != null)) {
                    this.VERSIONRowChanged(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the action in e.Action is applied, so typed handlers see the row as it
            /// was about to be added or changed.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VERSIONRowChanging != null)) {
                    this.VERSIONRowChanging(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after a delete, when the row is already in the Deleted state. Its
            /// current-version values can no longer be read, so handlers that need the old id must
            /// read the original version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VERSIONRowDeleted != null)) {
                    this.VERSIONRowDeleted(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a delete takes effect, while the row's values are still readable
            /// through the typed properties.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VERSIONRowDeleting != null)) {
                    this.VERSIONRowDeleting(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the table at once and detaches it. Unlike Delete,
            /// it does not leave a Deleted row behind for change tracking.
            /// </summary>
            public void RemoveVERSIONRow(VERSIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class VERSIONRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table, so each accessor reaches the column fields without casting Table
            /// again.
            /// </summary>
            private VERSIONDataTable tableVERSION;

            /// <summary>
            /// Rows are built only through the table's NewRowFromBuilder, so Table is always a
            /// VERSIONDataTable here and the cast cannot fail.
            /// </summary>
            internal VERSIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVERSION = ((VERSIONDataTable)(this.Table));
            }

            /// <summary>
            /// A DBNull cell reads as string.Empty, so an empty string and a missing value look
            /// alike through this property. Use IsidNull to tell them apart. Assigning a value
            /// changes the cell, and for an attached row this raises the row change events.
            /// </summary>
            public string id {
                get {
                    if (this.IsidNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVERSION.idColumn]));
                    }
                }
                set {
                    this[this.tableVERSION.idColumn] = value;
                }
            }

            /// <summary>
            /// True only when the cell holds DBNull. An empty string counts as a value, not as
            /// null.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableVERSION.idColumn);
            }

            /// <summary>
            /// Stores DBNull. VERSION's id column allows it, so after this call id reads back as an
            /// empty string.
            /// </summary>
            public void SetidNull() {
                this[this.tableVERSION.idColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the VERSION events. It holds the typed row and the action, and both
        /// are fixed at construction.
        /// </summary>
        public class VERSIONRowChangeEvent : global::System.EventArgs {

            private VERSIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given. It does not check that row belongs to any table.
            /// </summary>
            public VERSIONRowChangeEvent(VERSIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VERSIONRow Row {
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

        public partial class ENTORNODataTable {

        }

        public partial class ENTORNORow : global::System.Data.DataRow {

            /// <summary>
            /// Typed handle to the owning ENTORNO table, set once when the row is built. Every
            /// accessor below indexes cells through the column properties of that table.
            /// </summary>
            private ENTORNODataTable tableENTORNO;

            /// <summary>
            /// The cast succeeds because ENTORNO rows are created through that table's row factory.
            /// </summary>
            internal ENTORNORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO = ((ENTORNODataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes the cell to int. A DBNull cell makes the cast throw InvalidCastException,
            /// which is rethrown as StrongTypingException with the original as inner exception, so
            /// call Is...Null helpers or assign a value before reading.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idColumn] = value;
                }
            }

            /// <summary>
            /// Falls back to string.Empty when the cell is DBNull, so this getter never throws for
            /// missing data. IsnombreNull distinguishes a real empty name from an unset one.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.nombreColumn] = value;
                }
            }

            /// <summary>
            /// An unset version throws StrongTypingException rather than returning 0. IsversionNull
            /// lets callers test first.
            /// </summary>
            public int version {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.versionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'version\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.versionColumn] = value;
                }
            }

            /// <summary>
            /// DateTime is a struct and cannot represent null, so a DBNull cell surfaces as
            /// StrongTypingException. The value is returned exactly as stored, with no time zone
            /// conversion here.
            /// </summary>
            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableENTORNO.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.fechaColumn] = value;
                }
            }

            /// <summary>
            /// Same null-to-empty behaviour as nombre: a DBNull description reads as string.Empty.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Reading this on a row where the value was never set throws, so code that copies rows
            /// between tables checks Isid_paisNull first.
            /// </summary>
            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_paisColumn] = value;
                }
            }

            /// <summary>
            /// Returns the stored int unchanged. A DBNull cell raises StrongTypingException.
            /// </summary>
            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_ubicacionColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull autor reads as an empty string. To store a real null, call SetautorNull
            /// rather than assigning an empty string.
            /// </summary>
            public string autor {
                get {
                    if (this.IsautorNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.autorColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.autorColumn] = value;
                }
            }

            /// <summary>
            /// Same pattern as autor: the getter returns string.Empty for DBNull, and the setter
            /// stores whatever string it is given.
            /// </summary>
            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.contactoColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.contactoColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to double. A cell holding any other boxed numeric type, not only DBNull,
            /// makes the unbox throw and surfaces as the same StrongTypingException.
            /// </summary>
            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short, so the stored object must be exactly a boxed short. A boxed int
            /// with the same numeric value still fails the cast.
            /// </summary>
            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableENTORNO.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_adicional_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws rather than reading as 0.0.
            /// </summary>
            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Stored as int here, while idu_adicional_masa_co2e above is a short. Each getter
            /// needs the cell to hold exactly its own type.
            /// </summary>
            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull flag throws rather than reading as false, so a tri-state read needs
            /// Isadicional_directaNull first.
            /// </summary>
            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableENTORNO.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_directaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to uint. Only a boxed uint passes the cast; any other object, DBNull
            /// included, raises StrongTypingException.
            /// </summary>
            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableENTORNO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.xColumn] = value;
                }
            }

            /// <summary>
            /// Same uint rule as x. The two values are read and written independently, and nothing
            /// here keeps x and y set together.
            /// </summary>
            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableENTORNO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.yColumn] = value;
                }
            }

            /// <summary>
            /// Read independently of es_b2c. Nothing in the row links the two flags, so both, one
            /// or neither may be true.
            /// </summary>
            public bool es_b2b {
                get {
                    try {
                        return ((bool)(this[this.tableENTORNO.es_b2bColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'es_b2b\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.es_b2bColumn] = value;
                }
            }

            /// <summary>
            /// Independent boolean flag. A DBNull cell throws StrongTypingException.
            /// </summary>
            public bool es_b2c {
                get {
                    try {
                        return ((bool)(this[this.tableENTORNO.es_b2cColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'es_b2c\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.es_b2cColumn] = value;
                }
            }

            /// <summary>
            /// Int value. Unset cells throw StrongTypingException on read.
            /// </summary>
            public int id_producto {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_productoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_producto\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_productoColumn] = value;
                }
            }

            /// <summary>
            /// Int value, with the same DBNull behaviour as id_producto.
            /// </summary>
            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_servicioColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte, so only values from 0 to 255 can be held. A cell holding a wider
            /// boxed integer fails the cast.
            /// </summary>
            public byte id_normativa {
                get {
                    try {
                        return ((byte)(this[this.tableENTORNO.id_normativaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_normativa\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_normativaColumn] = value;
                }
            }

            /// <summary>
            /// String value that reads as empty when DBNull. It is stored separately from
            /// idu_periodo, which is a short below.
            /// </summary>
            public string periodo {
                get {
                    if (this.IsperiodoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.periodoColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.periodoColumn] = value;
                }
            }

            /// <summary>
            /// Short value. A DBNull cell throws StrongTypingException.
            /// </summary>
            public short idu_periodo {
                get {
                    try {
                        return ((short)(this[this.tableENTORNO.idu_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_periodo\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_periodoColumn] = value;
                }
            }

            /// <summary>
            /// Long-text fields such as this one, and objetivos through notas_version, all read
            /// DBNull as string.Empty, so these getters never throw for missing data.
            /// </summary>
            public string unidad_funcional {
                get {
                    if (this.Isunidad_funcionalNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.unidad_funcionalColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.unidad_funcionalColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string objetivos {
                get {
                    if (this.IsobjetivosNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.objetivosColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.objetivosColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string alcance {
                get {
                    if (this.IsalcanceNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.alcanceColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.alcanceColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string limites {
                get {
                    if (this.IslimitesNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.limitesColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.limitesColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string asignacion {
                get {
                    if (this.IsasignacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.asignacionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.asignacionColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string pcr {
                get {
                    if (this.IspcrNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.pcrColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.pcrColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string incertidumbre {
                get {
                    if (this.IsincertidumbreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.incertidumbreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.incertidumbreColumn] = value;
                }
            }

            /// <summary>
            /// String; a DBNull cell reads as empty.
            /// </summary>
            public string certificacion {
                get {
                    if (this.IscertificacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.certificacionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.certificacionColumn] = value;
                }
            }

            /// <summary>
            /// Last of the text fields. A DBNull cell reads as string.Empty.
            /// </summary>
            public string notas_version {
                get {
                    if (this.Isnotas_versionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.notas_versionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.notas_versionColumn] = value;
                }
            }

            /// <summary>
            /// Each Is...Null helper below returns true only for DBNull. The matching Set...Null
            /// stores DBNull, after which a string getter returns empty and a value getter throws.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableENTORNO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENTORNO.nombreColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Use before reading version, whose getter throws on DBNull.
            /// </summary>
            public bool IsversionNull() {
                return this.IsNull(this.tableENTORNO.versionColumn);
            }

            public void SetversionNull() {
                this[this.tableENTORNO.versionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Use before reading fecha. There is no other way to learn that the date is unset
            /// without catching the exception.
            /// </summary>
            public bool IsfechaNull() {
                return this.IsNull(this.tableENTORNO.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableENTORNO.fechaColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableENTORNO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableENTORNO.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guards the id_pais getter.
            /// </summary>
            public bool Isid_paisNull() {
                return this.IsNull(this.tableENTORNO.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableENTORNO.id_paisColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guards the id_ubicacion getter.
            /// </summary>
            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableENTORNO.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableENTORNO.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsautorNull() {
                return this.IsNull(this.tableENTORNO.autorColumn);
            }

            public void SetautorNull() {
                this[this.tableENTORNO.autorColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableENTORNO.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableENTORNO.contactoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guards adicional_masa_co2e. For example, a row with this cell at DBNull returns true
            /// here, and reading adicional_masa_co2e instead would throw.
            /// </summary>
            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableENTORNO.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableENTORNO.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableENTORNO.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableENTORNO.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableENTORNO.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableENTORNO.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableENTORNO.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableENTORNO.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Checks the flag for DBNull. The getter itself would throw in that case rather than
            /// report false.
            /// </summary>
            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableENTORNO.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableENTORNO.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Checks x for DBNull before the uint getter is used.
            /// </summary>
            public bool IsxNull() {
                return this.IsNull(this.tableENTORNO.xColumn);
            }

            public void SetxNull() {
                this[this.tableENTORNO.xColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Checks y for DBNull before the uint getter is used.
            /// </summary>
            public bool IsyNull() {
                return this.IsNull(this.tableENTORNO.yColumn);
            }

            public void SetyNull() {
                this[this.tableENTORNO.yColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for es_b2b. es_b2c has its own check below.
            /// </summary>
            public bool Ises_b2bNull() {
                return this.IsNull(this.tableENTORNO.es_b2bColumn);
            }

            public void Setes_b2bNull() {
                this[this.tableENTORNO.es_b2bColumn] = global::System.Convert.DBNull;
            }

            public bool Ises_b2cNull() {
                return this.IsNull(this.tableENTORNO.es_b2cColumn);
            }

            public void Setes_b2cNull() {
                this[this.tableENTORNO.es_b2cColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_productoNull() {
                return this.IsNull(this.tableENTORNO.id_productoColumn);
            }

            public void Setid_productoNull() {
                this[this.tableENTORNO.id_productoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tableENTORNO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tableENTORNO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for the byte column id_normativa.
            /// </summary>
            public bool Isid_normativaNull() {
                return this.IsNull(this.tableENTORNO.id_normativaColumn);
            }

            public void Setid_normativaNull() {
                this[this.tableENTORNO.id_normativaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when periodo is DBNull, which is also the case where the getter returns an
            /// empty string.
            /// </summary>
            public bool IsperiodoNull() {
                return this.IsNull(this.tableENTORNO.periodoColumn);
            }

            public void SetperiodoNull() {
                this[this.tableENTORNO.periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_periodoNull() {
                return this.IsNull(this.tableENTORNO.idu_periodoColumn);
            }

            public void Setidu_periodoNull() {
                this[this.tableENTORNO.idu_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_funcionalNull() {
                return this.IsNull(this.tableENTORNO.unidad_funcionalColumn);
            }

            public void Setunidad_funcionalNull() {
                this[this.tableENTORNO.unidad_funcionalColumn] = global::System.Convert.DBNull;
            }

            public bool IsobjetivosNull() {
                return this.IsNull(this.tableENTORNO.objetivosColumn);
            }

            public void SetobjetivosNull() {
                this[this.tableENTORNO.objetivosColumn] = global::System.Convert.DBNull;
            }

            public bool IsalcanceNull() {
                return this.IsNull(this.tableENTORNO.alcanceColumn);
            }

            public void SetalcanceNull() {
                this[this.tableENTORNO.alcanceColumn] = global::System.Convert.DBNull;
            }

            public bool IslimitesNull() {
                return this.IsNull(this.tableENTORNO.limitesColumn);
            }

            public void SetlimitesNull() {
                this[this.tableENTORNO.limitesColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableENTORNO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableENTORNO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IspcrNull() {
                return this.IsNull(this.tableENTORNO.pcrColumn);
            }

            public void SetpcrNull() {
                this[this.tableENTORNO.pcrColumn] = global::System.Convert.DBNull;
            }

            public bool IsincertidumbreNull() {
                return this.IsNull(this.tableENTORNO.incertidumbreColumn);
            }

            public void SetincertidumbreNull() {
                this[this.tableENTORNO.incertidumbreColumn] = global::System.Convert.DBNull;
            }

            public bool IscertificacionNull() {
                return this.IsNull(this.tableENTORNO.certificacionColumn);
            }

            public void SetcertificacionNull() {
                this[this.tableENTORNO.certificacionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when notas_version is DBNull. An empty string stored explicitly returns false.
            /// </summary>
            public bool Isnotas_versionNull() {
                return this.IsNull(this.tableENTORNO.notas_versionColumn);
            }

            /// <summary>
            /// After this call, notas_version reads back as an empty string and Isnotas_versionNull
            /// returns true.
            /// </summary>
            public void Setnotas_versionNull() {
                this[this.tableENTORNO.notas_versionColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the ENTORNO events, carrying the typed row and the action.
        /// </summary>
        public class ENTORNORowChangeEvent : global::System.EventArgs {

            private ENTORNORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public ENTORNORowChangeEvent(ENTORNORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNORow Row {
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

        public partial class ENTORNODIBUJODataTable {

            /// <summary>
            /// NewRow routes through this factory, so every ENTORNODIBUJO row is an
            /// ENTORNODIBUJORow and the casts in the event overrides below hold.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNODIBUJORow(builder);
            }

            /// <summary>
            /// Reports the typed row class to the base table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ENTORNODIBUJORow);
            }

            /// <summary>
            /// Base event first, then the typed ENTORNODIBUJORowChanged, and the typed one only if
            /// a handler is attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNODIBUJORowChanged != null)) {
                    this.ENTORNODIBUJORowChanged(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before the change in e.Action is applied.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNODIBUJORowChanging != null)) {
                    this.ENTORNODIBUJORowChanging(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires once the row is in the Deleted state, when current values can no longer be
            /// read.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNODIBUJORowDeleted != null)) {
                    this.ENTORNODIBUJORowDeleted(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires while the row being deleted can still be read.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNODIBUJORowDeleting != null)) {
                    this.ENTORNODIBUJORowDeleting(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row immediately instead of leaving it marked Deleted.
            /// </summary>
            public void RemoveENTORNODIBUJORow(ENTORNODIBUJORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNODIBUJORow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table, used by every accessor to reach the column fields.
            /// </summary>
            private ENTORNODIBUJODataTable tableENTORNODIBUJO;

            internal ENTORNODIBUJORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because the row factory of ENTORNODIBUJODataTable is the only
                // source of these rows.
                this.tableENTORNODIBUJO = ((ENTORNODIBUJODataTable)(this.Table));
            }

            /// <summary>
            /// Int end of the pair that tipo_orig qualifies. A DBNull cell raises
            /// StrongTypingException.
            /// </summary>
            public int id_orig {
                get {
                    try {
                        return ((int)(this[this.tableENTORNODIBUJO.id_origColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_orig\' in table \'ENTORNODIBUJO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.id_origColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull tipo_orig reads as string.Empty.
            /// </summary>
            public string tipo_orig {
                get {
                    if (this.Istipo_origNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.tipo_origColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.tipo_origColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell raises StrongTypingException like id_orig.
            /// </summary>
            public int id_dest {
                get {
                    try {
                        return ((int)(this[this.tableENTORNODIBUJO.id_destColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_dest\' in table \'ENTORNODIBUJO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.id_destColumn] = value;
                }
            }

            /// <summary>
            /// Reads as string.Empty when DBNull.
            /// </summary>
            public string tipo_dest {
                get {
                    if (this.Istipo_destNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.tipo_destColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.tipo_destColumn] = value;
                }
            }

            /// <summary>
            /// Reads as string.Empty when DBNull.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Reads as string.Empty when DBNull.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.nombreColumn] = value;
                }
            }

            /// <summary>
            /// True only for DBNull. An explicit empty string counts as a value.
            /// </summary>
            public bool Istipo_origNull() {
                return this.IsNull(this.tableENTORNODIBUJO.tipo_origColumn);
            }

            /// <summary>
            /// Clears tipo_orig to DBNull, after which the getter returns string.Empty.
            /// </summary>
            public void Settipo_origNull() {
                this[this.tableENTORNODIBUJO.tipo_origColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for tipo_dest.
            /// </summary>
            public bool Istipo_destNull() {
                return this.IsNull(this.tableENTORNODIBUJO.tipo_destColumn);
            }

            public void Settipo_destNull() {
                this[this.tableENTORNODIBUJO.tipo_destColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for descripcion.
            /// </summary>
            public bool IsdescripcionNull() {
                return this.IsNull(this.tableENTORNODIBUJO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableENTORNODIBUJO.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for nombre.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableENTORNODIBUJO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENTORNODIBUJO.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the ENTORNODIBUJO events.
        /// </summary>
        public class ENTORNODIBUJORowChangeEvent : global::System.EventArgs {

            private ENTORNODIBUJORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public ENTORNODIBUJORowChangeEvent(ENTORNODIBUJORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNODIBUJORow Row {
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

        public partial class PROCESOSERVICIODataTable : global::System.Data.TypedTableBase<PROCESOSERVICIORow> {

            /// <summary>
            /// Eleven column handles, set by InitClass in the order they appear. That order is also
            /// the positional order used when a row's ItemArray is read or written.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_proceso;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            /// <summary>
            /// Typed events raised by the overrides near the end of the class.
            /// </summary>
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowChanging;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowChanged;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowDeleting;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowDeleted;

            /// <summary>
            /// TableName is set first, then the columns and the id key are built inside
            /// BeginInit/EndInit.
            /// </summary>
            public PROCESOSERVICIODataTable() {
                this.TableName = "PROCESOSERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies settings only. No columns or key are created, and every column field stays
            /// null until InitVars binds them. The source table must belong to a DataSet, because
            /// its DataSet's settings are compared.
            /// </summary>
            internal PROCESOSERVICIODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Copied only when it differs from the source set's CaseSensitive.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Culture names are compared, so "es-ES" against "es-ES" copies nothing, while
                // "fr-FR" against "es-ES" copies "fr-FR".
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Always copied, whatever the set holds.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// The key column. It rejects DBNull and duplicates once the table's constraints are
            /// enforced.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_procesoColumn {
                get {
                    return this.columnid_proceso;
                }
            }

            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            /// <summary>
            /// Same as Rows.Count, so it includes rows marked Deleted until changes are accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast is valid for every row, because rows come from NewRowFromBuilder.
            /// </summary>
            public PROCESOSERVICIORow this[int index] {
                get {
                    return ((PROCESOSERVICIORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add checks the unique id. Adding a row whose id matches an existing row throws
            /// ConstraintException, and a row whose id is still DBNull throws
            /// NoNullAllowedException.
            /// </summary>
            public void AddPROCESOSERVICIORow(PROCESOSERVICIORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Uses the primary key that InitClass sets on id. For example, with rows 3 and 7
            /// present, FindByid(7) returns the second row and FindByid(9) returns null rather than
            /// throwing.
            /// </summary>
            public PROCESOSERVICIORow FindByid(int id) {
                return ((PROCESOSERVICIORow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// The clone has new DataColumn objects, so InitVars rebinds all eleven fields by name.
            /// The key constraint is cloned with the schema.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                PROCESOSERVICIODataTable cln = ((PROCESOSERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets cloning and copying produce this typed table.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new PROCESOSERVICIODataTable();
            }

            /// <summary>
            /// Name lookups must match the names given in InitClass. A renamed column leaves its
            /// field null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_proceso = base.Columns["id_proceso"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
            }

            /// <summary>
            /// Every column is created with a null expression, as a MappingType.Element so that it
            /// is written as an XML element. The .NET type of each column fixes the unbox type its
            /// row getter expects.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_proceso = new global::System.Data.DataColumn("id_proceso", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_proceso);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                // idu_cantidad is a short column, so the row getter unboxes to short.
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                // idu_cantidad_ua is an int column, unlike idu_cantidad above.
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                // idu_coste is a byte column, which limits stored values to the range 0 to 255.
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                // The true argument makes this unique constraint the table's primary key, which is
                // what Rows.Find and FindByid use.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // With AllowDBNull off, a row can be added only once its id is set.
                this.columnid.AllowDBNull = false;
                // Marks the id column itself as unique, matching the constraint just added.
                this.columnid.Unique = true;
            }

            /// <summary>
            /// Returns a detached row whose id is DBNull. Set id before AddPROCESOSERVICIORow, or
            /// the add is rejected.
            /// </summary>
            public PROCESOSERVICIORow NewPROCESOSERVICIORow() {
                return ((PROCESOSERVICIORow)(this.NewRow()));
            }

            /// <summary>
            /// Factory that makes every row a PROCESOSERVICIORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PROCESOSERVICIORow(builder);
            }

            /// <summary>
            /// Reports the typed row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(PROCESOSERVICIORow);
            }

            /// <summary>
            /// Base handlers first, then typed handlers if any are attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PROCESOSERVICIORowChanged != null)) {
                    this.PROCESOSERVICIORowChanged(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the action applies. For an Add, the row in the argument is the one
            /// being inserted.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PROCESOSERVICIORowChanging != null)) {
                    this.PROCESOSERVICIORowChanging(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already Deleted here, so read only its original version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PROCESOSERVICIORowDeleted != null)) {
                    this.PROCESOSERVICIORowDeleted(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is still readable here.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PROCESOSERVICIORowDeleting != null)) {
                    this.PROCESOSERVICIORowDeleting(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row immediately, which also frees its id for reuse.
            /// </summary>
            public void RemovePROCESOSERVICIORow(PROCESOSERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PROCESOSERVICIORow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table used by the accessors.
            /// </summary>
            private PROCESOSERVICIODataTable tablePROCESOSERVICIO;

            internal PROCESOSERVICIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Safe cast, because only this table's factory builds these rows.
                this.tablePROCESOSERVICIO = ((PROCESOSERVICIODataTable)(this.Table));
            }

            /// <summary>
            /// The id column rejects DBNull, so once the row is in the table this getter does not
            /// hit the null branch. On a fresh detached row the cell is still DBNull and reading
            /// throws StrongTypingException. The row has no IsidNull or SetidNull helper.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                // Changing id on an attached row to a value another row holds throws
                // ConstraintException.
                set {
                    this[this.tablePROCESOSERVICIO.idColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes the int cell. A DBNull cell throws, so test Isid_procesoNull first.
            /// </summary>
            public int id_proceso {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.id_procesoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_proceso\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.id_procesoColumn] = value;
                }
            }

            /// <summary>
            /// Same int and DBNull rules as id_proceso.
            /// </summary>
            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.id_servicioColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull interno throws rather than reading as false.
            /// </summary>
            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tablePROCESOSERVICIO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.internoColumn] = value;
                }
            }

            /// <summary>
            /// Double quantity. A DBNull cell throws StrongTypingException.
            /// </summary>
            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short, matching the column type set in InitClass.
            /// </summary>
            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tablePROCESOSERVICIO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Reads DBNull as string.Empty, unlike the value-typed properties around it.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePROCESOSERVICIO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Double. A DBNull cell throws.
            /// </summary>
            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Int, matching the column type; a DBNull cell throws.
            /// </summary>
            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Double. A DBNull cell throws.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.costeColumn] = value;
                }
            }

            /// <summary>
            /// Byte, matching the column type. Assigning a number outside 0 to 255 cannot compile
            /// against a byte property.
            /// </summary>
            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESOSERVICIO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_costeColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers exist for every column except id, which can never hold DBNull.
            /// </summary>
            public bool Isid_procesoNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.id_procesoColumn);
            }

            public void Setid_procesoNull() {
                this[this.tablePROCESOSERVICIO.id_procesoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tablePROCESOSERVICIO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tablePROCESOSERVICIO.internoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for cantidad, whose getter throws on DBNull.
            /// </summary>
            public bool IscantidadNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tablePROCESOSERVICIO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tablePROCESOSERVICIO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True only for DBNull, although the descripcion getter shows both DBNull and an empty
            /// string as empty.
            /// </summary>
            public bool IsdescripcionNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tablePROCESOSERVICIO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tablePROCESOSERVICIO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for coste.
            /// </summary>
            public bool IscosteNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tablePROCESOSERVICIO.costeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for idu_coste.
            /// </summary>
            public bool Isidu_costeNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tablePROCESOSERVICIO.idu_costeColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the PROCESOSERVICIO events.
        /// </summary>
        public class PROCESOSERVICIORowChangeEvent : global::System.EventArgs {

            private PROCESOSERVICIORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public PROCESOSERVICIORowChangeEvent(PROCESOSERVICIORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PROCESOSERVICIORow Row {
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

        public partial class SERVICIODataTable : global::System.Data.TypedTableBase<SERVICIORow> {

            /// <summary>
            /// Twelve column handles in the order InitClass creates them. AddSERVICIORow depends on
            /// that order.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            /// <summary>
            /// Typed events raised by the overrides near the end of the class.
            /// </summary>
            public event SERVICIORowChangeEventHandler SERVICIORowChanging;
            public event SERVICIORowChangeEventHandler SERVICIORowChanged;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleting;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleted;

            /// <summary>
            /// Sets the name, then builds the columns and the id key inside BeginInit/EndInit.
            /// </summary>
            public SERVICIODataTable() {
                this.TableName = "SERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table settings only; the column fields stay null until InitVars binds them.
            /// The source table must belong to a DataSet.
            /// </summary>
            internal SERVICIODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Copied only when it differs from the source set's CaseSensitive.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Culture names are compared, for example "en-GB" against "es-ES" copies "en-GB".
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Copied only when it differs from the source set's Namespace.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Key column: non-null and unique once the table's constraints are enforced.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            /// <summary>
            /// String column. A DBNull cell in it reads as string.Empty through SERVICIORow.tipo.
            /// </summary>
            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            /// <summary>
            /// Same as Rows.Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at a position; valid because of the typed row factory.
            /// </summary>
            public SERVICIORow this[int index] {
                get {
                    return ((SERVICIORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a prepared row. The unique, non-null id is checked here.
            /// </summary>
            public void AddSERVICIORow(SERVICIORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a row from twelve values and adds it. For example, AddSERVICIORow(5, 12, "P",
            /// 3, true, 2.5, 1, "x", 0.0, 4, 10.0, 1) gives a row with id 5 and coste 10.0. A
            /// second call with id 5 throws ConstraintException from Rows.Add.
            /// </summary>
            public SERVICIORow AddSERVICIORow(int id, int id_elemento, string tipo, int id_servicio, bool interno, double cantidad, short idu_cantidad, string descripcion, double cantidad_ua, int idu_cantidad_ua, double coste, byte idu_coste) {
                SERVICIORow rowSERVICIORow = ((SERVICIORow)(this.NewRow()));
                // The array must follow InitClass column order, because ItemArray assigns by
                // position. Swapping two arguments of the same type, such as cantidad and
                // cantidad_ua, is stored without any error.
                object[] columnValuesArray = new object[] {
                        id,
                        id_elemento,
                        tipo,
                        id_servicio,
                        interno,
                        cantidad,
                        idu_cantidad,
                        descripcion,
                        cantidad_ua,
                        idu_cantidad_ua,
                        coste,
                        idu_coste};
                // The row is still detached, so no row events fire for this assignment, and
                // uniqueness is not checked until Rows.Add.
                rowSERVICIORow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSERVICIORow);
                return rowSERVICIORow;
            }

            /// <summary>
            /// Looks the id up through the primary key set in InitClass. It returns null when no
            /// row has that id.
            /// </summary>
            public SERVICIORow FindByid(int id) {
                return ((SERVICIORow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// Clones the schema, key included, then rebinds the twelve column fields to the
            /// clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                SERVICIODataTable cln = ((SERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes cloning produce a SERVICIODataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new SERVICIODataTable();
            }

            /// <summary>
            /// Rebinds by name. Each name must match the one used in InitClass, or that field
            /// becomes null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columntipo = base.Columns["tipo"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
            }

            /// <summary>
            /// Columns are created in the order AddSERVICIORow expects. Each .NET type here decides
            /// what the row getter unboxes to.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                // Short column, so SERVICIORow.idu_cantidad unboxes to short.
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                // Int column, unlike the short idu_cantidad above.
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                // Byte column, which limits stored values to the range 0 to 255.
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                // The last argument makes id the primary key, which enables Rows.Find and
                // FindByid.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // Rows cannot be added while id is DBNull.
                this.columnid.AllowDBNull = false;
                // Marks id itself as unique, matching the constraint above.
                this.columnid.Unique = true;
            }

            /// <summary>
            /// Returns a detached row with id still DBNull. Set id before adding the row.
            /// </summary>
            public SERVICIORow NewSERVICIORow() {
                return ((SERVICIORow)(this.NewRow()));
            }

            /// <summary>
            /// Factory that makes every row a SERVICIORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SERVICIORow(builder);
            }

            /// <summary>
            /// Reports the typed row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(SERVICIORow);
            }

            /// <summary>
            /// Base event first, then the typed event if a handler is attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SERVICIORowChanged != null)) {
                    this.SERVICIORowChanged(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before the action in e.Action is applied.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SERVICIORowChanging != null)) {
                    this.SERVICIORowChanging(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already Deleted when this fires.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SERVICIORowDeleted != null)) {
                    this.SERVICIORowDeleted(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is still readable when this fires.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SERVICIORowDeleting != null)) {
                    this.SERVICIORowDeleting(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row at once, so its id can be used again.
            /// </summary>
            public void RemoveSERVICIORow(SERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class SERVICIORow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table used by the accessors.
            /// </summary>
            private SERVICIODataTable tableSERVICIO;

            internal SERVICIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Safe cast, because these rows are built only by SERVICIODataTable.
                this.tableSERVICIO = ((SERVICIODataTable)(this.Table));
            }

            /// <summary>
            /// id cannot be DBNull once the row is in the table, so there is no IsidNull helper. A
            /// fresh row read before id is set still throws StrongTypingException.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                // On an attached row, setting an id that another row already has throws
                // ConstraintException.
                set {
                    this[this.tableSERVICIO.idColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws; Isid_elementoNull tests for it.
            /// </summary>
            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.id_elementoColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull tipo reads as string.Empty.
            /// </summary>
            public string tipo {
                get {
                    if (this.IstipoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSERVICIO.tipoColumn]));
                    }
                }
                set {
                    this[this.tableSERVICIO.tipoColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.id_servicioColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull interno throws rather than reading as false.
            /// </summary>
            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableSERVICIO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.internoColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short, matching the column type.
            /// </summary>
            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableSERVICIO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_cantidadColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull descripcion reads as string.Empty.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSERVICIO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableSERVICIO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to int, matching the column type.
            /// </summary>
            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.costeColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte, matching the column type.
            /// </summary>
            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_costeColumn] = value;
                }
            }

            /// <summary>
            /// The null helpers cover every column except id, which rejects DBNull.
            /// </summary>
            public bool Isid_elementoNull() {
                return this.IsNull(this.tableSERVICIO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableSERVICIO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True only for DBNull; the tipo getter shows that case as an empty string.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableSERVICIO.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableSERVICIO.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tableSERVICIO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tableSERVICIO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableSERVICIO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableSERVICIO.internoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for cantidad before reading it.
            /// </summary>
            public bool IscantidadNull() {
                return this.IsNull(this.tableSERVICIO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableSERVICIO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableSERVICIO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableSERVICIO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableSERVICIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableSERVICIO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableSERVICIO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableSERVICIO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for coste before reading it.
            /// </summary>
            public bool IscosteNull() {
                return this.IsNull(this.tableSERVICIO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableSERVICIO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableSERVICIO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableSERVICIO.idu_costeColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the SERVICIO events.
        /// </summary>
        public class SERVICIORowChangeEvent : global::System.EventArgs {

            private SERVICIORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public SERVICIORowChangeEvent(SERVICIORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SERVICIORow Row {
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

        public partial class EMISIONDataTable {

            /// <summary>
            /// Twenty-nine column handles for EMISION. InitVars assigns them by name, and
            /// EMISIONRow reads every cell through them.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnfecha;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnid_ubicacion;
            private global::System.Data.DataColumn columnid_materia_prima;
            /// <summary>
            /// Handle for consumo. Two separate short columns, idu_consumo_dividendo and
            /// idu_consumo_divisor, follow it.
            /// </summary>
            private global::System.Data.DataColumn columnconsumo;
            private global::System.Data.DataColumn columnidu_consumo_dividendo;
            private global::System.Data.DataColumn columnidu_consumo_divisor;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columnemision_diferida;
            private global::System.Data.DataColumn columnporcentajes;
            private global::System.Data.DataColumn columncombustion_biomasa;
            private global::System.Data.DataColumn columncombustion_metano;
            private global::System.Data.DataColumn columncombustion_no_biomasa;
            private global::System.Data.DataColumn columnidu_masa_co2e;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncoste_consumo;
            private global::System.Data.DataColumn columnidu_coste_consumo;
            private global::System.Data.DataColumn columncoste_periodo;
            private global::System.Data.DataColumn columnidu_coste_periodo;
            /// <summary>
            /// Typed EMISION events. Subscribers receive EMISIONRowChangeEvent arguments.
            /// </summary>
            public event EMISIONRowChangeEventHandler EMISIONRowChanging;
            public event EMISIONRowChangeEventHandler EMISIONRowChanged;
            public event EMISIONRowChangeEventHandler EMISIONRowDeleting;
            public event EMISIONRowChangeEventHandler EMISIONRowDeleted;

            /// <summary>
            /// Sets TableName, then runs InitClass inside BeginInit/EndInit.
            /// </summary>
            public EMISIONDataTable() {
                this.TableName = "EMISION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies settings only and creates no columns; every column field stays null until
            /// InitVars binds them. The source table must belong to a DataSet.
            /// </summary>
            internal EMISIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Copied only when it differs from the source set's CaseSensitive.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Culture names are compared; for example "es-MX" in an "es-ES" set is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Copied only when it differs from the source set's Namespace.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Column handles below simply return the field. They are null on a table built by the
            /// copying constructor until InitVars runs.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn fechaColumn {
                get {
                    return this.columnfecha;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn id_ubicacionColumn {
                get {
                    return this.columnid_ubicacion;
                }
            }

            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
                }
            }

            public global::System.Data.DataColumn consumoColumn {
                get {
                    return this.columnconsumo;
                }
            }

            public global::System.Data.DataColumn idu_consumo_dividendoColumn {
                get {
                    return this.columnidu_consumo_dividendo;
                }
            }

            public global::System.Data.DataColumn idu_consumo_divisorColumn {
                get {
                    return this.columnidu_consumo_divisor;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn emision_diferidaColumn {
                get {
                    return this.columnemision_diferida;
                }
            }

            public global::System.Data.DataColumn porcentajesColumn {
                get {
                    return this.columnporcentajes;
                }
            }

            public global::System.Data.DataColumn combustion_biomasaColumn {
                get {
                    return this.columncombustion_biomasa;
                }
            }

            public global::System.Data.DataColumn combustion_metanoColumn {
                get {
                    return this.columncombustion_metano;
                }
            }

            public global::System.Data.DataColumn combustion_no_biomasaColumn {
                get {
                    return this.columncombustion_no_biomasa;
                }
            }

            public global::System.Data.DataColumn idu_masa_co2eColumn {
                get {
                    return this.columnidu_masa_co2e;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn coste_consumoColumn {
                get {
                    return this.columncoste_consumo;
                }
            }

            public global::System.Data.DataColumn idu_coste_consumoColumn {
                get {
                    return this.columnidu_coste_consumo;
                }
            }

            public global::System.Data.DataColumn coste_periodoColumn {
                get {
                    return this.columncoste_periodo;
                }
            }

            public global::System.Data.DataColumn idu_coste_periodoColumn {
                get {
                    return this.columnidu_coste_periodo;
                }
            }

            /// <summary>
            /// Same as Rows.Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at a position to EMISIONRow.
            /// </summary>
            public EMISIONRow this[int index] {
                get {
                    return ((EMISIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a prepared row through Rows.Add, which applies whatever constraints the table
            /// holds.
            /// </summary>
            public void AddEMISIONRow(EMISIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find matches id against the table's primary key and returns null when no row
            /// matches.
            /// </summary>
            public EMISIONRow FindByid(int id) {
                return ((EMISIONRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// Clones the schema, then rebinds all twenty-nine fields to the clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                EMISIONDataTable cln = ((EMISIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes cloning produce an EMISIONDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new EMISIONDataTable();
            }

            /// <summary>
            /// Each lookup is by exact column name. A name missing from the table leaves its field
            /// null, and the matching EMISIONRow accessor then fails.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columntipo = base.Columns["tipo"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnfecha = base.Columns["fecha"];
                this.columninterno = base.Columns["interno"];
                this.columnid_ubicacion = base.Columns["id_ubicacion"];
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columnconsumo = base.Columns["consumo"];
                this.columnidu_consumo_dividendo = base.Columns["idu_consumo_dividendo"];
                this.columnidu_consumo_divisor = base.Columns["idu_consumo_divisor"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columnemision_diferida = base.Columns["emision_diferida"];
                this.columnporcentajes = base.Columns["porcentajes"];
                this.columncombustion_biomasa = base.Columns["combustion_biomasa"];
                this.columncombustion_metano = base.Columns["combustion_metano"];
                this.columncombustion_no_biomasa = base.Columns["combustion_no_biomasa"];
                this.columnidu_masa_co2e = base.Columns["idu_masa_co2e"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncoste_consumo = base.Columns["coste_consumo"];
                this.columnidu_coste_consumo = base.Columns["idu_coste_consumo"];
                this.columncoste_periodo = base.Columns["coste_periodo"];
                this.columnidu_coste_periodo = base.Columns["idu_coste_periodo"];
            }

        }

        public partial class EMISIONRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table used by the accessors.
            /// </summary>
            private EMISIONDataTable tableEMISION;

            internal EMISIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The row is always built for an EMISIONDataTable, so this cast holds.
                this.tableEMISION = ((EMISIONDataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes the int cell. A DBNull cell throws StrongTypingException, and this row has
            /// no helper to test id for null.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idColumn] = value;
                }
            }

            /// <summary>
            /// Int value. Isid_elementoNull tests it before reading.
            /// </summary>
            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_elementoColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull tipo reads as string.Empty.
            /// </summary>
            public string tipo {
                get {
                    if (this.IstipoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.tipoColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.tipoColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull descripcion reads as string.Empty.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// DateTime cannot hold null, so a DBNull fecha throws. Test IsfechaNull first.
            /// </summary>
            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEMISION.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.fechaColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull interno throws rather than reading as false.
            /// </summary>
            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.internoColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_ubicacionColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_materia_primaColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double consumo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.consumoColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short. The stored object must be exactly a boxed short.
            /// </summary>
            public short idu_consumo_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_consumo_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_dividendo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_consumo_dividendoColumn] = value;
                }
            }

            /// <summary>
            /// Separate short column from idu_consumo_dividendo; each is read and nulled on its
            /// own.
            /// </summary>
            public short idu_consumo_divisor {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_consumo_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_divisor\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_consumo_divisorColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.duracionColumn] = value;
                }
            }

            /// <summary>
            /// Short value. A DBNull cell throws.
            /// </summary>
            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_duracionColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull emision_diferida throws rather than reading as false.
            /// </summary>
            public bool emision_diferida {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.emision_diferidaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'emision_diferida\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.emision_diferidaColumn] = value;
                }
            }

            /// <summary>
            /// Returned as stored, with no parsing here. A DBNull cell reads as string.Empty.
            /// </summary>
            public string porcentajes {
                get {
                    if (this.IsporcentajesNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.porcentajesColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.porcentajesColumn] = value;
                }
            }

            /// <summary>
            /// The three combustion flags are separate columns; nothing in the row keeps them
            /// consistent with each other.
            /// </summary>
            public bool combustion_biomasa {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.combustion_biomasaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_biomasa\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.combustion_biomasaColumn] = value;
                }
            }

            /// <summary>
            /// Boolean flag. A DBNull cell throws.
            /// </summary>
            public bool combustion_metano {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.combustion_metanoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_metano\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.combustion_metanoColumn] = value;
                }
            }

            /// <summary>
            /// Boolean flag. A DBNull cell throws.
            /// </summary>
            public bool combustion_no_biomasa {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.combustion_no_biomasaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_no_biomasa\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.combustion_no_biomasaColumn] = value;
                }
            }

            /// <summary>
            /// Short value. A DBNull cell throws.
            /// </summary>
            public short idu_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_masa_co2e\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to int.
            /// </summary>
            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Double value, returned as stored with no scaling. A DBNull cell throws.
            /// </summary>
            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.factor_proporcionColumn] = value;
                }
            }

            /// <summary>
            /// Double rather than an integer count, so fractional values are kept as stored.
            /// </summary>
            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.repeticionesColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.costeColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte, unlike idu_coste_consumo and idu_coste_periodo below, which are
            /// shorts.
            /// </summary>
            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_costeColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double coste_consumo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.coste_consumoColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short.
            /// </summary>
            public short idu_coste_consumo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_coste_consumoColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double coste_periodo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_periodo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.coste_periodoColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short.
            /// </summary>
            public short idu_coste_periodo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_periodo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_coste_periodoColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers cover every EMISION column except id.
            /// </summary>
            public bool Isid_elementoNull() {
                return this.IsNull(this.tableEMISION.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableEMISION.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IstipoNull() {
                return this.IsNull(this.tableEMISION.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableEMISION.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableEMISION.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableEMISION.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The only way to detect an unset fecha without catching StrongTypingException.
            /// </summary>
            public bool IsfechaNull() {
                return this.IsNull(this.tableEMISION.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableEMISION.fechaColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableEMISION.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableEMISION.internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableEMISION.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableEMISION.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materia_primaNull() {
                return this.IsNull(this.tableEMISION.id_materia_primaColumn);
            }

            public void Setid_materia_primaNull() {
                this[this.tableEMISION.id_materia_primaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for consumo.
            /// </summary>
            public bool IsconsumoNull() {
                return this.IsNull(this.tableEMISION.consumoColumn);
            }

            public void SetconsumoNull() {
                this[this.tableEMISION.consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_dividendoNull() {
                return this.IsNull(this.tableEMISION.idu_consumo_dividendoColumn);
            }

            public void Setidu_consumo_dividendoNull() {
                this[this.tableEMISION.idu_consumo_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_divisorNull() {
                return this.IsNull(this.tableEMISION.idu_consumo_divisorColumn);
            }

            public void Setidu_consumo_divisorNull() {
                this[this.tableEMISION.idu_consumo_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableEMISION.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableEMISION.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableEMISION.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableEMISION.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isemision_diferidaNull() {
                return this.IsNull(this.tableEMISION.emision_diferidaColumn);
            }

            public void Setemision_diferidaNull() {
                this[this.tableEMISION.emision_diferidaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when porcentajes is DBNull, the case where the getter returns an empty string.
            /// </summary>
            public bool IsporcentajesNull() {
                return this.IsNull(this.tableEMISION.porcentajesColumn);
            }

            public void SetporcentajesNull() {
                this[this.tableEMISION.porcentajesColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Each combustion flag has its own null check; clearing one leaves the others
            /// untouched.
            /// </summary>
            public bool Iscombustion_biomasaNull() {
                return this.IsNull(this.tableEMISION.combustion_biomasaColumn);
            }

            public void Setcombustion_biomasaNull() {
                this[this.tableEMISION.combustion_biomasaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscombustion_metanoNull() {
                return this.IsNull(this.tableEMISION.combustion_metanoColumn);
            }

            public void Setcombustion_metanoNull() {
                this[this.tableEMISION.combustion_metanoColumn] = global::System.Convert.DBNull;
            }

            public bool Iscombustion_no_biomasaNull() {
                return this.IsNull(this.tableEMISION.combustion_no_biomasaColumn);
            }

            public void Setcombustion_no_biomasaNull() {
                this[this.tableEMISION.combustion_no_biomasaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_masa_co2eNull() {
                return this.IsNull(this.tableEMISION.idu_masa_co2eColumn);
            }

            public void Setidu_masa_co2eNull() {
                this[this.tableEMISION.idu_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableEMISION.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableEMISION.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableEMISION.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableEMISION.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableEMISION.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableEMISION.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for repeticiones.
            /// </summary>
            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableEMISION.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableEMISION.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableEMISION.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableEMISION.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableEMISION.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableEMISION.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_consumoNull() {
                return this.IsNull(this.tableEMISION.coste_consumoColumn);
            }

            public void Setcoste_consumoNull() {
                this[this.tableEMISION.coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_consumoNull() {
                return this.IsNull(this.tableEMISION.idu_coste_consumoColumn);
            }

            public void Setidu_coste_consumoNull() {
                this[this.tableEMISION.idu_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for coste_periodo.
            /// </summary>
            public bool Iscoste_periodoNull() {
                return this.IsNull(this.tableEMISION.coste_periodoColumn);
            }

            public void Setcoste_periodoNull() {
                this[this.tableEMISION.coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_periodoNull() {
                return this.IsNull(this.tableEMISION.idu_coste_periodoColumn);
            }

            /// <summary>
            /// Clears idu_coste_periodo to DBNull; reading the property afterwards throws until a
            /// value is set again.
            /// </summary>
            public void Setidu_coste_periodoNull() {
                this[this.tableEMISION.idu_coste_periodoColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the EMISION events.
        /// </summary>
        public class EMISIONRowChangeEvent : global::System.EventArgs {

            private EMISIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public EMISIONRowChangeEvent(EMISIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EMISIONRow Row {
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

        public partial class TRANSPORTEDataTable {

        }

        public partial class TRANSPORTERow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table. Every accessor reaches the TRANSPORTE column properties through
            /// it.
            /// </summary>
            private TRANSPORTEDataTable tableTRANSPORTE;

            internal TRANSPORTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Cast to the typed table the row was built for.
                this.tableTRANSPORTE = ((TRANSPORTEDataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes to int. This row has no null helper for id, so a DBNull cell can only be
            /// detected by the StrongTypingException.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull nombre reads as string.Empty.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.nombreColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.nombreColumn] = value;
                }
            }

            /// <summary>
            /// DateTime cannot hold null, so a DBNull fecha throws. IsfechaNull tests it first.
            /// </summary>
            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTRANSPORTE.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.fechaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to uint; only a boxed uint passes the cast.
            /// </summary>
            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableTRANSPORTE.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.xColumn] = value;
                }
            }

            /// <summary>
            /// Same uint rule as x, and set independently of it.
            /// </summary>
            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableTRANSPORTE.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.yColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull descripcion reads as string.Empty.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte.
            /// </summary>
            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_etapaColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull contacto reads as string.Empty.
            /// </summary>
            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.contactoColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.contactoColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_paisColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_ubicacionColumn] = value;
                }
            }

            /// <summary>
            /// Int value. A DBNull cell throws.
            /// </summary>
            public int id_perfil_uso {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.id_perfil_usoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_perfil_uso\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_perfil_usoColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to int.
            /// </summary>
            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short.
            /// </summary>
            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull flag throws rather than reading as false.
            /// </summary>
            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableTRANSPORTE.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_directaColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to int.
            /// </summary>
            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to short.
            /// </summary>
            public short idu_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTE.idu_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_masa_co2eColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.factor_proporcionColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull favorito throws rather than reading as false.
            /// </summary>
            public bool favorito {
                get {
                    try {
                        return ((bool)(this[this.tableTRANSPORTE.favoritoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'favorito\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.favoritoColumn] = value;
                }
            }

            /// <summary>
            /// Double value. A DBNull cell throws.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.costeColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte.
            /// </summary>
            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_costeColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers cover every TRANSPORTE column except id. Each Is helper is true only
            /// for DBNull.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableTRANSPORTE.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableTRANSPORTE.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfechaNull() {
                return this.IsNull(this.tableTRANSPORTE.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableTRANSPORTE.fechaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Check before reading the uint x.
            /// </summary>
            public bool IsxNull() {
                return this.IsNull(this.tableTRANSPORTE.xColumn);
            }

            public void SetxNull() {
                this[this.tableTRANSPORTE.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableTRANSPORTE.yColumn);
            }

            public void SetyNull() {
                this[this.tableTRANSPORTE.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableTRANSPORTE.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableTRANSPORTE.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the byte id_etapa.
            /// </summary>
            public bool Isid_etapaNull() {
                return this.IsNull(this.tableTRANSPORTE.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableTRANSPORTE.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableTRANSPORTE.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableTRANSPORTE.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableTRANSPORTE.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableTRANSPORTE.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableTRANSPORTE.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableTRANSPORTE.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_perfil_usoNull() {
                return this.IsNull(this.tableTRANSPORTE.id_perfil_usoColumn);
            }

            public void Setid_perfil_usoNull() {
                this[this.tableTRANSPORTE.id_perfil_usoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableTRANSPORTE.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableTRANSPORTE.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableTRANSPORTE.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableTRANSPORTE.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_masa_co2eColumn);
            }

            public void Setidu_masa_co2eNull() {
                this[this.tableTRANSPORTE.idu_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableTRANSPORTE.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableTRANSPORTE.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for favorito, whose getter throws on DBNull.
            /// </summary>
            public bool IsfavoritoNull() {
                return this.IsNull(this.tableTRANSPORTE.favoritoColumn);
            }

            public void SetfavoritoNull() {
                this[this.tableTRANSPORTE.favoritoColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableTRANSPORTE.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableTRANSPORTE.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_costeColumn);
            }

            /// <summary>
            /// Clears idu_coste; the getter then throws until a value is assigned.
            /// </summary>
            public void Setidu_costeNull() {
                this[this.tableTRANSPORTE.idu_costeColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the TRANSPORTE events.
        /// </summary>
        public class TRANSPORTERowChangeEvent : global::System.EventArgs {

            private TRANSPORTERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public TRANSPORTERowChangeEvent(TRANSPORTERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TRANSPORTERow Row {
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

        public partial class TRANSPORTADORCONTENIDODataTable : global::System.Data.TypedTableBase<TRANSPORTADORCONTENIDORow> {

            /// <summary>
            /// Typed events for TRANSPORTADORCONTENIDO, raised by the overrides below when handlers
            /// are attached.
            /// </summary>
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowChanging;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowChanged;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowDeleting;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowDeleted;

            /// <summary>
            /// Sets TableName, then runs InitClass inside BeginInit/EndInit.
            /// </summary>
            public TRANSPORTADORCONTENIDODataTable() {
                this.TableName = "TRANSPORTADORCONTENIDO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies CaseSensitive, Locale and Namespace only when they differ from the source
            /// table's set. The source table must belong to a DataSet.
            /// </summary>
            internal TRANSPORTADORCONTENIDODataTable(global::System.Data.DataTable table) {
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
                // Always copied, whatever the set holds.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Same as Rows.Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at a position to the typed row.
            /// </summary>
            public TRANSPORTADORCONTENIDORow this[int index] {
                get {
                    return ((TRANSPORTADORCONTENIDORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a prepared row through Rows.Add.
            /// </summary>
            public void AddTRANSPORTADORCONTENIDORow(TRANSPORTADORCONTENIDORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Clones through CreateInstance, then calls InitVars like the other typed tables.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TRANSPORTADORCONTENIDODataTable cln = ((TRANSPORTADORCONTENIDODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes cloning produce this typed table.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TRANSPORTADORCONTENIDODataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Returns a detached typed row, built through NewRowFromBuilder.
            /// </summary>
            public TRANSPORTADORCONTENIDORow NewTRANSPORTADORCONTENIDORow() {
                return ((TRANSPORTADORCONTENIDORow)(this.NewRow()));
            }

            /// <summary>
            /// Factory that makes every row a TRANSPORTADORCONTENIDORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TRANSPORTADORCONTENIDORow(builder);
            }

            /// <summary>
            /// Reports the typed row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(TRANSPORTADORCONTENIDORow);
            }

            /// <summary>
            /// Base event first, then the typed event if a handler is attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TRANSPORTADORCONTENIDORowChanged != null)) {
                    this.TRANSPORTADORCONTENIDORowChanged(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires before the action in e.Action is applied.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TRANSPORTADORCONTENIDORowChanging != null)) {
                    this.TRANSPORTADORCONTENIDORowChanging(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires after the row has entered the Deleted state.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TRANSPORTADORCONTENIDORowDeleted != null)) {
                    this.TRANSPORTADORCONTENIDORowDeleted(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires while the row can still be read.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TRANSPORTADORCONTENIDORowDeleting != null)) {
                    this.TRANSPORTADORCONTENIDORowDeleting(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row immediately rather than marking it Deleted.
            /// </summary>
            public void RemoveTRANSPORTADORCONTENIDORow(TRANSPORTADORCONTENIDORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TRANSPORTADORCONTENIDORow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table, set in the constructor below.
            /// </summary>
            private TRANSPORTADORCONTENIDODataTable tableTRANSPORTADORCONTENIDO;

            internal TRANSPORTADORCONTENIDORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because rows come only from this table's factory.
                this.tableTRANSPORTADORCONTENIDO = ((TRANSPORTADORCONTENIDODataTable)(this.Table));
            }

        }

        /// <summary>
        /// Argument type for the TRANSPORTADORCONTENIDO events.
        /// </summary>
        public class TRANSPORTADORCONTENIDORowChangeEvent : global::System.EventArgs {

            private TRANSPORTADORCONTENIDORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public TRANSPORTADORCONTENIDORowChangeEvent(TRANSPORTADORCONTENIDORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TRANSPORTADORCONTENIDORow Row {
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
