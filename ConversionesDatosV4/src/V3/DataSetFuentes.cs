/*
 * Defines typed ADO.NET tables for one partial DataSet: the UPR and ECOINVENT tables each declare
 * their columns, constraints and defaults in InitClass, build typed rows through
 * NewRowFromBuilder, and re-raise DataTable row events as typed events. Columns are created in
 * InitClass on a fresh table, while the serialization constructor and Clone instead re-bind the
 * column fields by name through InitVars; both paths must leave every column field pointing at a
 * column of the same table. GetTypedTableSchema builds the XML schema type for a table and
 * registers the DataSet's schema in the shared XmlSchemaSet once per target namespace.
 * ECOINVENT_CATEGORIA shows only its fields and constructors here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace V3
{
    public partial class DataSetFuentes
    {
        public partial class UPRDataTable
        {
            /// <summary>
            /// Adds the eight UPR columns in a fixed order, which is the order ItemArray values map
            /// to. The unique constraint is flagged as primary key, so id becomes the table's
            /// PrimaryKey. Every column except idu_cantidad2 rejects DBNull, and none gets a
            /// DefaultValue, so a row from NewUPRRow must have those seven values set before it is
            /// added or Rows.Add throws.
            /// </summary>
            private void InitClass()
            {
                columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                Columns.Add(columnid);
                columnid_dataset = new DataColumn("id_dataset", typeof(int), null, MappingType.Element);
                Columns.Add(columnid_dataset);
                columnid_elemento = new DataColumn("id_elemento", typeof(int), null, MappingType.Element);
                Columns.Add(columnid_elemento);
                columnid_tipo = new DataColumn("id_tipo", typeof(short), null, MappingType.Element);
                Columns.Add(columnid_tipo);
                columncantidad = new DataColumn("cantidad", typeof(double), null, MappingType.Element);
                Columns.Add(columncantidad);
                columnidu_cantidad = new DataColumn("idu_cantidad", typeof(short), null, MappingType.Element);
                Columns.Add(columnidu_cantidad);
                columnidu_cantidad2 = new DataColumn("idu_cantidad2", typeof(short), null, MappingType.Element);
                Columns.Add(columnidu_cantidad2);
                columncalidad = new DataColumn("calidad", typeof(int), null, MappingType.Element);
                Columns.Add(columncalidad);
                Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnid }, true));
                columnid.AllowDBNull = false;
                columnid.Unique = true;
                columnid_dataset.AllowDBNull = false;
                columnid_elemento.AllowDBNull = false;
                columnid_tipo.AllowDBNull = false;
                columncantidad.AllowDBNull = false;
                columnidu_cantidad.AllowDBNull = false;
                columncalidad.AllowDBNull = false;
            }

            /// <summary>
            /// Goes through DataTable.NewRow, which calls NewRowFromBuilder below, so the cast
            /// always succeeds; the row is detached until added to Rows.
            /// </summary>
            public UPRRow NewUPRRow()
            {
                return (UPRRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UPRRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UPRRow);
            }

            /// <summary>
            /// Base handlers run first so untyped DataTable subscribers see the change before the
            /// typed event fires with the row cast to UPRRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                UPRRowChanged?.Invoke(this, new UPRRowChangeEvent((UPRRow)e.Row, e.Action));
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                UPRRowChanging?.Invoke(this, new UPRRowChangeEvent((UPRRow)e.Row, e.Action));
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                UPRRowDeleted?.Invoke(this, new UPRRowChangeEvent((UPRRow)e.Row, e.Action));
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                UPRRowDeleting?.Invoke(this, new UPRRowChangeEvent((UPRRow)e.Row, e.Action));
            }

            /// <summary>
            /// Removes the row outright rather than marking it Deleted, so no deletion is tracked
            /// for a later change set.
            /// </summary>
            public void RemoveUPRRow(UPRRow row)
            {
                Rows.Remove(row);
            }

            /// <summary>
            /// Called by XmlSerializer through XmlSchemaProvider to describe this table as XML. The
            /// returned type is a sequence of any number of XML Schema elements followed by one
            /// required diffgram element, both processed laxly, plus two fixed attributes naming
            /// the DataSet namespace and the table type. As a side effect the DataSet's own schema
            /// is added to xs unless a matching one is already there.
            /// </summary>
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType tipoTabla = new XmlSchemaComplexType();
                XmlSchemaSequence secuencia = new XmlSchemaSequence();
                // A throwaway DataSet instance is created only to read its Namespace and its
                // serializable schema.
                DataSetFuentes ds = new DataSetFuentes();

                XmlSchemaAny cualquiera1 = new XmlSchemaAny();
                cualquiera1.Namespace = "http://www.w3.org/2001/XMLSchema";
                cualquiera1.MinOccurs = 0m;
                cualquiera1.MaxOccurs = decimal.MaxValue;
                cualquiera1.ProcessContents = XmlSchemaContentProcessing.Lax;
                secuencia.Items.Add(cualquiera1);

                XmlSchemaAny cualquiera2 = new XmlSchemaAny();
                cualquiera2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                cualquiera2.MinOccurs = 1m;
                cualquiera2.ProcessContents = XmlSchemaContentProcessing.Lax;
                secuencia.Items.Add(cualquiera2);

                XmlSchemaAttribute atributoNamespace = new XmlSchemaAttribute();
                atributoNamespace.Name = "namespace";
                atributoNamespace.FixedValue = ds.Namespace;
                tipoTabla.Attributes.Add(atributoNamespace);

                XmlSchemaAttribute atributoTipo = new XmlSchemaAttribute();
                atributoTipo.Name = "tableTypeName";
                atributoTipo.FixedValue = "UPRDataTable";
                tipoTabla.Attributes.Add(atributoTipo);

                tipoTabla.Particle = secuencia;

                // Several tables of the same DataSet call this with the same schema set, so the
                // schema is compared before being added to avoid registering it twice.
                XmlSchema esquemaDs = ds.GetSchemaSerializable();
                if (xs.Contains(esquemaDs.TargetNamespace))
                {
                    using (MemoryStream s1 = new MemoryStream())
                    using (MemoryStream s2 = new MemoryStream())
                    {
                        // The candidate schema is written once; each existing schema with the same
                        // target namespace is rewritten into the reused second stream for
                        // comparison.
                        esquemaDs.Write(s1);
                        foreach (XmlSchema esquema in xs.Schemas(esquemaDs.TargetNamespace))
                        {
                            // Truncating the reused stream before each write keeps bytes from a
                            // previous, longer schema out of the comparison.
                            s2.SetLength(0);
                            esquema.Write(s2);
                            // Only equal-length serializations go on to the byte loop; a different
                            // length means the existing schema is not taken as a match.
                            if (s1.Length == s2.Length)
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads paired bytes until they differ or the first stream runs
                                // out; the loop body is empty because the condition itself
                                // advances both streams.
                                while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
                                {
                                }
                                // Reaching the end of the first stream is treated as a match, so
                                // the schema set is left unchanged.
                                if (s1.Position == s1.Length)
                                    return tipoTabla;
                            }
                        }
                    }
                }
                // Reached when no schema with that target namespace exists or none of them
                // matched.
                xs.Add(esquemaDs);
                return tipoTabla;
            }
        }

        /// <summary>
        /// Typed table with twelve columns keyed on id; XmlSchemaProvider points XmlSerializer at
        /// the static GetTypedTableSchema below.
        /// </summary>
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class ECOINVENTDataTable : TypedTableBase<ECOINVENTRow>
        {
            /// <summary>
            /// Column fields are assigned either by InitClass on a new table or by InitVars from
            /// existing columns; the public accessors below return them directly.
            /// </summary>
            private DataColumn columnid;
            private DataColumn columntipo;
            private DataColumn columnid_categoria;
            private DataColumn columnnombre;
            private DataColumn columndescripcion;
            private DataColumn columnfuente;
            private DataColumn columnubicacion;
            private DataColumn columnproducto_referencia;
            private DataColumn columnidu_para;
            private DataColumn columnidu_para2;
            private DataColumn columnvalor_referencia;
            private DataColumn columndqr;

            /// <summary>
            /// BeginInit and EndInit bracket InitClass so the columns and constraints are set up as
            /// one initialization.
            /// </summary>
            public ECOINVENTDataTable()
            {
                TableName = "ECOINVENT";
                BeginInit();
                InitClass();
                EndInit();
            }

            /// <summary>
            /// Copies table settings without creating columns; the column fields stay unset until
            /// InitVars runs. CaseSensitive, Locale and Namespace are copied only when they differ
            /// from the source's DataSet, so otherwise this table keeps following its own DataSet's
            /// values; table must therefore belong to a DataSet. Locales are compared by culture
            /// name.
            /// </summary>
            internal ECOINVENTDataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                    CaseSensitive = table.CaseSensitive;
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                    Locale = table.Locale;
                if (table.Namespace != table.DataSet.Namespace)
                    Namespace = table.Namespace;
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// The base constructor restores the columns from the serialized data, and InitVars
            /// then binds the column fields to them by name.
            /// </summary>
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected ECOINVENTDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn idColumn => columnid;
            public DataColumn tipoColumn => columntipo;
            public DataColumn id_categoriaColumn => columnid_categoria;
            public DataColumn nombreColumn => columnnombre;
            public DataColumn descripcionColumn => columndescripcion;
            public DataColumn fuenteColumn => columnfuente;
            public DataColumn ubicacionColumn => columnubicacion;
            public DataColumn producto_referenciaColumn => columnproducto_referencia;
            public DataColumn idu_paraColumn => columnidu_para;
            public DataColumn idu_para2Column => columnidu_para2;
            public DataColumn valor_referenciaColumn => columnvalor_referencia;
            public DataColumn dqrColumn => columndqr;

            /// <summary>
            /// Hidden from designer property grids; it is the number of rows in Rows, including
            /// rows marked Deleted.
            /// </summary>
            [Browsable(false)]
            public int Count => Rows.Count;

            /// <summary>
            /// Delegates to the row collection, so an index outside 0 to Count minus 1 throws from
            /// there.
            /// </summary>
            public ECOINVENTRow this[int index] => (ECOINVENTRow)Rows[index];

            public event ECOINVENTRowChangeEventHandler ECOINVENTRowChanging;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowChanged;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowDeleting;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowDeleted;

            public void AddECOINVENTRow(ECOINVENTRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Values are assigned positionally, so their order must match the column order in
            /// InitClass. Because every parameter is a non-nullable value type or string, every
            /// column, including idu_para2, receives a value here.
            /// </summary>
            public ECOINVENTRow AddECOINVENTRow(int id, byte tipo, int id_categoria, string nombre, string descripcion, string fuente, string ubicacion, string producto_referencia, short idu_para, short idu_para2, double valor_referencia, double dqr)
            {
                ECOINVENTRow fila = (ECOINVENTRow)NewRow();
                fila.ItemArray = new object[] { id, tipo, id_categoria, nombre, descripcion, fuente, ubicacion, producto_referencia, idu_para, idu_para2, valor_referencia, dqr };
                Rows.Add(fila);
                return fila;
            }

            /// <summary>
            /// Relies on id being the primary key set in InitClass; returns null when no row has
            /// that id.
            /// </summary>
            public ECOINVENTRow FindByid(int id)
            {
                return (ECOINVENTRow)Rows.Find(new object[] { id });
            }

            /// <summary>
            /// The copy's column fields would not refer to its own columns after base.Clone, so
            /// InitVars rebinds them by name.
            /// </summary>
            public override DataTable Clone()
            {
                ECOINVENTDataTable copia = (ECOINVENTDataTable)base.Clone();
                copia.InitVars();
                return copia;
            }

            /// <summary>
            /// Used by DataTable when it needs a new empty instance of this type, for example in
            /// Clone, so the result keeps the typed table class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ECOINVENTDataTable();
            }

            /// <summary>
            /// Looks columns up by name; a column absent from Columns leaves its field null, and
            /// the typed accessors then return null.
            /// </summary>
            internal void InitVars()
            {
                columnid = Columns["id"];
                columntipo = Columns["tipo"];
                columnid_categoria = Columns["id_categoria"];
                columnnombre = Columns["nombre"];
                columndescripcion = Columns["descripcion"];
                columnfuente = Columns["fuente"];
                columnubicacion = Columns["ubicacion"];
                columnproducto_referencia = Columns["producto_referencia"];
                columnidu_para = Columns["idu_para"];
                columnidu_para2 = Columns["idu_para2"];
                columnvalor_referencia = Columns["valor_referencia"];
                columndqr = Columns["dqr"];
            }

            /// <summary>
            /// Adds the twelve columns in the order AddECOINVENTRow fills them, then sets
            /// nullability, defaults and length limits. With these defaults a fresh row holds tipo
            /// 0, id_categoria 0, the four text columns other than nombre empty, idu_para 1,
            /// valor_referencia 1.0 and dqr 3.0, so only id and nombre must be supplied before
            /// Rows.Add; tipo and idu_para2 may stay DBNull.
            /// </summary>
            private void InitClass()
            {
                columnid = new DataColumn("id", typeof(int), null, MappingType.Element);
                Columns.Add(columnid);
                columntipo = new DataColumn("tipo", typeof(byte), null, MappingType.Element);
                Columns.Add(columntipo);
                columnid_categoria = new DataColumn("id_categoria", typeof(int), null, MappingType.Element);
                Columns.Add(columnid_categoria);
                columnnombre = new DataColumn("nombre", typeof(string), null, MappingType.Element);
                Columns.Add(columnnombre);
                columndescripcion = new DataColumn("descripcion", typeof(string), null, MappingType.Element);
                Columns.Add(columndescripcion);
                columnfuente = new DataColumn("fuente", typeof(string), null, MappingType.Element);
                Columns.Add(columnfuente);
                columnubicacion = new DataColumn("ubicacion", typeof(string), null, MappingType.Element);
                Columns.Add(columnubicacion);
                columnproducto_referencia = new DataColumn("producto_referencia", typeof(string), null, MappingType.Element);
                Columns.Add(columnproducto_referencia);
                columnidu_para = new DataColumn("idu_para", typeof(short), null, MappingType.Element);
                Columns.Add(columnidu_para);
                columnidu_para2 = new DataColumn("idu_para2", typeof(short), null, MappingType.Element);
                Columns.Add(columnidu_para2);
                columnvalor_referencia = new DataColumn("valor_referencia", typeof(double), null, MappingType.Element);
                Columns.Add(columnvalor_referencia);
                columndqr = new DataColumn("dqr", typeof(double), null, MappingType.Element);
                Columns.Add(columndqr);
                // Flagged as primary key, which is what lets FindByid use Rows.Find.
                Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnid }, true));
                columnid.AllowDBNull = false;
                columnid.Unique = true;
                columntipo.DefaultValue = (byte)0;
                columnid_categoria.AllowDBNull = false;
                columnid_categoria.DefaultValue = 0;
                columnnombre.AllowDBNull = false;
                // MaxLength applies to string columns; assigning a longer value, such as a 256
                // character nombre, is rejected when it is set.
                columnnombre.MaxLength = 255;
                columndescripcion.AllowDBNull = false;
                columndescripcion.DefaultValue = "";
                columnfuente.AllowDBNull = false;
                columnfuente.DefaultValue = "";
                columnfuente.MaxLength = 200;
                columnubicacion.AllowDBNull = false;
                columnubicacion.DefaultValue = "";
                columnubicacion.MaxLength = 70;
                columnproducto_referencia.AllowDBNull = false;
                columnproducto_referencia.DefaultValue = "";
                columnproducto_referencia.MaxLength = 255;
                columnidu_para.AllowDBNull = false;
                columnidu_para.DefaultValue = (short)1;
                // Only the caption changes; the column is still named and looked up as idu_para2.
                columnidu_para2.Caption = "idu_duracion";
                columnvalor_referencia.AllowDBNull = false;
                columnvalor_referencia.DefaultValue = 1d;
                columndqr.AllowDBNull = false;
                columndqr.DefaultValue = 3d;
            }

            /// <summary>
            /// Returns a detached row already holding the defaults above; it joins the table only
            /// through AddECOINVENTRow or Rows.Add.
            /// </summary>
            public ECOINVENTRow NewECOINVENTRow()
            {
                return (ECOINVENTRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ECOINVENTRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ECOINVENTRow);
            }

            /// <summary>
            /// Base handlers run first so untyped subscribers see the change before the typed
            /// ECOINVENT event fires with the cast row.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                ECOINVENTRowChanged?.Invoke(this, new ECOINVENTRowChangeEvent((ECOINVENTRow)e.Row, e.Action));
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                ECOINVENTRowChanging?.Invoke(this, new ECOINVENTRowChangeEvent((ECOINVENTRow)e.Row, e.Action));
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                ECOINVENTRowDeleted?.Invoke(this, new ECOINVENTRowChangeEvent((ECOINVENTRow)e.Row, e.Action));
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                ECOINVENTRowDeleting?.Invoke(this, new ECOINVENTRowChangeEvent((ECOINVENTRow)e.Row, e.Action));
            }

            /// <summary>
            /// Removes the row outright rather than marking it Deleted, so the removal is not kept
            /// as a pending change.
            /// </summary>
            public void RemoveECOINVENTRow(ECOINVENTRow row)
            {
                Rows.Remove(row);
            }

            /// <summary>
            /// Same construction as the UPR version except for the fixed tableTypeName value; the
            /// shared DataSet schema is added to xs only when no matching schema with the same
            /// target namespace is present.
            /// </summary>
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType tipoTabla = new XmlSchemaComplexType();
                XmlSchemaSequence secuencia = new XmlSchemaSequence();
                DataSetFuentes ds = new DataSetFuentes();

                XmlSchemaAny cualquiera1 = new XmlSchemaAny();
                cualquiera1.Namespace = "http://www.w3.org/2001/XMLSchema";
                cualquiera1.MinOccurs = 0m;
                cualquiera1.MaxOccurs = decimal.MaxValue;
                cualquiera1.ProcessContents = XmlSchemaContentProcessing.Lax;
                secuencia.Items.Add(cualquiera1);

                XmlSchemaAny cualquiera2 = new XmlSchemaAny();
                cualquiera2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                cualquiera2.MinOccurs = 1m;
                cualquiera2.ProcessContents = XmlSchemaContentProcessing.Lax;
                secuencia.Items.Add(cualquiera2);

                XmlSchemaAttribute atributoNamespace = new XmlSchemaAttribute();
                atributoNamespace.Name = "namespace";
                atributoNamespace.FixedValue = ds.Namespace;
                tipoTabla.Attributes.Add(atributoNamespace);

                XmlSchemaAttribute atributoTipo = new XmlSchemaAttribute();
                atributoTipo.Name = "tableTypeName";
                atributoTipo.FixedValue = "ECOINVENTDataTable";
                tipoTabla.Attributes.Add(atributoTipo);

                tipoTabla.Particle = secuencia;

                // The schema comparison below keeps repeated calls from different tables from
                // registering the DataSet schema more than once.
                XmlSchema esquemaDs = ds.GetSchemaSerializable();
                if (xs.Contains(esquemaDs.TargetNamespace))
                {
                    using (MemoryStream s1 = new MemoryStream())
                    using (MemoryStream s2 = new MemoryStream())
                    {
                        esquemaDs.Write(s1);
                        foreach (XmlSchema esquema in xs.Schemas(esquemaDs.TargetNamespace))
                        {
                            // Truncation before each write keeps leftover bytes from a longer
                            // earlier schema out of the comparison.
                            s2.SetLength(0);
                            esquema.Write(s2);
                            if (s1.Length == s2.Length)
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Advances both streams in step until a byte pair differs or the
                                // first stream ends; the empty body is intentional.
                                while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
                                {
                                }
                                // Ending on the first stream's last position counts as a match and
                                // leaves xs unchanged.
                                if (s1.Position == s1.Length)
                                    return tipoTabla;
                            }
                        }
                    }
                }
                // Reached when the namespace is new to the set or no existing schema matched.
                xs.Add(esquemaDs);
                return tipoTabla;
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class ECOINVENT_CATEGORIADataTable : TypedTableBase<ECOINVENT_CATEGORIARow>
        {
            /// <summary>
            /// Three columns: id, id_padre and nombre; they are set when InitClass runs from the
            /// parameterless constructor.
            /// </summary>
            private DataColumn columnid;
            private DataColumn columnid_padre;
            private DataColumn columnnombre;

            /// <summary>
            /// BeginInit and EndInit bracket column setup so it is applied as one initialization.
            /// </summary>
            public ECOINVENT_CATEGORIADataTable()
            {
                TableName = "ECOINVENT_CATEGORIA";
                BeginInit();
                InitClass();
                EndInit();
            }

            /// <summary>
            /// Copies settings only where the source table differs from its DataSet and creates no
            /// columns, so table must belong to a DataSet and the column fields remain unset here.
            /// </summary>
            internal ECOINVENT_CATEGORIADataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                    CaseSensitive = table.CaseSensitive;
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                    Locale = table.Locale;
                if (table.Namespace != table.DataSet.Namespace)
                    Namespace = table.Namespace;
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }
        }
    }
}
