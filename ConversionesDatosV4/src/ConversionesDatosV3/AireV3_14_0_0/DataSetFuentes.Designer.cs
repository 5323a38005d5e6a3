namespace ConversionesDatosV3.AireV3_14_0_0 {
    partial class DataSetFuentes {
        partial class IPCC2013DataTable {
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal IPCC2013DataTable(System.Data.DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected IPCC2013DataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_20Column {
                get {
                    return this.columnclima_20;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn climaColumn {
                get {
                    return this.columnclima;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_bioColumn {
                get {
                    return this.columnclima_bio;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_terrenoColumn {
                get {
                    return this.columnclima_terreno;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_absorcionesColumn {
                get {
                    return this.columnclima_absorciones;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_directasColumn {
                get {
                    return this.columnclima_directas;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn clima_indirectasColumn {
                get {
                    return this.columnclima_indirectas;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.IPCC2013Row this[int index] {
                get {
                    return (DataSetFuentes.IPCC2013Row)this.Rows[index];
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.IPCC2013RowChangeEventHandler IPCC2013RowChanging;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.IPCC2013RowChangeEventHandler IPCC2013RowChanged;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.IPCC2013RowChangeEventHandler IPCC2013RowDeleting;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.IPCC2013RowChangeEventHandler IPCC2013RowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddIPCC2013Row(DataSetFuentes.IPCC2013Row row) {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.IPCC2013Row AddIPCC2013Row(int id, double clima_20, double clima, double clima_bio, double clima_terreno, double clima_absorciones, double clima_directas, double clima_indirectas) {
                DataSetFuentes.IPCC2013Row rowIPCC2013Row = (DataSetFuentes.IPCC2013Row)this.NewRow();
                object[] columnValuesArray = new object[] {
                        id,
                        clima_20,
                        clima,
                        clima_bio,
                        clima_terreno,
                        clima_absorciones,
                        clima_directas,
                        clima_indirectas};
                rowIPCC2013Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowIPCC2013Row);
                return rowIPCC2013Row;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.IPCC2013Row FindByid(int id) {
                return (DataSetFuentes.IPCC2013Row)this.Rows.Find(new object[] { id });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override System.Data.DataTable Clone() {
                DataSetFuentes.IPCC2013DataTable cln = (DataSetFuentes.IPCC2013DataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataTable CreateInstance() {
                return new DataSetFuentes.IPCC2013DataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnid = this.Columns["id"];
                this.columnclima_20 = this.Columns["clima_20"];
                this.columnclima = this.Columns["clima"];
                this.columnclima_bio = this.Columns["clima_bio"];
                this.columnclima_terreno = this.Columns["clima_terreno"];
                this.columnclima_absorciones = this.Columns["clima_absorciones"];
                this.columnclima_directas = this.Columns["clima_directas"];
                this.columnclima_indirectas = this.Columns["clima_indirectas"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnid = new System.Data.DataColumn("id", typeof(int), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columnclima_20 = new System.Data.DataColumn("clima_20", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_20);
                this.columnclima = new System.Data.DataColumn("clima", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima);
                this.columnclima_bio = new System.Data.DataColumn("clima_bio", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_bio);
                this.columnclima_terreno = new System.Data.DataColumn("clima_terreno", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_terreno);
                this.columnclima_absorciones = new System.Data.DataColumn("clima_absorciones", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_absorciones);
                this.columnclima_directas = new System.Data.DataColumn("clima_directas", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_directas);
                this.columnclima_indirectas = new System.Data.DataColumn("clima_indirectas", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnclima_indirectas);
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
                this.columnclima_bio.Caption = "clima_500";
                this.columnclima_absorciones.Caption = "clima_500";
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.IPCC2013Row NewIPCC2013Row() {
                return (DataSetFuentes.IPCC2013Row)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DataSetFuentes.IPCC2013Row(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Type GetRowType() {
                return typeof(DataSetFuentes.IPCC2013Row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.IPCC2013RowChanged != null) {
                    this.IPCC2013RowChanged(this, new DataSetFuentes.IPCC2013RowChangeEvent((DataSetFuentes.IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.IPCC2013RowChanging != null) {
                    this.IPCC2013RowChanging(this, new DataSetFuentes.IPCC2013RowChangeEvent((DataSetFuentes.IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.IPCC2013RowDeleted != null) {
                    this.IPCC2013RowDeleted(this, new DataSetFuentes.IPCC2013RowChangeEvent((DataSetFuentes.IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.IPCC2013RowDeleting != null) {
                    this.IPCC2013RowDeleting(this, new DataSetFuentes.IPCC2013RowChangeEvent((DataSetFuentes.IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveIPCC2013Row(DataSetFuentes.IPCC2013Row row) {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                return DataSetFuentes.BuildTableSchema(xs, "IPCC2013DataTable");
            }
        }

        [System.Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public class COSTEDataTable : System.Data.TypedTableBase<DataSetFuentes.COSTERow> {

            private System.Data.DataColumn columnid;

            private System.Data.DataColumn columncoste;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COSTEDataTable() {
                this.TableName = "COSTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal COSTEDataTable(System.Data.DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected COSTEDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.COSTERow this[int index] {
                get {
                    return (DataSetFuentes.COSTERow)this.Rows[index];
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.COSTERowChangeEventHandler COSTERowChanging;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.COSTERowChangeEventHandler COSTERowChanged;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.COSTERowChangeEventHandler COSTERowDeleting;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event DataSetFuentes.COSTERowChangeEventHandler COSTERowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCOSTERow(DataSetFuentes.COSTERow row) {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.COSTERow AddCOSTERow(int id, double coste) {
                DataSetFuentes.COSTERow rowCOSTERow = (DataSetFuentes.COSTERow)this.NewRow();
                object[] columnValuesArray = new object[] {
                        id,
                        coste};
                rowCOSTERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCOSTERow);
                return rowCOSTERow;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.COSTERow FindByid(int id) {
                return (DataSetFuentes.COSTERow)this.Rows.Find(new object[] { id });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override System.Data.DataTable Clone() {
                DataSetFuentes.COSTEDataTable cln = (DataSetFuentes.COSTEDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataTable CreateInstance() {
                return new DataSetFuentes.COSTEDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnid = this.Columns["id"];
                this.columncoste = this.Columns["coste"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnid = new System.Data.DataColumn("id", typeof(int), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columncoste = new System.Data.DataColumn("coste", typeof(double), null, System.Data.MappingType.Element);
                this.Columns.Add(this.columncoste);
                this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataSetFuentes.COSTERow NewCOSTERow() {
                return (DataSetFuentes.COSTERow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DataSetFuentes.COSTERow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Type GetRowType() {
                return typeof(DataSetFuentes.COSTERow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.COSTERowChanged != null) {
                    this.COSTERowChanged(this, new DataSetFuentes.COSTERowChangeEvent((DataSetFuentes.COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.COSTERowChanging != null) {
                    this.COSTERowChanging(this, new DataSetFuentes.COSTERowChangeEvent((DataSetFuentes.COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.COSTERowDeleted != null) {
                    this.COSTERowDeleted(this, new DataSetFuentes.COSTERowChangeEvent((DataSetFuentes.COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.COSTERowDeleting != null) {
                    this.COSTERowDeleting(this, new DataSetFuentes.COSTERowChangeEvent((DataSetFuentes.COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCOSTERow(DataSetFuentes.COSTERow row) {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                return DataSetFuentes.BuildTableSchema(xs, "COSTEDataTable");
            }
        }

        [System.Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        partial class IPCC2013_ECODataTable : System.Data.TypedTableBase<DataSetFuentes.IPCC2013_ECORow> {

            private System.Data.DataColumn columnid;

            private System.Data.DataColumn columnclima_20;

            private System.Data.DataColumn columnclima;

            private System.Data.DataColumn columnclima_directas;

            private System.Data.DataColumn columnclima_indirectas;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IPCC2013_ECODataTable() {
                this.TableName = "IPCC2013_ECO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private static System.Xml.Schema.XmlSchemaComplexType BuildTableSchema(System.Xml.Schema.XmlSchemaSet xs, string tableTypeName) {
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            DataSetFuentes ds = new DataSetFuentes();

            System.Xml.Schema.XmlSchemaAny anyElements = new System.Xml.Schema.XmlSchemaAny();
            anyElements.Namespace = "http://www.w3.org/2001/XMLSchema";
            anyElements.MinOccurs = 0m;
            anyElements.MaxOccurs = decimal.MaxValue;
            anyElements.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(anyElements);

            System.Xml.Schema.XmlSchemaAny diffgram = new System.Xml.Schema.XmlSchemaAny();
            diffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            diffgram.MinOccurs = 1m;
            diffgram.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(diffgram);

            System.Xml.Schema.XmlSchemaAttribute namespaceAttribute = new System.Xml.Schema.XmlSchemaAttribute();
            namespaceAttribute.Name = "namespace";
            namespaceAttribute.FixedValue = ds.Namespace;
            type.Attributes.Add(namespaceAttribute);

            System.Xml.Schema.XmlSchemaAttribute tableTypeAttribute = new System.Xml.Schema.XmlSchemaAttribute();
            tableTypeAttribute.Name = "tableTypeName";
            tableTypeAttribute.FixedValue = tableTypeName;
            type.Attributes.Add(tableTypeAttribute);

            type.Particle = sequence;

            System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                using (System.IO.MemoryStream ownBytes = new System.IO.MemoryStream())
                using (System.IO.MemoryStream otherBytes = new System.IO.MemoryStream()) {
                    dsSchema.Write(ownBytes);
                    foreach (System.Xml.Schema.XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace)) {
                        otherBytes.SetLength(0);
                        schema.Write(otherBytes);
                        if (ownBytes.Length != otherBytes.Length) {
                            continue;
                        }
                        ownBytes.Position = 0;
                        otherBytes.Position = 0;
                        while (ownBytes.Position != ownBytes.Length
                               && ownBytes.ReadByte() == otherBytes.ReadByte()) {
                        }
                        if (ownBytes.Position == ownBytes.Length) {
                            return type;
                        }
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
    }
}
