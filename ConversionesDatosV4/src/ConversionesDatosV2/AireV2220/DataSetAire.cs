using System.Data;
using ConversionesDatosV2.AireV2220;

namespace ConversionesDatosV2.AireV2
{
    internal partial class DataSetAire
    {
        partial class ENTORNODataTable
        {
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNORow AddENTORNORow(int id, string nombre, int version, System.DateTime fecha, string descripcion, int id_pais, int id_ubicacion, string autor, string contacto, double adicional_masa_co2e, short idu_adicional_masa_co2e, double adicional_cantidad_ua, int idu_adicional_cantidad_ua, bool adicional_directa, uint x, uint y, bool es_b2b, bool es_b2c, int id_producto, int id_servicio, byte id_normativa, string periodo, short idu_periodo, string unidad_funcional, string objetivos, string alcance, string limites, string asignacion, string pcr, string incertidumbre, string certificacion, string notas_version)
            {
                ENTORNORow row = (ENTORNORow)this.NewRow();
                object[] values = new object[] { id, nombre, version, fecha, descripcion, id_pais, id_ubicacion, autor, contacto, adicional_masa_co2e, idu_adicional_masa_co2e, adicional_cantidad_ua, idu_adicional_cantidad_ua, adicional_directa, x, y, es_b2b, es_b2c, id_producto, id_servicio, id_normativa, periodo, idu_periodo, unidad_funcional, objetivos, alcance, limites, asignacion, pcr, incertidumbre, certificacion, notas_version };
                row.ItemArray = values;
                this.Rows.Add(row);
                return row;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNORow FindByid(int id)
            {
                return (ENTORNORow)this.Rows.Find(new object[] { id });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                ENTORNODataTable clone = (ENTORNODataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new ENTORNODataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
                columnid = this.Columns["id"];
                columnnombre = this.Columns["nombre"];
                columnversion = this.Columns["version"];
                columnfecha = this.Columns["fecha"];
                columndescripcion = this.Columns["descripcion"];
                columnid_pais = this.Columns["id_pais"];
                columnid_ubicacion = this.Columns["id_ubicacion"];
                columnautor = this.Columns["autor"];
                columncontacto = this.Columns["contacto"];
                columnadicional_masa_co2e = this.Columns["adicional_masa_co2e"];
                columnidu_adicional_masa_co2e = this.Columns["idu_adicional_masa_co2e"];
                columnadicional_cantidad_ua = this.Columns["adicional_cantidad_ua"];
                columnidu_adicional_cantidad_ua = this.Columns["idu_adicional_cantidad_ua"];
                columnadicional_directa = this.Columns["adicional_directa"];
                columnx = this.Columns["x"];
                columny = this.Columns["y"];
                columnes_b2b = this.Columns["es_b2b"];
                columnes_b2c = this.Columns["es_b2c"];
                columnid_producto = this.Columns["id_producto"];
                columnid_servicio = this.Columns["id_servicio"];
                columnid_normativa = this.Columns["id_normativa"];
                columnperiodo = this.Columns["periodo"];
                columnidu_periodo = this.Columns["idu_periodo"];
                columnunidad_funcional = this.Columns["unidad_funcional"];
                columnobjetivos = this.Columns["objetivos"];
                columnalcance = this.Columns["alcance"];
                columnlimites = this.Columns["limites"];
                columnasignacion = this.Columns["asignacion"];
                columnpcr = this.Columns["pcr"];
                columnincertidumbre = this.Columns["incertidumbre"];
                columncertificacion = this.Columns["certificacion"];
                columnnotas_version = this.Columns["notas_version"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid);
                columnnombre = new DataColumn("nombre", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnnombre);
                columnversion = new DataColumn("version", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnversion);
                columnfecha = new DataColumn("fecha", typeof(System.DateTime), null, MappingType.Element);
                this.Columns.Add(columnfecha);
                columndescripcion = new DataColumn("descripcion", typeof(string), null, MappingType.Element);
                this.Columns.Add(columndescripcion);
                columnid_pais = new DataColumn("id_pais", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_pais);
                columnid_ubicacion = new DataColumn("id_ubicacion", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_ubicacion);
                columnautor = new DataColumn("autor", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnautor);
                columncontacto = new DataColumn("contacto", typeof(string), null, MappingType.Element);
                this.Columns.Add(columncontacto);
                columnadicional_masa_co2e = new DataColumn("adicional_masa_co2e", typeof(double), null, MappingType.Element);
                this.Columns.Add(columnadicional_masa_co2e);
                columnidu_adicional_masa_co2e = new DataColumn("idu_adicional_masa_co2e", typeof(short), null, MappingType.Element);
                this.Columns.Add(columnidu_adicional_masa_co2e);
                columnadicional_cantidad_ua = new DataColumn("adicional_cantidad_ua", typeof(double), null, MappingType.Element);
                this.Columns.Add(columnadicional_cantidad_ua);
                columnidu_adicional_cantidad_ua = new DataColumn("idu_adicional_cantidad_ua", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnidu_adicional_cantidad_ua);
                columnadicional_directa = new DataColumn("adicional_directa", typeof(bool), null, MappingType.Element);
                this.Columns.Add(columnadicional_directa);
                columnx = new DataColumn("x", typeof(uint), null, MappingType.Element);
                this.Columns.Add(columnx);
                columny = new DataColumn("y", typeof(uint), null, MappingType.Element);
                this.Columns.Add(columny);
                columnes_b2b = new DataColumn("es_b2b", typeof(bool), null, MappingType.Element);
                this.Columns.Add(columnes_b2b);
                columnes_b2c = new DataColumn("es_b2c", typeof(bool), null, MappingType.Element);
                this.Columns.Add(columnes_b2c);
                columnid_producto = new DataColumn("id_producto", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_producto);
                columnid_servicio = new DataColumn("id_servicio", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_servicio);
                columnid_normativa = new DataColumn("id_normativa", typeof(byte), null, MappingType.Element);
                this.Columns.Add(columnid_normativa);
                columnperiodo = new DataColumn("periodo", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnperiodo);
                columnidu_periodo = new DataColumn("idu_periodo", typeof(short), null, MappingType.Element);
                this.Columns.Add(columnidu_periodo);
                columnunidad_funcional = new DataColumn("unidad_funcional", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnunidad_funcional);
                columnobjetivos = new DataColumn("objetivos", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnobjetivos);
                columnalcance = new DataColumn("alcance", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnalcance);
                columnlimites = new DataColumn("limites", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnlimites);
                columnasignacion = new DataColumn("asignacion", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnasignacion);
                columnpcr = new DataColumn("pcr", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnpcr);
                columnincertidumbre = new DataColumn("incertidumbre", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnincertidumbre);
                columncertificacion = new DataColumn("certificacion", typeof(string), null, MappingType.Element);
                this.Columns.Add(columncertificacion);
                columnnotas_version = new DataColumn("notas_version", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnnotas_version);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnid }, true));
                columnid.AllowDBNull = false;
                columnid.Unique = true;
                columnnombre.AllowDBNull = false;
                columnnombre.DefaultValue = "";
                columnnombre.MaxLength = 255;
                columnversion.AllowDBNull = false;
                columnversion.DefaultValue = 0;
                columnfecha.AllowDBNull = false;
                columndescripcion.AllowDBNull = false;
                columndescripcion.DefaultValue = "";
                columnid_pais.AllowDBNull = false;
                columnid_pais.DefaultValue = 0;
                columnid_ubicacion.AllowDBNull = false;
                columnid_ubicacion.DefaultValue = 0;
                columnautor.AllowDBNull = false;
                columnautor.DefaultValue = "";
                columnautor.MaxLength = 100;
                columncontacto.AllowDBNull = false;
                columncontacto.DefaultValue = "";
                columnadicional_masa_co2e.AllowDBNull = false;
                columnadicional_masa_co2e.DefaultValue = 0d;
                columnidu_adicional_masa_co2e.AllowDBNull = false;
                columnidu_adicional_masa_co2e.DefaultValue = (short)1;
                columnadicional_cantidad_ua.AllowDBNull = false;
                columnadicional_cantidad_ua.DefaultValue = 1d;
                columnidu_adicional_cantidad_ua.AllowDBNull = false;
                columnidu_adicional_cantidad_ua.DefaultValue = 0;
                columnadicional_directa.AllowDBNull = false;
                columnadicional_directa.DefaultValue = true;
                columnx.AllowDBNull = false;
                columnx.DefaultValue = 0u;
                columny.AllowDBNull = false;
                columny.DefaultValue = 0u;
                columnes_b2b.AllowDBNull = false;
                columnes_b2b.DefaultValue = true;
                columnes_b2c.AllowDBNull = false;
                columnes_b2c.DefaultValue = false;
                columnid_producto.AllowDBNull = false;
                columnid_producto.DefaultValue = 0;
                columnid_servicio.AllowDBNull = false;
                columnid_servicio.DefaultValue = 1;
                columnid_normativa.AllowDBNull = false;
                columnid_normativa.DefaultValue = (byte)0;
                columnperiodo.AllowDBNull = false;
                columnperiodo.DefaultValue = "1";
                columnidu_periodo.AllowDBNull = false;
                columnidu_periodo.DefaultValue = (short)11;
                columnunidad_funcional.AllowDBNull = false;
                columnunidad_funcional.DefaultValue = "";
                columnunidad_funcional.MaxLength = 255;
                columnobjetivos.AllowDBNull = false;
                columnobjetivos.DefaultValue = "";
                columnalcance.AllowDBNull = false;
                columnalcance.DefaultValue = "";
                columnlimites.AllowDBNull = false;
                columnlimites.DefaultValue = "";
                columnasignacion.AllowDBNull = false;
                columnasignacion.DefaultValue = "";
                columnpcr.AllowDBNull = false;
                columnpcr.DefaultValue = "";
                columnincertidumbre.AllowDBNull = false;
                columnincertidumbre.DefaultValue = "";
                columncertificacion.AllowDBNull = false;
                columncertificacion.DefaultValue = "";
                columnnotas_version.AllowDBNull = false;
                columnnotas_version.DefaultValue = "";
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNORow NewENTORNORow()
            {
                return (ENTORNORow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ENTORNORow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Type GetRowType()
            {
                return typeof(ENTORNORow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (ENTORNORowChanged != null)
                {
                    ENTORNORowChanged(this, new ENTORNORowChangeEvent((ENTORNORow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (ENTORNORowChanging != null)
                {
                    ENTORNORowChanging(this, new ENTORNORowChangeEvent((ENTORNORow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (ENTORNORowDeleted != null)
                {
                    ENTORNORowDeleted(this, new ENTORNORowChangeEvent((ENTORNORow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (ENTORNORowDeleting != null)
                {
                    ENTORNORowDeleting(this, new ENTORNORowChangeEvent((ENTORNORow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveENTORNORow(ENTORNORow row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
            {
                var type = new System.Xml.Schema.XmlSchemaComplexType();
                var sequence = new System.Xml.Schema.XmlSchemaSequence();
                var dataSet = new DataSetAire();

                var anyXsd = new System.Xml.Schema.XmlSchemaAny();
                anyXsd.Namespace = "http://www.w3.org/2001/XMLSchema";
                anyXsd.MinOccurs = 0;
                anyXsd.MaxOccurs = decimal.MaxValue;
                anyXsd.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyXsd);

                var anyDiffgram = new System.Xml.Schema.XmlSchemaAny();
                anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                anyDiffgram.MinOccurs = 1;
                anyDiffgram.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyDiffgram);

                var namespaceAttribute = new System.Xml.Schema.XmlSchemaAttribute();
                namespaceAttribute.Name = "namespace";
                namespaceAttribute.FixedValue = dataSet.Namespace;
                type.Attributes.Add(namespaceAttribute);

                var tableTypeAttribute = new System.Xml.Schema.XmlSchemaAttribute();
                tableTypeAttribute.Name = "tableTypeName";
                tableTypeAttribute.FixedValue = "ENTORNODataTable";
                type.Attributes.Add(tableTypeAttribute);

                type.Particle = sequence;

                System.Xml.Schema.XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
                if (xs.Contains(dataSetSchema.TargetNamespace))
                {
                    var ownStream = new System.IO.MemoryStream();
                    var otherStream = new System.IO.MemoryStream();
                    try
                    {
                        dataSetSchema.Write(ownStream);
                        foreach (System.Xml.Schema.XmlSchema schema in xs.Schemas(dataSetSchema.TargetNamespace))
                        {
                            otherStream.SetLength(0);
                            schema.Write(otherStream);
                            if (ownStream.Length == otherStream.Length)
                            {
                                ownStream.Position = 0;
                                otherStream.Position = 0;
                                while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                                {
                                }
                                if (ownStream.Position == ownStream.Length)
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        ownStream.Close();
                        otherStream.Close();
                    }
                }
                xs.Add(dataSetSchema);
                return type;
            }
        }

        [System.Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public partial class ENTORNODIBUJODataTable : TypedTableBase<ENTORNODIBUJORow>
        {
            private DataColumn columnid_orig;
            private DataColumn columntipo_orig;
            private DataColumn columnid_dest;
            private DataColumn columntipo_dest;
            private DataColumn columndescripcion;
            private DataColumn columnnombre;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNODIBUJODataTable()
            {
                this.TableName = "ENTORNODIBUJO";
                this.BeginInit();
                InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ENTORNODIBUJODataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected ENTORNODIBUJODataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_origColumn
            {
                get { return columnid_orig; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn tipo_origColumn
            {
                get { return columntipo_orig; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_destColumn
            {
                get { return columnid_dest; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn tipo_destColumn
            {
                get { return columntipo_dest; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn descripcionColumn
            {
                get { return columndescripcion; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn nombreColumn
            {
                get { return columnnombre; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNODIBUJORow this[int index]
            {
                get { return (ENTORNODIBUJORow)this.Rows[index]; }
            }

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowChanging;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowChanged;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowDeleting;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddENTORNODIBUJORow(ENTORNODIBUJORow row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNODIBUJORow AddENTORNODIBUJORow(int id_orig, string tipo_orig, int id_dest, string tipo_dest, string descripcion, string nombre)
            {
                ENTORNODIBUJORow row = (ENTORNODIBUJORow)this.NewRow();
                object[] values = new object[] { id_orig, tipo_orig, id_dest, tipo_dest, descripcion, nombre };
                row.ItemArray = values;
                this.Rows.Add(row);
                return row;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNODIBUJORow FindByid_origtipo_origid_desttipo_dest(int id_orig, string tipo_orig, int id_dest, string tipo_dest)
            {
                return (ENTORNODIBUJORow)this.Rows.Find(new object[] { id_orig, tipo_orig, id_dest, tipo_dest });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                ENTORNODIBUJODataTable clone = (ENTORNODIBUJODataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new ENTORNODIBUJODataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
                columnid_orig = this.Columns["id_orig"];
                columntipo_orig = this.Columns["tipo_orig"];
                columnid_dest = this.Columns["id_dest"];
                columntipo_dest = this.Columns["tipo_dest"];
                columndescripcion = this.Columns["descripcion"];
                columnnombre = this.Columns["nombre"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                columnid_orig = new DataColumn("id_orig", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_orig);
                columntipo_orig = new DataColumn("tipo_orig", typeof(string), null, MappingType.Element);
                this.Columns.Add(columntipo_orig);
                columnid_dest = new DataColumn("id_dest", typeof(int), null, MappingType.Element);
                this.Columns.Add(columnid_dest);
                columntipo_dest = new DataColumn("tipo_dest", typeof(string), null, MappingType.Element);
                this.Columns.Add(columntipo_dest);
                columndescripcion = new DataColumn("descripcion", typeof(string), null, MappingType.Element);
                this.Columns.Add(columndescripcion);
                columnnombre = new DataColumn("nombre", typeof(string), null, MappingType.Element);
                this.Columns.Add(columnnombre);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnid_orig, columntipo_orig, columnid_dest, columntipo_dest }, true));
                columnid_orig.AllowDBNull = false;
                columntipo_orig.AllowDBNull = false;
                columntipo_orig.MaxLength = 50;
                columnid_dest.AllowDBNull = false;
                columntipo_dest.AllowDBNull = false;
                columntipo_dest.MaxLength = 50;
                columndescripcion.AllowDBNull = false;
                columndescripcion.DefaultValue = "";
                columnnombre.AllowDBNull = false;
                columnnombre.DefaultValue = "";
                columnnombre.MaxLength = 50;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ENTORNODIBUJORow NewENTORNODIBUJORow()
            {
                return (ENTORNODIBUJORow)this.NewRow();
            }
        }
    }
}
