using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ConversionesDatosV2.AireV2
{
    partial class DataSetAire
    {
        public partial class TRANSPORTADORCONTENIDODataTable
        {
            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType tableType = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DataSetAire dataSet = new DataSetAire();

                XmlSchemaAny anySchema = new XmlSchemaAny();
                anySchema.Namespace = "http://www.w3.org/2001/XMLSchema";
                anySchema.MinOccurs = 0m;
                anySchema.MaxOccurs = decimal.MaxValue;
                anySchema.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anySchema);

                XmlSchemaAny anyDiffgram = new XmlSchemaAny();
                anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                anyDiffgram.MinOccurs = 1m;
                anyDiffgram.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyDiffgram);

                XmlSchemaAttribute namespaceAttribute = new XmlSchemaAttribute();
                namespaceAttribute.Name = "namespace";
                namespaceAttribute.FixedValue = dataSet.Namespace;
                tableType.Attributes.Add(namespaceAttribute);

                XmlSchemaAttribute typeNameAttribute = new XmlSchemaAttribute();
                typeNameAttribute.Name = "tableTypeName";
                typeNameAttribute.FixedValue = "TRANSPORTADORCONTENIDODataTable";
                tableType.Attributes.Add(typeNameAttribute);

                tableType.Particle = sequence;

                XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
                if (xs.Contains(dataSetSchema.TargetNamespace))
                {
                    using (MemoryStream ownStream = new MemoryStream())
                    using (MemoryStream otherStream = new MemoryStream())
                    {
                        dataSetSchema.Write(ownStream);
                        foreach (XmlSchema existingSchema in xs.Schemas(dataSetSchema.TargetNamespace))
                        {
                            otherStream.SetLength(0);
                            existingSchema.Write(otherStream);
                            if (ownStream.Length != otherStream.Length)
                            {
                                continue;
                            }
                            ownStream.Position = 0;
                            otherStream.Position = 0;
                            while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                            {
                            }
                            if (ownStream.Position == ownStream.Length)
                            {
                                return tableType;
                            }
                        }
                    }
                }
                xs.Add(dataSetSchema);
                return tableType;
            }
        }

        [Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class TRANSPORTEDataTable : TypedTableBase<TRANSPORTERow>
        {
            private DataColumn columnid;
            private DataColumn columnnombre;
            private DataColumn columnfecha;
            private DataColumn columnx;
            private DataColumn columny;
            private DataColumn columndescripcion;
            private DataColumn columnid_etapa;
            private DataColumn columncontacto;
            private DataColumn columnid_pais;
            private DataColumn columnid_ubicacion;
            private DataColumn columnid_perfil_uso;
            private DataColumn columnidu_adicional_cantidad_ua;
            private DataColumn columnidu_adicional_masa_co2e;
            private DataColumn columnadicional_cantidad_ua;
            private DataColumn columnadicional_masa_co2e;
            private DataColumn columnadicional_directa;
            private DataColumn columncantidad_ua;
            private DataColumn columnidu_cantidad_ua;
            private DataColumn columnidu_masa_co2e;
            private DataColumn columnfactor_proporcion;
            private DataColumn columnfavorito;
            private DataColumn columncoste;
            private DataColumn columnidu_coste;

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TRANSPORTEDataTable()
            {
                this.TableName = "TRANSPORTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TRANSPORTEDataTable(DataTable table)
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

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected TRANSPORTEDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idColumn
            {
                get { return this.columnid; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn nombreColumn
            {
                get { return this.columnnombre; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn fechaColumn
            {
                get { return this.columnfecha; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn xColumn
            {
                get { return this.columnx; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn yColumn
            {
                get { return this.columny; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn descripcionColumn
            {
                get { return this.columndescripcion; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_etapaColumn
            {
                get { return this.columnid_etapa; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn contactoColumn
            {
                get { return this.columncontacto; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_paisColumn
            {
                get { return this.columnid_pais; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_ubicacionColumn
            {
                get { return this.columnid_ubicacion; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn id_perfil_usoColumn
            {
                get { return this.columnid_perfil_uso; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idu_adicional_cantidad_uaColumn
            {
                get { return this.columnidu_adicional_cantidad_ua; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idu_adicional_masa_co2eColumn
            {
                get { return this.columnidu_adicional_masa_co2e; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn adicional_cantidad_uaColumn
            {
                get { return this.columnadicional_cantidad_ua; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn adicional_masa_co2eColumn
            {
                get { return this.columnadicional_masa_co2e; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn adicional_directaColumn
            {
                get { return this.columnadicional_directa; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn cantidad_uaColumn
            {
                get { return this.columncantidad_ua; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idu_cantidad_uaColumn
            {
                get { return this.columnidu_cantidad_ua; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idu_masa_co2eColumn
            {
                get { return this.columnidu_masa_co2e; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn factor_proporcionColumn
            {
                get { return this.columnfactor_proporcion; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn favoritoColumn
            {
                get { return this.columnfavorito; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn costeColumn
            {
                get { return this.columncoste; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idu_costeColumn
            {
                get { return this.columnidu_coste; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TRANSPORTERow this[int index]
            {
                get { return (TRANSPORTERow)this.Rows[index]; }
            }

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowChanging;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowChanged;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowDeleting;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowDeleted;

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddTRANSPORTERow(TRANSPORTERow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TRANSPORTERow AddTRANSPORTERow(int id, string nombre, DateTime fecha, uint x, uint y, string descripcion, byte id_etapa, string contacto, int id_pais, int id_ubicacion, int id_perfil_uso, int idu_adicional_cantidad_ua, short idu_adicional_masa_co2e, double adicional_cantidad_ua, double adicional_masa_co2e, bool adicional_directa, double cantidad_ua, int idu_cantidad_ua, short idu_masa_co2e, double factor_proporcion, bool favorito, double coste, byte idu_coste)
            {
                TRANSPORTERow rowTRANSPORTE = (TRANSPORTERow)this.NewRow();
                object[] columnValuesArray = new object[] {
                    id, nombre, fecha, x, y, descripcion, id_etapa, contacto, id_pais, id_ubicacion, id_perfil_uso,
                    idu_adicional_cantidad_ua, idu_adicional_masa_co2e, adicional_cantidad_ua, adicional_masa_co2e,
                    adicional_directa, cantidad_ua, idu_cantidad_ua, idu_masa_co2e, factor_proporcion, favorito,
                    coste, idu_coste };
                rowTRANSPORTE.ItemArray = columnValuesArray;
                this.Rows.Add(rowTRANSPORTE);
                return rowTRANSPORTE;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TRANSPORTERow FindByid(int id)
            {
                return (TRANSPORTERow)this.Rows.Find(new object[] { id });
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                TRANSPORTEDataTable cln = (TRANSPORTEDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new TRANSPORTEDataTable();
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
                this.columnid = this.Columns["id"];
                this.columnnombre = this.Columns["nombre"];
                this.columnfecha = this.Columns["fecha"];
                this.columnx = this.Columns["x"];
                this.columny = this.Columns["y"];
                this.columndescripcion = this.Columns["descripcion"];
                this.columnid_etapa = this.Columns["id_etapa"];
                this.columncontacto = this.Columns["contacto"];
                this.columnid_pais = this.Columns["id_pais"];
                this.columnid_ubicacion = this.Columns["id_ubicacion"];
                this.columnid_perfil_uso = this.Columns["id_perfil_uso"];
                this.columnidu_adicional_cantidad_ua = this.Columns["idu_adicional_cantidad_ua"];
                this.columnidu_adicional_masa_co2e = this.Columns["idu_adicional_masa_co2e"];
                this.columnadicional_cantidad_ua = this.Columns["adicional_cantidad_ua"];
                this.columnadicional_masa_co2e = this.Columns["adicional_masa_co2e"];
                this.columnadicional_directa = this.Columns["adicional_directa"];
                this.columncantidad_ua = this.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = this.Columns["idu_cantidad_ua"];
                this.columnidu_masa_co2e = this.Columns["idu_masa_co2e"];
                this.columnfactor_proporcion = this.Columns["factor_proporcion"];
                this.columnfavorito = this.Columns["favorito"];
                this.columncoste = this.Columns["coste"];
                this.columnidu_coste = this.Columns["idu_coste"];
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                this.columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columnnombre = new DataColumn("nombre", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnnombre);
                this.columnfecha = new DataColumn("fecha", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnfecha);
                this.columnx = new DataColumn("x", typeof(uint), null, MappingType.Element);
                this.Columns.Add(this.columnx);
                this.columny = new DataColumn("y", typeof(uint), null, MappingType.Element);
                this.Columns.Add(this.columny);
                this.columndescripcion = new DataColumn("descripcion", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new DataColumn("id_etapa", typeof(byte), null, MappingType.Element);
                this.Columns.Add(this.columnid_etapa);
                this.columncontacto = new DataColumn("contacto", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columncontacto);
                this.columnid_pais = new DataColumn("id_pais", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid_pais);
                this.columnid_ubicacion = new DataColumn("id_ubicacion", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid_ubicacion);
                this.columnid_perfil_uso = new DataColumn("id_perfil_uso", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid_perfil_uso);
                this.columnidu_adicional_cantidad_ua = new DataColumn("idu_adicional_cantidad_ua", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnidu_adicional_masa_co2e = new DataColumn("idu_adicional_masa_co2e", typeof(short), null, MappingType.Element);
                this.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columnadicional_cantidad_ua = new DataColumn("adicional_cantidad_ua", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnadicional_masa_co2e = new DataColumn("adicional_masa_co2e", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnadicional_masa_co2e);
                this.columnadicional_directa = new DataColumn("adicional_directa", typeof(bool), null, MappingType.Element);
                this.Columns.Add(this.columnadicional_directa);
                this.columncantidad_ua = new DataColumn("cantidad_ua", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new DataColumn("idu_cantidad_ua", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnidu_cantidad_ua);
                this.columnidu_masa_co2e = new DataColumn("idu_masa_co2e", typeof(short), null, MappingType.Element);
                this.Columns.Add(this.columnidu_masa_co2e);
                this.columnfactor_proporcion = new DataColumn("factor_proporcion", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnfactor_proporcion);
                this.columnfavorito = new DataColumn("favorito", typeof(bool), null, MappingType.Element);
                this.Columns.Add(this.columnfavorito);
                this.columncoste = new DataColumn("coste", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columncoste);
                this.columnidu_coste = new DataColumn("idu_coste", typeof(byte), null, MappingType.Element);
                this.Columns.Add(this.columnidu_coste);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnid }, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
                this.columnnombre.AllowDBNull = false;
                this.columnnombre.DefaultValue = "";
                this.columnnombre.MaxLength = 255;
                this.columnfecha.AllowDBNull = false;
                this.columnx.AllowDBNull = false;
                this.columnx.DefaultValue = 0u;
                this.columny.AllowDBNull = false;
                this.columny.DefaultValue = 0u;
                this.columndescripcion.AllowDBNull = false;
                this.columndescripcion.DefaultValue = "";
                this.columnid_etapa.AllowDBNull = false;
                this.columnid_etapa.DefaultValue = (byte)2;
                this.columncontacto.AllowDBNull = false;
                this.columncontacto.DefaultValue = "";
                this.columnid_pais.AllowDBNull = false;
                this.columnid_pais.DefaultValue = 0;
                this.columnid_ubicacion.AllowDBNull = false;
                this.columnid_ubicacion.DefaultValue = 0;
                this.columnid_perfil_uso.AllowDBNull = false;
                this.columnid_perfil_uso.DefaultValue = 0;
                this.columnidu_adicional_cantidad_ua.AllowDBNull = false;
                this.columnidu_adicional_cantidad_ua.Caption = "unidad_adicional_CO2e";
                this.columnidu_adicional_cantidad_ua.DefaultValue = 0;
                this.columnidu_adicional_masa_co2e.AllowDBNull = false;
                this.columnidu_adicional_masa_co2e.Caption = "unidad_adicional_masaCO2e";
                this.columnidu_adicional_masa_co2e.DefaultValue = (short)1;
                this.columnadicional_cantidad_ua.AllowDBNull = false;
                this.columnadicional_cantidad_ua.Caption = "adicional_CO2e";
                this.columnadicional_cantidad_ua.DefaultValue = 1d;
                this.columnadicional_masa_co2e.AllowDBNull = false;
                this.columnadicional_masa_co2e.Caption = "adicional_masa_CO2e";
                this.columnadicional_masa_co2e.DefaultValue = 0d;
                this.columnadicional_directa.AllowDBNull = false;
                this.columnadicional_directa.DefaultValue = true;
                this.columncantidad_ua.AllowDBNull = false;
                this.columncantidad_ua.Caption = "emisiones_CO2e";
                this.columncantidad_ua.DefaultValue = 1d;
                this.columnidu_cantidad_ua.AllowDBNull = false;
                this.columnidu_cantidad_ua.Caption = "unidad_CO2e";
                this.columnidu_cantidad_ua.DefaultValue = 0;
                this.columnidu_masa_co2e.AllowDBNull = false;
                this.columnidu_masa_co2e.Caption = "unidad_masaCO2e";
                this.columnidu_masa_co2e.DefaultValue = (short)1;
                this.columnfactor_proporcion.AllowDBNull = false;
                this.columnfactor_proporcion.DefaultValue = 100d;
                this.columnfavorito.AllowDBNull = false;
                this.columnfavorito.DefaultValue = false;
                this.columncoste.AllowDBNull = false;
                this.columncoste.DefaultValue = 0d;
                this.columnidu_coste.AllowDBNull = false;
                this.columnidu_coste.DefaultValue = (byte)0;
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TRANSPORTERow NewTRANSPORTERow()
            {
                return (TRANSPORTERow)this.NewRow();
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TRANSPORTERow(builder);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override Type GetRowType()
            {
                return typeof(TRANSPORTERow);
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.TRANSPORTERowChanged != null)
                {
                    this.TRANSPORTERowChanged(this, new TRANSPORTERowChangeEvent((TRANSPORTERow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.TRANSPORTERowChanging != null)
                {
                    this.TRANSPORTERowChanging(this, new TRANSPORTERowChangeEvent((TRANSPORTERow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.TRANSPORTERowDeleted != null)
                {
                    this.TRANSPORTERowDeleted(this, new TRANSPORTERowChangeEvent((TRANSPORTERow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.TRANSPORTERowDeleting != null)
                {
                    this.TRANSPORTERowDeleting(this, new TRANSPORTERowChangeEvent((TRANSPORTERow)e.Row, e.Action));
                }
            }

            [DebuggerNonUserCode()]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveTRANSPORTERow(TRANSPORTERow row)
            {
                this.Rows.Remove(row);
            }
        }
    }
}
