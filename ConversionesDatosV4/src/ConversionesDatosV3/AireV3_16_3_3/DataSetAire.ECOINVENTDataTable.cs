using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.Xml.Schema;

namespace V3aV4;

public partial class DataSetAire {

    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
    public partial class ECOINVENTDataTable : TypedTableBase<ECOINVENTRow> {

        private DataColumn columnid;

        private DataColumn columnid_elemento;

        private DataColumn columnnombre;

        private DataColumn columndescripcion;

        private DataColumn columnid_ecoinvent;

        private DataColumn columninterno;

        private DataColumn columnelectricidad;

        private DataColumn columncantidad;

        private DataColumn columnidt_cantidad;

        private DataColumn columnidu_cantidad;

        private DataColumn columncantidad2;

        private DataColumn columnidt_cantidad2;

        private DataColumn columnidu_cantidad2;

        private DataColumn columncantidad_ua;

        private DataColumn columnidt_cantidad_ua;

        private DataColumn columnidu_cantidad_ua;

        private DataColumn columnasignacion;

        private DataColumn columnidt_asignacion;

        private DataColumn columncoste;

        private DataColumn columnidu_coste;

        private DataColumn columnidt_coste;

        private DataColumn columncalidad;

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ECOINVENTDataTable() {
            this.TableName = "ECOINVENT";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ECOINVENTDataTable(DataTable table) {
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

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
        protected ECOINVENTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idColumn {
            get {
                return this.columnid;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn id_elementoColumn {
            get {
                return this.columnid_elemento;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn nombreColumn {
            get {
                return this.columnnombre;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn descripcionColumn {
            get {
                return this.columndescripcion;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn id_ecoinventColumn {
            get {
                return this.columnid_ecoinvent;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn internoColumn {
            get {
                return this.columninterno;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn electricidadColumn {
            get {
                return this.columnelectricidad;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn cantidadColumn {
            get {
                return this.columncantidad;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idt_cantidadColumn {
            get {
                return this.columnidt_cantidad;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idu_cantidadColumn {
            get {
                return this.columnidu_cantidad;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn cantidad2Column {
            get {
                return this.columncantidad2;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idt_cantidad2Column {
            get {
                return this.columnidt_cantidad2;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idu_cantidad2Column {
            get {
                return this.columnidu_cantidad2;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn cantidad_uaColumn {
            get {
                return this.columncantidad_ua;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idt_cantidad_uaColumn {
            get {
                return this.columnidt_cantidad_ua;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idu_cantidad_uaColumn {
            get {
                return this.columnidu_cantidad_ua;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn asignacionColumn {
            get {
                return this.columnasignacion;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idt_asignacionColumn {
            get {
                return this.columnidt_asignacion;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn costeColumn {
            get {
                return this.columncoste;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idu_costeColumn {
            get {
                return this.columnidu_coste;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn idt_costeColumn {
            get {
                return this.columnidt_coste;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn calidadColumn {
            get {
                return this.columncalidad;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ECOINVENTRow this[int index] {
            get {
                return ((ECOINVENTRow)(this.Rows[index]));
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event ECOINVENTRowChangeEventHandler? ECOINVENTRowChanging;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event ECOINVENTRowChangeEventHandler? ECOINVENTRowChanged;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event ECOINVENTRowChangeEventHandler? ECOINVENTRowDeleting;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event ECOINVENTRowChangeEventHandler? ECOINVENTRowDeleted;

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void AddECOINVENTRow(ECOINVENTRow row) {
            this.Rows.Add(row);
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ECOINVENTRow AddECOINVENTRow(ELEMENTORow parentELEMENTORowByFK_ELEMENTO_ECOINVENT, string nombre, string descripcion, ulong id_ecoinvent, bool interno, bool electricidad, double cantidad, HOJACALCULOSRow parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT, short idu_cantidad, double cantidad2, HOJACALCULOSRow parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT1, short idu_cantidad2, double cantidad_ua, HOJACALCULOSRow parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT3, short idu_cantidad_ua, double asignacion, int idt_asignacion, double coste, short idu_coste, HOJACALCULOSRow parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT_idt_coste, uint calidad) {
            ECOINVENTRow rowECOINVENTRow = ((ECOINVENTRow)(this.NewRow()));
            object[] columnValuesArray = new object[] {
                    null,
                    null,
                    nombre,
                    descripcion,
                    id_ecoinvent,
                    interno,
                    electricidad,
                    cantidad,
                    null,
                    idu_cantidad,
                    cantidad2,
                    null,
                    idu_cantidad2,
                    cantidad_ua,
                    null,
                    idu_cantidad_ua,
                    asignacion,
                    idt_asignacion,
                    coste,
                    idu_coste,
                    null,
                    calidad};
            if ((parentELEMENTORowByFK_ELEMENTO_ECOINVENT != null)) {
                columnValuesArray[1] = parentELEMENTORowByFK_ELEMENTO_ECOINVENT[0];
            }
            if ((parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT != null)) {
                columnValuesArray[8] = parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT[0];
            }
            if ((parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT1 != null)) {
                columnValuesArray[11] = parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT1[0];
            }
            if ((parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT3 != null)) {
                columnValuesArray[14] = parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT3[0];
            }
            if ((parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT_idt_coste != null)) {
                columnValuesArray[20] = parentHOJACALCULOSRowByFK_HOJACALCULOS_ECOINVENT_idt_coste[0];
            }
            rowECOINVENTRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowECOINVENTRow);
            return rowECOINVENTRow;
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ECOINVENTRow? FindByid(int id) {
            return ((ECOINVENTRow?)(this.Rows.Find(new object[] {
                        id})));
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override DataTable Clone() {
            ECOINVENTDataTable cln = ((ECOINVENTDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override DataTable CreateInstance() {
            return new ECOINVENTDataTable();
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.columnid = base.Columns["id"]!;
            this.columnid_elemento = base.Columns["id_elemento"]!;
            this.columnnombre = base.Columns["nombre"]!;
            this.columndescripcion = base.Columns["descripcion"]!;
            this.columnid_ecoinvent = base.Columns["id_ecoinvent"]!;
            this.columninterno = base.Columns["interno"]!;
            this.columnelectricidad = base.Columns["electricidad"]!;
            this.columncantidad = base.Columns["cantidad"]!;
            this.columnidt_cantidad = base.Columns["idt_cantidad"]!;
            this.columnidu_cantidad = base.Columns["idu_cantidad"]!;
            this.columncantidad2 = base.Columns["cantidad2"]!;
            this.columnidt_cantidad2 = base.Columns["idt_cantidad2"]!;
            this.columnidu_cantidad2 = base.Columns["idu_cantidad2"]!;
            this.columncantidad_ua = base.Columns["cantidad_ua"]!;
            this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"]!;
            this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"]!;
            this.columnasignacion = base.Columns["asignacion"]!;
            this.columnidt_asignacion = base.Columns["idt_asignacion"]!;
            this.columncoste = base.Columns["coste"]!;
            this.columnidu_coste = base.Columns["idu_coste"]!;
            this.columnidt_coste = base.Columns["idt_coste"]!;
            this.columncalidad = base.Columns["calidad"]!;
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnid);
            this.columnid_elemento = new DataColumn("id_elemento", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnid_elemento);
            this.columnnombre = new DataColumn("nombre", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnnombre);
            this.columndescripcion = new DataColumn("descripcion", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columndescripcion);
            this.columnid_ecoinvent = new DataColumn("id_ecoinvent", typeof(ulong), null, MappingType.Element);
            base.Columns.Add(this.columnid_ecoinvent);
            this.columninterno = new DataColumn("interno", typeof(bool), null, MappingType.Element);
            base.Columns.Add(this.columninterno);
            this.columnelectricidad = new DataColumn("electricidad", typeof(bool), null, MappingType.Element);
            base.Columns.Add(this.columnelectricidad);
            this.columncantidad = new DataColumn("cantidad", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columncantidad);
            this.columnidt_cantidad = new DataColumn("idt_cantidad", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnidt_cantidad);
            this.columnidu_cantidad = new DataColumn("idu_cantidad", typeof(short), null, MappingType.Element);
            base.Columns.Add(this.columnidu_cantidad);
            this.columncantidad2 = new DataColumn("cantidad2", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columncantidad2);
            this.columnidt_cantidad2 = new DataColumn("idt_cantidad2", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnidt_cantidad2);
            this.columnidu_cantidad2 = new DataColumn("idu_cantidad2", typeof(short), null, MappingType.Element);
            base.Columns.Add(this.columnidu_cantidad2);
            this.columncantidad_ua = new DataColumn("cantidad_ua", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columncantidad_ua);
            this.columnidt_cantidad_ua = new DataColumn("idt_cantidad_ua", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnidt_cantidad_ua);
            this.columnidu_cantidad_ua = new DataColumn("idu_cantidad_ua", typeof(short), null, MappingType.Element);
            base.Columns.Add(this.columnidu_cantidad_ua);
            this.columnasignacion = new DataColumn("asignacion", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnasignacion);
            this.columnidt_asignacion = new DataColumn("idt_asignacion", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnidt_asignacion);
            this.columncoste = new DataColumn("coste", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columncoste);
            this.columnidu_coste = new DataColumn("idu_coste", typeof(short), null, MappingType.Element);
            base.Columns.Add(this.columnidu_coste);
            this.columnidt_coste = new DataColumn("idt_coste", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnidt_coste);
            this.columncalidad = new DataColumn("calidad", typeof(uint), null, MappingType.Element);
            base.Columns.Add(this.columncalidad);
            this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                            this.columnid}, true));
            this.columnid.AutoIncrement = true;
            this.columnid.AllowDBNull = false;
            this.columnid.Unique = true;
            this.columnid_elemento.AllowDBNull = false;
            this.columnid_elemento.Caption = "id_proceso";
            this.columnnombre.AllowDBNull = false;
            this.columnnombre.DefaultValue = "";
            this.columnnombre.MaxLength = 30;
            this.columndescripcion.AllowDBNull = false;
            this.columndescripcion.DefaultValue = "";
            this.columndescripcion.MaxLength = 255;
            this.columnid_ecoinvent.AllowDBNull = false;
            this.columninterno.AllowDBNull = false;
            this.columninterno.DefaultValue = true;
            this.columnelectricidad.AllowDBNull = false;
            this.columnelectricidad.DefaultValue = false;
            this.columncantidad.AllowDBNull = false;
            this.columncantidad.DefaultValue = 0D;
            this.columnidu_cantidad.AllowDBNull = false;
            this.columncantidad2.Caption = "duracion";
            this.columnidt_cantidad2.Caption = "idt_duracion";
            this.columnidu_cantidad2.Caption = "idu_duracion";
            this.columncantidad_ua.AllowDBNull = false;
            this.columncantidad_ua.DefaultValue = 1D;
            this.columnidu_cantidad_ua.AllowDBNull = false;
            this.columnidu_cantidad_ua.DefaultValue = ((short)(0));
            this.columnasignacion.AllowDBNull = false;
            this.columnasignacion.DefaultValue = 100D;
            this.columncoste.AllowDBNull = false;
            this.columncoste.DefaultValue = 0D;
            this.columnidu_coste.AllowDBNull = false;
            this.columnidu_coste.DefaultValue = ((short)(9));
            this.columncalidad.AllowDBNull = false;
            this.columncalidad.DefaultValue = ((uint)(14043));
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ECOINVENTRow NewECOINVENTRow() {
            return ((ECOINVENTRow)(this.NewRow()));
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new ECOINVENTRow(builder);
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override Type GetRowType() {
            return typeof(ECOINVENTRow);
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            if ((this.ECOINVENTRowChanged != null)) {
                this.ECOINVENTRowChanged(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            if ((this.ECOINVENTRowChanging != null)) {
                this.ECOINVENTRowChanging(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
            }
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            if ((this.ECOINVENTRowDeleted != null)) {
                this.ECOINVENTRowDeleted(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
            }
        }
    }
}
