/*
 * Declares the typed tables, rows and row-change event arguments of the sources data set. Each
 * typed table creates its columns in InitClass and keeps them in fields that its row class reads
 * through. It also casts the untyped rows and events of DataTable to its own row type. InitVars
 * rebinds those fields by column name when the columns come from elsewhere, as after Clone. Row
 * properties turn DBNull into a StrongTypingException for value columns and into an empty string
 * for text columns, and Is…Null and Set…Null methods test and write nulls directly.
 */
namespace V3aV4 {
    public partial class DataSetFuentes : global::System.Data.DataSet {
        /// <summary>
        /// Set by InitClass and returned unchanged by the IPCC2013 property. It is the same object
        /// that InitClass adds to Tables, so replacing only the field would leave the property and
        /// the collection pointing at different tables.
        /// </summary>
        private IPCC2013DataTable tableIPCC2013;
        /// <summary>
        /// Same pattern for COSTE: InitClass both stores the table here and adds it to Tables, and
        /// the typed property reads this field.
        /// </summary>
        private COSTEDataTable tableCOSTE;
        /// <summary>
        /// Same pattern for IPCC_ECO, whose InitClass declares id as the primary key, so rows of
        /// this table can be found with FindByid.
        /// </summary>
        private IPCC_ECODataTable tableIPCC_ECO;
        /// <summary>
        /// Backs the overridden SchemaSerializationMode property. InitClass writes IncludeSchema
        /// back through the setter, so the mode reads the same before and after construction.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the fixed tables are added while the data
        /// set is in its initializing state. The typed properties return the tables only after
        /// InitClass has stored them.
        /// </summary>
        public DataSetFuentes() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false). DesignerSerializationVisibility.Content
        /// asks designers to serialize the table's contents rather than the reference.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IPCC2013DataTable IPCC2013 {
            get {
                return this.tableIPCC2013;
            }
        }

        /// <summary>
        /// Returns the COSTE table created in InitClass. The getter never creates a table, so it
        /// returns null only if the field was never set.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COSTEDataTable COSTE {
            get {
                return this.tableCOSTE;
            }
        }

        /// <summary>
        /// Typed access to IPCC_ECO, giving callers IPCC_ECORow values without casting DataRow.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IPCC_ECODataTable IPCC_ECO {
            get {
                return this.tableIPCC_ECO;
            }
        }

        /// <summary>
        /// The nine delegates below give each row type a strongly typed event signature. The tables
        /// that declare Row…Changing, Changed, Deleting and Deleted events raise them through these
        /// delegates, passing the matching …RowChangeEvent.
        /// </summary>
        public delegate void IPCC2013RowChangeEventHandler(object sender, IPCC2013RowChangeEvent e);

        public delegate void COSTERowChangeEventHandler(object sender, COSTERowChangeEvent e);

        public delegate void IPCC_ECORowChangeEventHandler(object sender, IPCC_ECORowChangeEvent e);

        /// <summary>
        /// FUENTE_DURACION rows carry this delegate's events whether the table keeps its own name
        /// or is renamed by CompletarEsquema to ALMACEN, RESIDUO, SERVICIO or USOTERRENO.
        /// </summary>
        public delegate void FUENTE_DURACIONRowChangeEventHandler(object sender, FUENTE_DURACIONRowChangeEvent e);

        /// <summary>
        /// Shared by the ENERGIA and MATERIAPRIMA tables, which CompletarEsquema builds from
        /// FUENTE_NORMALDataTable.
        /// </summary>
        public delegate void FUENTE_NORMALRowChangeEventHandler(object sender, FUENTE_NORMALRowChangeEvent e);

        /// <summary>
        /// Serves the single COMBUSTIBLE family table.
        /// </summary>
        public delegate void COMBUSTIBLERowChangeEventHandler(object sender, COMBUSTIBLERowChangeEvent e);

        /// <summary>
        /// Serves the single VEHICULO family table.
        /// </summary>
        public delegate void VEHICULORowChangeEventHandler(object sender, VEHICULORowChangeEvent e);

        /// <summary>
        /// One delegate serves every family's _COMPUESTO table, since each of them is a
        /// COMPUESTODataTable.
        /// </summary>
        public delegate void COMPUESTORowChangeEventHandler(object sender, COMPUESTORowChangeEvent e);

        /// <summary>
        /// Likewise one delegate serves every family's _UPR table, all of them UPRDataTable
        /// instances.
        /// </summary>
        public delegate void UPRRowChangeEventHandler(object sender, UPRRowChangeEvent e);

        public partial class IPCC2013DataTable : global::System.Data.TypedTableBase<IPCC2013Row> {

            /// <summary>
            /// Each column field caches the DataColumn that IPCC2013Row indexes with, so a read or
            /// write needs no name lookup. The fields are filled by InitClass, which the
            /// constructor runs.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            /// <summary>
            /// clima_20 and the six other clima fields back the double properties of IPCC2013Row.
            /// Each of those seven has an Is…Null and Set…Null pair there.
            /// </summary>
            private global::System.Data.DataColumn columnclima_20;
            private global::System.Data.DataColumn columnclima;
            private global::System.Data.DataColumn columnclima_bio;
            private global::System.Data.DataColumn columnclima_terreno;
            private global::System.Data.DataColumn columnclima_absorciones;
            private global::System.Data.DataColumn columnclima_directas;
            private global::System.Data.DataColumn columnclima_indirectas;

            /// <summary>
            /// The name is set before InitClass, so the table is already called IPCC2013 when its
            /// columns are built. The data set then adds it under that name, which both the
            /// IPCC2013 property and Tables["IPCC2013"] reach.
            /// </summary>
            public IPCC2013DataTable() {
                this.TableName = "IPCC2013";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

        }

        public partial class IPCC2013Row : global::System.Data.DataRow {

            /// <summary>
            /// Cached cast of this.Table, so each property reaches the typed column fields without
            /// casting on every access.
            /// </summary>
            private IPCC2013DataTable tableIPCC2013;

            /// <summary>
            /// Internal, so rows come from the table's row factory rather than from callers. The
            /// cast in the body throws InvalidCastException if the builder belongs to any other
            /// table type.
            /// </summary>
            internal IPCC2013Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIPCC2013 = ((IPCC2013DataTable)(this.Table));
            }

            /// <summary>
            /// The getter unboxes the stored object. When the cell holds DBNull the unbox fails
            /// with InvalidCastException, which is rethrown as StrongTypingException with the
            /// original kept as the inner exception.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableIPCC2013.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    // For a row already in the table, assigning through the indexer raises
                    // RowChanging and RowChanged and is checked against the column's type and
                    // constraints.
                    this[this.tableIPCC2013.idColumn] = value;
                }
            }

            /// <summary>
            /// A new row starts with DBNull in every column that has no default, so reading
            /// clima_20 before it is set throws. Call Isclima_20Null first when the value may be
            /// missing.
            /// </summary>
            public double clima_20 {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_20\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_20Column] = value;
                }
            }

            /// <summary>
            /// Example: after SetclimaNull, IsclimaNull returns true and reading clima throws
            /// StrongTypingException. Assigning 1.5 then makes IsclimaNull false and clima read
            /// 1.5.
            /// </summary>
            public double clima {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.climaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.climaColumn] = value;
                }
            }

            /// <summary>
            /// The column value is stored and read as a double, so a value round-trips through set
            /// and get without conversion.
            /// </summary>
            public double clima_bio {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_bioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_bio\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_bioColumn] = value;
                }
            }

            /// <summary>
            /// Like every numeric getter in this file, it has no default to fall back on: DBNull
            /// always ends in StrongTypingException, never in 0.
            /// </summary>
            public double clima_terreno {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_terrenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_terreno\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_terrenoColumn] = value;
                }
            }

            /// <summary>
            /// The exception message names the column and table, so a failure in a loop over
            /// several tables points at the exact cell type that was null.
            /// </summary>
            public double clima_absorciones {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_absorcionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_absorciones\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_absorcionesColumn] = value;
                }
            }

            /// <summary>
            /// Writes go straight to the cell. Nothing here derives clima_directas from the other
            /// clima values or checks it against them.
            /// </summary>
            public double clima_directas {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_directasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_directas\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_directasColumn] = value;
                }
            }

            /// <summary>
            /// Same read and write rules as clima_directas, on its own column.
            /// </summary>
            public double clima_indirectas {
                get {
                    try {
                        return ((double)(this[this.tableIPCC2013.clima_indirectasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_indirectas\' in table \'IPCC2013\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC2013.clima_indirectasColumn] = value;
                }
            }

            /// <summary>
            /// IsNull tests the cell's current value against DBNull. It is the only way to tell a
            /// missing clima_20 apart from a stored number, since the getter throws instead of
            /// returning a default.
            /// </summary>
            public bool Isclima_20Null() {
                return this.IsNull(this.tableIPCC2013.clima_20Column);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it marks the cell as missing and goes
            /// through the same change notifications as any other assignment.
            /// </summary>
            public void Setclima_20Null() {
                this[this.tableIPCC2013.clima_20Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true both for a fresh row whose clima was never set and for one cleared with
            /// SetclimaNull.
            /// </summary>
            public bool IsclimaNull() {
                return this.IsNull(this.tableIPCC2013.climaColumn);
            }

            public void SetclimaNull() {
                this[this.tableIPCC2013.climaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Pair with clima_bio: test here, then read, to avoid the exception path.
            /// </summary>
            public bool Isclima_bioNull() {
                return this.IsNull(this.tableIPCC2013.clima_bioColumn);
            }

            public void Setclima_bioNull() {
                this[this.tableIPCC2013.clima_bioColumn] = global::System.Convert.DBNull;
            }

            public bool Isclima_terrenoNull() {
                return this.IsNull(this.tableIPCC2013.clima_terrenoColumn);
            }

            /// <summary>
            /// Clearing is undone only by assigning a number through clima_terreno again.
            /// </summary>
            public void Setclima_terrenoNull() {
                this[this.tableIPCC2013.clima_terrenoColumn] = global::System.Convert.DBNull;
            }

            public bool Isclima_absorcionesNull() {
                return this.IsNull(this.tableIPCC2013.clima_absorcionesColumn);
            }

            public void Setclima_absorcionesNull() {
                this[this.tableIPCC2013.clima_absorcionesColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns false as soon as any double, including 0, has been stored in clima_directas.
            /// </summary>
            public bool Isclima_directasNull() {
                return this.IsNull(this.tableIPCC2013.clima_directasColumn);
            }

            public void Setclima_directasNull() {
                this[this.tableIPCC2013.clima_directasColumn] = global::System.Convert.DBNull;
            }

            public bool Isclima_indirectasNull() {
                return this.IsNull(this.tableIPCC2013.clima_indirectasColumn);
            }

            /// <summary>
            /// Last of the seven null writers. id alone has no such pair in this row class.
            /// </summary>
            public void Setclima_indirectasNull() {
                this[this.tableIPCC2013.clima_indirectasColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Event data pairing the typed row with the DataRowAction that triggered the notification,
        /// such as Add, Change or Delete. Both are fixed at construction and exposed read-only.
        /// </summary>
        public class IPCC2013RowChangeEvent : global::System.EventArgs {

            private IPCC2013Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given. A null row is not checked here.
            /// </summary>
            public IPCC2013RowChangeEvent(IPCC2013Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row is already typed, so handlers need no cast from DataRow.
            /// </summary>
            public IPCC2013Row Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Tells handlers whether the row was added, changed, deleted, committed or rolled
            /// back.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class COSTERow : global::System.Data.DataRow {

            /// <summary>
            /// Same cached-table pattern as IPCC2013Row. The constructor's cast ties COSTERow to
            /// COSTEDataTable.
            /// </summary>
            private COSTEDataTable tableCOSTE;

            /// <summary>
            /// Reached only through the table's row factory, because the constructor is internal.
            /// </summary>
            internal COSTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOSTE = ((COSTEDataTable)(this.Table));
            }

            /// <summary>
            /// Reads id as an int. A DBNull id ends in StrongTypingException rather than 0.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOSTE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COSTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOSTE.idColumn] = value;
                }
            }

            /// <summary>
            /// Example: a row with coste set to 12.5 reads back 12.5. After SetcosteNull,
            /// IscosteNull is true and reading coste throws.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableCOSTE.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'COSTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOSTE.costeColumn] = value;
                }
            }

            /// <summary>
            /// The safe check before reading coste on rows loaded from a source where the value may
            /// be absent.
            /// </summary>
            public bool IscosteNull() {
                return this.IsNull(this.tableCOSTE.costeColumn);
            }

            /// <summary>
            /// Stores DBNull.Value. It does not remove the row or reset id.
            /// </summary>
            public void SetcosteNull() {
                this[this.tableCOSTE.costeColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries a COSTERow and the action for typed handlers, with the same read-only shape as
        /// the other event argument classes here.
        /// </summary>
        public class COSTERowChangeEvent : global::System.EventArgs {

            private COSTERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Both arguments are kept as references. Later edits to the row are visible through
            /// Row.
            /// </summary>
            public COSTERowChangeEvent(COSTERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COSTERow Row {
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

        public partial class IPCC_ECODataTable : global::System.Data.TypedTableBase<IPCC_ECORow> {

            /// <summary>
            /// Raised from the OnRow… overrides below, after the base DataTable events, with the
            /// row cast to IPCC_ECORow. Changing and Deleting fire before the change is applied, so
            /// a handler that throws stops it.
            /// </summary>
            public event IPCC_ECORowChangeEventHandler IPCC_ECORowChanging;
            public event IPCC_ECORowChangeEventHandler IPCC_ECORowChanged;
            public event IPCC_ECORowChangeEventHandler IPCC_ECORowDeleting;
            public event IPCC_ECORowChangeEventHandler IPCC_ECORowDeleted;
            /// <summary>
            /// Copies per-table settings from an untyped table without creating columns. The source
            /// must belong to a data set, because that data set's settings are read. InitVars must
            /// run once the columns exist, or the column fields stay null.
            /// </summary>
            internal IPCC_ECODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source overrides its data set's value. A
                // table that merely inherited the setting therefore keeps inheriting it from
                // whichever data set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by ToString, which gives the culture name, so two
                // CultureInfo objects for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // The namespace is copied only when it differs from the data set's, following the
                // same inherit-unless-overridden rule.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally. MinimumCapacity is only
                // the initial row allocation and does not limit the row count.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Column accessors return the cached fields. They are null until InitClass or InitVars
            /// has run, and a row property indexing with a null column throws.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn clima_20Column {
                get {
                    return this.columnclima_20;
                }
            }

            public global::System.Data.DataColumn climaColumn {
                get {
                    return this.columnclima;
                }
            }

            /// <summary>
            /// IPCC_ECO has clima_500 where IPCC2013 has clima_bio, clima_terreno and
            /// clima_absorciones. Its six columns are therefore not a subset of IPCC2013's eight.
            /// </summary>
            public global::System.Data.DataColumn clima_500Column {
                get {
                    return this.columnclima_500;
                }
            }

            public global::System.Data.DataColumn clima_directasColumn {
                get {
                    return this.columnclima_directas;
                }
            }

            public global::System.Data.DataColumn clima_indirectasColumn {
                get {
                    return this.columnclima_indirectas;
                }
            }

            /// <summary>
            /// Same as Rows.Count, which includes rows marked Deleted until their deletion is
            /// accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access by collection index, not by id. Index 0 is the first row in Rows,
            /// and an index outside 0 to Count-1 throws IndexOutOfRangeException.
            /// </summary>
            public IPCC_ECORow this[int index] {
                get {
                    return ((IPCC_ECORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from NewIPCC_ECORow of this table and still be detached. Because
            /// id is the primary key, a null or repeated id makes the add throw.
            /// </summary>
            public void AddIPCC_ECORow(IPCC_ECORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find searches the primary key set in InitClass, so the one-element key array
            /// matches id. It returns null when no row matches, for example FindByid(7) on a table
            /// whose ids are 1 and 2.
            /// </summary>
            public IPCC_ECORow FindByid(int id) {
                return ((IPCC_ECORow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and gives it this table's schema
            /// but no rows. InitVars then points the copy's column fields at the copy's own
            /// columns, so its typed properties read its own cells.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                IPCC_ECODataTable cln = ((IPCC_ECODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when it needs a new table of the same type, as in Clone, so
            /// copies stay IPCC_ECODataTable and keep the typed row factory.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new IPCC_ECODataTable();
            }

            /// <summary>
            /// Re-reads each field by name. A name missing from Columns yields null, so a schema
            /// lacking clima_500 leaves clima_500Column null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnclima_20 = base.Columns["clima_20"];
                this.columnclima = base.Columns["clima"];
                this.columnclima_500 = base.Columns["clima_500"];
                this.columnclima_directas = base.Columns["clima_directas"];
                this.columnclima_indirectas = base.Columns["clima_indirectas"];
            }

            /// <summary>
            /// Columns are added in this order, so ordinals run id 0, clima_20 1, clima 2,
            /// clima_500 3, clima_directas 4, clima_indirectas 5. MappingType.Element writes each
            /// one as a child element when the table is serialized to XML.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnclima_20 = new global::System.Data.DataColumn("clima_20", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclima_20);
                this.columnclima = new global::System.Data.DataColumn("clima", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclima);
                this.columnclima_500 = new global::System.Data.DataColumn("clima_500", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclima_500);
                this.columnclima_directas = new global::System.Data.DataColumn("clima_directas", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclima_directas);
                this.columnclima_indirectas = new global::System.Data.DataColumn("clima_indirectas", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclima_indirectas);
                // The true argument makes Constraint1 the primary key on id, which Rows.Find and
                // FindByid depend on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // A primary key already rules out null and repeated values. These two lines set
                // the same rules on the column itself.
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder below, so the cast holds. The row is detached
            /// and has DBNull in every column until values are set and it is added.
            /// </summary>
            public IPCC_ECORow NewIPCC_ECORow() {
                return ((IPCC_ECORow)(this.NewRow()));
            }

            /// <summary>
            /// Factory hook through which each row this table creates, by NewRow or by loading,
            /// becomes an IPCC_ECORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IPCC_ECORow(builder);
            }

            /// <summary>
            /// Reports IPCC_ECORow as the row type for DataTable's own use, such as when it creates
            /// row arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(IPCC_ECORow);
            }

            /// <summary>
            /// The base call raises the untyped RowChanged event first. The typed event follows
            /// only when it has subscribers, with e.Row cast to IPCC_ECORow and e.Action passed
            /// through unchanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IPCC_ECORowChanged != null)) {
                    this.IPCC_ECORowChanged(this, new IPCC_ECORowChangeEvent(((IPCC_ECORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the proposed values are committed. An exception from a handler of either
            /// event propagates, and the change does not take effect.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IPCC_ECORowChanging != null)) {
                    this.IPCC_ECORowChanging(this, new IPCC_ECORowChangeEvent(((IPCC_ECORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires after deletion, when the row's current values can no longer be read, so typed
            /// getters on e.Row throw inside these handlers.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IPCC_ECORowDeleted != null)) {
                    this.IPCC_ECORowDeleted(this, new IPCC_ECORowChangeEvent(((IPCC_ECORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires while the row's values are still readable, so this is where a handler can
            /// inspect a row about to be deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IPCC_ECORowDeleting != null)) {
                    this.IPCC_ECORowDeleting(this, new IPCC_ECORowChangeEvent(((IPCC_ECORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Unlike calling Delete on the row, Rows.Remove takes it out of the table at once
            /// instead of marking it Deleted, so no deletion remains to be accepted or rejected.
            /// </summary>
            public void RemoveIPCC_ECORow(IPCC_ECORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class IPCC_ECORow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table captured once in the constructor, so property accessors use its column
            /// fields directly.
            /// </summary>
            private IPCC_ECODataTable tableIPCC_ECO;

            /// <summary>
            /// Only NewRowFromBuilder of IPCC_ECODataTable reaches this constructor in the code
            /// here.
            /// </summary>
            internal IPCC_ECORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIPCC_ECO = ((IPCC_ECODataTable)(this.Table));
            }

            /// <summary>
            /// On an attached row id cannot be DBNull, because the column forbids nulls. This
            /// getter can hit the exception path only on a detached row whose id was never set.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableIPCC_ECO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                // Changing id on an attached row to a value another row already holds fails the
                // primary key check and leaves the old id in place.
                set {
                    this[this.tableIPCC_ECO.idColumn] = value;
                }
            }

            /// <summary>
            /// Reads clima_20 from ordinal 1 through the cached column. A DBNull value throws.
            /// </summary>
            public double clima_20 {
                get {
                    try {
                        return ((double)(this[this.tableIPCC_ECO.clima_20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_20\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC_ECO.clima_20Column] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule as clima_20. Test with IsclimaNull when the value may be absent.
            /// </summary>
            public double clima {
                get {
                    try {
                        return ((double)(this[this.tableIPCC_ECO.climaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC_ECO.climaColumn] = value;
                }
            }

            /// <summary>
            /// clima_500 exists only in this table. Its getter and null helpers follow the same
            /// DBNull rules as the other clima columns.
            /// </summary>
            public double clima_500 {
                get {
                    try {
                        return ((double)(this[this.tableIPCC_ECO.clima_500Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_500\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC_ECO.clima_500Column] = value;
                }
            }

            /// <summary>
            /// Writes and reads the double at ordinal 4. The column carries no range or uniqueness
            /// rule, so any double, including NaN, is accepted.
            /// </summary>
            public double clima_directas {
                get {
                    try {
                        return ((double)(this[this.tableIPCC_ECO.clima_directasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_directas\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC_ECO.clima_directasColumn] = value;
                }
            }

            /// <summary>
            /// Last column at ordinal 5, with the same throw-on-DBNull getter.
            /// </summary>
            public double clima_indirectas {
                get {
                    try {
                        return ((double)(this[this.tableIPCC_ECO.clima_indirectasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'clima_indirectas\' in table \'IPCC_ECO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIPCC_ECO.clima_indirectasColumn] = value;
                }
            }

            /// <summary>
            /// Example: a row with only id set has Isclima_20Null true, and reading clima_20 on it
            /// throws.
            /// </summary>
            public bool Isclima_20Null() {
                return this.IsNull(this.tableIPCC_ECO.clima_20Column);
            }

            /// <summary>
            /// Clears clima_20 without touching the other cells or id.
            /// </summary>
            public void Setclima_20Null() {
                this[this.tableIPCC_ECO.clima_20Column] = global::System.Convert.DBNull;
            }

            public bool IsclimaNull() {
                return this.IsNull(this.tableIPCC_ECO.climaColumn);
            }

            public void SetclimaNull() {
                this[this.tableIPCC_ECO.climaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The only test for the column unique to IPCC_ECO.
            /// </summary>
            public bool Isclima_500Null() {
                return this.IsNull(this.tableIPCC_ECO.clima_500Column);
            }

            public void Setclima_500Null() {
                this[this.tableIPCC_ECO.clima_500Column] = global::System.Convert.DBNull;
            }

            public bool Isclima_directasNull() {
                return this.IsNull(this.tableIPCC_ECO.clima_directasColumn);
            }

            public void Setclima_directasNull() {
                this[this.tableIPCC_ECO.clima_directasColumn] = global::System.Convert.DBNull;
            }

            public bool Isclima_indirectasNull() {
                return this.IsNull(this.tableIPCC_ECO.clima_indirectasColumn);
            }

            /// <summary>
            /// Clears clima_indirectas. The row stays in the table and keeps its id.
            /// </summary>
            public void Setclima_indirectasNull() {
                this[this.tableIPCC_ECO.clima_indirectasColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Handlers of the four IPCC_ECO events receive this object. One instance is created per
        /// raise and passed to every subscriber of that raise.
        /// </summary>
        public class IPCC_ECORowChangeEvent : global::System.EventArgs {

            private IPCC_ECORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Captures the typed row and the action reported by the base DataRowChangeEventArgs.
            /// </summary>
            public IPCC_ECORowChangeEvent(IPCC_ECORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public IPCC_ECORow Row {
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

        public partial class FUENTE_DURACIONDataTable : global::System.Data.TypedTableBase<FUENTE_DURACIONRow> {

            /// <summary>
            /// Nine columns. This layout also backs the ALMACEN, RESIDUO, SERVICIO and USOTERRENO
            /// tables that CompletarEsquema creates, so a change here affects all four.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnidu_para;
            /// <summary>
            /// idu_duracion is the one column that sets this layout apart from FUENTE_NORMAL. Apart
            /// from it, the two share names, types and order.
            /// </summary>
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columndqr;
            private global::System.Data.DataColumn columncategoria;
            /// <summary>
            /// Subscribers see typed rows for any table built from this class, whatever name
            /// CompletarEsquema gave it.
            /// </summary>
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowChanging;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowChanged;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowDeleting;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowDeleted;

            /// <summary>
            /// TableName is FUENTE_DURACION at construction. CompletarEsquema overwrites it with
            /// the family name before adding the table, which lets several instances live in one
            /// data set.
            /// </summary>
            public FUENTE_DURACIONDataTable() {
                this.TableName = "FUENTE_DURACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies per-table settings from an untyped table of the same shape without building
            /// columns. The source must belong to a data set, and InitVars has to run afterwards to
            /// bind the column fields.
            /// </summary>
            internal FUENTE_DURACIONDataTable(global::System.Data.DataTable table) {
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

            /// <summary>
            /// Returns the key column. Tables built from this class each have their own idColumn
            /// object, not a shared one.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn idu_paraColumn {
                get {
                    return this.columnidu_para;
                }
            }

            /// <summary>
            /// Returns the column that exists only in this layout. It is null after InitVars on a
            /// schema without idu_duracion.
            /// </summary>
            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn dqrColumn {
                get {
                    return this.columndqr;
                }
            }

            public global::System.Data.DataColumn categoriaColumn {
                get {
                    return this.columncategoria;
                }
            }

            /// <summary>
            /// Counts rows of this table instance only, for example just the ALMACEN rows and not
            /// those of RESIDUO, even though both use this class.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Example: in a table holding rows with ids 40 and 12, added in that order, this[0].id
            /// is 40 and FindByid(12) returns the second row.
            /// </summary>
            public FUENTE_DURACIONRow this[int index] {
                get {
                    return ((FUENTE_DURACIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A row whose id is DBNull or repeats an existing id is rejected on add, because
            /// InitClass makes id a non-null primary key.
            /// </summary>
            public void AddFUENTE_DURACIONRow(FUENTE_DURACIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Works on the renamed family tables too, since the primary key belongs to the column
            /// schema built in InitClass, not to the table name.
            /// </summary>
            public FUENTE_DURACIONRow FindByid(int id) {
                return ((FUENTE_DURACIONRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// A clone of an ALMACEN table keeps the name ALMACEN. InitVars rebinds the copy's
            /// column fields to the copy's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FUENTE_DURACIONDataTable cln = ((FUENTE_DURACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The new instance starts named FUENTE_DURACION with its own columns. Cloning then
            /// gives it the source's name and schema.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FUENTE_DURACIONDataTable();
            }

            /// <summary>
            /// Looks columns up by name, so it binds correctly even if a schema lists them in
            /// another order.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntipo = base.Columns["tipo"];
                this.columnnombre = base.Columns["nombre"];
                this.columnfuente = base.Columns["fuente"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnidu_para = base.Columns["idu_para"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columndqr = base.Columns["dqr"];
                this.columncategoria = base.Columns["categoria"];
            }

            /// <summary>
            /// Ordinals are id 0, tipo 1, nombre 2, fuente 3, descripcion 4, idu_para 5,
            /// idu_duracion 6, dqr 7, categoria 8. tipo is a byte, so it ranges from 0 to 255, and
            /// the two idu columns are 16-bit signed.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnidu_para = new global::System.Data.DataColumn("idu_para", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_para);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columndqr = new global::System.Data.DataColumn("dqr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndqr);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                // The primary key covers id only. No other column is unique, so two rows may share
                // a nombre or a fuente.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // Repeats on the column the non-null and unique rules the primary key already
                // gives id.
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// Returns a detached row with every column DBNull. Its string properties read as empty
            /// strings while its number properties throw until set.
            /// </summary>
            public FUENTE_DURACIONRow NewFUENTE_DURACIONRow() {
                return ((FUENTE_DURACIONRow)(this.NewRow()));
            }

            /// <summary>
            /// Every row of this table, including rows loaded into a renamed family table, is built
            /// here as a FUENTE_DURACIONRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FUENTE_DURACIONRow(builder);
            }

            /// <summary>
            /// Keeps DataTable's internal row arrays typed to FUENTE_DURACIONRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FUENTE_DURACIONRow);
            }

            /// <summary>
            /// Typed handlers receive the same action as the base event: Add when a row is added,
            /// Change after an edit, and Commit or Rollback after AcceptChanges or RejectChanges.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FUENTE_DURACIONRowChanged != null)) {
                    this.FUENTE_DURACIONRowChanged(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The typed Changing event fires after the base one. Both run before the new values
            /// are in place.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FUENTE_DURACIONRowChanging != null)) {
                    this.FUENTE_DURACIONRowChanging(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The base RowDeleted handlers run before the typed ones.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FUENTE_DURACIONRowDeleted != null)) {
                    this.FUENTE_DURACIONRowDeleted(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Last moment at which a handler can read the values of a row being deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FUENTE_DURACIONRowDeleting != null)) {
                    this.FUENTE_DURACIONRowDeleting(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright. A row of another table passed here makes Rows.Remove
            /// throw.
            /// </summary>
            public void RemoveFUENTE_DURACIONRow(FUENTE_DURACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FUENTE_DURACIONRow : global::System.Data.DataRow {

            /// <summary>
            /// Points at the concrete table, so the same row class serves ALMACEN, RESIDUO,
            /// SERVICIO and USOTERRENO alike.
            /// </summary>
            private FUENTE_DURACIONDataTable tableFUENTE_DURACION;

            internal FUENTE_DURACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFUENTE_DURACION = ((FUENTE_DURACIONDataTable)(this.Table));
            }

            /// <summary>
            /// id is int, and only a detached row that was never given an id can make this getter
            /// throw.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableFUENTE_DURACION.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'FUENTE_DURACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.idColumn] = value;
                }
            }

            /// <summary>
            /// tipo holds a byte. Reading it when DBNull throws, as with every numeric column, so
            /// use IstipoNull for rows where it may be unset.
            /// </summary>
            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableFUENTE_DURACION.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'FUENTE_DURACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.tipoColumn] = value;
                }
            }

            /// <summary>
            /// Text getters do not throw. A DBNull nombre reads as string.Empty, so an empty result
            /// can mean either a stored empty string or no value, and IsnombreNull tells them
            /// apart.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_DURACION.nombreColumn]));
                    }
                }
                // Assigning string.Empty stores an empty string, not DBNull. Use SetnombreNull to
                // clear the value.
                set {
                    this[this.tableFUENTE_DURACION.nombreColumn] = value;
                }
            }

            /// <summary>
            /// Same empty-string rule as nombre: after SetfuenteNull, reading fuente gives
            /// string.Empty, not an exception.
            /// </summary>
            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_DURACION.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.fuenteColumn] = value;
                }
            }

            /// <summary>
            /// descripcion follows the empty-string rule too, so code that tests for a missing
            /// description must call IsdescripcionNull.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_DURACION.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// idu_para is a 16-bit signed value. The unbox is exact, so the stored object must
            /// already be a short, which the column type ensures.
            /// </summary>
            public short idu_para {
                get {
                    try {
                        return ((short)(this[this.tableFUENTE_DURACION.idu_paraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para\' in table \'FUENTE_DURACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.idu_paraColumn] = value;
                }
            }

            /// <summary>
            /// Same exact-unbox rule as idu_para, for the column found only in this layout.
            /// </summary>
            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableFUENTE_DURACION.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'FUENTE_DURACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.idu_duracionColumn] = value;
                }
            }

            /// <summary>
            /// dqr is a double with no range rule here. A DBNull dqr throws.
            /// </summary>
            public double dqr {
                get {
                    try {
                        return ((double)(this[this.tableFUENTE_DURACION.dqrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dqr\' in table \'FUENTE_DURACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.dqrColumn] = value;
                }
            }

            /// <summary>
            /// categoria, the last text column, also reads as string.Empty when null.
            /// </summary>
            public string categoria {
                get {
                    if (this.IscategoriaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_DURACION.categoriaColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.categoriaColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers exist for every column except id, which cannot hold DBNull in an
            /// attached row.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableFUENTE_DURACION.tipoColumn);
            }

            /// <summary>
            /// Clears tipo. The row keeps its place and its id.
            /// </summary>
            public void SettipoNull() {
                this[this.tableFUENTE_DURACION.tipoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True only for DBNull. A stored empty nombre makes it return false even though the
            /// getter also returns string.Empty.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableFUENTE_DURACION.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableFUENTE_DURACION.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableFUENTE_DURACION.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableFUENTE_DURACION.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableFUENTE_DURACION.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableFUENTE_DURACION.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_paraNull() {
                return this.IsNull(this.tableFUENTE_DURACION.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableFUENTE_DURACION.idu_paraColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The check to use before reading idu_duracion on rows loaded from sources that may
            /// lack it.
            /// </summary>
            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableFUENTE_DURACION.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableFUENTE_DURACION.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// dqr has no default, so this is true on every new row until a value is written.
            /// </summary>
            public bool IsdqrNull() {
                return this.IsNull(this.tableFUENTE_DURACION.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableFUENTE_DURACION.dqrColumn] = global::System.Convert.DBNull;
            }

            public bool IscategoriaNull() {
                return this.IsNull(this.tableFUENTE_DURACION.categoriaColumn);
            }

            /// <summary>
            /// Clears categoria, which will then read back as string.Empty.
            /// </summary>
            public void SetcategoriaNull() {
                this[this.tableFUENTE_DURACION.categoriaColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Event data for all four renamed tables of this layout. Handlers can read
        /// Row.Table.TableName to tell which family fired.
        /// </summary>
        public class FUENTE_DURACIONRowChangeEvent : global::System.EventArgs {

            private FUENTE_DURACIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Keeps the row and action exactly as received from the table's override.
            /// </summary>
            public FUENTE_DURACIONRowChangeEvent(FUENTE_DURACIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FUENTE_DURACIONRow Row {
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

        public partial class FUENTE_NORMALDataTable : global::System.Data.TypedTableBase<FUENTE_NORMALRow> {

            /// <summary>
            /// Eight columns, used by the ENERGIA and MATERIAPRIMA tables of CompletarEsquema. It
            /// matches FUENTE_DURACION without idu_duracion, so dqr moves to ordinal 6 and
            /// categoria to 7.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnidu_para;
            /// <summary>
            /// dqr sits directly after idu_para in this layout, with no duration unit between them.
            /// </summary>
            private global::System.Data.DataColumn columndqr;
            private global::System.Data.DataColumn columncategoria;
            /// <summary>
            /// Raised for rows of both ENERGIA and MATERIAPRIMA when those tables are built from
            /// this class.
            /// </summary>
            public event FUENTE_NORMALRowChangeEventHandler FUENTE_NORMALRowChanging;
            public event FUENTE_NORMALRowChangeEventHandler FUENTE_NORMALRowChanged;
            public event FUENTE_NORMALRowChangeEventHandler FUENTE_NORMALRowDeleting;
            public event FUENTE_NORMALRowChangeEventHandler FUENTE_NORMALRowDeleted;

            /// <summary>
            /// Starts named FUENTE_NORMAL. CompletarEsquema renames each instance before adding it,
            /// so the two family tables do not clash.
            /// </summary>
            public FUENTE_NORMALDataTable() {
                this.TableName = "FUENTE_NORMAL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Same copy rules as the other typed tables: CaseSensitive, Locale and Namespace only
            /// when they differ from the source's data set, and Prefix and MinimumCapacity always.
            /// </summary>
            internal FUENTE_NORMALDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn idu_paraColumn {
                get {
                    return this.columnidu_para;
                }
            }

            /// <summary>
            /// Returns the dqr column, which here is ordinal 6, not 7 as in FUENTE_DURACION.
            /// </summary>
            public global::System.Data.DataColumn dqrColumn {
                get {
                    return this.columndqr;
                }
            }

            public global::System.Data.DataColumn categoriaColumn {
                get {
                    return this.columncategoria;
                }
            }

            /// <summary>
            /// Counts every row still in Rows, whether its state is Added, Modified, Unchanged or
            /// Deleted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Index by position only. To reach a row by id, use FindByid.
            /// </summary>
            public FUENTE_NORMALRow this[int index] {
                get {
                    return ((FUENTE_NORMALRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rejects rows with a null or repeated id through the primary key built in InitClass.
            /// </summary>
            public void AddFUENTE_NORMALRow(FUENTE_NORMALRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns null when the id is absent. A row marked Deleted is still in Rows and can
            /// still be found.
            /// </summary>
            public FUENTE_NORMALRow FindByid(int id) {
                return ((FUENTE_NORMALRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// The clone has the columns and key but no rows, and its column fields point at its
            /// own columns after InitVars.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FUENTE_NORMALDataTable cln = ((FUENTE_NORMALDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Ensures DataTable copies produce FUENTE_NORMALDataTable and so FUENTE_NORMALRow
            /// rows.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FUENTE_NORMALDataTable();
            }

            /// <summary>
            /// A name absent from Columns leaves that field null. The matching row property then
            /// throws when used.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntipo = base.Columns["tipo"];
                this.columnnombre = base.Columns["nombre"];
                this.columnfuente = base.Columns["fuente"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnidu_para = base.Columns["idu_para"];
                this.columndqr = base.Columns["dqr"];
                this.columncategoria = base.Columns["categoria"];
            }

            /// <summary>
            /// Ordinals are id 0, tipo 1, nombre 2, fuente 3, descripcion 4, idu_para 5, dqr 6,
            /// categoria 7. Code that reads cells by ordinal must not assume the FUENTE_DURACION
            /// positions.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnidu_para = new global::System.Data.DataColumn("idu_para", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_para);
                this.columndqr = new global::System.Data.DataColumn("dqr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndqr);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                // Makes id the primary key. That enables FindByid and makes adding a duplicate id
                // throw.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// New rows start with DBNull throughout. Set id before adding.
            /// </summary>
            public FUENTE_NORMALRow NewFUENTE_NORMALRow() {
                return ((FUENTE_NORMALRow)(this.NewRow()));
            }

            /// <summary>
            /// Row factory for this layout, used both by NewRow and when rows are loaded.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FUENTE_NORMALRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FUENTE_NORMALRow);
            }

            /// <summary>
            /// The base handlers run before the typed FUENTE_NORMALRowChanged handlers, which get
            /// the row already cast.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FUENTE_NORMALRowChanged != null)) {
                    this.FUENTE_NORMALRowChanged(this, new FUENTE_NORMALRowChangeEvent(((FUENTE_NORMALRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Throwing from a handler here cancels the pending change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FUENTE_NORMALRowChanging != null)) {
                    this.FUENTE_NORMALRowChanging(this, new FUENTE_NORMALRowChangeEvent(((FUENTE_NORMALRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After deletion the row's current values are gone, so handlers should not read typed
            /// properties.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FUENTE_NORMALRowDeleted != null)) {
                    this.FUENTE_NORMALRowDeleted(this, new FUENTE_NORMALRowChangeEvent(((FUENTE_NORMALRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row's values are still readable when this fires.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FUENTE_NORMALRowDeleting != null)) {
                    this.FUENTE_NORMALRowDeleting(this, new FUENTE_NORMALRowChangeEvent(((FUENTE_NORMALRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row at once instead of marking it for a later AcceptChanges.
            /// </summary>
            public void RemoveFUENTE_NORMALRow(FUENTE_NORMALRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FUENTE_NORMALRow : global::System.Data.DataRow {

            /// <summary>
            /// Captured once so accessors index with the typed column fields.
            /// </summary>
            private FUENTE_NORMALDataTable tableFUENTE_NORMAL;

            /// <summary>
            /// Reached only through FUENTE_NORMALDataTable's row factory in the code shown.
            /// </summary>
            internal FUENTE_NORMALRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFUENTE_NORMAL = ((FUENTE_NORMALDataTable)(this.Table));
            }

            /// <summary>
            /// Reads the non-null key. It throws only on a detached row without an id.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableFUENTE_NORMAL.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'FUENTE_NORMAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.idColumn] = value;
                }
            }

            /// <summary>
            /// A byte column, so only values 0 to 255 can be stored. DBNull throws on read.
            /// </summary>
            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableFUENTE_NORMAL.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'FUENTE_NORMAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.tipoColumn] = value;
                }
            }

            /// <summary>
            /// Reads as string.Empty when DBNull, so ENERGIA and MATERIAPRIMA rows without a nombre
            /// look the same as rows with an empty one.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_NORMAL.nombreColumn]));
                    }
                }
                // Stores the given string as is. Use SetnombreNull to store DBNull instead.
                set {
                    this[this.tableFUENTE_NORMAL.nombreColumn] = value;
                }
            }

            /// <summary>
            /// Never throws on DBNull and returns string.Empty instead.
            /// </summary>
            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_NORMAL.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.fuenteColumn] = value;
                }
            }

            /// <summary>
            /// Same empty-string fallback as the other text columns of this row.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_NORMAL.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Exact unbox to short. A DBNull value throws StrongTypingException.
            /// </summary>
            public short idu_para {
                get {
                    try {
                        return ((short)(this[this.tableFUENTE_NORMAL.idu_paraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para\' in table \'FUENTE_NORMAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.idu_paraColumn] = value;
                }
            }

            /// <summary>
            /// Reads the double at ordinal 6. DBNull throws.
            /// </summary>
            public double dqr {
                get {
                    try {
                        return ((double)(this[this.tableFUENTE_NORMAL.dqrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dqr\' in table \'FUENTE_NORMAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.dqrColumn] = value;
                }
            }

            /// <summary>
            /// Returns string.Empty for a missing categoria.
            /// </summary>
            public string categoria {
                get {
                    if (this.IscategoriaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_NORMAL.categoriaColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_NORMAL.categoriaColumn] = value;
                }
            }

            /// <summary>
            /// Test tipo before reading it on rows that may have no type.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableFUENTE_NORMAL.tipoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Needed to distinguish a missing nombre from an empty one, because the getter hides
            /// the difference.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableFUENTE_NORMAL.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableFUENTE_NORMAL.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableFUENTE_NORMAL.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True on new rows until idu_para is written.
            /// </summary>
            public bool Isidu_paraNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableFUENTE_NORMAL.idu_paraColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Check before reading dqr to avoid the StrongTypingException path.
            /// </summary>
            public bool IsdqrNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableFUENTE_NORMAL.dqrColumn] = global::System.Convert.DBNull;
            }

            public bool IscategoriaNull() {
                return this.IsNull(this.tableFUENTE_NORMAL.categoriaColumn);
            }

            /// <summary>
            /// Stores DBNull in categoria, which will then read back as string.Empty.
            /// </summary>
            public void SetcategoriaNull() {
                this[this.tableFUENTE_NORMAL.categoriaColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Typed arguments for the ENERGIA and MATERIAPRIMA tables. Row.Table.TableName tells the
        /// two apart.
        /// </summary>
        public class FUENTE_NORMALRowChangeEvent : global::System.EventArgs {

            private FUENTE_NORMALRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FUENTE_NORMALRowChangeEvent(FUENTE_NORMALRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Returns the affected row. For a deletion it may no longer have readable current
            /// values.
            /// </summary>
            public FUENTE_NORMALRow Row {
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

        public partial class COMBUSTIBLEDataTable : global::System.Data.TypedTableBase<COMBUSTIBLERow> {

            /// <summary>
            /// Fourteen columns for the COMBUSTIBLE family. Besides the columns common to the
            /// source layouts, it holds poder_calorifico and densidad, each with two unit id
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columnidu_para;
            /// <summary>
            /// Each of poder_calorifico and densidad is paired with two short unit ids named
            /// divisor and dividendo. The row class treats all three as independent values and does
            /// no unit arithmetic.
            /// </summary>
            private global::System.Data.DataColumn columnidu_poder_calorifico_divisor;
            private global::System.Data.DataColumn columnidu_poder_calorifico_dividendo;
            /// <summary>
            /// poder_calorifico comes right after its two unit columns in ordinal order.
            /// </summary>
            private global::System.Data.DataColumn columnpoder_calorifico;
            private global::System.Data.DataColumn columnidu_densidad_divisor;
            private global::System.Data.DataColumn columnidu_densidad_dividendo;
            /// <summary>
            /// densidad likewise follows its two unit columns.
            /// </summary>
            private global::System.Data.DataColumn columndensidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columndqr;
            private global::System.Data.DataColumn columncategoria;
            /// <summary>
            /// Raised only for the COMBUSTIBLE table, which is the single user of this layout in
            /// CompletarEsquema.
            /// </summary>
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowChanging;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowChanged;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowDeleting;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowDeleted;

            /// <summary>
            /// Starts named COMBUSTIBLE, the same name CompletarEsquema assigns, so for this family
            /// the rename leaves the name unchanged.
            /// </summary>
            public COMBUSTIBLEDataTable() {
                this.TableName = "COMBUSTIBLE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Builds no columns. The source table must belong to a data set, and InitVars must
            /// follow.
            /// </summary>
            internal COMBUSTIBLEDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
                }
            }

            public global::System.Data.DataColumn idu_paraColumn {
                get {
                    return this.columnidu_para;
                }
            }

            /// <summary>
            /// Returns the divisor unit column of poder_calorifico, ordinal 5.
            /// </summary>
            public global::System.Data.DataColumn idu_poder_calorifico_divisorColumn {
                get {
                    return this.columnidu_poder_calorifico_divisor;
                }
            }

            public global::System.Data.DataColumn idu_poder_calorifico_dividendoColumn {
                get {
                    return this.columnidu_poder_calorifico_dividendo;
                }
            }

            /// <summary>
            /// Returns the poder_calorifico value column, ordinal 7.
            /// </summary>
            public global::System.Data.DataColumn poder_calorificoColumn {
                get {
                    return this.columnpoder_calorifico;
                }
            }

            public global::System.Data.DataColumn idu_densidad_divisorColumn {
                get {
                    return this.columnidu_densidad_divisor;
                }
            }

            public global::System.Data.DataColumn idu_densidad_dividendoColumn {
                get {
                    return this.columnidu_densidad_dividendo;
                }
            }

            public global::System.Data.DataColumn densidadColumn {
                get {
                    return this.columndensidad;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn dqrColumn {
                get {
                    return this.columndqr;
                }
            }

            public global::System.Data.DataColumn categoriaColumn {
                get {
                    return this.columncategoria;
                }
            }

            /// <summary>
            /// Includes rows marked Deleted that have not yet been accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Position-based, so after a Remove the rows behind it shift down by one.
            /// </summary>
            public COMBUSTIBLERow this[int index] {
                get {
                    return ((COMBUSTIBLERow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rejects a null or repeated id because of the primary key.
            /// </summary>
            public void AddCOMBUSTIBLERow(COMBUSTIBLERow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Example: after adding rows with ids 3 and 9, FindByid(9) returns the second and
            /// FindByid(4) returns null.
            /// </summary>
            public COMBUSTIBLERow FindByid(int id) {
                return ((COMBUSTIBLERow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// InitVars runs on the copy so its fourteen column fields refer to its own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                COMBUSTIBLEDataTable cln = ((COMBUSTIBLEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable create a COMBUSTIBLEDataTable, not a plain DataTable, when it copies
            /// this table.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new COMBUSTIBLEDataTable();
            }

            /// <summary>
            /// Binds the fourteen fields by name, so each unit column finds its own column
            /// regardless of order.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntipo = base.Columns["tipo"];
                this.columnnombre = base.Columns["nombre"];
                this.columnfuente = base.Columns["fuente"];
                this.columnidu_para = base.Columns["idu_para"];
                this.columnidu_poder_calorifico_divisor = base.Columns["idu_poder_calorifico_divisor"];
                this.columnidu_poder_calorifico_dividendo = base.Columns["idu_poder_calorifico_dividendo"];
                this.columnpoder_calorifico = base.Columns["poder_calorifico"];
                this.columnidu_densidad_divisor = base.Columns["idu_densidad_divisor"];
                this.columnidu_densidad_dividendo = base.Columns["idu_densidad_dividendo"];
                this.columndensidad = base.Columns["densidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columndqr = base.Columns["dqr"];
                this.columncategoria = base.Columns["categoria"];
            }

            /// <summary>
            /// Ordinals are id 0, tipo 1, nombre 2, fuente 3, idu_para 4, then the poder_calorifico
            /// divisor, dividendo and value at 5, 6 and 7, the densidad divisor, dividendo and
            /// value at 8, 9 and 10, then descripcion 11, dqr 12 and categoria 13. Unlike
            /// FUENTE_NORMAL, descripcion comes after the unit columns.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columnidu_para = new global::System.Data.DataColumn("idu_para", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_para);
                this.columnidu_poder_calorifico_divisor = new global::System.Data.DataColumn("idu_poder_calorifico_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_poder_calorifico_divisor);
                this.columnidu_poder_calorifico_dividendo = new global::System.Data.DataColumn("idu_poder_calorifico_dividendo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_poder_calorifico_dividendo);
                // poder_calorifico and densidad are the only double columns here apart from dqr.
                this.columnpoder_calorifico = new global::System.Data.DataColumn("poder_calorifico", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpoder_calorifico);
                this.columnidu_densidad_divisor = new global::System.Data.DataColumn("idu_densidad_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_densidad_divisor);
                this.columnidu_densidad_dividendo = new global::System.Data.DataColumn("idu_densidad_dividendo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_densidad_dividendo);
                this.columndensidad = new global::System.Data.DataColumn("densidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndensidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columndqr = new global::System.Data.DataColumn("dqr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndqr);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                // Primary key on id only. None of the unit or value columns has a constraint.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// The new row has DBNull in all fourteen columns until set.
            /// </summary>
            public COMBUSTIBLERow NewCOMBUSTIBLERow() {
                return ((COMBUSTIBLERow)(this.NewRow()));
            }

            /// <summary>
            /// The factory behind NewRow and loading, producing COMBUSTIBLERow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMBUSTIBLERow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type this table uses.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(COMBUSTIBLERow);
            }

            /// <summary>
            /// Base RowChanged handlers run first, then the typed ones if any are attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMBUSTIBLERowChanged != null)) {
                    this.COMBUSTIBLERowChanged(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A throwing handler here stops the change before it is committed.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMBUSTIBLERowChanging != null)) {
                    this.COMBUSTIBLERowChanging(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed handlers run after the base RowDeleted handlers, when the row's values are no
            /// longer current.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMBUSTIBLERowDeleted != null)) {
                    this.COMBUSTIBLERowDeleted(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row can still be read here, before the deletion takes effect.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMBUSTIBLERowDeleting != null)) {
                    this.COMBUSTIBLERowDeleting(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Takes the row out immediately rather than marking it for deletion.
            /// </summary>
            public void RemoveCOMBUSTIBLERow(COMBUSTIBLERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMBUSTIBLERow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table reference captured at construction for all fourteen accessors.
            /// </summary>
            private COMBUSTIBLEDataTable tableCOMBUSTIBLE;

            internal COMBUSTIBLERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMBUSTIBLE = ((COMBUSTIBLEDataTable)(this.Table));
            }

            /// <summary>
            /// Non-null key. The exception path is reachable only on detached rows.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idColumn] = value;
                }
            }

            /// <summary>
            /// byte column, so values are limited to 0 to 255. DBNull throws.
            /// </summary>
            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableCOMBUSTIBLE.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.tipoColumn] = value;
                }
            }

            /// <summary>
            /// string.Empty stands in for a missing nombre.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.nombreColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.nombreColumn] = value;
                }
            }

            /// <summary>
            /// Same fallback for fuente.
            /// </summary>
            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.fuenteColumn] = value;
                }
            }

            /// <summary>
            /// short unit id. DBNull throws.
            /// </summary>
            public short idu_para {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_paraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_paraColumn] = value;
                }
            }

            /// <summary>
            /// Throws on DBNull like the other unit ids. Isidu_poder_calorifico_divisorNull tests
            /// it first.
            /// </summary>
            public short idu_poder_calorifico_divisor {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_poder_calorifico_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_poder_calorifico_divisor\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_poder_calorifico_divisorColumn] = value;
                }
            }

            /// <summary>
            /// The dividendo unit id of poder_calorifico, stored as short and read by exact unbox.
            /// </summary>
            public short idu_poder_calorifico_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_poder_calorifico_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_poder_calorifico_dividendo\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_poder_calorifico_dividendoColumn] = value;
                }
            }

            /// <summary>
            /// Reading poder_calorifico does not consult its unit columns. The raw double is
            /// returned as stored.
            /// </summary>
            public double poder_calorifico {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.poder_calorificoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'poder_calorifico\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.poder_calorificoColumn] = value;
                }
            }

            /// <summary>
            /// The densidad divisor unit id, read the same way as the poder_calorifico ones.
            /// </summary>
            public short idu_densidad_divisor {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_densidad_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_densidad_divisor\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_densidad_divisorColumn] = value;
                }
            }

            public short idu_densidad_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_densidad_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_densidad_dividendo\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_densidad_dividendoColumn] = value;
                }
            }

            /// <summary>
            /// Raw densidad value. Any unit interpretation is left to the caller through the two
            /// unit ids.
            /// </summary>
            public double densidad {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.densidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'densidad\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.densidadColumn] = value;
                }
            }

            /// <summary>
            /// Text column at ordinal 11 that reads as string.Empty when null.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// dqr at ordinal 12. DBNull throws.
            /// </summary>
            public double dqr {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.dqrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dqr\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.dqrColumn] = value;
                }
            }

            /// <summary>
            /// Last column. string.Empty when null.
            /// </summary>
            public string categoria {
                get {
                    if (this.IscategoriaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.categoriaColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.categoriaColumn] = value;
                }
            }

            /// <summary>
            /// Null helpers cover all thirteen columns other than id.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableCOMBUSTIBLE.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableCOMBUSTIBLE.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableCOMBUSTIBLE.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_paraNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableCOMBUSTIBLE.idu_paraColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Lets callers skip unit handling when the poder_calorifico divisor is missing.
            /// </summary>
            public bool Isidu_poder_calorifico_divisorNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_poder_calorifico_divisorColumn);
            }

            public void Setidu_poder_calorifico_divisorNull() {
                this[this.tableCOMBUSTIBLE.idu_poder_calorifico_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_poder_calorifico_dividendoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_poder_calorifico_dividendoColumn);
            }

            public void Setidu_poder_calorifico_dividendoNull() {
                this[this.tableCOMBUSTIBLE.idu_poder_calorifico_dividendoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// A missing poder_calorifico reads as an exception, so test here before computing with
            /// it.
            /// </summary>
            public bool Ispoder_calorificoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.poder_calorificoColumn);
            }

            public void Setpoder_calorificoNull() {
                this[this.tableCOMBUSTIBLE.poder_calorificoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_densidad_divisorNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_densidad_divisorColumn);
            }

            public void Setidu_densidad_divisorNull() {
                this[this.tableCOMBUSTIBLE.idu_densidad_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_densidad_dividendoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_densidad_dividendoColumn);
            }

            public void Setidu_densidad_dividendoNull() {
                this[this.tableCOMBUSTIBLE.idu_densidad_dividendoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True until densidad is written on a new row.
            /// </summary>
            public bool IsdensidadNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.densidadColumn);
            }

            public void SetdensidadNull() {
                this[this.tableCOMBUSTIBLE.densidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCOMBUSTIBLE.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsdqrNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableCOMBUSTIBLE.dqrColumn] = global::System.Convert.DBNull;
            }

            public bool IscategoriaNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.categoriaColumn);
            }

            /// <summary>
            /// Clears categoria. The getter will then return string.Empty.
            /// </summary>
            public void SetcategoriaNull() {
                this[this.tableCOMBUSTIBLE.categoriaColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the COMBUSTIBLE events, carrying the typed row and its DataRowAction.
        /// </summary>
        public class COMBUSTIBLERowChangeEvent : global::System.EventArgs {

            private COMBUSTIBLERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMBUSTIBLERowChangeEvent(COMBUSTIBLERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMBUSTIBLERow Row {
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

        public partial class VEHICULODataTable : global::System.Data.TypedTableBase<VEHICULORow> {

            /// <summary>
            /// Thirteen columns for the VEHICULO family. They extend the FUENTE_NORMAL set with a
            /// combustible id, two flags and a consumption value with its unit id.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnidu_para;
            private global::System.Data.DataColumn columndqr;
            /// <summary>
            /// id_combustible is a plain int. No relation to a COMBUSTIBLE table is declared here,
            /// so nothing in this class checks that the id exists.
            /// </summary>
            private global::System.Data.DataColumn columnid_combustible;
            /// <summary>
            /// por_pasajero is a bool flag stored as its own column.
            /// </summary>
            private global::System.Data.DataColumn columnpor_pasajero;
            /// <summary>
            /// aereo is a second bool flag, independent of por_pasajero.
            /// </summary>
            private global::System.Data.DataColumn columnaereo;
            /// <summary>
            /// Unit id for consumo, a short like the other idu columns.
            /// </summary>
            private global::System.Data.DataColumn columnidu_consumo;
            private global::System.Data.DataColumn columnconsumo;
            private global::System.Data.DataColumn columncategoria;
            /// <summary>
            /// Raised only for the VEHICULO table built by CompletarEsquema.
            /// </summary>
            public event VEHICULORowChangeEventHandler VEHICULORowChanging;
            public event VEHICULORowChangeEventHandler VEHICULORowChanged;
            public event VEHICULORowChangeEventHandler VEHICULORowDeleting;
            public event VEHICULORowChangeEventHandler VEHICULORowDeleted;

            /// <summary>
            /// Starts named VEHICULO, which is also the name CompletarEsquema gives it.
            /// </summary>
            public VEHICULODataTable() {
                this.TableName = "VEHICULO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Adds no columns. InitVars must run once the columns exist, and the source must
            /// belong to a data set.
            /// </summary>
            internal VEHICULODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn idu_paraColumn {
                get {
                    return this.columnidu_para;
                }
            }

            public global::System.Data.DataColumn dqrColumn {
                get {
                    return this.columndqr;
                }
            }

            /// <summary>
            /// Returns the id_combustible column, ordinal 7.
            /// </summary>
            public global::System.Data.DataColumn id_combustibleColumn {
                get {
                    return this.columnid_combustible;
                }
            }

            public global::System.Data.DataColumn por_pasajeroColumn {
                get {
                    return this.columnpor_pasajero;
                }
            }

            public global::System.Data.DataColumn aereoColumn {
                get {
                    return this.columnaereo;
                }
            }

            public global::System.Data.DataColumn idu_consumoColumn {
                get {
                    return this.columnidu_consumo;
                }
            }

            public global::System.Data.DataColumn consumoColumn {
                get {
                    return this.columnconsumo;
                }
            }

            public global::System.Data.DataColumn categoriaColumn {
                get {
                    return this.columncategoria;
                }
            }

            /// <summary>
            /// Rows.Count, including rows marked Deleted until they are accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Index by position. An out-of-range index throws IndexOutOfRangeException.
            /// </summary>
            public VEHICULORow this[int index] {
                get {
                    return ((VEHICULORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The id must be set and unique, or the primary key rejects the row.
            /// </summary>
            public void AddVEHICULORow(VEHICULORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns null for an unknown id. The id looked up is the vehicle's own id, not
            /// id_combustible.
            /// </summary>
            public VEHICULORow FindByid(int id) {
                return ((VEHICULORow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// Copies the schema without rows and rebinds the thirteen fields with InitVars.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                VEHICULODataTable cln = ((VEHICULODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps DataTable copies typed as VEHICULODataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new VEHICULODataTable();
            }

            /// <summary>
            /// Binds fields by name. Any column missing from the schema leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntipo = base.Columns["tipo"];
                this.columnnombre = base.Columns["nombre"];
                this.columnfuente = base.Columns["fuente"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnidu_para = base.Columns["idu_para"];
                this.columndqr = base.Columns["dqr"];
                this.columnid_combustible = base.Columns["id_combustible"];
                this.columnpor_pasajero = base.Columns["por_pasajero"];
                this.columnaereo = base.Columns["aereo"];
                this.columnidu_consumo = base.Columns["idu_consumo"];
                this.columnconsumo = base.Columns["consumo"];
                this.columncategoria = base.Columns["categoria"];
            }

            /// <summary>
            /// Ordinals are id 0, tipo 1, nombre 2, fuente 3, descripcion 4, idu_para 5, dqr 6,
            /// id_combustible 7, por_pasajero 8, aereo 9, idu_consumo 10, consumo 11, categoria 12.
            /// Up to dqr the order matches FUENTE_NORMAL.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnidu_para = new global::System.Data.DataColumn("idu_para", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_para);
                this.columndqr = new global::System.Data.DataColumn("dqr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndqr);
                // id_combustible is int, matching the type of COMBUSTIBLE's id column.
                this.columnid_combustible = new global::System.Data.DataColumn("id_combustible", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_combustible);
                // Both flags are typed bool, so only true, false or DBNull can be stored.
                this.columnpor_pasajero = new global::System.Data.DataColumn("por_pasajero", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpor_pasajero);
                this.columnaereo = new global::System.Data.DataColumn("aereo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaereo);
                this.columnidu_consumo = new global::System.Data.DataColumn("idu_consumo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo);
                this.columnconsumo = new global::System.Data.DataColumn("consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconsumo);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                // Only id is keyed. id_combustible may repeat across vehicles.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// Detached row, all thirteen cells DBNull, including both flags.
            /// </summary>
            public VEHICULORow NewVEHICULORow() {
                return ((VEHICULORow)(this.NewRow()));
            }

            /// <summary>
            /// Produces the VEHICULORow for each row the table creates.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VEHICULORow(builder);
            }

            /// <summary>
            /// Row type reported to DataTable for this table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(VEHICULORow);
            }

            /// <summary>
            /// The typed VEHICULORowChanged event follows the base event, with the action passed
            /// through.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VEHICULORowChanged != null)) {
                    this.VEHICULORowChanged(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Throwing here cancels the change in progress.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VEHICULORowChanging != null)) {
                    this.VEHICULORowChanging(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After deletion, typed getters on the row throw, so handlers should not read them.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VEHICULORowDeleted != null)) {
                    this.VEHICULORowDeleted(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row's current values are still available to handlers here.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VEHICULORowDeleting != null)) {
                    this.VEHICULORowDeleting(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright, with no pending deletion left.
            /// </summary>
            public void RemoveVEHICULORow(VEHICULORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class VEHICULORow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table reference used by all thirteen accessors.
            /// </summary>
            private VEHICULODataTable tableVEHICULO;

            internal VEHICULORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVEHICULO = ((VEHICULODataTable)(this.Table));
            }

            /// <summary>
            /// Non-null key. It throws only on detached rows that were never given an id.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idColumn] = value;
                }
            }

            /// <summary>
            /// byte tipo. DBNull throws.
            /// </summary>
            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableVEHICULO.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.tipoColumn] = value;
                }
            }

            /// <summary>
            /// string.Empty when nombre is DBNull.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.nombreColumn] = value;
                }
            }

            /// <summary>
            /// string.Empty when fuente is DBNull.
            /// </summary>
            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.fuenteColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// Exact short unbox. DBNull throws.
            /// </summary>
            public short idu_para {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_paraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_paraColumn] = value;
                }
            }

            public double dqr {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.dqrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dqr\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.dqrColumn] = value;
                }
            }

            /// <summary>
            /// Throws on DBNull rather than returning 0, so a vehicle without a fuel reference must
            /// be detected with Isid_combustibleNull.
            /// </summary>
            public int id_combustible {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.id_combustibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_combustible\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.id_combustibleColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull flag throws instead of reading as false, so unset and false are different
            /// states.
            /// </summary>
            public bool por_pasajero {
                get {
                    try {
                        return ((bool)(this[this.tableVEHICULO.por_pasajeroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'por_pasajero\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.por_pasajeroColumn] = value;
                }
            }

            /// <summary>
            /// Same three-state rule as por_pasajero: true, false or DBNull, where DBNull throws on
            /// read.
            /// </summary>
            public bool aereo {
                get {
                    try {
                        return ((bool)(this[this.tableVEHICULO.aereoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'aereo\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.aereoColumn] = value;
                }
            }

            /// <summary>
            /// Unit id for consumo. DBNull throws.
            /// </summary>
            public short idu_consumo {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_consumoColumn] = value;
                }
            }

            /// <summary>
            /// Raw consumption value. The unit is held separately in idu_consumo.
            /// </summary>
            public double consumo {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'consumo\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.consumoColumn] = value;
                }
            }

            /// <summary>
            /// Last column. string.Empty when null.
            /// </summary>
            public string categoria {
                get {
                    if (this.IscategoriaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.categoriaColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.categoriaColumn] = value;
                }
            }

            /// <summary>
            /// Helpers cover the twelve columns besides id.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableVEHICULO.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableVEHICULO.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableVEHICULO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableVEHICULO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableVEHICULO.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableVEHICULO.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableVEHICULO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableVEHICULO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_paraNull() {
                return this.IsNull(this.tableVEHICULO.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableVEHICULO.idu_paraColumn] = global::System.Convert.DBNull;
            }

            public bool IsdqrNull() {
                return this.IsNull(this.tableVEHICULO.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableVEHICULO.dqrColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The test to use before reading id_combustible.
            /// </summary>
            public bool Isid_combustibleNull() {
                return this.IsNull(this.tableVEHICULO.id_combustibleColumn);
            }

            public void Setid_combustibleNull() {
                this[this.tableVEHICULO.id_combustibleColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells an unset por_pasajero from false, which the getter cannot do.
            /// </summary>
            public bool Ispor_pasajeroNull() {
                return this.IsNull(this.tableVEHICULO.por_pasajeroColumn);
            }

            public void Setpor_pasajeroNull() {
                this[this.tableVEHICULO.por_pasajeroColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells an unset aereo from false.
            /// </summary>
            public bool IsaereoNull() {
                return this.IsNull(this.tableVEHICULO.aereoColumn);
            }

            public void SetaereoNull() {
                this[this.tableVEHICULO.aereoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when no unit is recorded for consumo.
            /// </summary>
            public bool Isidu_consumoNull() {
                return this.IsNull(this.tableVEHICULO.idu_consumoColumn);
            }

            public void Setidu_consumoNull() {
                this[this.tableVEHICULO.idu_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool IsconsumoNull() {
                return this.IsNull(this.tableVEHICULO.consumoColumn);
            }

            public void SetconsumoNull() {
                this[this.tableVEHICULO.consumoColumn] = global::System.Convert.DBNull;
            }

            public bool IscategoriaNull() {
                return this.IsNull(this.tableVEHICULO.categoriaColumn);
            }

            /// <summary>
            /// Clears categoria, which then reads as string.Empty.
            /// </summary>
            public void SetcategoriaNull() {
                this[this.tableVEHICULO.categoriaColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the VEHICULO events, carrying the typed row and its action.
        /// </summary>
        public class VEHICULORowChangeEvent : global::System.EventArgs {

            private VEHICULORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public VEHICULORowChangeEvent(VEHICULORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VEHICULORow Row {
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

        public partial class COMPUESTODataTable : global::System.Data.TypedTableBase<COMPUESTORow> {

            /// <summary>
            /// Five columns and no key. Unlike the source tables, COMPUESTO declares no constraint,
            /// so rows may repeat any value, including id, and id may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            /// <summary>
            /// id_dataset is a signed int while the other two ids are unsigned.
            /// </summary>
            private global::System.Data.DataColumn columnid_dataset;
            private global::System.Data.DataColumn columnid_compuesto;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            /// <summary>
            /// Raised for every _COMPUESTO table, since CompletarEsquema builds all eight from this
            /// class.
            /// </summary>
            public event COMPUESTORowChangeEventHandler COMPUESTORowChanging;
            public event COMPUESTORowChangeEventHandler COMPUESTORowChanged;
            public event COMPUESTORowChangeEventHandler COMPUESTORowDeleting;
            public event COMPUESTORowChangeEventHandler COMPUESTORowDeleted;

            /// <summary>
            /// Starts named COMPUESTO. CompletarEsquema renames each instance to its family name
            /// plus _COMPUESTO, for example VEHICULO_COMPUESTO.
            /// </summary>
            public COMPUESTODataTable() {
                this.TableName = "COMPUESTO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies settings only, not columns. InitVars has to bind the fields afterwards.
            /// </summary>
            internal COMPUESTODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_datasetColumn {
                get {
                    return this.columnid_dataset;
                }
            }

            public global::System.Data.DataColumn id_compuestoColumn {
                get {
                    return this.columnid_compuesto;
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

            /// <summary>
            /// Counts rows in this one _COMPUESTO table, not across families.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access is the only typed lookup this table offers. Finding a row by id
            /// means scanning Rows or using Select.
            /// </summary>
            public COMPUESTORow this[int index] {
                get {
                    return ((COMPUESTORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Without a primary key, adding a row never fails on duplicates. Two rows with equal
            /// id both stay.
            /// </summary>
            public void AddCOMPUESTORow(COMPUESTORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The copy keeps the renamed TableName and gets its five fields rebound by InitVars.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                COMPUESTODataTable cln = ((COMPUESTODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps clones typed as COMPUESTODataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new COMPUESTODataTable();
            }

            /// <summary>
            /// Binds the five fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_dataset = base.Columns["id_dataset"];
                this.columnid_compuesto = base.Columns["id_compuesto"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
            }

            /// <summary>
            /// Ordinals are id 0, id_dataset 1, id_compuesto 2, cantidad 3, idu_cantidad 4. id is
            /// unsigned 64-bit and id_compuesto unsigned 32-bit. No constraint is added after the
            /// columns.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_dataset = new global::System.Data.DataColumn("id_dataset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dataset);
                this.columnid_compuesto = new global::System.Data.DataColumn("id_compuesto", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_compuesto);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
            }

            /// <summary>
            /// Detached row with all five cells DBNull. It can be added as is, since no column
            /// forbids nulls.
            /// </summary>
            public COMPUESTORow NewCOMPUESTORow() {
                return ((COMPUESTORow)(this.NewRow()));
            }

            /// <summary>
            /// Factory producing COMPUESTORow for every row of each _COMPUESTO table.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMPUESTORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMPUESTORow);
            }

            /// <summary>
            /// Base handlers first, then typed COMPUESTORowChanged handlers.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMPUESTORowChanged != null)) {
                    this.COMPUESTORowChanged(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A throwing handler stops the pending change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMPUESTORowChanging != null)) {
                    this.COMPUESTORowChanging(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires once the row is deleted, when its current values are gone.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMPUESTORowDeleted != null)) {
                    this.COMPUESTORowDeleted(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Values are still readable at this point.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMPUESTORowDeleting != null)) {
                    this.COMPUESTORowDeleting(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row at once. With no key, removing one of two identical rows leaves the
            /// other untouched.
            /// </summary>
            public void RemoveCOMPUESTORow(COMPUESTORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMPUESTORow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table reference for the five accessors.
            /// </summary>
            private COMPUESTODataTable tableCOMPUESTO;

            internal COMPUESTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMPUESTO = ((COMPUESTODataTable)(this.Table));
            }

            /// <summary>
            /// id is nullable in this table, so this getter can throw on an attached row. Check
            /// IsidNull first.
            /// </summary>
            public ulong id {
                get {
                    try {
                        return ((ulong)(this[this.tableCOMPUESTO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.idColumn] = value;
                }
            }

            /// <summary>
            /// Signed int. DBNull throws.
            /// </summary>
            public int id_dataset {
                get {
                    try {
                        return ((int)(this[this.tableCOMPUESTO.id_datasetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_dataset\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.id_datasetColumn] = value;
                }
            }

            /// <summary>
            /// Unsigned 32-bit value, unboxed exactly as uint.
            /// </summary>
            public uint id_compuesto {
                get {
                    try {
                        return ((uint)(this[this.tableCOMPUESTO.id_compuestoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_compuesto\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.id_compuestoColumn] = value;
                }
            }

            /// <summary>
            /// cantidad is a double with no range rule. DBNull throws.
            /// </summary>
            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableCOMPUESTO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Unit id for cantidad, a short like the other idu columns.
            /// </summary>
            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableCOMPUESTO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.idu_cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Exists for id here because id is nullable in this table, unlike in the source
            /// tables.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableCOMPUESTO.idColumn);
            }

            /// <summary>
            /// Allowed here: clearing id breaks no key, since the table has none.
            /// </summary>
            public void SetidNull() {
                this[this.tableCOMPUESTO.idColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_datasetNull() {
                return this.IsNull(this.tableCOMPUESTO.id_datasetColumn);
            }

            public void Setid_datasetNull() {
                this[this.tableCOMPUESTO.id_datasetColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when no id_compuesto has been stored.
            /// </summary>
            public bool Isid_compuestoNull() {
                return this.IsNull(this.tableCOMPUESTO.id_compuestoColumn);
            }

            public void Setid_compuestoNull() {
                this[this.tableCOMPUESTO.id_compuestoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableCOMPUESTO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableCOMPUESTO.cantidadColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Test before reading the unit of cantidad.
            /// </summary>
            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableCOMPUESTO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableCOMPUESTO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the events of every _COMPUESTO table. Row.Table.TableName shows which
        /// family fired.
        /// </summary>
        public class COMPUESTORowChangeEvent : global::System.EventArgs {

            private COMPUESTORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMPUESTORowChangeEvent(COMPUESTORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMPUESTORow Row {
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

        public partial class UPRDataTable : global::System.Data.TypedTableBase<UPRRow> {

            /// <summary>
            /// Nineteen columns and no key. Besides the quantity columns, it has one int column per
            /// family, id_almacen through id_vehiculo, matching the eight families CompletarEsquema
            /// lists.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            /// <summary>
            /// nueva is a bool flag. Like every column here, it may also be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnnueva;
            private global::System.Data.DataColumn columnid_tipo;
            private global::System.Data.DataColumn columnid_dataset;
            private global::System.Data.DataColumn columnid_compuesto;
            /// <summary>
            /// id_fantasma is an unsigned 16-bit value, the only ushort column in this file.
            /// </summary>
            private global::System.Data.DataColumn columnid_fantasma;
            private global::System.Data.DataColumn columnid_ecoinvent;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            /// <summary>
            /// A second unit id beside idu_cantidad, also short.
            /// </summary>
            private global::System.Data.DataColumn columnidu_cantidad2;
            /// <summary>
            /// calidad is an unsigned 32-bit value.
            /// </summary>
            private global::System.Data.DataColumn columncalidad;
            /// <summary>
            /// First of the eight per-family int columns, all of which may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnid_almacen;
            private global::System.Data.DataColumn columnid_combustible;
            private global::System.Data.DataColumn columnid_energia;
            private global::System.Data.DataColumn columnid_materiaprima;
            private global::System.Data.DataColumn columnid_residuo;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columnid_usoterreno;
            private global::System.Data.DataColumn columnid_vehiculo;
            /// <summary>
            /// Raised for every _UPR table, since all eight are built from this class.
            /// </summary>
            public event UPRRowChangeEventHandler UPRRowChanging;
            public event UPRRowChangeEventHandler UPRRowChanged;
            public event UPRRowChangeEventHandler UPRRowDeleting;
            public event UPRRowChangeEventHandler UPRRowDeleted;

            /// <summary>
            /// Starts named UPR. CompletarEsquema renames each instance to its family name plus
            /// _UPR, for example ALMACEN_UPR.
            /// </summary>
            public UPRDataTable() {
                this.TableName = "UPR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies settings without columns. The source must belong to a data set, and InitVars
            /// must follow.
            /// </summary>
            internal UPRDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn nuevaColumn {
                get {
                    return this.columnnueva;
                }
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

            public global::System.Data.DataColumn id_compuestoColumn {
                get {
                    return this.columnid_compuesto;
                }
            }

            public global::System.Data.DataColumn id_fantasmaColumn {
                get {
                    return this.columnid_fantasma;
                }
            }

            public global::System.Data.DataColumn id_ecoinventColumn {
                get {
                    return this.columnid_ecoinvent;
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

            public global::System.Data.DataColumn idu_cantidad2Column {
                get {
                    return this.columnidu_cantidad2;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            /// <summary>
            /// Returns the id_almacen column, ordinal 11, the first of the eight family columns.
            /// </summary>
            public global::System.Data.DataColumn id_almacenColumn {
                get {
                    return this.columnid_almacen;
                }
            }

            public global::System.Data.DataColumn id_combustibleColumn {
                get {
                    return this.columnid_combustible;
                }
            }

            public global::System.Data.DataColumn id_energiaColumn {
                get {
                    return this.columnid_energia;
                }
            }

            public global::System.Data.DataColumn id_materiaprimaColumn {
                get {
                    return this.columnid_materiaprima;
                }
            }

            public global::System.Data.DataColumn id_residuoColumn {
                get {
                    return this.columnid_residuo;
                }
            }

            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
                }
            }

            public global::System.Data.DataColumn id_usoterrenoColumn {
                get {
                    return this.columnid_usoterreno;
                }
            }

            public global::System.Data.DataColumn id_vehiculoColumn {
                get {
                    return this.columnid_vehiculo;
                }
            }

            /// <summary>
            /// Counts rows of this one _UPR table, including those marked Deleted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Position-based access only. With no key there is no FindByid.
            /// </summary>
            public UPRRow this[int index] {
                get {
                    return ((UPRRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Never fails on duplicates, because no column is unique or required.
            /// </summary>
            public void AddUPRRow(UPRRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The copy keeps its family name and gets its nineteen fields rebound by InitVars.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                UPRDataTable cln = ((UPRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps clones typed as UPRDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new UPRDataTable();
            }

            /// <summary>
            /// Binds all nineteen fields by name. A missing family column leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnueva = base.Columns["nueva"];
                this.columnid_tipo = base.Columns["id_tipo"];
                this.columnid_dataset = base.Columns["id_dataset"];
                this.columnid_compuesto = base.Columns["id_compuesto"];
                this.columnid_fantasma = base.Columns["id_fantasma"];
                this.columnid_ecoinvent = base.Columns["id_ecoinvent"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad2 = base.Columns["idu_cantidad2"];
                this.columncalidad = base.Columns["calidad"];
                this.columnid_almacen = base.Columns["id_almacen"];
                this.columnid_combustible = base.Columns["id_combustible"];
                this.columnid_energia = base.Columns["id_energia"];
                this.columnid_materiaprima = base.Columns["id_materiaprima"];
                this.columnid_residuo = base.Columns["id_residuo"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columnid_usoterreno = base.Columns["id_usoterreno"];
                this.columnid_vehiculo = base.Columns["id_vehiculo"];
            }

            /// <summary>
            /// Ordinals are id 0 (ulong), nueva 1 (bool), id_tipo 2 (byte), id_dataset 3 (int),
            /// id_compuesto 4 (uint), id_fantasma 5 (ushort), id_ecoinvent 6 (ulong), cantidad 7
            /// (double), idu_cantidad 8 and idu_cantidad2 9 (short), calidad 10 (uint), and the
            /// eight family columns from 11 to 18 as int.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnueva = new global::System.Data.DataColumn("nueva", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnueva);
                this.columnid_tipo = new global::System.Data.DataColumn("id_tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo);
                this.columnid_dataset = new global::System.Data.DataColumn("id_dataset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dataset);
                this.columnid_compuesto = new global::System.Data.DataColumn("id_compuesto", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_compuesto);
                this.columnid_fantasma = new global::System.Data.DataColumn("id_fantasma", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_fantasma);
                this.columnid_ecoinvent = new global::System.Data.DataColumn("id_ecoinvent", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_ecoinvent);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnidu_cantidad2 = new global::System.Data.DataColumn("idu_cantidad2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad2);
                // calidad is unsigned, so a negative value cannot be stored in it.
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
                this.columnid_almacen = new global::System.Data.DataColumn("id_almacen", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_almacen);
                this.columnid_combustible = new global::System.Data.DataColumn("id_combustible", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_combustible);
                this.columnid_energia = new global::System.Data.DataColumn("id_energia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_energia);
                this.columnid_materiaprima = new global::System.Data.DataColumn("id_materiaprima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materiaprima);
                this.columnid_residuo = new global::System.Data.DataColumn("id_residuo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_residuo);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columnid_usoterreno = new global::System.Data.DataColumn("id_usoterreno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_usoterreno);
                this.columnid_vehiculo = new global::System.Data.DataColumn("id_vehiculo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_vehiculo);
            }

            /// <summary>
            /// A detached row with all nineteen cells DBNull. It can be added without setting any
            /// of them.
            /// </summary>
            public UPRRow NewUPRRow() {
                return ((UPRRow)(this.NewRow()));
            }

            /// <summary>
            /// Factory producing UPRRow for each row of every _UPR table.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UPRRow(builder);
            }

            /// <summary>
            /// Row type reported to DataTable for this table.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(UPRRow);
            }

            /// <summary>
            /// Typed UPRRowChanged handlers run after the base handlers, with the same action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UPRRowChanged != null)) {
                    this.UPRRowChanged(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Throwing here cancels the change in progress.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UPRRowChanging != null)) {
                    this.UPRRowChanging(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row's current values are gone by the time this fires.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UPRRowDeleted != null)) {
                    this.UPRRowDeleted(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Handlers can still read the row here.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UPRRowDeleting != null)) {
                    this.UPRRowDeleting(this, new UPRRowChangeEvent(((UPRRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row immediately, leaving no deletion pending.
            /// </summary>
            public void RemoveUPRRow(UPRRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class UPRRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table reference shared by the nineteen accessors.
            /// </summary>
            private UPRDataTable tableUPR;

            internal UPRRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUPR = ((UPRDataTable)(this.Table));
            }

            /// <summary>
            /// id is nullable here, so test IsidNull before reading it on any row.
            /// </summary>
            public ulong id {
                get {
                    try {
                        return ((ulong)(this[this.tableUPR.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.idColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull nueva throws instead of reading false.
            /// </summary>
            public bool nueva {
                get {
                    try {
                        return ((bool)(this[this.tableUPR.nuevaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'nueva\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.nuevaColumn] = value;
                }
            }

            /// <summary>
            /// byte, so values range from 0 to 255. DBNull throws.
            /// </summary>
            public byte id_tipo {
                get {
                    try {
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

            /// <summary>
            /// Signed int, like id_dataset in COMPUESTO.
            /// </summary>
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

            /// <summary>
            /// Unsigned 32-bit, the same type as id_compuesto in COMPUESTO.
            /// </summary>
            public uint id_compuesto {
                get {
                    try {
                        return ((uint)(this[this.tableUPR.id_compuestoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_compuesto\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_compuestoColumn] = value;
                }
            }

            /// <summary>
            /// Exact unbox to ushort. DBNull throws.
            /// </summary>
            public ushort id_fantasma {
                get {
                    try {
                        return ((ushort)(this[this.tableUPR.id_fantasmaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_fantasma\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_fantasmaColumn] = value;
                }
            }

            /// <summary>
            /// Unsigned 64-bit, the same type as id.
            /// </summary>
            public ulong id_ecoinvent {
                get {
                    try {
                        return ((ulong)(this[this.tableUPR.id_ecoinventColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ecoinvent\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_ecoinventColumn] = value;
                }
            }

            /// <summary>
            /// Raw double. Its units are held in idu_cantidad and idu_cantidad2.
            /// </summary>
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

            /// <summary>
            /// First unit id for cantidad.
            /// </summary>
            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableUPR.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.idu_cantidadColumn] = value;
                }
            }

            /// <summary>
            /// Second unit id. It is read independently of idu_cantidad.
            /// </summary>
            public short idu_cantidad2 {
                get {
                    try {
                        return ((short)(this[this.tableUPR.idu_cantidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad2\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.idu_cantidad2Column] = value;
                }
            }

            /// <summary>
            /// Unsigned 32-bit value, exactly unboxed.
            /// </summary>
            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableUPR.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.calidadColumn] = value;
                }
            }

            /// <summary>
            /// Family column for almacen. It throws when DBNull, so rows that point at another
            /// family must be tested with Isid_almacenNull.
            /// </summary>
            public int id_almacen {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_almacenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_almacen\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_almacenColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull rule for the combustible family column.
            /// </summary>
            public int id_combustible {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_combustibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_combustible\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_combustibleColumn] = value;
                }
            }

            public int id_energia {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_energiaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_energia\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_energiaColumn] = value;
                }
            }

            public int id_materiaprima {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_materiaprimaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materiaprima\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_materiaprimaColumn] = value;
                }
            }

            public int id_residuo {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_residuoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_residuo\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_residuoColumn] = value;
                }
            }

            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_servicioColumn] = value;
                }
            }

            public int id_usoterreno {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_usoterrenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_usoterreno\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_usoterrenoColumn] = value;
                }
            }

            /// <summary>
            /// Last family column, ordinal 18.
            /// </summary>
            public int id_vehiculo {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_vehiculoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_vehiculo\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_vehiculoColumn] = value;
                }
            }

            /// <summary>
            /// Needed because id has no non-null rule in this table.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableUPR.idColumn);
            }

            public void SetidNull() {
                this[this.tableUPR.idColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells an unset nueva from false.
            /// </summary>
            public bool IsnuevaNull() {
                return this.IsNull(this.tableUPR.nuevaColumn);
            }

            public void SetnuevaNull() {
                this[this.tableUPR.nuevaColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipoNull() {
                return this.IsNull(this.tableUPR.id_tipoColumn);
            }

            public void Setid_tipoNull() {
                this[this.tableUPR.id_tipoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_datasetNull() {
                return this.IsNull(this.tableUPR.id_datasetColumn);
            }

            public void Setid_datasetNull() {
                this[this.tableUPR.id_datasetColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_compuestoNull() {
                return this.IsNull(this.tableUPR.id_compuestoColumn);
            }

            public void Setid_compuestoNull() {
                this[this.tableUPR.id_compuestoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_fantasmaNull() {
                return this.IsNull(this.tableUPR.id_fantasmaColumn);
            }

            public void Setid_fantasmaNull() {
                this[this.tableUPR.id_fantasmaColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ecoinventNull() {
                return this.IsNull(this.tableUPR.id_ecoinventColumn);
            }

            public void Setid_ecoinventNull() {
                this[this.tableUPR.id_ecoinventColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableUPR.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableUPR.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableUPR.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableUPR.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad2Null() {
                return this.IsNull(this.tableUPR.idu_cantidad2Column);
            }

            public void Setidu_cantidad2Null() {
                this[this.tableUPR.idu_cantidad2Column] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableUPR.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableUPR.calidadColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The usual check before reading a family column, since most rows may leave several of
            /// them DBNull.
            /// </summary>
            public bool Isid_almacenNull() {
                return this.IsNull(this.tableUPR.id_almacenColumn);
            }

            public void Setid_almacenNull() {
                this[this.tableUPR.id_almacenColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_combustibleNull() {
                return this.IsNull(this.tableUPR.id_combustibleColumn);
            }

            public void Setid_combustibleNull() {
                this[this.tableUPR.id_combustibleColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_energiaNull() {
                return this.IsNull(this.tableUPR.id_energiaColumn);
            }

            public void Setid_energiaNull() {
                this[this.tableUPR.id_energiaColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materiaprimaNull() {
                return this.IsNull(this.tableUPR.id_materiaprimaColumn);
            }

            public void Setid_materiaprimaNull() {
                this[this.tableUPR.id_materiaprimaColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_residuoNull() {
                return this.IsNull(this.tableUPR.id_residuoColumn);
            }

            public void Setid_residuoNull() {
                this[this.tableUPR.id_residuoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tableUPR.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tableUPR.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_usoterrenoNull() {
                return this.IsNull(this.tableUPR.id_usoterrenoColumn);
            }

            public void Setid_usoterrenoNull() {
                this[this.tableUPR.id_usoterrenoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_vehiculoNull() {
                return this.IsNull(this.tableUPR.id_vehiculoColumn);
            }

            /// <summary>
            /// Clears the last family column. It then throws if read until set again.
            /// </summary>
            public void Setid_vehiculoNull() {
                this[this.tableUPR.id_vehiculoColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Argument type for the events of every _UPR table. Row.Table.TableName shows the family.
        /// </summary>
        public class UPRRowChangeEvent : global::System.EventArgs {

            private UPRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Keeps the row and action exactly as the table's override passed them.
            /// </summary>
            public UPRRowChangeEvent(UPRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row is typed as UPRRow, so handlers read its columns without casting.
            /// </summary>
            public UPRRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction that the base event reported.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}
