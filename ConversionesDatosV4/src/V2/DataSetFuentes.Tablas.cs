/*
 * Defines a typed ADO.NET DataSet. Its constructor builds fifteen typed DataTable instances,
 * registers them in base.Tables and exposes each one through a getter-only property. Every table
 * class follows the same pattern. Its constructor runs InitClass between BeginInit and EndInit,
 * NewRowFromBuilder makes each row an instance of the matching typed row class, and each base row
 * notification is raised again as a typed event. Only MATERIAPRIMA, SERVICIO and TIPOSUMIDERO add
 * columns. Each of these three makes an int id column a non-null primary key, which its FindBy
 * method searches. Typed row properties read cells through column fields cached in the table, so
 * Clone must call InitVars to point those fields at the clone's own columns.
 */
namespace V2 {
    internal partial class DataSetFuentes : global::System.Data.DataSet {
        /// <summary>
        /// Backing field for the CAMBIOUSOTERRENO property. InitClass assigns it once and also adds
        /// the same instance to base.Tables, so the property and Tables["CAMBIOUSOTERRENO"] reach
        /// one object.
        /// </summary>
        private CAMBIOUSOTERRENODataTable tableCAMBIOUSOTERRENO;
        private GASESEMISIONDataTable tableGASESEMISION;
        /// <summary>
        /// Holds one of the three tables whose InitClass adds columns and a primary key. Code that
        /// looks rows up by id through FindByid_materia_prima goes through this instance.
        /// </summary>
        private MATERIAPRIMADataTable tableMATERIAPRIMA;
        private PAISDataTable tablePAIS;
        private PERFILUSODataTable tablePERFILUSO;
        private PRODUCTOSERVICIODataTable tablePRODUCTOSERVICIO;
        private SERVICIODataTable tableSERVICIO;
        private TIPOCOMPONENTEDataTable tableTIPOCOMPONENTE;
        private TIPOELIMINACIONDataTable tableTIPOELIMINACION;
        private TIPOENERGIADataTable tableTIPOENERGIA;
        private TIPOPROCESODataTable tableTIPOPROCESO;
        private TIPOTRANSPORTEDataTable tableTIPOTRANSPORTE;
        /// <summary>
        /// The order of these fields has no effect on the DataSet. The index order of base.Tables
        /// comes only from the order of the Tables.Add calls in InitClass.
        /// </summary>
        private UBICACIONDataTable tableUBICACION;
        private TIPORESIDUODataTable tableTIPORESIDUO;
        /// <summary>
        /// Last table created and added, so it sits at index 14 of base.Tables.
        /// </summary>
        private TIPOSUMIDERODataTable tableTIPOSUMIDERO;
        /// <summary>
        /// Wraps InitClass in BeginInit/EndInit, so a new DataSetFuentes already holds all fifteen
        /// tables, with their columns and constraints, before the caller gets it.
        /// </summary>
        public DataSetFuentes() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) hides the table from property grids.
        /// DesignerSerializationVisibility.Content makes design-time serialization write the
        /// table's contents instead of assigning the property, which suits a property with no
        /// setter.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CAMBIOUSOTERRENODataTable CAMBIOUSOTERRENO {
            get {
                // Returns the instance created in InitClass. There is no setter, so the object
                // stays the same for the life of the DataSet unless code changes base.Tables
                // directly.
                return this.tableCAMBIOUSOTERRENO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GASESEMISIONDataTable GASESEMISION {
            get {
                // GASESEMISION is registered at index 1 of base.Tables. Its InitClass adds no
                // columns.
                return this.tableGASESEMISION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MATERIAPRIMADataTable MATERIAPRIMA {
            get {
                // The table returned here enforces Constraint1 on id_materia_prima, because the
                // DataSet's EnforceConstraints is true.
                return this.tableMATERIAPRIMA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PAISDataTable PAIS {
            get {
                // PAIS adds no columns, so its rows can be added and counted but carry no typed
                // values.
                return this.tablePAIS;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PERFILUSODataTable PERFILUSO {
            get {
                // Same instance as Tables[4]. Events subscribed through this property see every
                // change to that table.
                return this.tablePERFILUSO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PRODUCTOSERVICIODataTable PRODUCTOSERVICIO {
            get {
                // PRODUCTOSERVICIO sits at index 5 and defines no columns or key, so it has no
                // FindBy lookup.
                return this.tablePRODUCTOSERVICIO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SERVICIODataTable SERVICIO {
            get {
                // SERVICIO is keyed on id_servicio. Use FindByid_servicio on the returned table
                // for lookups by id.
                return this.tableSERVICIO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOCOMPONENTEDataTable TIPOCOMPONENTE {
            get {
                // TIPOCOMPONENTE is added eighth in InitClass, at index 7.
                return this.tableTIPOCOMPONENTE;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOELIMINACIONDataTable TIPOELIMINACION {
            get {
                // Returns the TIPOELIMINACION table registered at index 8.
                return this.tableTIPOELIMINACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOENERGIADataTable TIPOENERGIA {
            get {
                // TIPOENERGIA is at index 9, and its handler delegate is declared in this class.
                return this.tableTIPOENERGIA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOPROCESODataTable TIPOPROCESO {
            get {
                // TIPOPROCESO is at index 10.
                return this.tableTIPOPROCESO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOTRANSPORTEDataTable TIPOTRANSPORTE {
            get {
                // TIPOTRANSPORTE is at index 11.
                return this.tableTIPOTRANSPORTE;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UBICACIONDataTable UBICACION {
            get {
                // UBICACION is at index 12.
                return this.tableUBICACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPORESIDUODataTable TIPORESIDUO {
            get {
                // TIPORESIDUO is at index 13, after UBICACION even though the names are not in
                // alphabetical order.
                return this.tableTIPORESIDUO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TIPOSUMIDERODataTable TIPOSUMIDERO {
            get {
                // TIPOSUMIDERO is keyed on id_tipo_sumidero and is the last entry of base.Tables.
                return this.tableTIPOSUMIDERO;
            }
        }

        /// <summary>
        /// Sets the DataSet's XML identity first, then creates and adds each table. The order of
        /// the Tables.Add calls fixes base.Tables indexes: for example, Tables[0] is
        /// CAMBIOUSOTERRENO, Tables[2] is MATERIAPRIMA and Tables[6] is SERVICIO.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written with WriteXml,
            // and it names the DataSet in its XML schema.
            this.DataSetName = "DataSetFuentes";
            // An empty Prefix writes the elements without a namespace prefix.
            this.Prefix = "";
            // XML written from this DataSet is qualified with this namespace. Tables added below
            // inherit it, because they never set their own Namespace.
            this.Namespace = "http://tempuri.org/DataSetFuentes.xsd";
            // With constraints enforced, every Add or edit on MATERIAPRIMA, SERVICIO and
            // TIPOSUMIDERO is checked against that table's unique key, and a duplicate id throws
            // ConstraintException. Turning this off for a bulk load and back on re-checks every
            // row at that moment.
            this.EnforceConstraints = true;
            // Each table's public constructor already runs that table's own InitClass. Adding the
            // table then attaches it to this DataSet, so its CaseSensitive, Locale and Namespace
            // default to the DataSet's values.
            this.tableCAMBIOUSOTERRENO = new CAMBIOUSOTERRENODataTable();
            base.Tables.Add(this.tableCAMBIOUSOTERRENO);
            this.tableGASESEMISION = new GASESEMISIONDataTable();
            base.Tables.Add(this.tableGASESEMISION);
            // MATERIAPRIMA becomes Tables[2] and brings Constraint1 with it. The DataSet enforces
            // that constraint from then on.
            this.tableMATERIAPRIMA = new MATERIAPRIMADataTable();
            base.Tables.Add(this.tableMATERIAPRIMA);
            this.tablePAIS = new PAISDataTable();
            base.Tables.Add(this.tablePAIS);
            this.tablePERFILUSO = new PERFILUSODataTable();
            base.Tables.Add(this.tablePERFILUSO);
            this.tablePRODUCTOSERVICIO = new PRODUCTOSERVICIODataTable();
            base.Tables.Add(this.tablePRODUCTOSERVICIO);
            this.tableSERVICIO = new SERVICIODataTable();
            base.Tables.Add(this.tableSERVICIO);
            this.tableTIPOCOMPONENTE = new TIPOCOMPONENTEDataTable();
            base.Tables.Add(this.tableTIPOCOMPONENTE);
            // TIPOELIMINACION becomes Tables[8].
            this.tableTIPOELIMINACION = new TIPOELIMINACIONDataTable();
            base.Tables.Add(this.tableTIPOELIMINACION);
            this.tableTIPOENERGIA = new TIPOENERGIADataTable();
            base.Tables.Add(this.tableTIPOENERGIA);
            this.tableTIPOPROCESO = new TIPOPROCESODataTable();
            base.Tables.Add(this.tableTIPOPROCESO);
            this.tableTIPOTRANSPORTE = new TIPOTRANSPORTEDataTable();
            base.Tables.Add(this.tableTIPOTRANSPORTE);
            this.tableUBICACION = new UBICACIONDataTable();
            base.Tables.Add(this.tableUBICACION);
            this.tableTIPORESIDUO = new TIPORESIDUODataTable();
            base.Tables.Add(this.tableTIPORESIDUO);
            // After this call Tables.Count is 15 and TIPOSUMIDERO is Tables[14].
            this.tableTIPOSUMIDERO = new TIPOSUMIDERODataTable();
            base.Tables.Add(this.tableTIPOSUMIDERO);
        }

        /// <summary>
        /// Handler signature for TIPOENERGIADataTable's four typed row events. The sender is the
        /// table, and e is built from the affected TIPOENERGIARow and its DataRowAction.
        /// </summary>
        public delegate void TIPOENERGIARowChangeEventHandler(object sender, TIPOENERGIARowChangeEvent e);

        /// <summary>
        /// Handler type used by the TIPOPROCESO table's Changing, Changed, Deleting and Deleted
        /// events.
        /// </summary>
        public delegate void TIPOPROCESORowChangeEventHandler(object sender, TIPOPROCESORowChangeEvent e);

        /// <summary>
        /// Handler type for TIPOTRANSPORTEDataTable's typed events, which receive the row already
        /// cast to TIPOTRANSPORTERow.
        /// </summary>
        public delegate void TIPOTRANSPORTERowChangeEventHandler(object sender, TIPOTRANSPORTERowChangeEvent e);

        /// <summary>
        /// Handler type for UBICACION's typed events. A handler attached here runs after any
        /// handler on the untyped RowChanged family of that table.
        /// </summary>
        public delegate void UBICACIONRowChangeEventHandler(object sender, UBICACIONRowChangeEvent e);

        /// <summary>
        /// Handler type for the TIPORESIDUO table's row events.
        /// </summary>
        public delegate void TIPORESIDUORowChangeEventHandler(object sender, TIPORESIDUORowChangeEvent e);

        /// <summary>
        /// Handler type for TIPOSUMIDERO's row events. This is the one table among these six with
        /// columns, so its handlers can read typed values from e's row.
        /// </summary>
        public delegate void TIPOSUMIDERORowChangeEventHandler(object sender, TIPOSUMIDERORowChangeEvent e);

        public partial class CAMBIOUSOTERRENODataTable : global::System.Data.TypedTableBase<CAMBIOUSOTERRENORow> {

            /// <summary>
            /// Typed counterparts of DataTable's RowChanging, RowChanged, RowDeleting and
            /// RowDeleted. The OnRow* overrides below raise them right after the base events,
            /// passing the row already cast to CAMBIOUSOTERRENORow.
            /// </summary>
            public event CAMBIOUSOTERRENORowChangeEventHandler CAMBIOUSOTERRENORowChanging;
            public event CAMBIOUSOTERRENORowChangeEventHandler CAMBIOUSOTERRENORowChanged;
            public event CAMBIOUSOTERRENORowChangeEventHandler CAMBIOUSOTERRENORowDeleting;
            public event CAMBIOUSOTERRENORowChangeEventHandler CAMBIOUSOTERRENORowDeleted;

            /// <summary>
            /// Names the table CAMBIOUSOTERRENO, the key under which DataSetFuentes.Tables finds
            /// it, then runs InitClass inside BeginInit/EndInit. That InitClass adds no columns.
            /// </summary>
            public CAMBIOUSOTERRENODataTable() {
                this.TableName = "CAMBIOUSOTERRENO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Builds a typed table that takes on an existing DataTable's naming and settings, but
            /// copies no columns or rows. The constructor dereferences table.DataSet, so the source
            /// table must belong to a DataSet or a NullReferenceException follows.
            /// </summary>
            internal CAMBIOUSOTERRENODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source overrides
                // its DataSet's value. Leaving them unset lets the new table keep inheriting from
                // whichever DataSet it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names. Two CultureInfo objects for es-ES
                // therefore count as equal, and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied whether or not they differ from anything
                // on the DataSet.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Count is Rows.Count, so it includes rows that have been marked Deleted but not yet
            /// accepted. Browsable(false) keeps it out of property grids.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// CAMBIOUSOTERRENORow. An index outside 0 to Count-1 throws from the Rows collection.
            /// </summary>
            public CAMBIOUSOTERRENORow this[int index] {
                get {
                    return ((CAMBIOUSOTERRENORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from NewCAMBIOUSOTERRENORow on this table and must not already be
            /// attached. Rows.Add raises RowChanging and RowChanged with DataRowAction.Add, which
            /// also reach the typed events below.
            /// </summary>
            public void AddCAMBIOUSOTERRENORow(CAMBIOUSOTERRENORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// base.Clone gets a new instance through CreateInstance and copies the schema but no
            /// rows. InitVars then points any cached column fields at the clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CAMBIOUSOTERRENODataTable cln = ((CAMBIOUSOTERRENODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes base cloning and copying create this typed class instead of a plain DataTable.
            /// It goes through the public constructor, so the new table starts out named
            /// CAMBIOUSOTERRENO.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CAMBIOUSOTERRENODataTable();
            }

            /// <summary>
            /// There are no cached column fields to rebind, so the call from Clone does nothing.
            /// </summary>
            internal void InitVars() {
            }

            /// <summary>
            /// Adds no columns or constraints, so a new CAMBIOUSOTERRENORow has no cells unless
            /// columns are added to this table's Columns first.
            /// </summary>
            private void InitClass() {
            }

            /// <summary>
            /// NewRow gets its instance from NewRowFromBuilder, so the cast succeeds. The row stays
            /// detached until it is passed to AddCAMBIOUSOTERRENORow.
            /// </summary>
            public CAMBIOUSOTERRENORow NewCAMBIOUSOTERRENORow() {
                return ((CAMBIOUSOTERRENORow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, whether for NewRow, loading or
            /// merging. This override is how every row of the table becomes a CAMBIOUSOTERRENORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CAMBIOUSOTERRENORow(builder);
            }

            /// <summary>
            /// The base class uses this type when it creates row arrays. The DataRow[] returned by
            /// Select can therefore be cast to CAMBIOUSOTERRENORow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(CAMBIOUSOTERRENORow);
            }

            /// <summary>
            /// Calls base first, so handlers on the untyped RowChanged event run before
            /// CAMBIOUSOTERRENORowChanged. The typed event is skipped when nothing has subscribed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CAMBIOUSOTERRENORowChanged != null)) {
                    this.CAMBIOUSOTERRENORowChanged(this, new CAMBIOUSOTERRENORowChangeEvent(((CAMBIOUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a change is committed. An exception thrown by a handler, typed or
            /// untyped, propagates to the code that made the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CAMBIOUSOTERRENORowChanging != null)) {
                    this.CAMBIOUSOTERRENORowChanging(this, new CAMBIOUSOTERRENORowChangeEvent(((CAMBIOUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after the row has been marked Deleted. Reading its current values at this
            /// point throws DeletedRowInaccessibleException, so handlers must ask for the Original
            /// version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CAMBIOUSOTERRENORowDeleted != null)) {
                    this.CAMBIOUSOTERRENORowDeleted(this, new CAMBIOUSOTERRENORowChangeEvent(((CAMBIOUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised while the row is not yet marked Deleted, so its current values can still be
            /// read here.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CAMBIOUSOTERRENORowDeleting != null)) {
                    this.CAMBIOUSOTERRENORowDeleting(this, new CAMBIOUSOTERRENORowChangeEvent(((CAMBIOUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes and detaches the row in one step, unlike calling Delete on the
            /// row. No Deleted row is left for AcceptChanges or a later update to act on.
            /// </summary>
            public void RemoveCAMBIOUSOTERRENORow(CAMBIOUSOTERRENORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CAMBIOUSOTERRENORow : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, taken once at construction. Typed row members
            /// use it to reach the table's column fields.
            /// </summary>
            private CAMBIOUSOTERRENODataTable tableCAMBIOUSOTERRENO;

            internal CAMBIOUSOTERRENORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // this.Table is already set by the base constructor from the builder. The cast
                // holds when the row comes from CAMBIOUSOTERRENODataTable.NewRowFromBuilder.
                this.tableCAMBIOUSOTERRENO = ((CAMBIOUSOTERRENODataTable)(this.Table));
            }

        }

        public partial class GASESEMISIONDataTable : global::System.Data.TypedTableBase<GASESEMISIONRow> {

            /// <summary>
            /// Typed events carrying GASESEMISIONRow. A handler on the base RowChanged event of the
            /// same table still fires, and runs first.
            /// </summary>
            public event GASESEMISIONRowChangeEventHandler GASESEMISIONRowChanging;
            public event GASESEMISIONRowChangeEventHandler GASESEMISIONRowChanged;
            public event GASESEMISIONRowChangeEventHandler GASESEMISIONRowDeleting;
            public event GASESEMISIONRowChangeEventHandler GASESEMISIONRowDeleted;

            /// <summary>
            /// Registered as GASESEMISION at index 1 of DataSetFuentes.Tables. InitClass runs
            /// between BeginInit and EndInit but adds nothing.
            /// </summary>
            public GASESEMISIONDataTable() {
                this.TableName = "GASESEMISION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Picks up the name and any settings that differ from the source's DataSet. Columns
            /// and rows stay with the source table.
            /// </summary>
            internal GASESEMISIONDataTable(global::System.Data.DataTable table) {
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
            /// An empty table gives 0. Because Rows.Count includes rows pending deletion, a loop
            /// from 0 to Count-1 can hit rows whose RowState is Deleted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GASESEMISIONRow this[int index] {
                get {
                    return ((GASESEMISIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A row that already belongs to a table throws ArgumentException here, so create it
            /// with NewGASESEMISIONRow first.
            /// </summary>
            public void AddGASESEMISIONRow(GASESEMISIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The clone is not in any DataSet and has no rows. Until it is added to a DataSet, its
            /// locale and namespace are its own defaults.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                GASESEMISIONDataTable cln = ((GASESEMISIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returning the typed class here is what lets Clone above cast base.Clone's result to
            /// GASESEMISIONDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new GASESEMISIONDataTable();
            }

            /// <summary>
            /// Left empty because the table caches no columns.
            /// </summary>
            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Returns a detached GASESEMISIONRow. The table's row count does not change until
            /// AddGASESEMISIONRow is called.
            /// </summary>
            public GASESEMISIONRow NewGASESEMISIONRow() {
                return ((GASESEMISIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GASESEMISIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(GASESEMISIONRow);
            }

            /// <summary>
            /// e.Action, such as Add, Change, Commit or Rollback, is passed to the typed event
            /// unchanged together with the cast row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GASESEMISIONRowChanged != null)) {
                    this.GASESEMISIONRowChanged(this, new GASESEMISIONRowChangeEvent(((GASESEMISIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed handlers run after the base RowChanging handlers have returned without
            /// throwing.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GASESEMISIONRowChanging != null)) {
                    this.GASESEMISIONRowChanging(this, new GASESEMISIONRowChangeEvent(((GASESEMISIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The typed Deleted event reuses e.Action from the base call, normally
            /// DataRowAction.Delete.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GASESEMISIONRowDeleted != null)) {
                    this.GASESEMISIONRowDeleted(this, new GASESEMISIONRowChangeEvent(((GASESEMISIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed Deleting handlers see the row before its state becomes Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GASESEMISIONRowDeleting != null)) {
                    this.GASESEMISIONRowDeleting(this, new GASESEMISIONRowChangeEvent(((GASESEMISIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A null row, or a row from another table, makes Rows.Remove throw.
            /// </summary>
            public void RemoveGASESEMISIONRow(GASESEMISIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class GASESEMISIONRow : global::System.Data.DataRow {

            private GASESEMISIONDataTable tableGASESEMISION;

            internal GASESEMISIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning table once. The cast relies on rows being created by
                // GASESEMISIONDataTable.NewRowFromBuilder.
                this.tableGASESEMISION = ((GASESEMISIONDataTable)(this.Table));
            }

        }

        public partial class MATERIAPRIMADataTable : global::System.Data.TypedTableBase<MATERIAPRIMARow> {

            /// <summary>
            /// Cached references to this table's columns. InitClass assigns them when it creates
            /// the columns, and InitVars reassigns them after Clone. Every typed property of
            /// MATERIAPRIMARow reads cells through them.
            /// </summary>
            private global::System.Data.DataColumn columnid_materia_prima;
            private global::System.Data.DataColumn columncategoria;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columngas;
            private global::System.Data.DataColumn columncombustible;
            /// <summary>
            /// Double column. The row reads it with a plain unboxing cast, so DBNull must be
            /// checked with Isfactor_emisionNull first.
            /// </summary>
            private global::System.Data.DataColumn columnfactor_emision;
            /// <summary>
            /// factor_emision_dividendo and factor_emision_divisor are separate int columns stored
            /// next to factor_emision. The code here never combines them with it.
            /// </summary>
            private global::System.Data.DataColumn columnfactor_emision_dividendo;
            private global::System.Data.DataColumn columnfactor_emision_divisor;
            private global::System.Data.DataColumn columndensidad;
            private global::System.Data.DataColumn columnunidad_densidad_dividendo;
            private global::System.Data.DataColumn columnunidad_densidad_divisor;
            private global::System.Data.DataColumn columnpoder_calorifico;
            private global::System.Data.DataColumn columnunidad_poder_calorifico_dividendo;
            private global::System.Data.DataColumn columnunidad_poder_calorifico_divisor;
            /// <summary>
            /// Bool column, written and read through the pcb_policlorobifenilos row property.
            /// </summary>
            private global::System.Data.DataColumn columnpcb_policlorobifenilos;
            /// <summary>
            /// Four double columns, GWP_100, GWP_20, GWP_500 and GWP_SAR, each independently
            /// nullable.
            /// </summary>
            private global::System.Data.DataColumn columnGWP_100;
            private global::System.Data.DataColumn columnGWP_20;
            private global::System.Data.DataColumn columnGWP_500;
            private global::System.Data.DataColumn columnGWP_SAR;
            private global::System.Data.DataColumn columnreduccion_co2;
            /// <summary>
            /// The one Int16 column of this table. Its row property works with short values.
            /// </summary>
            private global::System.Data.DataColumn columnid_unidad_reduccion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnid_unidad_coste;
            private global::System.Data.DataColumn columnreferencias;
            /// <summary>
            /// agua_verde, agua_gris and agua_azul are doubles. Each has an int companion column
            /// from idu_agua_azul to idu_agua_verde, declared in a different order.
            /// </summary>
            private global::System.Data.DataColumn columnagua_verde;
            private global::System.Data.DataColumn columnagua_gris;
            private global::System.Data.DataColumn columnagua_azul;
            /// <summary>
            /// Note the order of the idu_ fields: azul, gris, verde. This is the reverse of the
            /// agua_ fields above.
            /// </summary>
            private global::System.Data.DataColumn columnidu_agua_azul;
            private global::System.Data.DataColumn columnidu_agua_gris;
            private global::System.Data.DataColumn columnidu_agua_verde;
            /// <summary>
            /// Typed events for MATERIAPRIMA rows. Typed handlers can read columns through the
            /// MATERIAPRIMARow properties.
            /// </summary>
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowChanging;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowChanged;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowDeleting;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowDeleted;

            /// <summary>
            /// Unlike the tables without columns, InitClass here creates every column and
            /// Constraint1. A freshly built table is therefore ready to hold keyed rows.
            /// </summary>
            public MATERIAPRIMADataTable() {
                this.TableName = "MATERIAPRIMA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Does not run InitClass or InitVars, so every column field is still null after this
            /// constructor. The typed column properties and row properties stay unusable until
            /// columns exist and InitVars has run.
            /// </summary>
            internal MATERIAPRIMADataTable(global::System.Data.DataTable table) {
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
            /// Returns the cached field instead of looking up Columns by name. It is null on a
            /// table made by the internal copy constructor until InitVars runs.
            /// </summary>
            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
                }
            }

            /// <summary>
            /// String column. The row's categoria getter turns DBNull in this column into
            /// string.Empty.
            /// </summary>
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

            /// <summary>
            /// Bool column. The row's gas getter throws when the cell is DBNull instead of
            /// returning false.
            /// </summary>
            public global::System.Data.DataColumn gasColumn {
                get {
                    return this.columngas;
                }
            }

            public global::System.Data.DataColumn combustibleColumn {
                get {
                    return this.columncombustible;
                }
            }

            /// <summary>
            /// Double column with no default value, so new rows hold DBNull here.
            /// </summary>
            public global::System.Data.DataColumn factor_emisionColumn {
                get {
                    return this.columnfactor_emision;
                }
            }

            /// <summary>
            /// Int column. Reading it on a row where it is DBNull throws StrongTypingException.
            /// </summary>
            public global::System.Data.DataColumn factor_emision_dividendoColumn {
                get {
                    return this.columnfactor_emision_dividendo;
                }
            }

            public global::System.Data.DataColumn factor_emision_divisorColumn {
                get {
                    return this.columnfactor_emision_divisor;
                }
            }

            public global::System.Data.DataColumn densidadColumn {
                get {
                    return this.columndensidad;
                }
            }

            public global::System.Data.DataColumn unidad_densidad_dividendoColumn {
                get {
                    return this.columnunidad_densidad_dividendo;
                }
            }

            public global::System.Data.DataColumn unidad_densidad_divisorColumn {
                get {
                    return this.columnunidad_densidad_divisor;
                }
            }

            public global::System.Data.DataColumn poder_calorificoColumn {
                get {
                    return this.columnpoder_calorifico;
                }
            }

            public global::System.Data.DataColumn unidad_poder_calorifico_dividendoColumn {
                get {
                    return this.columnunidad_poder_calorifico_dividendo;
                }
            }

            public global::System.Data.DataColumn unidad_poder_calorifico_divisorColumn {
                get {
                    return this.columnunidad_poder_calorifico_divisor;
                }
            }

            public global::System.Data.DataColumn pcb_policlorobifenilosColumn {
                get {
                    return this.columnpcb_policlorobifenilos;
                }
            }

            /// <summary>
            /// Double column, stored side by side with GWP_20, GWP_500 and GWP_SAR.
            /// </summary>
            public global::System.Data.DataColumn GWP_100Column {
                get {
                    return this.columnGWP_100;
                }
            }

            public global::System.Data.DataColumn GWP_20Column {
                get {
                    return this.columnGWP_20;
                }
            }

            public global::System.Data.DataColumn GWP_500Column {
                get {
                    return this.columnGWP_500;
                }
            }

            public global::System.Data.DataColumn GWP_SARColumn {
                get {
                    return this.columnGWP_SAR;
                }
            }

            public global::System.Data.DataColumn reduccion_co2Column {
                get {
                    return this.columnreduccion_co2;
                }
            }

            /// <summary>
            /// Int16 column. Values read through the row property come back as short.
            /// </summary>
            public global::System.Data.DataColumn id_unidad_reduccionColumn {
                get {
                    return this.columnid_unidad_reduccion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn id_unidad_costeColumn {
                get {
                    return this.columnid_unidad_coste;
                }
            }

            /// <summary>
            /// Int column holding referencias. The row property reads it as int.
            /// </summary>
            public global::System.Data.DataColumn referenciasColumn {
                get {
                    return this.columnreferencias;
                }
            }

            public global::System.Data.DataColumn agua_verdeColumn {
                get {
                    return this.columnagua_verde;
                }
            }

            public global::System.Data.DataColumn agua_grisColumn {
                get {
                    return this.columnagua_gris;
                }
            }

            public global::System.Data.DataColumn agua_azulColumn {
                get {
                    return this.columnagua_azul;
                }
            }

            public global::System.Data.DataColumn idu_agua_azulColumn {
                get {
                    return this.columnidu_agua_azul;
                }
            }

            public global::System.Data.DataColumn idu_agua_grisColumn {
                get {
                    return this.columnidu_agua_gris;
                }
            }

            public global::System.Data.DataColumn idu_agua_verdeColumn {
                get {
                    return this.columnidu_agua_verde;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including those marked Deleted and not yet accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access only. Use FindByid_materia_prima for lookup by key.
            /// </summary>
            public MATERIAPRIMARow this[int index] {
                get {
                    return ((MATERIAPRIMARow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Subject to Constraint1 while EnforceConstraints is true. A second row with an
            /// existing id_materia_prima throws ConstraintException, and a row whose id is still
            /// DBNull throws NoNullAllowedException.
            /// </summary>
            public void AddMATERIAPRIMARow(MATERIAPRIMARow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find searches the primary key that Constraint1 declares. It returns null when
            /// no row has that id: with ids 1 and 2 present, FindByid_materia_prima(7) gives null.
            /// </summary>
            public MATERIAPRIMARow FindByid_materia_prima(int id_materia_prima) {
                return ((MATERIAPRIMARow)(this.Rows.Find(new object[] {
                            id_materia_prima})));
            }

            /// <summary>
            /// The clone keeps Constraint1 and the column set because base.Clone copies the schema.
            /// InitVars is what makes its typed accessors use the clone's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                MATERIAPRIMADataTable cln = ((MATERIAPRIMADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Gives base.Clone a MATERIAPRIMADataTable to fill, so the cast in Clone succeeds.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new MATERIAPRIMADataTable();
            }

            /// <summary>
            /// Rebinds each cached field by looking up its name in Columns. A name that is not
            /// found yields null, and the matching typed row property then fails when it passes
            /// null to the row indexer.
            /// </summary>
            internal void InitVars() {
                // These strings must match the names used in InitClass exactly. Renaming "GWP_SAR"
                // in only one of the two places would leave columnGWP_SAR null after Clone.
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columncategoria = base.Columns["categoria"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnfuente = base.Columns["fuente"];
                this.columngas = base.Columns["gas"];
                this.columncombustible = base.Columns["combustible"];
                this.columnfactor_emision = base.Columns["factor_emision"];
                this.columnfactor_emision_dividendo = base.Columns["factor_emision_dividendo"];
                this.columnfactor_emision_divisor = base.Columns["factor_emision_divisor"];
                this.columndensidad = base.Columns["densidad"];
                this.columnunidad_densidad_dividendo = base.Columns["unidad_densidad_dividendo"];
                this.columnunidad_densidad_divisor = base.Columns["unidad_densidad_divisor"];
                this.columnpoder_calorifico = base.Columns["poder_calorifico"];
                this.columnunidad_poder_calorifico_dividendo = base.Columns["unidad_poder_calorifico_dividendo"];
                this.columnunidad_poder_calorifico_divisor = base.Columns["unidad_poder_calorifico_divisor"];
                this.columnpcb_policlorobifenilos = base.Columns["pcb_policlorobifenilos"];
                this.columnGWP_100 = base.Columns["GWP_100"];
                this.columnGWP_20 = base.Columns["GWP_20"];
                this.columnGWP_500 = base.Columns["GWP_500"];
                this.columnGWP_SAR = base.Columns["GWP_SAR"];
                this.columnreduccion_co2 = base.Columns["reduccion_co2"];
                this.columnid_unidad_reduccion = base.Columns["id_unidad_reduccion"];
                this.columncoste = base.Columns["coste"];
                this.columnid_unidad_coste = base.Columns["id_unidad_coste"];
                this.columnreferencias = base.Columns["referencias"];
                this.columnagua_verde = base.Columns["agua_verde"];
                this.columnagua_gris = base.Columns["agua_gris"];
                this.columnagua_azul = base.Columns["agua_azul"];
                this.columnidu_agua_azul = base.Columns["idu_agua_azul"];
                this.columnidu_agua_gris = base.Columns["idu_agua_gris"];
                this.columnidu_agua_verde = base.Columns["idu_agua_verde"];
            }

            /// <summary>
            /// Creates the columns in a fixed order, which sets their ordinals: id_materia_prima is
            /// 0, categoria 1, nombre 2, and so on. Then it declares the key. Every column uses
            /// MappingType.Element, so WriteXml writes each value as a child element of the row.
            /// </summary>
            private void InitClass() {
                // The null expression makes this a stored column rather than a computed one. The
                // int type is what the id_materia_prima property unboxes.
                this.columnid_materia_prima = new global::System.Data.DataColumn("id_materia_prima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materia_prima);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                // gas and combustible are bool columns. A new row holds DBNull in them, not false.
                this.columngas = new global::System.Data.DataColumn("gas", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngas);
                this.columncombustible = new global::System.Data.DataColumn("combustible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncombustible);
                this.columnfactor_emision = new global::System.Data.DataColumn("factor_emision", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision);
                // Stored as int, not double, so fractional values written through the indexer are
                // converted or rejected by the column.
                this.columnfactor_emision_dividendo = new global::System.Data.DataColumn("factor_emision_dividendo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision_dividendo);
                this.columnfactor_emision_divisor = new global::System.Data.DataColumn("factor_emision_divisor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision_divisor);
                this.columndensidad = new global::System.Data.DataColumn("densidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndensidad);
                this.columnunidad_densidad_dividendo = new global::System.Data.DataColumn("unidad_densidad_dividendo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_densidad_dividendo);
                this.columnunidad_densidad_divisor = new global::System.Data.DataColumn("unidad_densidad_divisor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_densidad_divisor);
                this.columnpoder_calorifico = new global::System.Data.DataColumn("poder_calorifico", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpoder_calorifico);
                this.columnunidad_poder_calorifico_dividendo = new global::System.Data.DataColumn("unidad_poder_calorifico_dividendo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_poder_calorifico_dividendo);
                this.columnunidad_poder_calorifico_divisor = new global::System.Data.DataColumn("unidad_poder_calorifico_divisor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_poder_calorifico_divisor);
                this.columnpcb_policlorobifenilos = new global::System.Data.DataColumn("pcb_policlorobifenilos", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpcb_policlorobifenilos);
                this.columnGWP_100 = new global::System.Data.DataColumn("GWP_100", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGWP_100);
                this.columnGWP_20 = new global::System.Data.DataColumn("GWP_20", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGWP_20);
                this.columnGWP_500 = new global::System.Data.DataColumn("GWP_500", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGWP_500);
                this.columnGWP_SAR = new global::System.Data.DataColumn("GWP_SAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGWP_SAR);
                this.columnreduccion_co2 = new global::System.Data.DataColumn("reduccion_co2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreduccion_co2);
                // typeof(short) here and the (short) cast in the row getter must change together.
                // Unboxing an Int16 cell as int would throw.
                this.columnid_unidad_reduccion = new global::System.Data.DataColumn("id_unidad_reduccion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_unidad_reduccion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnid_unidad_coste = new global::System.Data.DataColumn("id_unidad_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_unidad_coste);
                this.columnreferencias = new global::System.Data.DataColumn("referencias", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreferencias);
                this.columnagua_verde = new global::System.Data.DataColumn("agua_verde", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_verde);
                this.columnagua_gris = new global::System.Data.DataColumn("agua_gris", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_gris);
                this.columnagua_azul = new global::System.Data.DataColumn("agua_azul", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_azul);
                this.columnidu_agua_azul = new global::System.Data.DataColumn("idu_agua_azul", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_azul);
                this.columnidu_agua_gris = new global::System.Data.DataColumn("idu_agua_gris", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_gris);
                this.columnidu_agua_verde = new global::System.Data.DataColumn("idu_agua_verde", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_verde);
                // Constraint1 is created with isPrimaryKey true, which makes id_materia_prima the
                // table's PrimaryKey. Rows.Find in FindByid_materia_prima depends on that key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_materia_prima}, true));
                // An added row can never hold DBNull in id_materia_prima, so the typed id property
                // can read it without checking for null.
                this.columnid_materia_prima.AllowDBNull = false;
                // Keeps the column's Unique flag true, in step with Constraint1 on the same single
                // column.
                this.columnid_materia_prima.Unique = true;
            }

            /// <summary>
            /// New rows start with every cell DBNull, because no column sets DefaultValue.
            /// id_materia_prima must be assigned before AddMATERIAPRIMARow, or the add fails.
            /// </summary>
            public MATERIAPRIMARow NewMATERIAPRIMARow() {
                return ((MATERIAPRIMARow)(this.NewRow()));
            }

            /// <summary>
            /// All rows of this table, including those loaded or merged in, are built here as
            /// MATERIAPRIMARow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MATERIAPRIMARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MATERIAPRIMARow);
            }

            /// <summary>
            /// The base RowChanged handlers run first, then MATERIAPRIMARowChanged with the typed
            /// row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MATERIAPRIMARowChanged != null)) {
                    this.MATERIAPRIMARowChanged(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A Changing handler that throws, for example to reject a factor_emision value, stops
            /// the caller's change with that exception.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MATERIAPRIMARowChanging != null)) {
                    this.MATERIAPRIMARowChanging(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MATERIAPRIMARowDeleted != null)) {
                    this.MATERIAPRIMARowDeleted(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MATERIAPRIMARowDeleting != null)) {
                    this.MATERIAPRIMARowDeleting(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes and detaches the row in one step. Its id becomes free for a new row straight
            /// away.
            /// </summary>
            public void RemoveMATERIAPRIMARow(MATERIAPRIMARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MATERIAPRIMARow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, whose column fields every typed property below uses as indexer
            /// keys.
            /// </summary>
            private MATERIAPRIMADataTable tableMATERIAPRIMA;

            internal MATERIAPRIMARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning table from the base Table property. The cast holds for rows
                // made by MATERIAPRIMADataTable.NewRowFromBuilder.
                this.tableMATERIAPRIMA = ((MATERIAPRIMADataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes the cell as int. DBNull makes the cast throw InvalidCastException, which the
            /// getter rethrows as StrongTypingException with the original as inner exception. This
            /// is met in practice on a new row whose id has not been set yet. Other exceptions from
            /// the indexer, such as DeletedRowInaccessibleException, pass through unchanged.
            /// </summary>
            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    // On a row already in the table, the assignment is checked against
                    // Constraint1. A value used by another row throws ConstraintException.
                    this[this.tableMATERIAPRIMA.id_materia_primaColumn] = value;
                }
            }

            /// <summary>
            /// Returns string.Empty for DBNull instead of throwing, so a stored empty string and a
            /// missing value read the same. Use IscategoriaNull to tell them apart.
            /// </summary>
            public string categoria {
                get {
                    if (this.IscategoriaNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.categoriaColumn]));
                    }
                }
                // Writes through the row indexer, raising RowChanging and RowChanged on the table
                // when the row is attached.
                set {
                    this[this.tableMATERIAPRIMA.categoriaColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.nombreColumn]));
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// fuente follows the same DBNull-to-string.Empty rule, so a test for an empty fuente
            /// matches both an empty cell and a DBNull cell.
            /// </summary>
            public string fuente {
                get {
                    if (this.IsfuenteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.fuenteColumn]));
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.fuenteColumn] = value;
                }
            }

            /// <summary>
            /// Unlike the string properties, bool cells have no fallback. Reading DBNull throws
            /// StrongTypingException, so call IsgasNull first rather than assuming false.
            /// </summary>
            public bool gas {
                get {
                    try {
                        return ((bool)(this[this.tableMATERIAPRIMA.gasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gas\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.gasColumn] = value;
                }
            }

            public bool combustible {
                get {
                    try {
                        return ((bool)(this[this.tableMATERIAPRIMA.combustibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustible\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.combustibleColumn] = value;
                }
            }

            /// <summary>
            /// DBNull gives StrongTypingException, never 0.0. A new row throws here until
            /// factor_emision is assigned.
            /// </summary>
            public double factor_emision {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.factor_emisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_emision\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.factor_emisionColumn] = value;
                }
            }

            /// <summary>
            /// Int unboxing of factor_emision_dividendo. DBNull throws StrongTypingException naming
            /// the column.
            /// </summary>
            public int factor_emision_dividendo {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.factor_emision_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_emision_dividendo\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.factor_emision_dividendoColumn] = value;
                }
            }

            /// <summary>
            /// Same pattern as factor_emision_dividendo. No default divisor is supplied when the
            /// cell is DBNull.
            /// </summary>
            public int factor_emision_divisor {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.factor_emision_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_emision_divisor\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.factor_emision_divisorColumn] = value;
                }
            }

            public double densidad {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.densidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'densidad\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.densidadColumn] = value;
                }
            }

            public int unidad_densidad_dividendo {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.unidad_densidad_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unidad_densidad_dividendo\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.unidad_densidad_dividendoColumn] = value;
                }
            }

            public int unidad_densidad_divisor {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.unidad_densidad_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unidad_densidad_divisor\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.unidad_densidad_divisorColumn] = value;
                }
            }

            public double poder_calorifico {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.poder_calorificoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'poder_calorifico\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.poder_calorificoColumn] = value;
                }
            }

            public int unidad_poder_calorifico_dividendo {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.unidad_poder_calorifico_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unidad_poder_calorifico_dividendo\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.unidad_poder_calorifico_dividendoColumn] = value;
                }
            }

            public int unidad_poder_calorifico_divisor {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.unidad_poder_calorifico_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unidad_poder_calorifico_divisor\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.unidad_poder_calorifico_divisorColumn] = value;
                }
            }

            /// <summary>
            /// Bool getter. DBNull throws, so Ispcb_policlorobifenilosNull distinguishes unknown
            /// from false.
            /// </summary>
            public bool pcb_policlorobifenilos {
                get {
                    try {
                        return ((bool)(this[this.tableMATERIAPRIMA.pcb_policlorobifenilosColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pcb_policlorobifenilos\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.pcb_policlorobifenilosColumn] = value;
                }
            }

            /// <summary>
            /// Double getter for GWP_100. Each of the four GWP properties checks only its own
            /// column.
            /// </summary>
            public double GWP_100 {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.GWP_100Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GWP_100\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.GWP_100Column] = value;
                }
            }

            public double GWP_20 {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.GWP_20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GWP_20\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.GWP_20Column] = value;
                }
            }

            public double GWP_500 {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.GWP_500Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GWP_500\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.GWP_500Column] = value;
                }
            }

            public double GWP_SAR {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.GWP_SARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GWP_SAR\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.GWP_SARColumn] = value;
                }
            }

            public double reduccion_co2 {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.reduccion_co2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'reduccion_co2\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.reduccion_co2Column] = value;
                }
            }

            /// <summary>
            /// Casts to short because the column's DataType is Int16 and the cell holds a boxed
            /// Int16. Unboxing that as int would throw even for a non-null value.
            /// </summary>
            public short id_unidad_reduccion {
                get {
                    try {
                        return ((short)(this[this.tableMATERIAPRIMA.id_unidad_reduccionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_unidad_reduccion\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.id_unidad_reduccionColumn] = value;
                }
            }

            /// <summary>
            /// Double getter for coste. The unit column id_unidad_coste is read separately as int.
            /// </summary>
            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.costeColumn] = value;
                }
            }

            public int id_unidad_coste {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.id_unidad_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_unidad_coste\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.id_unidad_costeColumn] = value;
                }
            }

            /// <summary>
            /// Int getter. DBNull gives StrongTypingException rather than 0.
            /// </summary>
            public int referencias {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.referenciasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'referencias\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.referenciasColumn] = value;
                }
            }

            /// <summary>
            /// agua_verde, agua_gris and agua_azul each throw independently when their own cell is
            /// DBNull.
            /// </summary>
            public double agua_verde {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_verde\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.agua_verdeColumn] = value;
                }
            }

            public double agua_gris {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_gris\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.agua_grisColumn] = value;
                }
            }

            public double agua_azul {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_azul\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.agua_azulColumn] = value;
                }
            }

            /// <summary>
            /// Int companion of agua_azul. Each of the two has its own null check.
            /// </summary>
            public int idu_agua_azul {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idu_agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_agua_azul\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_agua_azulColumn] = value;
                }
            }

            public int idu_agua_gris {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idu_agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_agua_gris\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_agua_grisColumn] = value;
                }
            }

            public int idu_agua_verde {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idu_agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_agua_verde\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_agua_verdeColumn] = value;
                }
            }

            /// <summary>
            /// Tests the row's default version of the cell for DBNull. Use it before trusting a
            /// string.Empty from categoria.
            /// </summary>
            public bool IscategoriaNull() {
                return this.IsNull(this.tableMATERIAPRIMA.categoriaColumn);
            }

            /// <summary>
            /// Writes DBNull through the indexer, which raises the same change events as any other
            /// assignment. Afterwards categoria reads string.Empty.
            /// </summary>
            public void SetcategoriaNull() {
                this[this.tableMATERIAPRIMA.categoriaColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableMATERIAPRIMA.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableMATERIAPRIMA.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableMATERIAPRIMA.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableMATERIAPRIMA.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableMATERIAPRIMA.fuenteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the gas getter: true means reading gas would throw.
            /// </summary>
            public bool IsgasNull() {
                return this.IsNull(this.tableMATERIAPRIMA.gasColumn);
            }

            /// <summary>
            /// Stores DBNull, after which reading gas throws until a bool is written.
            /// </summary>
            public void SetgasNull() {
                this[this.tableMATERIAPRIMA.gasColumn] = global::System.Convert.DBNull;
            }

            public bool IscombustibleNull() {
                return this.IsNull(this.tableMATERIAPRIMA.combustibleColumn);
            }

            public void SetcombustibleNull() {
                this[this.tableMATERIAPRIMA.combustibleColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Check this before reading factor_emision. A new row gives true until factor_emision
            /// is assigned.
            /// </summary>
            public bool Isfactor_emisionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.factor_emisionColumn);
            }

            public void Setfactor_emisionNull() {
                this[this.tableMATERIAPRIMA.factor_emisionColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_emision_dividendoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.factor_emision_dividendoColumn);
            }

            public void Setfactor_emision_dividendoNull() {
                this[this.tableMATERIAPRIMA.factor_emision_dividendoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True while factor_emision_divisor holds DBNull, including on every new row.
            /// </summary>
            public bool Isfactor_emision_divisorNull() {
                return this.IsNull(this.tableMATERIAPRIMA.factor_emision_divisorColumn);
            }

            public void Setfactor_emision_divisorNull() {
                this[this.tableMATERIAPRIMA.factor_emision_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsdensidadNull() {
                return this.IsNull(this.tableMATERIAPRIMA.densidadColumn);
            }

            public void SetdensidadNull() {
                this[this.tableMATERIAPRIMA.densidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_densidad_dividendoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.unidad_densidad_dividendoColumn);
            }

            public void Setunidad_densidad_dividendoNull() {
                this[this.tableMATERIAPRIMA.unidad_densidad_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_densidad_divisorNull() {
                return this.IsNull(this.tableMATERIAPRIMA.unidad_densidad_divisorColumn);
            }

            public void Setunidad_densidad_divisorNull() {
                this[this.tableMATERIAPRIMA.unidad_densidad_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool Ispoder_calorificoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.poder_calorificoColumn);
            }

            public void Setpoder_calorificoNull() {
                this[this.tableMATERIAPRIMA.poder_calorificoColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_poder_calorifico_dividendoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.unidad_poder_calorifico_dividendoColumn);
            }

            public void Setunidad_poder_calorifico_dividendoNull() {
                this[this.tableMATERIAPRIMA.unidad_poder_calorifico_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_poder_calorifico_divisorNull() {
                return this.IsNull(this.tableMATERIAPRIMA.unidad_poder_calorifico_divisorColumn);
            }

            public void Setunidad_poder_calorifico_divisorNull() {
                this[this.tableMATERIAPRIMA.unidad_poder_calorifico_divisorColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Lets callers keep "not set" apart from false for pcb_policlorobifenilos.
            /// </summary>
            public bool Ispcb_policlorobifenilosNull() {
                return this.IsNull(this.tableMATERIAPRIMA.pcb_policlorobifenilosColumn);
            }

            public void Setpcb_policlorobifenilosNull() {
                this[this.tableMATERIAPRIMA.pcb_policlorobifenilosColumn] = global::System.Convert.DBNull;
            }

            public bool IsGWP_100Null() {
                return this.IsNull(this.tableMATERIAPRIMA.GWP_100Column);
            }

            public void SetGWP_100Null() {
                this[this.tableMATERIAPRIMA.GWP_100Column] = global::System.Convert.DBNull;
            }

            public bool IsGWP_20Null() {
                return this.IsNull(this.tableMATERIAPRIMA.GWP_20Column);
            }

            public void SetGWP_20Null() {
                this[this.tableMATERIAPRIMA.GWP_20Column] = global::System.Convert.DBNull;
            }

            public bool IsGWP_500Null() {
                return this.IsNull(this.tableMATERIAPRIMA.GWP_500Column);
            }

            public void SetGWP_500Null() {
                this[this.tableMATERIAPRIMA.GWP_500Column] = global::System.Convert.DBNull;
            }

            public bool IsGWP_SARNull() {
                return this.IsNull(this.tableMATERIAPRIMA.GWP_SARColumn);
            }

            public void SetGWP_SARNull() {
                this[this.tableMATERIAPRIMA.GWP_SARColumn] = global::System.Convert.DBNull;
            }

            public bool Isreduccion_co2Null() {
                return this.IsNull(this.tableMATERIAPRIMA.reduccion_co2Column);
            }

            public void Setreduccion_co2Null() {
                this[this.tableMATERIAPRIMA.reduccion_co2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for the short getter id_unidad_reduccion.
            /// </summary>
            public bool Isid_unidad_reduccionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.id_unidad_reduccionColumn);
            }

            public void Setid_unidad_reduccionNull() {
                this[this.tableMATERIAPRIMA.id_unidad_reduccionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Check this before reading coste, because the getter throws on DBNull.
            /// </summary>
            public bool IscosteNull() {
                return this.IsNull(this.tableMATERIAPRIMA.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableMATERIAPRIMA.costeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when id_unidad_coste has no value. The coste getter does not consult it.
            /// </summary>
            public bool Isid_unidad_costeNull() {
                return this.IsNull(this.tableMATERIAPRIMA.id_unidad_costeColumn);
            }

            public void Setid_unidad_costeNull() {
                this[this.tableMATERIAPRIMA.id_unidad_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IsreferenciasNull() {
                return this.IsNull(this.tableMATERIAPRIMA.referenciasColumn);
            }

            public void SetreferenciasNull() {
                this[this.tableMATERIAPRIMA.referenciasColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_verdeNull() {
                return this.IsNull(this.tableMATERIAPRIMA.agua_verdeColumn);
            }

            public void Setagua_verdeNull() {
                this[this.tableMATERIAPRIMA.agua_verdeColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_grisNull() {
                return this.IsNull(this.tableMATERIAPRIMA.agua_grisColumn);
            }

            public void Setagua_grisNull() {
                this[this.tableMATERIAPRIMA.agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_azulNull() {
                return this.IsNull(this.tableMATERIAPRIMA.agua_azulColumn);
            }

            public void Setagua_azulNull() {
                this[this.tableMATERIAPRIMA.agua_azulColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// idu_agua_azul is checked independently of agua_azul, so one can be set while the
            /// other is DBNull.
            /// </summary>
            public bool Isidu_agua_azulNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_agua_azulColumn);
            }

            public void Setidu_agua_azulNull() {
                this[this.tableMATERIAPRIMA.idu_agua_azulColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_agua_grisNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_agua_grisColumn);
            }

            public void Setidu_agua_grisNull() {
                this[this.tableMATERIAPRIMA.idu_agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_agua_verdeNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_agua_verdeColumn);
            }

            /// <summary>
            /// Clears idu_agua_verde to DBNull. The row still needs no other cell changed for this
            /// to succeed.
            /// </summary>
            public void Setidu_agua_verdeNull() {
                this[this.tableMATERIAPRIMA.idu_agua_verdeColumn] = global::System.Convert.DBNull;
            }

        }

        public partial class PAISDataTable : global::System.Data.TypedTableBase<PAISRow> {

            /// <summary>
            /// Typed events for PAIS rows. The rows have no typed properties here, so handlers
            /// mainly learn which row changed and e's action.
            /// </summary>
            public event PAISRowChangeEventHandler PAISRowChanging;
            public event PAISRowChangeEventHandler PAISRowChanged;
            public event PAISRowChangeEventHandler PAISRowDeleting;
            public event PAISRowChangeEventHandler PAISRowDeleted;

            /// <summary>
            /// Table name PAIS, index 3 in DataSetFuentes.Tables. InitClass adds no columns.
            /// </summary>
            public PAISDataTable() {
                this.TableName = "PAIS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies naming, prefix and capacity from an existing DataTable whose DataSet must be
            /// non-null.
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a PAISRow.
            /// </summary>
            public PAISRow this[int index] {
                get {
                    return ((PAISRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Takes a row from NewPAISRow. There is no key, so any number of such rows can be
            /// added without a constraint failure.
            /// </summary>
            public void AddPAISRow(PAISRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Copies the schema only. The clone holds no PAIS rows.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                PAISDataTable cln = ((PAISDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PAISDataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Returns a detached PAISRow that still needs AddPAISRow.
            /// </summary>
            public PAISRow NewPAISRow() {
                return ((PAISRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PAISRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PAISRow);
            }

            /// <summary>
            /// Base handlers run before PAISRowChanged, and the typed event fires only when
            /// subscribed.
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
            /// Removes the row immediately rather than marking it Deleted.
            /// </summary>
            public void RemovePAISRow(PAISRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PAISRow : global::System.Data.DataRow {

            private PAISDataTable tablePAIS;

            internal PAISRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Keeps the typed owning table for this row.
                this.tablePAIS = ((PAISDataTable)(this.Table));
            }

        }

        public partial class PERFILUSODataTable : global::System.Data.TypedTableBase<PERFILUSORow> {

            /// <summary>
            /// Typed events for PERFILUSO rows, raised by the OnRow* overrides below.
            /// </summary>
            public event PERFILUSORowChangeEventHandler PERFILUSORowChanging;
            public event PERFILUSORowChangeEventHandler PERFILUSORowChanged;
            public event PERFILUSORowChangeEventHandler PERFILUSORowDeleting;
            public event PERFILUSORowChangeEventHandler PERFILUSORowDeleted;

            /// <summary>
            /// Table name PERFILUSO, index 4. It has no columns or constraints of its own here.
            /// </summary>
            public PERFILUSODataTable() {
                this.TableName = "PERFILUSO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PERFILUSODataTable(global::System.Data.DataTable table) {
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
            /// Rows.Count, including rows marked Deleted that are still pending.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PERFILUSORow this[int index] {
                get {
                    return ((PERFILUSORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adding fires the Changing and Changed events with DataRowAction.Add.
            /// </summary>
            public void AddPERFILUSORow(PERFILUSORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// base.Clone creates the new instance through CreateInstance, then InitVars runs, with
            /// nothing to rebind here.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                PERFILUSODataTable cln = ((PERFILUSODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PERFILUSODataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Detached new row, typed through NewRowFromBuilder.
            /// </summary>
            public PERFILUSORow NewPERFILUSORow() {
                return ((PERFILUSORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PERFILUSORow(builder);
            }

            /// <summary>
            /// Lets base row arrays, for example from Select, be created as PERFILUSORow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(PERFILUSORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PERFILUSORowChanged != null)) {
                    this.PERFILUSORowChanged(this, new PERFILUSORowChangeEvent(((PERFILUSORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// An exception from a PERFILUSORowChanging handler propagates to the code making the
            /// change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PERFILUSORowChanging != null)) {
                    this.PERFILUSORowChanging(this, new PERFILUSORowChangeEvent(((PERFILUSORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PERFILUSORowDeleted != null)) {
                    this.PERFILUSORowDeleted(this, new PERFILUSORowChangeEvent(((PERFILUSORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PERFILUSORowDeleting != null)) {
                    this.PERFILUSORowDeleting(this, new PERFILUSORowChangeEvent(((PERFILUSORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes and detaches in one step, so the row is gone from Rows and Count drops by
            /// one.
            /// </summary>
            public void RemovePERFILUSORow(PERFILUSORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PERFILUSORow : global::System.Data.DataRow {

            private PERFILUSODataTable tablePERFILUSO;

            internal PERFILUSORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning PERFILUSODataTable from the row's Table.
                this.tablePERFILUSO = ((PERFILUSODataTable)(this.Table));
            }

        }

        public partial class PRODUCTOSERVICIODataTable : global::System.Data.TypedTableBase<PRODUCTOSERVICIORow> {

            /// <summary>
            /// Typed events for PRODUCTOSERVICIO rows.
            /// </summary>
            public event PRODUCTOSERVICIORowChangeEventHandler PRODUCTOSERVICIORowChanging;
            public event PRODUCTOSERVICIORowChangeEventHandler PRODUCTOSERVICIORowChanged;
            public event PRODUCTOSERVICIORowChangeEventHandler PRODUCTOSERVICIORowDeleting;
            public event PRODUCTOSERVICIORowChangeEventHandler PRODUCTOSERVICIORowDeleted;

            /// <summary>
            /// Table name PRODUCTOSERVICIO, index 5 in the DataSet.
            /// </summary>
            public PRODUCTOSERVICIODataTable() {
                this.TableName = "PRODUCTOSERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only the settings that differ from the source's DataSet, plus Prefix and
            /// MinimumCapacity.
            /// </summary>
            internal PRODUCTOSERVICIODataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The indexer is positional. There is no key, so no FindBy method exists for this
            /// table.
            /// </summary>
            public PRODUCTOSERVICIORow this[int index] {
                get {
                    return ((PRODUCTOSERVICIORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// No constraints apply, so duplicate rows are accepted.
            /// </summary>
            public void AddPRODUCTOSERVICIORow(PRODUCTOSERVICIORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                PRODUCTOSERVICIODataTable cln = ((PRODUCTOSERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PRODUCTOSERVICIODataTable();
            }

            /// <summary>
            /// Called from Clone. It has no fields to rebind.
            /// </summary>
            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Returns a detached PRODUCTOSERVICIORow.
            /// </summary>
            public PRODUCTOSERVICIORow NewPRODUCTOSERVICIORow() {
                return ((PRODUCTOSERVICIORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PRODUCTOSERVICIORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PRODUCTOSERVICIORow);
            }

            /// <summary>
            /// Re-raises the base change as PRODUCTOSERVICIORowChanged after base.OnRowChanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PRODUCTOSERVICIORowChanged != null)) {
                    this.PRODUCTOSERVICIORowChanged(this, new PRODUCTOSERVICIORowChangeEvent(((PRODUCTOSERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PRODUCTOSERVICIORowChanging != null)) {
                    this.PRODUCTOSERVICIORowChanging(this, new PRODUCTOSERVICIORowChangeEvent(((PRODUCTOSERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed Deleted handlers must not read the current values of the row.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PRODUCTOSERVICIORowDeleted != null)) {
                    this.PRODUCTOSERVICIORowDeleted(this, new PRODUCTOSERVICIORowChangeEvent(((PRODUCTOSERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PRODUCTOSERVICIORowDeleting != null)) {
                    this.PRODUCTOSERVICIORowDeleting(this, new PRODUCTOSERVICIORowChangeEvent(((PRODUCTOSERVICIORow)(e.Row)), e.Action));
                }
            }

            public void RemovePRODUCTOSERVICIORow(PRODUCTOSERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PRODUCTOSERVICIORow : global::System.Data.DataRow {

            private PRODUCTOSERVICIODataTable tablePRODUCTOSERVICIO;

            internal PRODUCTOSERVICIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Typed table reference cached at row construction.
                this.tablePRODUCTOSERVICIO = ((PRODUCTOSERVICIODataTable)(this.Table));
            }

        }

        public partial class SERVICIODataTable : global::System.Data.TypedTableBase<SERVICIORow> {

            /// <summary>
            /// Cached column references for SERVICIO. InitClass assigns them on creation and
            /// InitVars reassigns them after Clone.
            /// </summary>
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columncategoria;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnfuente;
            /// <summary>
            /// factor_emision is a double, with the int dividendo and divisor columns beside it, as
            /// in MATERIAPRIMA.
            /// </summary>
            private global::System.Data.DataColumn columnfactor_emision;
            private global::System.Data.DataColumn columnfactor_emision_dividendo;
            private global::System.Data.DataColumn columnfactor_emision_divisor;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnid_unidad_coste;
            private global::System.Data.DataColumn columnagua_verde;
            private global::System.Data.DataColumn columnidu_agua_verde;
            private global::System.Data.DataColumn columnagua_azul;
            private global::System.Data.DataColumn columnidu_agua_azul;
            private global::System.Data.DataColumn columnagua_gris;
            private global::System.Data.DataColumn columnidu_agua_gris;
            /// <summary>
            /// residuo is a bool column, and referencias, below, is an int.
            /// </summary>
            private global::System.Data.DataColumn columnresiduo;
            private global::System.Data.DataColumn columnreferencias;
            public event SERVICIORowChangeEventHandler SERVICIORowChanging;
            public event SERVICIORowChangeEventHandler SERVICIORowChanged;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleting;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleted;

            /// <summary>
            /// Table name SERVICIO, index 6. InitClass builds its columns and the id_servicio key.
            /// </summary>
            public SERVICIODataTable() {
                this.TableName = "SERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Leaves every column field null. Typed column properties return null until InitVars
            /// runs on a table that has these columns.
            /// </summary>
            internal SERVICIODataTable(global::System.Data.DataTable table) {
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
            /// Cached id_servicio column. It is null only on a table built by the internal copy
            /// constructor.
            /// </summary>
            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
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

            public global::System.Data.DataColumn factor_emisionColumn {
                get {
                    return this.columnfactor_emision;
                }
            }

            public global::System.Data.DataColumn factor_emision_dividendoColumn {
                get {
                    return this.columnfactor_emision_dividendo;
                }
            }

            public global::System.Data.DataColumn factor_emision_divisorColumn {
                get {
                    return this.columnfactor_emision_divisor;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn id_unidad_costeColumn {
                get {
                    return this.columnid_unidad_coste;
                }
            }

            public global::System.Data.DataColumn agua_verdeColumn {
                get {
                    return this.columnagua_verde;
                }
            }

            public global::System.Data.DataColumn idu_agua_verdeColumn {
                get {
                    return this.columnidu_agua_verde;
                }
            }

            public global::System.Data.DataColumn agua_azulColumn {
                get {
                    return this.columnagua_azul;
                }
            }

            public global::System.Data.DataColumn idu_agua_azulColumn {
                get {
                    return this.columnidu_agua_azul;
                }
            }

            public global::System.Data.DataColumn agua_grisColumn {
                get {
                    return this.columnagua_gris;
                }
            }

            public global::System.Data.DataColumn idu_agua_grisColumn {
                get {
                    return this.columnidu_agua_gris;
                }
            }

            /// <summary>
            /// Bool column residuo. A new row holds DBNull here, not false.
            /// </summary>
            public global::System.Data.DataColumn residuoColumn {
                get {
                    return this.columnresiduo;
                }
            }

            public global::System.Data.DataColumn referenciasColumn {
                get {
                    return this.columnreferencias;
                }
            }

            /// <summary>
            /// Includes rows marked Deleted but not yet accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SERVICIORow this[int index] {
                get {
                    return ((SERVICIORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// With EnforceConstraints on, an id_servicio already present throws
            /// ConstraintException and a DBNull id throws NoNullAllowedException.
            /// </summary>
            public void AddSERVICIORow(SERVICIORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Searches the primary key from Constraint1 and returns null when no row matches. For
            /// example, with ids 3 and 5 present, FindByid_servicio(4) gives null.
            /// </summary>
            public SERVICIORow FindByid_servicio(int id_servicio) {
                return ((SERVICIORow)(this.Rows.Find(new object[] {
                            id_servicio})));
            }

            /// <summary>
            /// The clone keeps the key and columns. InitVars points the cached fields at the
            /// clone's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                SERVICIODataTable cln = ((SERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SERVICIODataTable();
            }

            /// <summary>
            /// Each name must match the one used in InitClass. An unmatched name leaves its field
            /// null.
            /// </summary>
            internal void InitVars() {
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columncategoria = base.Columns["categoria"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnfuente = base.Columns["fuente"];
                this.columnfactor_emision = base.Columns["factor_emision"];
                this.columnfactor_emision_dividendo = base.Columns["factor_emision_dividendo"];
                this.columnfactor_emision_divisor = base.Columns["factor_emision_divisor"];
                this.columncoste = base.Columns["coste"];
                this.columnid_unidad_coste = base.Columns["id_unidad_coste"];
                this.columnagua_verde = base.Columns["agua_verde"];
                this.columnidu_agua_verde = base.Columns["idu_agua_verde"];
                this.columnagua_azul = base.Columns["agua_azul"];
                this.columnidu_agua_azul = base.Columns["idu_agua_azul"];
                this.columnagua_gris = base.Columns["agua_gris"];
                this.columnidu_agua_gris = base.Columns["idu_agua_gris"];
                // residuo and referencias are looked up last, matching their position at the end
                // of InitClass.
                this.columnresiduo = base.Columns["residuo"];
                this.columnreferencias = base.Columns["referencias"];
            }

            /// <summary>
            /// Column order fixes the ordinals: id_servicio is 0 and referencias is 17. Then
            /// Constraint1 is declared on id_servicio.
            /// </summary>
            private void InitClass() {
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columncategoria = new global::System.Data.DataColumn("categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategoria);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                // Stored as double. Nothing here relates it to the dividendo and divisor columns
                // that follow.
                this.columnfactor_emision = new global::System.Data.DataColumn("factor_emision", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision);
                this.columnfactor_emision_dividendo = new global::System.Data.DataColumn("factor_emision_dividendo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision_dividendo);
                this.columnfactor_emision_divisor = new global::System.Data.DataColumn("factor_emision_divisor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_emision_divisor);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnid_unidad_coste = new global::System.Data.DataColumn("id_unidad_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_unidad_coste);
                this.columnagua_verde = new global::System.Data.DataColumn("agua_verde", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_verde);
                this.columnidu_agua_verde = new global::System.Data.DataColumn("idu_agua_verde", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_verde);
                this.columnagua_azul = new global::System.Data.DataColumn("agua_azul", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_azul);
                this.columnidu_agua_azul = new global::System.Data.DataColumn("idu_agua_azul", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_azul);
                this.columnagua_gris = new global::System.Data.DataColumn("agua_gris", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_gris);
                this.columnidu_agua_gris = new global::System.Data.DataColumn("idu_agua_gris", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agua_gris);
                // typeof(bool): a new row holds DBNull in residuo until it is assigned.
                this.columnresiduo = new global::System.Data.DataColumn("residuo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnresiduo);
                this.columnreferencias = new global::System.Data.DataColumn("referencias", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreferencias);
                // isPrimaryKey true sets the table's PrimaryKey to id_servicio, which
                // FindByid_servicio needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_servicio}, true));
                // An added row can never hold DBNull in id_servicio.
                this.columnid_servicio.AllowDBNull = false;
                this.columnid_servicio.Unique = true;
            }

            /// <summary>
            /// New rows hold DBNull in every column, so id_servicio must be set before
            /// AddSERVICIORow.
            /// </summary>
            public SERVICIORow NewSERVICIORow() {
                return ((SERVICIORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SERVICIORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SERVICIORow);
            }

            /// <summary>
            /// Base handlers first, then SERVICIORowChanged with the typed row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SERVICIORowChanged != null)) {
                    this.SERVICIORowChanged(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SERVICIORowChanging != null)) {
                    this.SERVICIORowChanging(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SERVICIORowDeleted != null)) {
                    this.SERVICIORowDeleted(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SERVICIORowDeleting != null)) {
                    this.SERVICIORowDeleting(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row at once. Its id_servicio becomes available for another row.
            /// </summary>
            public void RemoveSERVICIORow(SERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOCOMPONENTEDataTable : global::System.Data.TypedTableBase<TIPOCOMPONENTERow> {

            /// <summary>
            /// Typed events for TIPOCOMPONENTE rows.
            /// </summary>
            public event TIPOCOMPONENTERowChangeEventHandler TIPOCOMPONENTERowChanging;
            public event TIPOCOMPONENTERowChangeEventHandler TIPOCOMPONENTERowChanged;
            public event TIPOCOMPONENTERowChangeEventHandler TIPOCOMPONENTERowDeleting;
            public event TIPOCOMPONENTERowChangeEventHandler TIPOCOMPONENTERowDeleted;

            /// <summary>
            /// Table name TIPOCOMPONENTE, index 7. No columns are added.
            /// </summary>
            public TIPOCOMPONENTEDataTable() {
                this.TableName = "TIPOCOMPONENTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TIPOCOMPONENTEDataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access with the cast to TIPOCOMPONENTERow.
            /// </summary>
            public TIPOCOMPONENTERow this[int index] {
                get {
                    return ((TIPOCOMPONENTERow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// No key, so rows are accepted without uniqueness checks.
            /// </summary>
            public void AddTIPOCOMPONENTERow(TIPOCOMPONENTERow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                TIPOCOMPONENTEDataTable cln = ((TIPOCOMPONENTEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOCOMPONENTEDataTable();
            }

            internal void InitVars() {
            }

            /// <summary>
            /// Empty, so the table has no columns after the constructor.
            /// </summary>
            private void InitClass() {
            }

            public TIPOCOMPONENTERow NewTIPOCOMPONENTERow() {
                return ((TIPOCOMPONENTERow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row created by the table a TIPOCOMPONENTERow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOCOMPONENTERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPOCOMPONENTERow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOCOMPONENTERowChanged != null)) {
                    this.TIPOCOMPONENTERowChanged(this, new TIPOCOMPONENTERowChangeEvent(((TIPOCOMPONENTERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed Changing handlers run after the base RowChanging handlers.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOCOMPONENTERowChanging != null)) {
                    this.TIPOCOMPONENTERowChanging(this, new TIPOCOMPONENTERowChangeEvent(((TIPOCOMPONENTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOCOMPONENTERowDeleted != null)) {
                    this.TIPOCOMPONENTERowDeleted(this, new TIPOCOMPONENTERowChangeEvent(((TIPOCOMPONENTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOCOMPONENTERowDeleting != null)) {
                    this.TIPOCOMPONENTERowDeleting(this, new TIPOCOMPONENTERowChangeEvent(((TIPOCOMPONENTERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes and detaches the row in one call.
            /// </summary>
            public void RemoveTIPOCOMPONENTERow(TIPOCOMPONENTERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOCOMPONENTERow : global::System.Data.DataRow {

            private TIPOCOMPONENTEDataTable tableTIPOCOMPONENTE;

            internal TIPOCOMPONENTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning TIPOCOMPONENTEDataTable.
                this.tableTIPOCOMPONENTE = ((TIPOCOMPONENTEDataTable)(this.Table));
            }

        }

        public partial class TIPOELIMINACIONDataTable : global::System.Data.TypedTableBase<TIPOELIMINACIONRow> {

            /// <summary>
            /// Typed events for TIPOELIMINACION rows.
            /// </summary>
            public event TIPOELIMINACIONRowChangeEventHandler TIPOELIMINACIONRowChanging;
            public event TIPOELIMINACIONRowChangeEventHandler TIPOELIMINACIONRowChanged;
            public event TIPOELIMINACIONRowChangeEventHandler TIPOELIMINACIONRowDeleting;
            public event TIPOELIMINACIONRowChangeEventHandler TIPOELIMINACIONRowDeleted;

            /// <summary>
            /// Table name TIPOELIMINACION, index 8.
            /// </summary>
            public TIPOELIMINACIONDataTable() {
                this.TableName = "TIPOELIMINACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The source table's DataSet is read three times, so that DataSet must exist.
            /// </summary>
            internal TIPOELIMINACIONDataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TIPOELIMINACIONRow this[int index] {
                get {
                    return ((TIPOELIMINACIONRow)(this.Rows[index]));
                }
            }

            public void AddTIPOELIMINACIONRow(TIPOELIMINACIONRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The clone is empty and detached from DataSetFuentes.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TIPOELIMINACIONDataTable cln = ((TIPOELIMINACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOELIMINACIONDataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Detached row, typed through NewRowFromBuilder.
            /// </summary>
            public TIPOELIMINACIONRow NewTIPOELIMINACIONRow() {
                return ((TIPOELIMINACIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOELIMINACIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPOELIMINACIONRow);
            }

            /// <summary>
            /// Forwards e.Action unchanged to TIPOELIMINACIONRowChanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOELIMINACIONRowChanged != null)) {
                    this.TIPOELIMINACIONRowChanged(this, new TIPOELIMINACIONRowChangeEvent(((TIPOELIMINACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOELIMINACIONRowChanging != null)) {
                    this.TIPOELIMINACIONRowChanging(this, new TIPOELIMINACIONRowChangeEvent(((TIPOELIMINACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOELIMINACIONRowDeleted != null)) {
                    this.TIPOELIMINACIONRowDeleted(this, new TIPOELIMINACIONRowChangeEvent(((TIPOELIMINACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised while the row is still readable, before it is marked Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOELIMINACIONRowDeleting != null)) {
                    this.TIPOELIMINACIONRowDeleting(this, new TIPOELIMINACIONRowChangeEvent(((TIPOELIMINACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove throws for a null row or a row from another table.
            /// </summary>
            public void RemoveTIPOELIMINACIONRow(TIPOELIMINACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOELIMINACIONRow : global::System.Data.DataRow {

            private TIPOELIMINACIONDataTable tableTIPOELIMINACION;

            internal TIPOELIMINACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTIPOELIMINACION = ((TIPOELIMINACIONDataTable)(this.Table));
            }

        }

        public partial class TIPOENERGIADataTable : global::System.Data.TypedTableBase<TIPOENERGIARow> {

            /// <summary>
            /// Typed events for TIPOENERGIA rows, using the TIPOENERGIARowChangeEventHandler
            /// declared in DataSetFuentes.
            /// </summary>
            public event TIPOENERGIARowChangeEventHandler TIPOENERGIARowChanging;
            public event TIPOENERGIARowChangeEventHandler TIPOENERGIARowChanged;
            public event TIPOENERGIARowChangeEventHandler TIPOENERGIARowDeleting;
            public event TIPOENERGIARowChangeEventHandler TIPOENERGIARowDeleted;

            /// <summary>
            /// Table name TIPOENERGIA, index 9.
            /// </summary>
            public TIPOENERGIADataTable() {
                this.TableName = "TIPOENERGIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TIPOENERGIADataTable(global::System.Data.DataTable table) {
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
            /// Rows.Count, pending deletions included.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TIPOENERGIARow this[int index] {
                get {
                    return ((TIPOENERGIARow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Fires the Add change events through the overrides below.
            /// </summary>
            public void AddTIPOENERGIARow(TIPOENERGIARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                TIPOENERGIADataTable cln = ((TIPOENERGIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets base cloning produce a TIPOENERGIADataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOENERGIADataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            public TIPOENERGIARow NewTIPOENERGIARow() {
                return ((TIPOENERGIARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOENERGIARow(builder);
            }

            /// <summary>
            /// Row arrays built by the base class are TIPOENERGIARow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(TIPOENERGIARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOENERGIARowChanged != null)) {
                    this.TIPOENERGIARowChanged(this, new TIPOENERGIARowChangeEvent(((TIPOENERGIARow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A throwing handler stops the change with its exception.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOENERGIARowChanging != null)) {
                    this.TIPOENERGIARowChanging(this, new TIPOENERGIARowChangeEvent(((TIPOENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOENERGIARowDeleted != null)) {
                    this.TIPOENERGIARowDeleted(this, new TIPOENERGIARowChangeEvent(((TIPOENERGIARow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Deleting handlers can still read the row's values.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOENERGIARowDeleting != null)) {
                    this.TIPOENERGIARowDeleting(this, new TIPOENERGIARowChangeEvent(((TIPOENERGIARow)(e.Row)), e.Action));
                }
            }

            public void RemoveTIPOENERGIARow(TIPOENERGIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOENERGIARow : global::System.Data.DataRow {

            private TIPOENERGIADataTable tableTIPOENERGIA;

            internal TIPOENERGIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Typed owning table, cached at construction.
                this.tableTIPOENERGIA = ((TIPOENERGIADataTable)(this.Table));
            }

        }

        public partial class TIPOPROCESODataTable : global::System.Data.TypedTableBase<TIPOPROCESORow> {

            /// <summary>
            /// Typed events for TIPOPROCESO rows.
            /// </summary>
            public event TIPOPROCESORowChangeEventHandler TIPOPROCESORowChanging;
            public event TIPOPROCESORowChangeEventHandler TIPOPROCESORowChanged;
            public event TIPOPROCESORowChangeEventHandler TIPOPROCESORowDeleting;
            public event TIPOPROCESORowChangeEventHandler TIPOPROCESORowDeleted;

            /// <summary>
            /// Table name TIPOPROCESO, index 10.
            /// </summary>
            public TIPOPROCESODataTable() {
                this.TableName = "TIPOPROCESO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Only the settings that differ from the source's DataSet are copied, so inherited
            /// ones stay inherited.
            /// </summary>
            internal TIPOPROCESODataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// An index from 0 to Count-1 is valid. Anything else throws.
            /// </summary>
            public TIPOPROCESORow this[int index] {
                get {
                    return ((TIPOPROCESORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must be detached and created by this table.
            /// </summary>
            public void AddTIPOPROCESORow(TIPOPROCESORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                TIPOPROCESODataTable cln = ((TIPOPROCESODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOPROCESODataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// Detached TIPOPROCESORow, not yet counted in Count.
            /// </summary>
            public TIPOPROCESORow NewTIPOPROCESORow() {
                return ((TIPOPROCESORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOPROCESORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPOPROCESORow);
            }

            /// <summary>
            /// TIPOPROCESORowChanged fires only when at least one handler is attached.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOPROCESORowChanged != null)) {
                    this.TIPOPROCESORowChanged(this, new TIPOPROCESORowChangeEvent(((TIPOPROCESORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOPROCESORowChanging != null)) {
                    this.TIPOPROCESORowChanging(this, new TIPOPROCESORowChangeEvent(((TIPOPROCESORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After deletion the current values are inaccessible, so handlers read the Original
            /// version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOPROCESORowDeleted != null)) {
                    this.TIPOPROCESORowDeleted(this, new TIPOPROCESORowChangeEvent(((TIPOPROCESORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOPROCESORowDeleting != null)) {
                    this.TIPOPROCESORowDeleting(this, new TIPOPROCESORowChangeEvent(((TIPOPROCESORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright instead of leaving it marked Deleted.
            /// </summary>
            public void RemoveTIPOPROCESORow(TIPOPROCESORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOPROCESORow : global::System.Data.DataRow {

            private TIPOPROCESODataTable tableTIPOPROCESO;

            internal TIPOPROCESORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTIPOPROCESO = ((TIPOPROCESODataTable)(this.Table));
            }

        }

        public partial class TIPOTRANSPORTEDataTable : global::System.Data.TypedTableBase<TIPOTRANSPORTERow> {

            /// <summary>
            /// Typed events for TIPOTRANSPORTE rows.
            /// </summary>
            public event TIPOTRANSPORTERowChangeEventHandler TIPOTRANSPORTERowChanging;
            public event TIPOTRANSPORTERowChangeEventHandler TIPOTRANSPORTERowChanged;
            public event TIPOTRANSPORTERowChangeEventHandler TIPOTRANSPORTERowDeleting;
            public event TIPOTRANSPORTERowChangeEventHandler TIPOTRANSPORTERowDeleted;

            /// <summary>
            /// Table name TIPOTRANSPORTE, index 11.
            /// </summary>
            public TIPOTRANSPORTEDataTable() {
                this.TableName = "TIPOTRANSPORTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TIPOTRANSPORTEDataTable(global::System.Data.DataTable table) {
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
            /// An empty table returns 0.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TIPOTRANSPORTERow this[int index] {
                get {
                    return ((TIPOTRANSPORTERow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds the row with no constraint checks, since the table has none.
            /// </summary>
            public void AddTIPOTRANSPORTERow(TIPOTRANSPORTERow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Clone copies the schema, which is empty here, and no rows.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TIPOTRANSPORTEDataTable cln = ((TIPOTRANSPORTEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOTRANSPORTEDataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            public TIPOTRANSPORTERow NewTIPOTRANSPORTERow() {
                return ((TIPOTRANSPORTERow)(this.NewRow()));
            }

            /// <summary>
            /// Builds TIPOTRANSPORTERow instances for NewRow, loading and merging alike.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOTRANSPORTERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPOTRANSPORTERow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOTRANSPORTERowChanged != null)) {
                    this.TIPOTRANSPORTERowChanged(this, new TIPOTRANSPORTERowChangeEvent(((TIPOTRANSPORTERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Base RowChanging handlers run first. A throw from either kind stops the change.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOTRANSPORTERowChanging != null)) {
                    this.TIPOTRANSPORTERowChanging(this, new TIPOTRANSPORTERowChangeEvent(((TIPOTRANSPORTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOTRANSPORTERowDeleted != null)) {
                    this.TIPOTRANSPORTERowDeleted(this, new TIPOTRANSPORTERowChangeEvent(((TIPOTRANSPORTERow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Typed Deleting handlers see the row before it is marked.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOTRANSPORTERowDeleting != null)) {
                    this.TIPOTRANSPORTERowDeleting(this, new TIPOTRANSPORTERowChangeEvent(((TIPOTRANSPORTERow)(e.Row)), e.Action));
                }
            }

            public void RemoveTIPOTRANSPORTERow(TIPOTRANSPORTERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOTRANSPORTERow : global::System.Data.DataRow {

            private TIPOTRANSPORTEDataTable tableTIPOTRANSPORTE;

            internal TIPOTRANSPORTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning TIPOTRANSPORTEDataTable.
                this.tableTIPOTRANSPORTE = ((TIPOTRANSPORTEDataTable)(this.Table));
            }

        }

        public partial class UBICACIONDataTable : global::System.Data.TypedTableBase<UBICACIONRow> {

            /// <summary>
            /// Typed events for UBICACION rows.
            /// </summary>
            public event UBICACIONRowChangeEventHandler UBICACIONRowChanging;
            public event UBICACIONRowChangeEventHandler UBICACIONRowChanged;
            public event UBICACIONRowChangeEventHandler UBICACIONRowDeleting;
            public event UBICACIONRowChangeEventHandler UBICACIONRowDeleted;

            /// <summary>
            /// Table name UBICACION, index 12.
            /// </summary>
            public UBICACIONDataTable() {
                this.TableName = "UBICACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal UBICACIONDataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast holds for every row, since this table builds only UBICACIONRow.
            /// </summary>
            public UBICACIONRow this[int index] {
                get {
                    return ((UBICACIONRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adding a row that is already attached throws ArgumentException.
            /// </summary>
            public void AddUBICACIONRow(UBICACIONRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                UBICACIONDataTable cln = ((UBICACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UBICACIONDataTable();
            }

            /// <summary>
            /// Nothing to rebind, because the table caches no columns.
            /// </summary>
            internal void InitVars() {
            }

            private void InitClass() {
            }

            /// <summary>
            /// New detached UBICACIONRow.
            /// </summary>
            public UBICACIONRow NewUBICACIONRow() {
                return ((UBICACIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UBICACIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UBICACIONRow);
            }

            /// <summary>
            /// Typed UBICACIONRowChanged runs after the base RowChanged handlers.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UBICACIONRowChanged != null)) {
                    this.UBICACIONRowChanged(this, new UBICACIONRowChangeEvent(((UBICACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UBICACIONRowChanging != null)) {
                    this.UBICACIONRowChanging(this, new UBICACIONRowChangeEvent(((UBICACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UBICACIONRowDeleted != null)) {
                    this.UBICACIONRowDeleted(this, new UBICACIONRowChangeEvent(((UBICACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Handlers here still see the row before it is marked Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UBICACIONRowDeleting != null)) {
                    this.UBICACIONRowDeleting(this, new UBICACIONRowChangeEvent(((UBICACIONRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row immediately and lowers Count by one.
            /// </summary>
            public void RemoveUBICACIONRow(UBICACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class UBICACIONRow : global::System.Data.DataRow {

            private UBICACIONDataTable tableUBICACION;

            internal UBICACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUBICACION = ((UBICACIONDataTable)(this.Table));
            }

        }

        public partial class TIPORESIDUODataTable : global::System.Data.TypedTableBase<TIPORESIDUORow> {

            /// <summary>
            /// Typed events for TIPORESIDUO rows.
            /// </summary>
            public event TIPORESIDUORowChangeEventHandler TIPORESIDUORowChanging;
            public event TIPORESIDUORowChangeEventHandler TIPORESIDUORowChanged;
            public event TIPORESIDUORowChangeEventHandler TIPORESIDUORowDeleting;
            public event TIPORESIDUORowChangeEventHandler TIPORESIDUORowDeleted;

            /// <summary>
            /// Table name TIPORESIDUO, index 13, added after UBICACION.
            /// </summary>
            public TIPORESIDUODataTable() {
                this.TableName = "TIPORESIDUO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies naming, prefix and capacity from a source table that must be in a DataSet.
            /// </summary>
            internal TIPORESIDUODataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TIPORESIDUORow this[int index] {
                get {
                    return ((TIPORESIDUORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// No key or constraints, so duplicates are accepted.
            /// </summary>
            public void AddTIPORESIDUORow(TIPORESIDUORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                TIPORESIDUODataTable cln = ((TIPORESIDUODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returns the typed class so Clone's cast succeeds.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPORESIDUODataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            public TIPORESIDUORow NewTIPORESIDUORow() {
                return ((TIPORESIDUORow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row created by the table a TIPORESIDUORow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPORESIDUORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPORESIDUORow);
            }

            /// <summary>
            /// Passes e.Row cast to TIPORESIDUORow, together with e.Action, to the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPORESIDUORowChanged != null)) {
                    this.TIPORESIDUORowChanged(this, new TIPORESIDUORowChangeEvent(((TIPORESIDUORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPORESIDUORowChanging != null)) {
                    this.TIPORESIDUORowChanging(this, new TIPORESIDUORowChangeEvent(((TIPORESIDUORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Deleted handlers must use the Original version to read values.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPORESIDUORowDeleted != null)) {
                    this.TIPORESIDUORowDeleted(this, new TIPORESIDUORowChangeEvent(((TIPORESIDUORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPORESIDUORowDeleting != null)) {
                    this.TIPORESIDUORowDeleting(this, new TIPORESIDUORowChangeEvent(((TIPORESIDUORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes and detaches the row in one step.
            /// </summary>
            public void RemoveTIPORESIDUORow(TIPORESIDUORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPORESIDUORow : global::System.Data.DataRow {

            private TIPORESIDUODataTable tableTIPORESIDUO;

            internal TIPORESIDUORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning TIPORESIDUODataTable.
                this.tableTIPORESIDUO = ((TIPORESIDUODataTable)(this.Table));
            }

        }

        public partial class TIPOSUMIDERODataTable : global::System.Data.TypedTableBase<TIPOSUMIDERORow> {

            /// <summary>
            /// Cached column references. InitClass assigns them on creation and InitVars reassigns
            /// them after Clone. The row class uses them for its typed properties and its null
            /// checks.
            /// </summary>
            private global::System.Data.DataColumn columnid_tipo_sumidero;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            /// <summary>
            /// masa_co2 is a double. idu_masa_co2, idu_cantidad and referencias are ints.
            /// </summary>
            private global::System.Data.DataColumn columnmasa_co2;
            private global::System.Data.DataColumn columnidu_masa_co2;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnreferencias;
            public event TIPOSUMIDERORowChangeEventHandler TIPOSUMIDERORowChanging;
            public event TIPOSUMIDERORowChangeEventHandler TIPOSUMIDERORowChanged;
            public event TIPOSUMIDERORowChangeEventHandler TIPOSUMIDERORowDeleting;
            public event TIPOSUMIDERORowChangeEventHandler TIPOSUMIDERORowDeleted;

            /// <summary>
            /// Table name TIPOSUMIDERO, index 14. InitClass builds the columns and the key on
            /// id_tipo_sumidero.
            /// </summary>
            public TIPOSUMIDERODataTable() {
                this.TableName = "TIPOSUMIDERO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Leaves the column fields null until InitVars runs on a table that has these columns.
            /// </summary>
            internal TIPOSUMIDERODataTable(global::System.Data.DataTable table) {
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
            /// Cached id_tipo_sumidero column, used by the row's id property and by the key.
            /// </summary>
            public global::System.Data.DataColumn id_tipo_sumideroColumn {
                get {
                    return this.columnid_tipo_sumidero;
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

            public global::System.Data.DataColumn masa_co2Column {
                get {
                    return this.columnmasa_co2;
                }
            }

            public global::System.Data.DataColumn idu_masa_co2Column {
                get {
                    return this.columnidu_masa_co2;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn referenciasColumn {
                get {
                    return this.columnreferencias;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positional access. Use FindByid_tipo_sumidero for lookup by id.
            /// </summary>
            public TIPOSUMIDERORow this[int index] {
                get {
                    return ((TIPOSUMIDERORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// With EnforceConstraints on, a duplicate or DBNull id_tipo_sumidero makes the add
            /// throw.
            /// </summary>
            public void AddTIPOSUMIDERORow(TIPOSUMIDERORow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Searches the primary key declared by Constraint1 and returns null when no row has
            /// that id.
            /// </summary>
            public TIPOSUMIDERORow FindByid_tipo_sumidero(int id_tipo_sumidero) {
                return ((TIPOSUMIDERORow)(this.Rows.Find(new object[] {
                            id_tipo_sumidero})));
            }

            /// <summary>
            /// The clone keeps the columns and key. InitVars points the cached fields at them.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TIPOSUMIDERODataTable cln = ((TIPOSUMIDERODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TIPOSUMIDERODataTable();
            }

            /// <summary>
            /// Looks each column up by name. An unmatched name leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnid_tipo_sumidero = base.Columns["id_tipo_sumidero"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnmasa_co2 = base.Columns["masa_co2"];
                this.columnidu_masa_co2 = base.Columns["idu_masa_co2"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnreferencias = base.Columns["referencias"];
            }

            /// <summary>
            /// Column order fixes the ordinals: id_tipo_sumidero is 0 and referencias is 6. Then
            /// the key is declared.
            /// </summary>
            private void InitClass() {
                this.columnid_tipo_sumidero = new global::System.Data.DataColumn("id_tipo_sumidero", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_sumidero);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                // Double column with no default, so new rows hold DBNull here.
                this.columnmasa_co2 = new global::System.Data.DataColumn("masa_co2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmasa_co2);
                this.columnidu_masa_co2 = new global::System.Data.DataColumn("idu_masa_co2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_masa_co2);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnreferencias = new global::System.Data.DataColumn("referencias", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreferencias);
                // isPrimaryKey true makes id_tipo_sumidero the PrimaryKey that Rows.Find searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_tipo_sumidero}, true));
                this.columnid_tipo_sumidero.AllowDBNull = false;
                this.columnid_tipo_sumidero.Unique = true;
            }

            /// <summary>
            /// New rows hold DBNull in every column. id_tipo_sumidero must be set before
            /// AddTIPOSUMIDERORow.
            /// </summary>
            public TIPOSUMIDERORow NewTIPOSUMIDERORow() {
                return ((TIPOSUMIDERORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TIPOSUMIDERORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TIPOSUMIDERORow);
            }

            /// <summary>
            /// Base handlers first, then TIPOSUMIDERORowChanged with the typed row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TIPOSUMIDERORowChanged != null)) {
                    this.TIPOSUMIDERORowChanged(this, new TIPOSUMIDERORowChangeEvent(((TIPOSUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TIPOSUMIDERORowChanging != null)) {
                    this.TIPOSUMIDERORowChanging(this, new TIPOSUMIDERORowChangeEvent(((TIPOSUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TIPOSUMIDERORowDeleted != null)) {
                    this.TIPOSUMIDERORowDeleted(this, new TIPOSUMIDERORowChangeEvent(((TIPOSUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TIPOSUMIDERORowDeleting != null)) {
                    this.TIPOSUMIDERORowDeleting(this, new TIPOSUMIDERORowChangeEvent(((TIPOSUMIDERORow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Detaches the row, freeing its id for reuse.
            /// </summary>
            public void RemoveTIPOSUMIDERORow(TIPOSUMIDERORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TIPOSUMIDERORow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table whose column fields the typed members below use.
            /// </summary>
            private TIPOSUMIDERODataTable tableTIPOSUMIDERO;

            internal TIPOSUMIDERORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTIPOSUMIDERO = ((TIPOSUMIDERODataTable)(this.Table));
            }

            /// <summary>
            /// int unboxing. DBNull, which a new row has until assigned, raises
            /// StrongTypingException.
            /// </summary>
            public int id_tipo_sumidero {
                get {
                    try {
                        return ((int)(this[this.tableTIPOSUMIDERO.id_tipo_sumideroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_sumidero\' in table \'TIPOSUMIDERO\' is DBNull.", e);
                    }
                }
                // On an attached row, a value used by another row throws ConstraintException.
                set {
                    this[this.tableTIPOSUMIDERO.id_tipo_sumideroColumn] = value;
                }
            }

            /// <summary>
            /// Returns string.Empty for DBNull, so call IsnombreNull to tell a missing name from an
            /// empty one.
            /// </summary>
            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTIPOSUMIDERO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableTIPOSUMIDERO.nombreColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull-to-string.Empty rule as nombre.
            /// </summary>
            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTIPOSUMIDERO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableTIPOSUMIDERO.descripcionColumn] = value;
                }
            }

            /// <summary>
            /// True when nombre holds DBNull, in which case the nombre getter returns string.Empty.
            /// </summary>
            public bool IsnombreNull() {
                return this.IsNull(this.tableTIPOSUMIDERO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableTIPOSUMIDERO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableTIPOSUMIDERO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableTIPOSUMIDERO.descripcionColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The masa_co2 value itself is read through the DataRow indexer with masa_co2Column.
            /// Check this first.
            /// </summary>
            public bool Ismasa_co2Null() {
                return this.IsNull(this.tableTIPOSUMIDERO.masa_co2Column);
            }

            /// <summary>
            /// Stores DBNull in masa_co2 and raises the usual change events.
            /// </summary>
            public void Setmasa_co2Null() {
                this[this.tableTIPOSUMIDERO.masa_co2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for idu_masa_co2, whose value is read as a boxed int through the indexer.
            /// </summary>
            public bool Isidu_masa_co2Null() {
                return this.IsNull(this.tableTIPOSUMIDERO.idu_masa_co2Column);
            }

            public void Setidu_masa_co2Null() {
                this[this.tableTIPOSUMIDERO.idu_masa_co2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for idu_cantidad, an int column.
            /// </summary>
            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableTIPOSUMIDERO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableTIPOSUMIDERO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null check for referencias. A new row gives true until it is set.
            /// </summary>
            public bool IsreferenciasNull() {
                return this.IsNull(this.tableTIPOSUMIDERO.referenciasColumn);
            }

            /// <summary>
            /// Clears referencias to DBNull through the indexer.
            /// </summary>
            public void SetreferenciasNull() {
                this[this.tableTIPOSUMIDERO.referenciasColumn] = global::System.Convert.DBNull;
            }

        }

    }
}
