/*
 * Defines a typed DataSet of five tables: FUENTE_DURACION, COMPUESTO, UPR, ECOINVENT and
 * ECOINVENT_CATEGORIA. The constructor creates and registers them in that order. Each table class
 * caches its DataColumn objects in fields, creates rows of its own typed row class through
 * NewRowFromBuilder, and re-raises row change and delete events in typed form after the base
 * DataTable handling. Each typed row reads and writes columns through those cached fields.
 * Value-type columns throw StrongTypingException when they hold DBNull, while string columns read
 * DBNull as string.Empty. FUENTE_DURACION and ECOINVENT_CATEGORIA make id a non-null primary key
 * searchable with FindByid, whereas COMPUESTO declares no key.
 */
namespace V3 {
    public partial class DataSetFuentes : global::System.Data.DataSet {
        /// <summary>
        /// InitClass fills each table field once, and the matching property returns it unchanged.
        /// So each property always gives the same table object that sits in Tables, and rows added
        /// through either route are the same rows.
        /// </summary>
        private FUENTE_DURACIONDataTable tableFUENTE_DURACION;
        private COMPUESTODataTable tableCOMPUESTO;
        private UPRDataTable tableUPR;
        private ECOINVENTDataTable tableECOINVENT;
        private ECOINVENT_CATEGORIADataTable tableECOINVENT_CATEGORIA;
        /// <summary>
        /// Runs InitClass between BeginInit and EndInit, so all five tables are built in one
        /// initialization pass and are ready when the constructor returns.
        /// </summary>
        public DataSetFuentes() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) hides the table from design-time property grids.
        /// DesignerSerializationVisibility.Content makes designers serialize the table's contents
        /// rather than the reference.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FUENTE_DURACIONDataTable FUENTE_DURACION {
            get {
                return this.tableFUENTE_DURACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMPUESTODataTable COMPUESTO {
            get {
                return this.tableCOMPUESTO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UPRDataTable UPR {
            get {
                return this.tableUPR;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENTDataTable ECOINVENT {
            get {
                return this.tableECOINVENT;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENT_CATEGORIADataTable ECOINVENT_CATEGORIA {
            get {
                return this.tableECOINVENT_CATEGORIA;
            }
        }

        private void InitClass() {
            this.DataSetName = "DataSetFuentes";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetFuentes.xsd";
            // With EnforceConstraints on, the unique key on id is checked as rows are added or
            // changed. A duplicate id in FUENTE_DURACION or ECOINVENT_CATEGORIA therefore raises a
            // ConstraintException.
            this.EnforceConstraints = true;
            // Tables are added in this order, FUENTE_DURACION first and ECOINVENT_CATEGORIA last.
            // That order is what code reading Tables by index will see.
            this.tableFUENTE_DURACION = new FUENTE_DURACIONDataTable();
            base.Tables.Add(this.tableFUENTE_DURACION);
            this.tableCOMPUESTO = new COMPUESTODataTable();
            base.Tables.Add(this.tableCOMPUESTO);
            this.tableUPR = new UPRDataTable();
            base.Tables.Add(this.tableUPR);
            this.tableECOINVENT = new ECOINVENTDataTable();
            base.Tables.Add(this.tableECOINVENT);
            this.tableECOINVENT_CATEGORIA = new ECOINVENT_CATEGORIADataTable();
            base.Tables.Add(this.tableECOINVENT_CATEGORIA);
        }

        /// <summary>
        /// Each table gets its own handler type, so subscribers receive the row already typed
        /// instead of casting DataRowChangeEventArgs.Row themselves.
        /// </summary>
        public delegate void FUENTE_DURACIONRowChangeEventHandler(object sender, FUENTE_DURACIONRowChangeEvent e);

        public delegate void COMPUESTORowChangeEventHandler(object sender, COMPUESTORowChangeEvent e);

        public delegate void UPRRowChangeEventHandler(object sender, UPRRowChangeEvent e);

        public delegate void ECOINVENTRowChangeEventHandler(object sender, ECOINVENTRowChangeEvent e);

        public delegate void ECOINVENT_CATEGORIARowChangeEventHandler(object sender, ECOINVENT_CATEGORIARowChangeEvent e);

        public partial class FUENTE_DURACIONDataTable : global::System.Data.TypedTableBase<FUENTE_DURACIONRow> {

            /// <summary>
            /// InitClass sets these column fields in a new table, and InitVars resets them in a
            /// clone. Every typed row property and every Is...Null and Set...Null method goes
            /// through them.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columncategoria;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columnidu_para;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columndqr;
            /// <summary>
            /// The four typed events are raised by the OnRow overrides below, each one after the
            /// matching untyped DataTable event.
            /// </summary>
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowChanging;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowChanged;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowDeleting;
            public event FUENTE_DURACIONRowChangeEventHandler FUENTE_DURACIONRowDeleted;

            /// <summary>
            /// Names the table FUENTE_DURACION, then creates its nine columns and the key on id
            /// inside a BeginInit and EndInit pair.
            /// </summary>
            public FUENTE_DURACIONDataTable() {
                this.TableName = "FUENTE_DURACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Takes settings from another table but not its columns or rows. CaseSensitive, Locale
            /// and Namespace are copied only where they differ from the source's DataSet. For
            /// example, a source with CaseSensitive true inside a DataSet with CaseSensitive false
            /// keeps true here; when both are false, nothing is set. The source must belong to a
            /// DataSet, since table.DataSet is dereferenced.
            /// </summary>
            internal FUENTE_DURACIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two culture objects with the
                // same name count as equal and no Locale is assigned.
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
            /// These getters expose the cached column objects, so callers can index rows or test
            /// for DBNull without naming columns by string.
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

            public global::System.Data.DataColumn categoriaColumn {
                get {
                    return this.columncategoria;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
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

            /// <summary>
            /// Count reads Rows.Count, which still includes rows in the Deleted state until their
            /// changes are accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast succeeds for every row because NewRowFromBuilder makes all rows of this
            /// table FUENTE_DURACIONRow. An index outside 0 to Count-1 throws from Rows.
            /// </summary>
            public FUENTE_DURACIONRow this[int index] {
                get {
                    return ((FUENTE_DURACIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must have been created by this table, for example with
            /// NewFUENTE_DURACIONRow. The id key is checked at the moment it is added.
            /// </summary>
            public void AddFUENTE_DURACIONRow(FUENTE_DURACIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a row from values given in InitClass column order: id, tipo, categoria,
            /// nombre, descripcion, fuente, idu_para, idu_duracion, dqr. For example,
            /// AddFUENTE_DURACIONRow(12, 1, "c", "n", "d", "f", 3, 4, 0.5) adds a row whose id is
            /// 12 and whose dqr is 0.5. A repeated id makes Rows.Add throw, and the row is not
            /// added.
            /// </summary>
            public FUENTE_DURACIONRow AddFUENTE_DURACIONRow(int id, byte tipo, string categoria, string nombre, string descripcion, string fuente, short idu_para, short idu_duracion, double dqr) {
                FUENTE_DURACIONRow rowFUENTE_DURACIONRow = ((FUENTE_DURACIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        id,
                        tipo,
                        categoria,
                        nombre,
                        descripcion,
                        fuente,
                        idu_para,
                        idu_duracion,
                        dqr};
                // ItemArray assigns by position. Reordering columns in InitClass without
                // reordering this array would put values in the wrong columns or fail on type
                // conversion.
                rowFUENTE_DURACIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFUENTE_DURACIONRow);
                return rowFUENTE_DURACIONRow;
            }

            /// <summary>
            /// Searches through the primary key that Constraint1 sets on id and returns null when
            /// no row has that id.
            /// </summary>
            public FUENTE_DURACIONRow FindByid(int id) {
                return ((FUENTE_DURACIONRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and copies the schema without any
            /// rows. InitVars then rebinds the nine column fields by name to the copy's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                FUENTE_DURACIONDataTable cln = ((FUENTE_DURACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base DataTable create copies of this table, as Clone does, as
            /// FUENTE_DURACIONDataTable instead of a plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new FUENTE_DURACIONDataTable();
            }

            /// <summary>
            /// Each field is looked up by column name, and a missing name leaves the field null.
            /// These names must match those given in InitClass.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntipo = base.Columns["tipo"];
                this.columncategoria = base.Columns["categoria"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnfuente = base.Columns["fuente"];
                this.columnidu_para = base.Columns["idu_para"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columndqr = base.Columns["dqr"];
            }

            /// <summary>
            /// Column types decide which values each column accepts. tipo is a byte (0 to 255),
            /// idu_para and idu_duracion are short, and dqr is double. A value that cannot be
            /// converted to the column type is rejected when assigned.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columnidu_para = new global::System.Data.DataColumn("idu_para", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_para);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columndqr = new global::System.Data.DataColumn("dqr", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndqr);
                // The true argument makes Constraint1 the primary key on id, which is what
                // FindByid relies on through Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // Only id is non-null and unique. The other eight columns accept DBNull, which is
                // why the row class has Is...Null and Set...Null methods for them but not for id.
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public FUENTE_DURACIONRow NewFUENTE_DURACIONRow() {
                return ((FUENTE_DURACIONRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this for each row it creates. That is why NewRow, the indexer and
            /// the event overrides can all cast to FUENTE_DURACIONRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FUENTE_DURACIONRow(builder);
            }

            /// <summary>
            /// Reports FUENTE_DURACIONRow as the row type the base DataTable uses when it builds
            /// typed row arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(FUENTE_DURACIONRow);
            }

            /// <summary>
            /// Each override lets the base class raise the untyped event first. It then raises the
            /// typed event only when handlers are attached, passing the row cast to
            /// FUENTE_DURACIONRow and the original action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FUENTE_DURACIONRowChanged != null)) {
                    this.FUENTE_DURACIONRowChanged(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// RowChanging is raised before the change is applied, so handlers see the row as it is
            /// being proposed.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FUENTE_DURACIONRowChanging != null)) {
                    this.FUENTE_DURACIONRowChanging(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FUENTE_DURACIONRowDeleted != null)) {
                    this.FUENTE_DURACIONRowDeleted(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FUENTE_DURACIONRowDeleting != null)) {
                    this.FUENTE_DURACIONRowDeleting(this, new FUENTE_DURACIONRowChangeEvent(((FUENTE_DURACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove detaches the row at once instead of leaving it marked Deleted, so Count
            /// drops immediately.
            /// </summary>
            public void RemoveFUENTE_DURACIONRow(FUENTE_DURACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FUENTE_DURACIONRow : global::System.Data.DataRow {

            /// <summary>
            /// Caches the owning table once at construction, so every property reaches the column
            /// fields without recasting Table.
            /// </summary>
            private FUENTE_DURACIONDataTable tableFUENTE_DURACION;

            internal FUENTE_DURACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFUENTE_DURACION = ((FUENTE_DURACIONDataTable)(this.Table));
            }

            /// <summary>
            /// id is never DBNull in an added row. A detached row whose id has not been set still
            /// fails the cast, and that InvalidCastException is rethrown as StrongTypingException.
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
            /// tipo may hold DBNull, and reading it then throws StrongTypingException. Check
            /// IstipoNull before reading.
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
            /// A DBNull categoria reads as string.Empty. Only IscategoriaNull tells a missing value
            /// from an empty string.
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

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFUENTE_DURACION.nombreColumn]));
                    }
                }
                set {
                    this[this.tableFUENTE_DURACION.nombreColumn] = value;
                }
            }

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
            /// fuente follows the same rule as the other string columns: DBNull becomes
            /// string.Empty on read, and IsfuenteNull detects it.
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
            /// idu_para and idu_duracion are short columns. Reading either while it holds DBNull
            /// throws StrongTypingException rather than returning 0.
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
            /// dqr is a double. A DBNull dqr throws on read instead of yielding 0 or NaN, so test
            /// IsdqrNull first.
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
            /// IsNull with the cached column avoids a name lookup. It returns true for DBNull, the
            /// value the Set...Null methods store.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableFUENTE_DURACION.tipoColumn);
            }

            /// <summary>
            /// Stores DBNull in tipo. After this, IstipoNull returns true and the tipo getter
            /// throws until a value is assigned again.
            /// </summary>
            public void SettipoNull() {
                this[this.tableFUENTE_DURACION.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IscategoriaNull() {
                return this.IsNull(this.tableFUENTE_DURACION.categoriaColumn);
            }

            public void SetcategoriaNull() {
                this[this.tableFUENTE_DURACION.categoriaColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableFUENTE_DURACION.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableFUENTE_DURACION.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableFUENTE_DURACION.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableFUENTE_DURACION.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableFUENTE_DURACION.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableFUENTE_DURACION.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_paraNull() {
                return this.IsNull(this.tableFUENTE_DURACION.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableFUENTE_DURACION.idu_paraColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableFUENTE_DURACION.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableFUENTE_DURACION.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IsdqrNull() {
                return this.IsNull(this.tableFUENTE_DURACION.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableFUENTE_DURACION.dqrColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries the typed row and its DataRowAction, both fixed at construction and exposed
        /// read-only to handlers of the four FUENTE_DURACION events.
        /// </summary>
        public class FUENTE_DURACIONRowChangeEvent : global::System.EventArgs {

            private FUENTE_DURACIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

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

        public partial class COMPUESTODataTable : global::System.Data.TypedTableBase<COMPUESTORow> {

            /// <summary>
            /// COMPUESTO has five columns: three int, one double and one short, all of them
            /// nullable.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_dataset;
            private global::System.Data.DataColumn columnid_compuesto;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            public event COMPUESTORowChangeEventHandler COMPUESTORowChanging;
            public event COMPUESTORowChangeEventHandler COMPUESTORowChanged;
            public event COMPUESTORowChangeEventHandler COMPUESTORowDeleting;
            public event COMPUESTORowChangeEventHandler COMPUESTORowDeleted;

            /// <summary>
            /// Names the table COMPUESTO and builds its columns inside a BeginInit and EndInit
            /// pair. No key is created here.
            /// </summary>
            public COMPUESTODataTable() {
                this.TableName = "COMPUESTO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table-level settings, not columns or rows. CaseSensitive, Locale and
            /// Namespace are copied only where they differ from the source's DataSet, and the
            /// source must belong to a DataSet.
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMPUESTORow this[int index] {
                get {
                    return ((COMPUESTORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from this table. With no unique constraint, any row is accepted
            /// whatever its id.
            /// </summary>
            public void AddCOMPUESTORow(COMPUESTORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Values are taken in column order: id, id_dataset, id_compuesto, cantidad,
            /// idu_cantidad. For example, AddCOMPUESTORow(5, 2, 9, 1.5, 3) yields a row with id 5,
            /// id_dataset 2, id_compuesto 9, cantidad 1.5 and idu_cantidad 3. Calling it twice with
            /// id 5 adds two rows, since nothing makes id unique.
            /// </summary>
            public COMPUESTORow AddCOMPUESTORow(int id, int id_dataset, int id_compuesto, double cantidad, short idu_cantidad) {
                COMPUESTORow rowCOMPUESTORow = ((COMPUESTORow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        id,
                        id_dataset,
                        id_compuesto,
                        cantidad,
                        idu_cantidad};
                // Assignment is positional, so this array must keep the same order as the columns
                // added in InitClass.
                rowCOMPUESTORow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCOMPUESTORow);
                return rowCOMPUESTORow;
            }

            /// <summary>
            /// The copy is built through CreateInstance with schema only. InitVars then rebinds its
            /// five column fields by name.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                COMPUESTODataTable cln = ((COMPUESTODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMPUESTODataTable();
            }

            /// <summary>
            /// Looks each column up by the name used in InitClass, and an unmatched name leaves the
            /// field null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_dataset = base.Columns["id_dataset"];
                this.columnid_compuesto = base.Columns["id_compuesto"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
            }

            /// <summary>
            /// Unlike FUENTE_DURACION, no constraint is added here, so the table has no primary
            /// key. Rows.Find would throw MissingPrimaryKeyException, ids may repeat, and every
            /// column accepts DBNull.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_dataset = new global::System.Data.DataColumn("id_dataset", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dataset);
                this.columnid_compuesto = new global::System.Data.DataColumn("id_compuesto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_compuesto);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
            }

            /// <summary>
            /// Returns a detached COMPUESTORow whose columns are DBNull until assigned. It becomes
            /// part of the table only after AddCOMPUESTORow.
            /// </summary>
            public COMPUESTORow NewCOMPUESTORow() {
                return ((COMPUESTORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMPUESTORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMPUESTORow);
            }

            /// <summary>
            /// The base handler raises the untyped event first. The typed COMPUESTO event follows
            /// only when subscribers exist, with the row cast to COMPUESTORow.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMPUESTORowChanged != null)) {
                    this.COMPUESTORowChanged(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMPUESTORowChanging != null)) {
                    this.COMPUESTORowChanging(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMPUESTORowDeleted != null)) {
                    this.COMPUESTORowDeleted(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMPUESTORowDeleting != null)) {
                    this.COMPUESTORowDeleting(this, new COMPUESTORowChangeEvent(((COMPUESTORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from Rows at once rather than marking it Deleted.
            /// </summary>
            public void RemoveCOMPUESTORow(COMPUESTORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMPUESTORow : global::System.Data.DataRow {

            private COMPUESTODataTable tableCOMPUESTO;

            internal COMPUESTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMPUESTO = ((COMPUESTODataTable)(this.Table));
            }

            /// <summary>
            /// Because id may be DBNull in this table, this getter can throw StrongTypingException
            /// even for rows already added. IsidNull guards against that.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMPUESTO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMPUESTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPUESTO.idColumn] = value;
                }
            }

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

            public int id_compuesto {
                get {
                    try {
                        return ((int)(this[this.tableCOMPUESTO.id_compuestoColumn]));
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
            /// cantidad is a double, and idu_cantidad is a short. Both throw StrongTypingException
            /// on read while they hold DBNull.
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
            /// This table alone among those here offers IsidNull and SetidNull, since its id column
            /// carries no non-null rule.
            /// </summary>
            public bool IsidNull() {
                return this.IsNull(this.tableCOMPUESTO.idColumn);
            }

            public void SetidNull() {
                this[this.tableCOMPUESTO.idColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_datasetNull() {
                return this.IsNull(this.tableCOMPUESTO.id_datasetColumn);
            }

            public void Setid_datasetNull() {
                this[this.tableCOMPUESTO.id_datasetColumn] = global::System.Convert.DBNull;
            }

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

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableCOMPUESTO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableCOMPUESTO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Holds the typed COMPUESTO row and the action from the underlying DataTable event, set
        /// once and read-only afterwards.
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
            /// UPR has eight column fields, which InitVars rebinds by name. The typed UPRRow
            /// properties read them.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_dataset;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid_tipo;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnidu_cantidad2;
            private global::System.Data.DataColumn columncalidad;
            public event UPRRowChangeEventHandler UPRRowChanging;
            public event UPRRowChangeEventHandler UPRRowChanged;
            public event UPRRowChangeEventHandler UPRRowDeleting;
            public event UPRRowChangeEventHandler UPRRowDeleted;

            /// <summary>
            /// Names the table UPR and calls InitClass between BeginInit and EndInit, so its schema
            /// is built in one initialization pass.
            /// </summary>
            public UPRDataTable() {
                this.TableName = "UPR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from another table and takes CaseSensitive, Locale and
            /// Namespace only where they differ from its DataSet. Columns and rows are not copied.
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

            public global::System.Data.DataColumn id_datasetColumn {
                get {
                    return this.columnid_dataset;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn id_tipoColumn {
                get {
                    return this.columnid_tipo;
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
            /// Count mirrors Rows.Count, so rows marked Deleted but not yet accepted are still
            /// counted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the given position to UPRRow. Positions outside 0 to Count-1 throw
            /// from Rows.
            /// </summary>
            public UPRRow this[int index] {
                get {
                    return ((UPRRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row created by this table. Adding a row that belongs to another table throws.
            /// </summary>
            public void AddUPRRow(UPRRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// After base.Clone copies the schema, InitVars points the eight column fields at the
            /// copy's own columns, so typed access on the copy uses its columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                UPRDataTable cln = ((UPRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UPRDataTable();
            }

            /// <summary>
            /// Every lookup uses the exact column name, so a renamed column leaves its field null
            /// and breaks the matching UPRRow property.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_dataset = base.Columns["id_dataset"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid_tipo = base.Columns["id_tipo"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad2 = base.Columns["idu_cantidad2"];
                this.columncalidad = base.Columns["calidad"];
            }

        }

        public partial class UPRRow : global::System.Data.DataRow {

            private UPRDataTable tableUPR;

            internal UPRRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Keeps the owning UPRDataTable so each property can reach its column through the
                // cached fields.
                this.tableUPR = ((UPRDataTable)(this.Table));
            }

            /// <summary>
            /// UPRRow has no IsidNull. A DBNull id still surfaces as StrongTypingException from
            /// this getter.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableUPR.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.idColumn] = value;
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

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableUPR.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_elementoColumn] = value;
                }
            }

            /// <summary>
            /// id_tipo is a short, unlike the int id columns. A DBNull value throws on read, and
            /// Isid_tipoNull checks for it.
            /// </summary>
            public short id_tipo {
                get {
                    try {
                        return ((short)(this[this.tableUPR.id_tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo\' in table \'UPR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPR.id_tipoColumn] = value;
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
            /// idu_cantidad2 is a second short beside idu_cantidad. Each has its own null test and
            /// neither defaults to 0.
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
            /// calidad is an int. Reading it while DBNull throws StrongTypingException, so check
            /// IscalidadNull first.
            /// </summary>
            public int calidad {
                get {
                    try {
                        return ((int)(this[this.tableUPR.calidadColumn]));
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
            /// Returns true when id_dataset holds DBNull. Setid_datasetNull stores exactly that
            /// value.
            /// </summary>
            public bool Isid_datasetNull() {
                return this.IsNull(this.tableUPR.id_datasetColumn);
            }

            public void Setid_datasetNull() {
                this[this.tableUPR.id_datasetColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableUPR.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableUPR.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipoNull() {
                return this.IsNull(this.tableUPR.id_tipoColumn);
            }

            public void Setid_tipoNull() {
                this[this.tableUPR.id_tipoColumn] = global::System.Convert.DBNull;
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

        }

        /// <summary>
        /// Event data for the UPR row events: the typed row and its DataRowAction, both read-only.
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

        public partial class ECOINVENTRow : global::System.Data.DataRow {

            /// <summary>
            /// Holds the ECOINVENTDataTable that owns the row, cast once from Table in the
            /// constructor. Every ECOINVENTRow property uses that table's column fields.
            /// </summary>
            private ECOINVENTDataTable tableECOINVENT;

            internal ECOINVENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableECOINVENT = ((ECOINVENTDataTable)(this.Table));
            }

            /// <summary>
            /// id throws StrongTypingException if it holds DBNull. No IsidNull is offered for this
            /// row type.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idColumn] = value;
                }
            }

            /// <summary>
            /// tipo is a byte. While it is DBNull, reading it throws, so test IstipoNull first.
            /// </summary>
            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableECOINVENT.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.tipoColumn] = value;
                }
            }

            /// <summary>
            /// id_categoria is an int that may be DBNull. Isid_categoriaNull distinguishes that
            /// case, since the getter throws instead of returning 0.
            /// </summary>
            public int id_categoria {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.id_categoriaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_categoria\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.id_categoriaColumn] = value;
                }
            }

            /// <summary>
            /// nombre and descripcion return string.Empty for DBNull, so an empty result does not
            /// prove a value was stored.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.nombreColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.descripcionColumn] = value;
                }
            }

            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.fuenteColumn] = value;
                }
            }

            /// <summary>
            /// ubicacion follows the same DBNull-to-string.Empty rule; IsubicacionNull tells the
            /// two cases apart.
            /// </summary>
            public string ubicacion {
                get {
                    if (this.IsubicacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.ubicacionColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.ubicacionColumn] = value;
                }
            }

            /// <summary>
            /// producto_referencia returns string.Empty when DBNull. Isproducto_referenciaNull
            /// reports whether the column is actually unset.
            /// </summary>
            public string producto_referencia {
                get {
                    if (this.Isproducto_referenciaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.producto_referenciaColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.producto_referenciaColumn] = value;
                }
            }

            /// <summary>
            /// idu_para and idu_para2 are separate short columns, each nullable with its own
            /// Is...Null method. Reading a DBNull one throws.
            /// </summary>
            public short idu_para {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_paraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_paraColumn] = value;
                }
            }

            public short idu_para2 {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_para2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_para2\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_para2Column] = value;
                }
            }

            /// <summary>
            /// valor_referencia is a double. A DBNull value throws StrongTypingException on read
            /// instead of returning 0.
            /// </summary>
            public double valor_referencia {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.valor_referenciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'valor_referencia\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.valor_referenciaColumn] = value;
                }
            }

            /// <summary>
            /// dqr, like valor_referencia, is a nullable double guarded by IsdqrNull.
            /// </summary>
            public double dqr {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.dqrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dqr\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.dqrColumn] = value;
                }
            }

            /// <summary>
            /// Each Is...Null method tests one column through the cached column object. The
            /// Set...Null methods below store DBNull into the same columns.
            /// </summary>
            public bool IstipoNull() {
                return this.IsNull(this.tableECOINVENT.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableECOINVENT.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_categoriaNull() {
                return this.IsNull(this.tableECOINVENT.id_categoriaColumn);
            }

            public void Setid_categoriaNull() {
                this[this.tableECOINVENT.id_categoriaColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableECOINVENT.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableECOINVENT.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableECOINVENT.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableECOINVENT.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableECOINVENT.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableECOINVENT.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool IsubicacionNull() {
                return this.IsNull(this.tableECOINVENT.ubicacionColumn);
            }

            public void SetubicacionNull() {
                this[this.tableECOINVENT.ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isproducto_referenciaNull() {
                return this.IsNull(this.tableECOINVENT.producto_referenciaColumn);
            }

            public void Setproducto_referenciaNull() {
                this[this.tableECOINVENT.producto_referenciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_paraNull() {
                return this.IsNull(this.tableECOINVENT.idu_paraColumn);
            }

            public void Setidu_paraNull() {
                this[this.tableECOINVENT.idu_paraColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_para2Null() {
                return this.IsNull(this.tableECOINVENT.idu_para2Column);
            }

            public void Setidu_para2Null() {
                this[this.tableECOINVENT.idu_para2Column] = global::System.Convert.DBNull;
            }

            public bool Isvalor_referenciaNull() {
                return this.IsNull(this.tableECOINVENT.valor_referenciaColumn);
            }

            public void Setvalor_referenciaNull() {
                this[this.tableECOINVENT.valor_referenciaColumn] = global::System.Convert.DBNull;
            }

            public bool IsdqrNull() {
                return this.IsNull(this.tableECOINVENT.dqrColumn);
            }

            public void SetdqrNull() {
                this[this.tableECOINVENT.dqrColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries the typed ECOINVENT row and the DataRowAction from the underlying event,
        /// read-only after construction.
        /// </summary>
        public class ECOINVENTRowChangeEvent : global::System.EventArgs {

            private ECOINVENTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ECOINVENTRowChangeEvent(ECOINVENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ECOINVENTRow Row {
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

        public partial class ECOINVENT_CATEGORIADataTable {

            /// <summary>
            /// These typed events are raised by the OnRow overrides below, after the base DataTable
            /// handling of the same change.
            /// </summary>
            public event ECOINVENT_CATEGORIARowChangeEventHandler ECOINVENT_CATEGORIARowChanging;
            public event ECOINVENT_CATEGORIARowChangeEventHandler ECOINVENT_CATEGORIARowChanged;
            public event ECOINVENT_CATEGORIARowChangeEventHandler ECOINVENT_CATEGORIARowDeleting;
            public event ECOINVENT_CATEGORIARowChangeEventHandler ECOINVENT_CATEGORIARowDeleted;
            /// <summary>
            /// The three column getters return the fields that InitClass sets in a new table and
            /// InitVars rebinds in a clone.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_padreColumn {
                get {
                    return this.columnid_padre;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            /// <summary>
            /// Count equals Rows.Count, so it includes rows marked Deleted that have not been
            /// accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ECOINVENT_CATEGORIARow this[int index] {
                get {
                    return ((ECOINVENT_CATEGORIARow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row created by this table. A duplicate id is rejected by the key that
            /// InitClass sets on id.
            /// </summary>
            public void AddECOINVENT_CATEGORIARow(ECOINVENT_CATEGORIARow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find uses the primary key on id and returns null when no category has that id.
            /// </summary>
            public ECOINVENT_CATEGORIARow FindByid(int id) {
                return ((ECOINVENT_CATEGORIARow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// base.Clone creates the copy through CreateInstance with schema but no rows. InitVars
            /// then rebinds id, id_padre and nombre to the copy's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                ECOINVENT_CATEGORIADataTable cln = ((ECOINVENT_CATEGORIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ECOINVENT_CATEGORIADataTable();
            }

            /// <summary>
            /// Looks up the three columns by the names InitClass gives them. A mismatch leaves a
            /// field null.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_padre = base.Columns["id_padre"];
                this.columnnombre = base.Columns["nombre"];
            }

            /// <summary>
            /// Adds id, id_padre and nombre, then makes id the primary key. Only id is non-null and
            /// unique; id_padre and nombre may hold DBNull.
            /// </summary>
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_padre = new global::System.Data.DataColumn("id_padre", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_padre);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                // The true argument makes Constraint1 the primary key, which FindByid needs for
                // Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public ECOINVENT_CATEGORIARow NewECOINVENT_CATEGORIARow() {
                return ((ECOINVENT_CATEGORIARow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row this table creates an ECOINVENT_CATEGORIARow, so the casts in the
            /// indexer, NewECOINVENT_CATEGORIARow and the events succeed.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ECOINVENT_CATEGORIARow(builder);
            }

            /// <summary>
            /// Names ECOINVENT_CATEGORIARow as the row type the base DataTable uses for typed row
            /// arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ECOINVENT_CATEGORIARow);
            }

            /// <summary>
            /// After the base handling, the typed event is raised only if handlers are attached,
            /// with the row cast to ECOINVENT_CATEGORIARow.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ECOINVENT_CATEGORIARowChanged != null)) {
                    this.ECOINVENT_CATEGORIARowChanged(this, new ECOINVENT_CATEGORIARowChangeEvent(((ECOINVENT_CATEGORIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ECOINVENT_CATEGORIARowChanging != null)) {
                    this.ECOINVENT_CATEGORIARowChanging(this, new ECOINVENT_CATEGORIARowChangeEvent(((ECOINVENT_CATEGORIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ECOINVENT_CATEGORIARowDeleted != null)) {
                    this.ECOINVENT_CATEGORIARowDeleted(this, new ECOINVENT_CATEGORIARowChangeEvent(((ECOINVENT_CATEGORIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ECOINVENT_CATEGORIARowDeleting != null)) {
                    this.ECOINVENT_CATEGORIARowDeleting(this, new ECOINVENT_CATEGORIARowChangeEvent(((ECOINVENT_CATEGORIARow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove drops the row from the collection at once rather than leaving it marked
            /// Deleted.
            /// </summary>
            public void RemoveECOINVENT_CATEGORIARow(ECOINVENT_CATEGORIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ECOINVENT_CATEGORIARow : global::System.Data.DataRow {

            private ECOINVENT_CATEGORIADataTable tableECOINVENT_CATEGORIA;

            internal ECOINVENT_CATEGORIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning table so the three properties reach its column fields
                // directly.
                this.tableECOINVENT_CATEGORIA = ((ECOINVENT_CATEGORIADataTable)(this.Table));
            }

            /// <summary>
            /// With the key on id, an added row always has an id. Reading it on a detached row
            /// before assignment still throws StrongTypingException.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT_CATEGORIA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ECOINVENT_CATEGORIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT_CATEGORIA.idColumn] = value;
                }
            }

            /// <summary>
            /// id_padre is an int that may be DBNull. Reading it then throws StrongTypingException,
            /// so use Isid_padreNull first.
            /// </summary>
            public int id_padre {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT_CATEGORIA.id_padreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_padre\' in table \'ECOINVENT_CATEGORIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT_CATEGORIA.id_padreColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull nombre reads as string.Empty. IsnombreNull tells that apart from a stored
            /// empty string.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT_CATEGORIA.nombreColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT_CATEGORIA.nombreColumn] = value;
                }
            }

            /// <summary>
            /// Returns true when id_padre holds DBNull. Setid_padreNull stores that value.
            /// </summary>
            public bool Isid_padreNull() {
                return this.IsNull(this.tableECOINVENT_CATEGORIA.id_padreColumn);
            }

            public void Setid_padreNull() {
                this[this.tableECOINVENT_CATEGORIA.id_padreColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableECOINVENT_CATEGORIA.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableECOINVENT_CATEGORIA.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        public class ECOINVENT_CATEGORIARowChangeEvent : global::System.EventArgs {

            private ECOINVENT_CATEGORIARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the typed row and the action once. Handlers of the four ECOINVENT_CATEGORIA
            /// events read them through Row and Action.
            /// </summary>
            public ECOINVENT_CATEGORIARowChangeEvent(ECOINVENT_CATEGORIARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ECOINVENT_CATEGORIARow Row {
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
