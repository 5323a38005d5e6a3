#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using static V3aV4.DataSetFuentes;
using static V3aV4.DataSetFuentes.IPCC_ECODataTable;
using System.Text.Json;
using System.Xml;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace V3aV4
{
    public partial class DataSetFuentes
    {
        public partial class IPCC2013DataTable
        {
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal IPCC2013DataTable(DataTable table)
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
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected IPCC2013DataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idColumn
            {
                get { return this.columnid; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_20Column
            {
                get { return this.columnclima_20; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn climaColumn
            {
                get { return this.columnclima; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_bioColumn
            {
                get { return this.columnclima_bio; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_terrenoColumn
            {
                get { return this.columnclima_terreno; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_absorcionesColumn
            {
                get { return this.columnclima_absorciones; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_directasColumn
            {
                get { return this.columnclima_directas; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn clima_indirectasColumn
            {
                get { return this.columnclima_indirectas; }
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
            public IPCC2013Row this[int index]
            {
                get { return (IPCC2013Row)this.Rows[index]; }
            }

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event IPCC2013RowChangeEventHandler IPCC2013RowChanging;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event IPCC2013RowChangeEventHandler IPCC2013RowChanged;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event IPCC2013RowChangeEventHandler IPCC2013RowDeleting;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event IPCC2013RowChangeEventHandler IPCC2013RowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddIPCC2013Row(IPCC2013Row row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IPCC2013Row AddIPCC2013Row(int id, double clima_20, double clima, double clima_bio, double clima_terreno, double clima_absorciones, double clima_directas, double clima_indirectas)
            {
                IPCC2013Row newRow = (IPCC2013Row)this.NewRow();
                object[] columnValues = new object[] { id, clima_20, clima, clima_bio, clima_terreno, clima_absorciones, clima_directas, clima_indirectas };
                newRow.ItemArray = columnValues;
                this.Rows.Add(newRow);
                return newRow;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IPCC2013Row FindByid(int id)
            {
                return (IPCC2013Row)this.Rows.Find(new object[] { id });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                IPCC2013DataTable clone = (IPCC2013DataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new IPCC2013DataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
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
            private void InitClass()
            {
                this.columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columnclima_20 = new DataColumn("clima_20", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_20);
                this.columnclima = new DataColumn("clima", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima);
                this.columnclima_bio = new DataColumn("clima_bio", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_bio);
                this.columnclima_terreno = new DataColumn("clima_terreno", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_terreno);
                this.columnclima_absorciones = new DataColumn("clima_absorciones", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_absorciones);
                this.columnclima_directas = new DataColumn("clima_directas", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_directas);
                this.columnclima_indirectas = new DataColumn("clima_indirectas", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columnclima_indirectas);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnid }, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
                this.columnclima_bio.Caption = "clima_500";
                this.columnclima_absorciones.Caption = "clima_500";
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IPCC2013Row NewIPCC2013Row()
            {
                return (IPCC2013Row)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IPCC2013Row(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override Type GetRowType()
            {
                return typeof(IPCC2013Row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.IPCC2013RowChanged != null)
                {
                    this.IPCC2013RowChanged(this, new IPCC2013RowChangeEvent((IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.IPCC2013RowChanging != null)
                {
                    this.IPCC2013RowChanging(this, new IPCC2013RowChangeEvent((IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.IPCC2013RowDeleted != null)
                {
                    this.IPCC2013RowDeleted(this, new IPCC2013RowChangeEvent((IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.IPCC2013RowDeleting != null)
                {
                    this.IPCC2013RowDeleting(this, new IPCC2013RowChangeEvent((IPCC2013Row)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveIPCC2013Row(IPCC2013Row row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "IPCC2013DataTable");
            }
        }

        [Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public class COSTEDataTable : TypedTableBase<COSTERow>
        {
            private DataColumn columnid;

            private DataColumn columncoste;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COSTEDataTable()
            {
                this.TableName = "COSTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal COSTEDataTable(DataTable table)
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
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected COSTEDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn idColumn
            {
                get { return this.columnid; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn costeColumn
            {
                get { return this.columncoste; }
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
            public COSTERow this[int index]
            {
                get { return (COSTERow)this.Rows[index]; }
            }

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event COSTERowChangeEventHandler COSTERowChanging;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event COSTERowChangeEventHandler COSTERowChanged;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event COSTERowChangeEventHandler COSTERowDeleting;

            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event COSTERowChangeEventHandler COSTERowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCOSTERow(COSTERow row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COSTERow AddCOSTERow(int id, double coste)
            {
                COSTERow newRow = (COSTERow)this.NewRow();
                object[] columnValues = new object[] { id, coste };
                newRow.ItemArray = columnValues;
                this.Rows.Add(newRow);
                return newRow;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COSTERow FindByid(int id)
            {
                return (COSTERow)this.Rows.Find(new object[] { id });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                COSTEDataTable clone = (COSTEDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new COSTEDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
                this.columnid = this.Columns["id"];
                this.columncoste = this.Columns["coste"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                this.columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columncoste = new DataColumn("coste", typeof(double), null, MappingType.Element);
                this.Columns.Add(this.columncoste);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnid }, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public COSTERow NewCOSTERow()
            {
                return (COSTERow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new COSTERow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override Type GetRowType()
            {
                return typeof(COSTERow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.COSTERowChanged != null)
                {
                    this.COSTERowChanged(this, new COSTERowChangeEvent((COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.COSTERowChanging != null)
                {
                    this.COSTERowChanging(this, new COSTERowChangeEvent((COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.COSTERowDeleted != null)
                {
                    this.COSTERowDeleted(this, new COSTERowChangeEvent((COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.COSTERowDeleting != null)
                {
                    this.COSTERowDeleting(this, new COSTERowChangeEvent((COSTERow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCOSTERow(COSTERow row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
            {
                return BuildTableSchema(xs, "COSTEDataTable");
            }
        }

        [Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public partial class IPCC_ECODataTable : TypedTableBase<IPCC_ECORow>
        {
            private DataColumn columnid;

            private DataColumn columnclima_20;

            private DataColumn columnclima;

            private DataColumn columnclima_500;

            private DataColumn columnclima_directas;

            private DataColumn columnclima_indirectas;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IPCC_ECODataTable()
            {
                this.TableName = "IPCC_ECO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }

        private static System.Xml.Schema.XmlSchemaComplexType BuildTableSchema(System.Xml.Schema.XmlSchemaSet xs, string tableTypeName)
        {
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            DataSetFuentes dataSet = new DataSetFuentes();

            System.Xml.Schema.XmlSchemaAny anyXsd = new System.Xml.Schema.XmlSchemaAny();
            anyXsd.Namespace = "http://www.w3.org/2001/XMLSchema";
            anyXsd.MinOccurs = 0m;
            anyXsd.MaxOccurs = decimal.MaxValue;
            anyXsd.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(anyXsd);

            System.Xml.Schema.XmlSchemaAny anyDiffgram = new System.Xml.Schema.XmlSchemaAny();
            anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            anyDiffgram.MinOccurs = 1m;
            anyDiffgram.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(anyDiffgram);

            System.Xml.Schema.XmlSchemaAttribute namespaceAttribute = new System.Xml.Schema.XmlSchemaAttribute();
            namespaceAttribute.Name = "namespace";
            namespaceAttribute.FixedValue = dataSet.Namespace;
            type.Attributes.Add(namespaceAttribute);

            System.Xml.Schema.XmlSchemaAttribute typeNameAttribute = new System.Xml.Schema.XmlSchemaAttribute();
            typeNameAttribute.Name = "tableTypeName";
            typeNameAttribute.FixedValue = tableTypeName;
            type.Attributes.Add(typeNameAttribute);

            type.Particle = sequence;

            System.Xml.Schema.XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
            if (xs.Contains(dataSetSchema.TargetNamespace))
            {
                using (MemoryStream ownStream = new MemoryStream())
                using (MemoryStream otherStream = new MemoryStream())
                {
                    dataSetSchema.Write(ownStream);
                    foreach (System.Xml.Schema.XmlSchema schema in xs.Schemas(dataSetSchema.TargetNamespace))
                    {
                        otherStream.SetLength(0);
                        schema.Write(otherStream);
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
                            return type;
                        }
                    }
                }
            }
            xs.Add(dataSetSchema);
            return type;
        }
    }
}
