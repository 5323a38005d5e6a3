/*
 * Typed ADO.NET DataSet with two tables: UNIDAD holds units, each with a short id, a name and
 * eleven boolean flags, and CONVERSIONUNIDADES holds pairs of unit ids with a double equivalence.
 * The DataSet constructor creates both tables, and each table builds its own columns and key in
 * its InitClass, keeping typed references to its columns. InitVars re-reads those references after
 * Clone. Typed row classes read cells through the cached column references and turn a failed cast
 * of a DBNull cell into StrongTypingException. Each table re-raises the ADO.NET row events as
 * typed events carrying its own row class.
 */
namespace UNIDADES3031 {
    internal partial class DataSetUnidades : global::System.Data.DataSet {
        private UNIDADDataTable tableUNIDAD;
        private CONVERSIONUNIDADESDataTable tableCONVERSIONUNIDADES;
        public DataSetUnidades() {
            // BeginInit and EndInit come from ISupportInitialize. They bracket the schema setup so
            // the DataSet finishes its initialization only once both tables have been added.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        private void InitClass() {
            this.DataSetName = "DataSetUnidades";
            this.Prefix = "";
            // Namespace becomes the XML namespace used by WriteXml, ReadXml and the generated
            // schema. XML written under another namespace does not map onto these tables when read
            // back.
            this.Namespace = "http://tempuri.org/DataSetUnidades.xsd";
            // With EnforceConstraints on, the primary keys below are checked as each row is added
            // or changed. A duplicate unit id therefore throws ConstraintException at once rather
            // than being accepted and failing later.
            this.EnforceConstraints = true;
            // The fields keep the typed instances so the UNIDAD and CONVERSIONUNIDADES properties
            // need no lookup or cast. They stay valid because the tables are created here and are
            // never replaced in this code.
            this.tableUNIDAD = new UNIDADDataTable();
            base.Tables.Add(this.tableUNIDAD);
            this.tableCONVERSIONUNIDADES = new CONVERSIONUNIDADESDataTable();
            base.Tables.Add(this.tableCONVERSIONUNIDADES);
        }

        /// <summary>
        /// Browsable(false) hides the table from the designer's property grid.
        /// DesignerSerializationVisibility.Content tells the designer to serialize the table's
        /// contents instead of the property reference.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UNIDADDataTable UNIDAD {
            get {
                return this.tableUNIDAD;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CONVERSIONUNIDADESDataTable CONVERSIONUNIDADES {
            get {
                return this.tableCONVERSIONUNIDADES;
            }
        }

        /// <summary>
        /// The signatures used by the typed row events of UNIDADDataTable and
        /// CONVERSIONUNIDADESDataTable. Handlers receive the raising table as sender.
        /// </summary>
        public delegate void UNIDADRowChangeEventHandler(object sender, UNIDADRowChangeEvent e);

        public delegate void CONVERSIONUNIDADESRowChangeEventHandler(object sender, CONVERSIONUNIDADESRowChangeEvent e);

        public partial class UNIDADDataTable : global::System.Data.TypedTableBase<UNIDADRow> {

            /// <summary>
            /// Column references set by InitClass when the table is built, and rebound by name in
            /// InitVars after a Clone. Every typed accessor in UNIDADRow reads and writes cells
            /// through them.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnreferencia;
            private global::System.Data.DataColumn columnmasa;
            private global::System.Data.DataColumn columnvolumen;
            private global::System.Data.DataColumn columnsuperficie;
            private global::System.Data.DataColumn columndistancia;
            private global::System.Data.DataColumn columnenergia;
            private global::System.Data.DataColumn columntiempo;
            private global::System.Data.DataColumn columnpotencia;
            private global::System.Data.DataColumn columnradiactividad;
            private global::System.Data.DataColumn columncoste;
            /// <summary>
            /// The four typed events are raised from the OnRow* overrides below, each after the
            /// base class has raised the matching untyped DataTable event.
            /// </summary>
            public event UNIDADRowChangeEventHandler UNIDADRowChanging;
            public event UNIDADRowChangeEventHandler UNIDADRowChanged;
            public event UNIDADRowChangeEventHandler UNIDADRowDeleting;
            public event UNIDADRowChangeEventHandler UNIDADRowDeleted;

            /// <summary>
            /// The public constructor used directly and by CreateInstance. The table name is set
            /// before InitClass, so the schema is built under the name "UNIDAD".
            /// </summary>
            public UNIDADDataTable() {
                this.TableName = "UNIDAD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table-level settings from an untyped table and never calls InitClass, so
            /// no columns exist and the column fields stay null until columns are added and
            /// InitVars runs. table.DataSet is dereferenced, so a table that is not in a DataSet
            /// throws NullReferenceException.
            /// </summary>
            internal UNIDADDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // source DataSet's own values. Otherwise they are left to follow the DataSet this
                // table later joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name strings. For example, "es-ES" against
                // "es-ES" counts as equal, so the locale is not copied.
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
            /// Each column property returns the cached field. On a table built by the internal
            /// constructor the field is null until InitVars has run.
            /// </summary>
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

            public global::System.Data.DataColumn referenciaColumn {
                get {
                    return this.columnreferencia;
                }
            }

            public global::System.Data.DataColumn masaColumn {
                get {
                    return this.columnmasa;
                }
            }

            public global::System.Data.DataColumn volumenColumn {
                get {
                    return this.columnvolumen;
                }
            }

            public global::System.Data.DataColumn superficieColumn {
                get {
                    return this.columnsuperficie;
                }
            }

            public global::System.Data.DataColumn distanciaColumn {
                get {
                    return this.columndistancia;
                }
            }

            public global::System.Data.DataColumn energiaColumn {
                get {
                    return this.columnenergia;
                }
            }

            public global::System.Data.DataColumn tiempoColumn {
                get {
                    return this.columntiempo;
                }
            }

            public global::System.Data.DataColumn potenciaColumn {
                get {
                    return this.columnpotencia;
                }
            }

            public global::System.Data.DataColumn radiactividadColumn {
                get {
                    return this.columnradiactividad;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            /// <summary>
            /// The same number as Rows.Count, hidden from the designer.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the index to UNIDADRow. An index outside 0..Count-1 throws from
            /// DataRowCollection.
            /// </summary>
            public UNIDADRow this[int index] {
                get {
                    return ((UNIDADRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row should come from NewUNIDADRow on this same table. Rows.Add rejects a row
            /// that already belongs to a table, and it throws when id is DBNull or repeats an
            /// existing id.
            /// </summary>
            public void AddUNIDADRow(UNIDADRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find searches the primary key set up in InitClass. For example, FindByid(3)
            /// returns the row whose id is 3, or null when there is none.
            /// </summary>
            public UNIDADRow FindByid(short id) {
                return ((UNIDADRow)(this.Rows.Find(new object[] {
                            id})));
            }

            /// <summary>
            /// base.Clone copies the schema without rows into a new instance made by
            /// CreateInstance. InitVars then rebinds the column fields by name, so the clone's
            /// typed accessors use the clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                UNIDADDataTable cln = ((UNIDADDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable.Clone and Copy create a UNIDADDataTable instead of a plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new UNIDADDataTable();
            }

            /// <summary>
            /// Looks columns up by name. A name missing from Columns leaves its field null, and
            /// every accessor that uses that field then fails.
            /// </summary>
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
                this.columnreferencia = base.Columns["referencia"];
                this.columnmasa = base.Columns["masa"];
                this.columnvolumen = base.Columns["volumen"];
                this.columnsuperficie = base.Columns["superficie"];
                this.columndistancia = base.Columns["distancia"];
                this.columnenergia = base.Columns["energia"];
                this.columntiempo = base.Columns["tiempo"];
                this.columnpotencia = base.Columns["potencia"];
                this.columnradiactividad = base.Columns["radiactividad"];
                this.columncoste = base.Columns["coste"];
            }

            /// <summary>
            /// Columns are added in this order, so ItemArray index 0 is id, index 1 is nombre, and
            /// indexes 2 to 12 are the eleven flags from referencia to coste. Only id is
            /// constrained: the other columns accept DBNull and have no default value.
            /// </summary>
            private void InitClass() {
                // MappingType.Element writes each column as a child element when the table is
                // serialized to XML.
                this.columnid = new global::System.Data.DataColumn("id", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnreferencia = new global::System.Data.DataColumn("referencia", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreferencia);
                this.columnmasa = new global::System.Data.DataColumn("masa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmasa);
                this.columnvolumen = new global::System.Data.DataColumn("volumen", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvolumen);
                this.columnsuperficie = new global::System.Data.DataColumn("superficie", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsuperficie);
                this.columndistancia = new global::System.Data.DataColumn("distancia", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistancia);
                this.columnenergia = new global::System.Data.DataColumn("energia", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnenergia);
                this.columntiempo = new global::System.Data.DataColumn("tiempo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntiempo);
                this.columnpotencia = new global::System.Data.DataColumn("potencia", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpotencia);
                this.columnradiactividad = new global::System.Data.DataColumn("radiactividad", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnradiactividad);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                // Passing true makes this unique constraint the table's primary key. That key is
                // what Rows.Find in FindByid searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                // Together with the primary key, these lines ensure every row added has an id and
                // that no two rows share one.
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            /// <summary>
            /// The new row is detached and every cell is DBNull. id must be set before
            /// AddUNIDADRow, and the boolean getters throw until their columns are assigned.
            /// </summary>
            public UNIDADRow NewUNIDADRow() {
                return ((UNIDADRow)(this.NewRow()));
            }

            /// <summary>
            /// NewRow builds its rows through this override, which is why NewUNIDADRow can cast the
            /// result to UNIDADRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UNIDADRow(builder);
            }

            /// <summary>
            /// Tells the base table which row class it holds, for example when it creates row
            /// arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(UNIDADRow);
            }

            /// <summary>
            /// The base call raises the untyped RowChanged event first. The typed event then wraps
            /// the same row, cast to UNIDADRow, with the same action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UNIDADRowChanged != null)) {
                    this.UNIDADRowChanged(this, new UNIDADRowChangeEvent(((UNIDADRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// RowChanging is raised before the change is applied. An exception thrown by a typed
            /// handler propagates out of the call that changed the row.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UNIDADRowChanging != null)) {
                    this.UNIDADRowChanging(this, new UNIDADRowChangeEvent(((UNIDADRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after a row has been deleted. The row is in the Deleted state, so reading its
            /// current values throws DeletedRowInaccessibleException.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UNIDADRowDeleted != null)) {
                    this.UNIDADRowDeleted(this, new UNIDADRowChangeEvent(((UNIDADRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the delete takes effect, while the row's values can still be read.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UNIDADRowDeleting != null)) {
                    this.UNIDADRowDeleting(this, new UNIDADRowChangeEvent(((UNIDADRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes the row and discards it from the collection at once, so no
            /// deletion is left pending for a later update. The deleting and deleted events still
            /// fire.
            /// </summary>
            public void RemoveUNIDADRow(UNIDADRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class UNIDADRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached once in the constructor so every accessor reaches the typed column properties
            /// without casting Table again.
            /// </summary>
            private UNIDADDataTable tableUNIDAD;

            internal UNIDADRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Rows are created only by the table through NewRowFromBuilder, so Table is always
                // a UNIDADDataTable and this cast holds.
                this.tableUNIDAD = ((UNIDADDataTable)(this.Table));
            }

            /// <summary>
            /// A DBNull id makes the short cast fail, and the getter rethrows that as
            /// StrongTypingException. For a new row, reading id before setting it throws.
            /// </summary>
            public short id {
                get {
                    try {
                        return ((short)(this[this.tableUNIDAD.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.idColumn] = value;
                }
            }

            /// <summary>
            /// Unlike the other columns, a DBNull name reads back as string.Empty instead of
            /// throwing. A null name and an empty name therefore look the same through this getter.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableUNIDAD.nombreColumn]));
                    }
                }
                set {
                    this[this.tableUNIDAD.nombreColumn] = value;
                }
            }

            /// <summary>
            /// The eleven boolean columns have no default value, so each getter throws
            /// StrongTypingException on a row where that flag was never set. Test with the matching
            /// Is...Null method before reading.
            /// </summary>
            public bool referencia {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.referenciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'referencia\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.referenciaColumn] = value;
                }
            }

            public bool masa {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.masaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'masa\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.masaColumn] = value;
                }
            }

            public bool volumen {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.volumenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'volumen\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.volumenColumn] = value;
                }
            }

            public bool superficie {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'superficie\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.superficieColumn] = value;
                }
            }

            public bool distancia {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancia\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.distanciaColumn] = value;
                }
            }

            public bool energia {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.energiaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'energia\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.energiaColumn] = value;
                }
            }

            public bool tiempo {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.tiempoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tiempo\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.tiempoColumn] = value;
                }
            }

            public bool potencia {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.potenciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'potencia\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.potenciaColumn] = value;
                }
            }

            public bool radiactividad {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.radiactividadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'radiactividad\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.radiactividadColumn] = value;
                }
            }

            public bool coste {
                get {
                    try {
                        return ((bool)(this[this.tableUNIDAD.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'UNIDAD\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDAD.costeColumn] = value;
                }
            }

            /// <summary>
            /// The only way to tell a null nombre from an empty one, since the getter returns
            /// string.Empty for both.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableUNIDAD.nombreColumn);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it stores a null cell, which the nombre
            /// getter then reads as string.Empty.
            /// </summary>
            public void SetnombreNull() {
                this[this.tableUNIDAD.nombreColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Each Is...Null and Set...Null pair lets callers test a flag before its getter
            /// throws, and reset a flag to null. Setting id to null is not offered because that
            /// column rejects DBNull.
            /// </summary>
            public bool IsreferenciaNull() {
                return this.IsNull(this.tableUNIDAD.referenciaColumn);
            }

            public void SetreferenciaNull() {
                this[this.tableUNIDAD.referenciaColumn] = global::System.Convert.DBNull;
            }

            public bool IsmasaNull() {
                return this.IsNull(this.tableUNIDAD.masaColumn);
            }

            public void SetmasaNull() {
                this[this.tableUNIDAD.masaColumn] = global::System.Convert.DBNull;
            }

            public bool IsvolumenNull() {
                return this.IsNull(this.tableUNIDAD.volumenColumn);
            }

            public void SetvolumenNull() {
                this[this.tableUNIDAD.volumenColumn] = global::System.Convert.DBNull;
            }

            public bool IssuperficieNull() {
                return this.IsNull(this.tableUNIDAD.superficieColumn);
            }

            public void SetsuperficieNull() {
                this[this.tableUNIDAD.superficieColumn] = global::System.Convert.DBNull;
            }

            public bool IsdistanciaNull() {
                return this.IsNull(this.tableUNIDAD.distanciaColumn);
            }

            public void SetdistanciaNull() {
                this[this.tableUNIDAD.distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool IsenergiaNull() {
                return this.IsNull(this.tableUNIDAD.energiaColumn);
            }

            public void SetenergiaNull() {
                this[this.tableUNIDAD.energiaColumn] = global::System.Convert.DBNull;
            }

            public bool IstiempoNull() {
                return this.IsNull(this.tableUNIDAD.tiempoColumn);
            }

            public void SettiempoNull() {
                this[this.tableUNIDAD.tiempoColumn] = global::System.Convert.DBNull;
            }

            public bool IspotenciaNull() {
                return this.IsNull(this.tableUNIDAD.potenciaColumn);
            }

            public void SetpotenciaNull() {
                this[this.tableUNIDAD.potenciaColumn] = global::System.Convert.DBNull;
            }

            public bool IsradiactividadNull() {
                return this.IsNull(this.tableUNIDAD.radiactividadColumn);
            }

            public void SetradiactividadNull() {
                this[this.tableUNIDAD.radiactividadColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableUNIDAD.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableUNIDAD.costeColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries the row and action of one typed UNIDAD event. Both are fixed when the object is
        /// created and cannot be changed afterwards.
        /// </summary>
        public class UNIDADRowChangeEvent : global::System.EventArgs {

            private UNIDADRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public UNIDADRowChangeEvent(UNIDADRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UNIDADRow Row {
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

        public partial class CONVERSIONUNIDADESDataTable : global::System.Data.TypedTableBase<CONVERSIONUNIDADESRow> {

            /// <summary>
            /// The two unit id columns form the composite key. equivalencia is the only other
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnid_unidad1;
            private global::System.Data.DataColumn columnid_unidad2;
            private global::System.Data.DataColumn columnequivalencia;
            /// <summary>
            /// Raised by the OnRow* overrides below, after the untyped DataTable events, in the
            /// same way as in UNIDADDataTable.
            /// </summary>
            public event CONVERSIONUNIDADESRowChangeEventHandler CONVERSIONUNIDADESRowChanging;
            public event CONVERSIONUNIDADESRowChangeEventHandler CONVERSIONUNIDADESRowChanged;
            public event CONVERSIONUNIDADESRowChangeEventHandler CONVERSIONUNIDADESRowDeleting;
            public event CONVERSIONUNIDADESRowChangeEventHandler CONVERSIONUNIDADESRowDeleted;

            /// <summary>
            /// The name is set before InitClass, so the schema is built under "CONVERSIONUNIDADES".
            /// </summary>
            public CONVERSIONUNIDADESDataTable() {
                this.TableName = "CONVERSIONUNIDADES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Works as the internal UNIDADDataTable constructor does: only table settings are
            /// copied, no columns are created, and the column fields stay null until InitVars.
            /// </summary>
            internal CONVERSIONUNIDADESDataTable(global::System.Data.DataTable table) {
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
            /// These properties return the column fields directly, so they are null on a table that
            /// has not yet been through InitClass or InitVars.
            /// </summary>
            public global::System.Data.DataColumn id_unidad1Column {
                get {
                    return this.columnid_unidad1;
                }
            }

            public global::System.Data.DataColumn id_unidad2Column {
                get {
                    return this.columnid_unidad2;
                }
            }

            public global::System.Data.DataColumn equivalenciaColumn {
                get {
                    return this.columnequivalencia;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at the index to CONVERSIONUNIDADESRow. An index outside 0..Count-1
            /// throws.
            /// </summary>
            public CONVERSIONUNIDADESRow this[int index] {
                get {
                    return ((CONVERSIONUNIDADESRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add throws when either unit id is DBNull, or when the same id_unidad2 and
            /// id_unidad1 pair already exists.
            /// </summary>
            public void AddCONVERSIONUNIDADESRow(CONVERSIONUNIDADESRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Arguments follow the key's column order, id_unidad2 first. A row stored with
            /// id_unidad1 = 1 and id_unidad2 = 2 is found by FindByid_unidad2id_unidad1(2, 1).
            /// Calling (1, 2) looks for the reversed pair, which is a different key and may exist
            /// as a separate row.
            /// </summary>
            public CONVERSIONUNIDADESRow FindByid_unidad2id_unidad1(short id_unidad2, short id_unidad1) {
                return ((CONVERSIONUNIDADESRow)(this.Rows.Find(new object[] {
                            id_unidad2,
                            id_unidad1})));
            }

            /// <summary>
            /// Same as UNIDADDataTable.Clone: InitVars rebinds the column fields to the clone's own
            /// columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CONVERSIONUNIDADESDataTable cln = ((CONVERSIONUNIDADESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CONVERSIONUNIDADESDataTable();
            }

            /// <summary>
            /// Rebinds the three column fields by name. A missing name leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnid_unidad1 = base.Columns["id_unidad1"];
                this.columnid_unidad2 = base.Columns["id_unidad2"];
                this.columnequivalencia = base.Columns["equivalencia"];
            }

            /// <summary>
            /// ItemArray order is id_unidad1, id_unidad2, equivalencia. equivalencia accepts DBNull
            /// and has no default, so a new row holds null there until it is set.
            /// </summary>
            private void InitClass() {
                this.columnid_unidad1 = new global::System.Data.DataColumn("id_unidad1", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_unidad1);
                this.columnid_unidad2 = new global::System.Data.DataColumn("id_unidad2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_unidad2);
                this.columnequivalencia = new global::System.Data.DataColumn("equivalencia", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnequivalencia);
                // The composite primary key lists id_unidad2 before id_unidad1. That order fixes
                // the argument order of FindByid_unidad2id_unidad1 and makes (a, b) and (b, a)
                // distinct keys.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_unidad2,
                                this.columnid_unidad1}, true));
                // Both key columns must be set before a row is added. Their uniqueness comes only
                // from the pair, so one unit id may appear in many rows.
                this.columnid_unidad2.AllowDBNull = false;
                this.columnid_unidad1.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached row with every cell DBNull. Both unit ids must be set before
            /// AddCONVERSIONUNIDADESRow.
            /// </summary>
            public CONVERSIONUNIDADESRow NewCONVERSIONUNIDADESRow() {
                return ((CONVERSIONUNIDADESRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CONVERSIONUNIDADESRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CONVERSIONUNIDADESRow);
            }

            /// <summary>
            /// As in UNIDADDataTable, the base call raises the untyped event first, and the typed
            /// event then carries the same row cast to CONVERSIONUNIDADESRow.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CONVERSIONUNIDADESRowChanged != null)) {
                    this.CONVERSIONUNIDADESRowChanged(this, new CONVERSIONUNIDADESRowChangeEvent(((CONVERSIONUNIDADESRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CONVERSIONUNIDADESRowChanging != null)) {
                    this.CONVERSIONUNIDADESRowChanging(this, new CONVERSIONUNIDADESRowChangeEvent(((CONVERSIONUNIDADESRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// When a row is deleted, the typed handler receives it in the Deleted state, where its
            /// current values can no longer be read.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CONVERSIONUNIDADESRowDeleted != null)) {
                    this.CONVERSIONUNIDADESRowDeleted(this, new CONVERSIONUNIDADESRowChangeEvent(((CONVERSIONUNIDADESRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CONVERSIONUNIDADESRowDeleting != null)) {
                    this.CONVERSIONUNIDADESRowDeleting(this, new CONVERSIONUNIDADESRowChangeEvent(((CONVERSIONUNIDADESRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright, as RemoveUNIDADRow does, so no deletion is left pending.
            /// </summary>
            public void RemoveCONVERSIONUNIDADESRow(CONVERSIONUNIDADESRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CONVERSIONUNIDADESRow : global::System.Data.DataRow {

            private CONVERSIONUNIDADESDataTable tableCONVERSIONUNIDADES;

            internal CONVERSIONUNIDADESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The row builder comes only from this table's NewRowFromBuilder, so this cast
                // holds.
                this.tableCONVERSIONUNIDADES = ((CONVERSIONUNIDADESDataTable)(this.Table));
            }

            /// <summary>
            /// Both unit id getters throw StrongTypingException on DBNull. That can happen only on
            /// a detached new row, because the table rejects DBNull in these columns.
            /// </summary>
            public short id_unidad1 {
                get {
                    try {
                        return ((short)(this[this.tableCONVERSIONUNIDADES.id_unidad1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_unidad1\' in table \'CONVERSIONUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONVERSIONUNIDADES.id_unidad1Column] = value;
                }
            }

            public short id_unidad2 {
                get {
                    try {
                        return ((short)(this[this.tableCONVERSIONUNIDADES.id_unidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_unidad2\' in table \'CONVERSIONUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONVERSIONUNIDADES.id_unidad2Column] = value;
                }
            }

            /// <summary>
            /// Throws StrongTypingException when equivalencia is DBNull, which the schema allows
            /// even on added rows. Check IsequivalenciaNull before reading.
            /// </summary>
            public double equivalencia {
                get {
                    try {
                        return ((double)(this[this.tableCONVERSIONUNIDADES.equivalenciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'equivalencia\' in table \'CONVERSIONUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONVERSIONUNIDADES.equivalenciaColumn] = value;
                }
            }

            public bool IsequivalenciaNull() {
                return this.IsNull(this.tableCONVERSIONUNIDADES.equivalenciaColumn);
            }

            /// <summary>
            /// Stores DBNull in equivalencia, after which the getter throws until a value is set
            /// again.
            /// </summary>
            public void SetequivalenciaNull() {
                this[this.tableCONVERSIONUNIDADES.equivalenciaColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Carries the row and action of one typed CONVERSIONUNIDADES event. Both are fixed at
        /// construction and cannot be changed afterwards.
        /// </summary>
        public class CONVERSIONUNIDADESRowChangeEvent : global::System.EventArgs {

            private CONVERSIONUNIDADESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CONVERSIONUNIDADESRowChangeEvent(CONVERSIONUNIDADESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CONVERSIONUNIDADESRow Row {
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
