/*
 * Defines two tables of a typed DataSet. The emissions table builds its columns, non-null rules,
 * defaults and primary key in InitClass, makes every row it creates an EMISIONRow, and re-raises
 * the base row events as typed events. GetTypedTableSchema describes the table to XML
 * serialization as an inline schema followed by a diffgram, and adds the dataset's schema to the
 * caller's schema set unless a byte-for-byte match is found there. The environment table keeps one
 * DataColumn field per column, exposes them through read-only properties, and offers typed row
 * access, typed events and constructors for a new, copied or deserialized table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ConversionesDatosV2.AireV2
{
    internal partial class DataSetAire : DataSet
    {
        public partial class EMISIONDataTable : TypedTableBase<EMISIONRow>
        {
            /// <summary>
            /// Columns are added in a fixed order, so their ordinal positions follow these calls.
            /// Constraints and defaults are set only after every column exists.
            /// </summary>
            private void InitClass()
            {
                // A null expression makes this a stored column, and MappingType.Element writes its
                // value as a child element in XML. The column is attached to Columns before it is
                // returned, so each field below holds a column that already belongs to this table.
                DataColumn Add(string name, Type type)
                {
                    var column = new DataColumn(name, type, null, MappingType.Element);
                    Columns.Add(column);
                    return column;
                }

                // Turns off nulls and gives a default in one step. Rows from NewRow then start
                // with this value instead of DBNull, so adding a row without setting the column
                // does not fail on the non-null rule.
                void Require(DataColumn column, object defaultValue)
                {
                    column.AllowDBNull = false;
                    column.DefaultValue = defaultValue;
                }

                columnid = Add("id", typeof(int));
                columnid_elemento = Add("id_elemento", typeof(int));
                columntipo = Add("tipo", typeof(string));
                columndescripcion = Add("descripcion", typeof(string));
                columnfecha = Add("fecha", typeof(DateTime));
                columninterno = Add("interno", typeof(bool));
                columnid_ubicacion = Add("id_ubicacion", typeof(int));
                columnid_materia_prima = Add("id_materia_prima", typeof(int));
                columnconsumo = Add("consumo", typeof(double));
                columnidu_consumo_dividendo = Add("idu_consumo_dividendo", typeof(short));
                columnidu_consumo_divisor = Add("idu_consumo_divisor", typeof(short));
                columnduracion = Add("duracion", typeof(double));
                columnidu_duracion = Add("idu_duracion", typeof(short));
                columnemision_diferida = Add("emision_diferida", typeof(bool));
                columnporcentajes = Add("porcentajes", typeof(string));
                columncombustion_biomasa = Add("combustion_biomasa", typeof(bool));
                columncombustion_metano = Add("combustion_metano", typeof(bool));
                columncombustion_no_biomasa = Add("combustion_no_biomasa", typeof(bool));
                columnidu_masa_co2e = Add("idu_masa_co2e", typeof(short));
                columncantidad_ua = Add("cantidad_ua", typeof(double));
                columnidu_cantidad_ua = Add("idu_cantidad_ua", typeof(int));
                columnfactor_proporcion = Add("factor_proporcion", typeof(double));
                columnrepeticiones = Add("repeticiones", typeof(double));
                columncoste = Add("coste", typeof(double));
                columnidu_coste = Add("idu_coste", typeof(byte));
                columncoste_consumo = Add("coste_consumo", typeof(double));
                columnidu_coste_consumo = Add("idu_coste_consumo", typeof(short));
                columncoste_periodo = Add("coste_periodo", typeof(double));
                columnidu_coste_periodo = Add("idu_coste_periodo", typeof(short));

                // The final argument makes this unique constraint the table's primary key on id.
                // Setting Unique on the column afterwards only marks the same rule on the column
                // itself.
                Constraints.Add(new UniqueConstraint("Constraint1", new[] { columnid }, true));
                // These five columns are non-null but have no default. A new row must have id,
                // id_elemento, tipo, descripcion and fecha assigned before Rows.Add, or the add
                // throws NoNullAllowedException.
                columnid.AllowDBNull = false;
                columnid.Unique = true;
                columnid_elemento.AllowDBNull = false;
                columntipo.AllowDBNull = false;
                // Assigning a tipo string longer than 10 characters throws when the value is set,
                // not when the row is added.
                columntipo.MaxLength = 10;
                columndescripcion.AllowDBNull = false;
                columnfecha.AllowDBNull = false;
                // Every remaining column is non-null with a default. A row from NewEMISIONRow
                // starts with factor_proporcion 100, repeticiones 1, cantidad_ua 1,
                // combustion_no_biomasa true and interno true. The casts keep each default the
                // same type as its column, for example short for the idu_ columns and byte for
                // idu_coste.
                Require(columninterno, true);
                Require(columnid_ubicacion, 0);
                Require(columnid_materia_prima, 0);
                Require(columnconsumo, 0d);
                Require(columnidu_consumo_dividendo, (short)4);
                Require(columnidu_consumo_divisor, (short)2);
                Require(columnduracion, 0d);
                Require(columnidu_duracion, (short)2);
                Require(columnemision_diferida, false);
                Require(columnporcentajes, "");
                Require(columncombustion_biomasa, false);
                Require(columncombustion_metano, false);
                Require(columncombustion_no_biomasa, true);
                Require(columnidu_masa_co2e, (short)1);
                Require(columncantidad_ua, 1d);
                Require(columnidu_cantidad_ua, 0);
                Require(columnfactor_proporcion, 100d);
                Require(columnrepeticiones, 1d);
                Require(columncoste, 0d);
                Require(columnidu_coste, (byte)0);
                Require(columncoste_consumo, 0d);
                Require(columnidu_coste_consumo, (short)4);
                Require(columncoste_periodo, 0d);
                Require(columnidu_coste_periodo, (short)2);
            }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, which is why the cast cannot fail.
            /// The row stays detached until it is passed to Rows.Add.
            /// </summary>
            public EMISIONRow NewEMISIONRow()
            {
                return (EMISIONRow)NewRow();
            }

            /// <summary>
            /// DataTable calls this for every row it creates, whether through NewRow or while
            /// loading data. That makes EMISIONRow the runtime type of all rows, which the event
            /// casts below rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EMISIONRow(builder);
            }

            /// <summary>
            /// Tells the base table which row class to use when it needs the row type, such as when
            /// it builds typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(EMISIONRow);
            }

            /// <summary>
            /// The base call runs first, so handlers on the untyped RowChanged event fire before
            /// the typed event. When no handler is attached, the null-conditional call does
            /// nothing.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                EMISIONRowChanged?.Invoke(this, new EMISIONRowChangeEvent((EMISIONRow)e.Row, e.Action));
            }

            /// <summary>
            /// Raised before a change is committed. An exception thrown by a handler of either
            /// event stops the change.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                EMISIONRowChanging?.Invoke(this, new EMISIONRowChangeEvent((EMISIONRow)e.Row, e.Action));
            }

            /// <summary>
            /// Raised after a delete. The row is then in the Deleted state, so reading its current
            /// column values throws.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                EMISIONRowDeleted?.Invoke(this, new EMISIONRowChangeEvent((EMISIONRow)e.Row, e.Action));
            }

            /// <summary>
            /// Raised before a delete, while the row's values can still be read.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                EMISIONRowDeleting?.Invoke(this, new EMISIONRowChangeEvent((EMISIONRow)e.Row, e.Action));
            }

            /// <summary>
            /// Rows.Remove deletes the row and accepts the change together. The row leaves the
            /// table outright and is not kept as a pending deletion.
            /// </summary>
            public void RemoveEMISIONRow(EMISIONRow row)
            {
                Rows.Remove(row);
            }

            /// <summary>
            /// Builds the XML schema type that serialization uses for this table. The table's XML
            /// is a sequence of any number of elements from the XSD namespace, which is the inline
            /// schema, followed by one element from the diffgram namespace. Both are processed
            /// laxly.
            /// </summary>
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                var type = new XmlSchemaComplexType();
                var sequence = new XmlSchemaSequence();
                // A new dataset instance is needed only to read its Namespace and to produce its
                // serializable schema.
                var dataSet = new DataSetAire();

                sequence.Items.Add(new XmlSchemaAny
                {
                    Namespace = "http://www.w3.org/2001/XMLSchema",
                    MinOccurs = 0m,
                    MaxOccurs = decimal.MaxValue,
                    ProcessContents = XmlSchemaContentProcessing.Lax
                });
                sequence.Items.Add(new XmlSchemaAny
                {
                    Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1",
                    MinOccurs = 1m,
                    ProcessContents = XmlSchemaContentProcessing.Lax
                });
                // The fixed namespace and tableTypeName attributes tie the XML back to this
                // dataset and table type when it is read.
                type.Attributes.Add(new XmlSchemaAttribute { Name = "namespace", FixedValue = dataSet.Namespace });
                type.Attributes.Add(new XmlSchemaAttribute { Name = "tableTypeName", FixedValue = "EMISIONDataTable" });
                type.Particle = sequence;

                XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
                // Only schemas already registered under the same target namespace are compared.
                // This avoids adding a duplicate dataset schema to a set shared by several tables.
                if (xs.Contains(dataSetSchema.TargetNamespace))
                {
                    using (var ownStream = new MemoryStream())
                    using (var otherStream = new MemoryStream())
                    {
                        // The dataset's own schema is written once and reused for each comparison.
                        dataSetSchema.Write(ownStream);
                        foreach (XmlSchema schema in xs.Schemas(dataSetSchema.TargetNamespace))
                        {
                            // The second stream is cleared and reused for each candidate schema
                            // instead of allocating a new buffer every time.
                            otherStream.SetLength(0L);
                            schema.Write(otherStream);
                            // Schemas of different serialized length cannot match, so the byte
                            // loop is skipped for them.
                            if (ownStream.Length == otherStream.Length)
                            {
                                ownStream.Position = 0L;
                                otherStream.Position = 0L;
                                // The loop reads both streams together and stops at the first
                                // differing byte or at the end of the own stream. For two 500-byte
                                // schemas that differ first at byte 37, it stops with Position at
                                // 38, so that candidate is passed over.
                                while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                                {
                                }
                                // Reaching the end of the own stream counts as a match. The type
                                // is returned without adding the schema again.
                                if (ownStream.Position == ownStream.Length)
                                {
                                    return type;
                                }
                            }
                        }
                    }
                }
                // When no matching schema was found, the dataset schema is registered so the
                // returned type can be resolved against it.
                xs.Add(dataSetSchema);
                return type;
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class ENTORNODataTable : TypedTableBase<ENTORNORow>
        {
            /// <summary>
            /// One field per column. The read-only Column properties below return these fields
            /// directly.
            /// </summary>
            private DataColumn columnid;
            private DataColumn columnnombre;
            private DataColumn columnversion;
            private DataColumn columnfecha;
            private DataColumn columndescripcion;
            private DataColumn columnid_pais;
            private DataColumn columnid_ubicacion;
            private DataColumn columnautor;
            private DataColumn columncontacto;
            private DataColumn columnadicional_masa_co2e;
            private DataColumn columnidu_adicional_masa_co2e;
            private DataColumn columnadicional_cantidad_ua;
            private DataColumn columnidu_adicional_cantidad_ua;
            private DataColumn columnadicional_directa;
            private DataColumn columnx;
            private DataColumn columny;
            private DataColumn columnes_b2b;
            private DataColumn columnes_b2c;
            private DataColumn columnid_producto;
            private DataColumn columnid_servicio;
            private DataColumn columnid_normativa;
            private DataColumn columnperiodo;
            private DataColumn columnidu_periodo;
            private DataColumn columnunidad_funcional;
            private DataColumn columnobjetivos;
            private DataColumn columnalcance;
            private DataColumn columnlimites;
            private DataColumn columnasignacion;
            private DataColumn columnpcr;
            private DataColumn columnincertidumbre;
            private DataColumn columncertificacion;
            private DataColumn columnnotas_version;

            /// <summary>
            /// TableName is set before initialization. InitClass runs between BeginInit and
            /// EndInit, so column setup is completed as one initialization step.
            /// </summary>
            public ENTORNODataTable()
            {
                TableName = "ENTORNO";
                BeginInit();
                InitClass();
                EndInit();
            }

            /// <summary>
            /// Copies table-level settings from an untyped table. CaseSensitive, Locale and
            /// Namespace are copied only when they differ from the source's DataSet, so otherwise
            /// they keep what this table has. Locales are compared by their culture names. Columns
            /// and rows are not copied here.
            /// </summary>
            internal ENTORNODataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Used only by formatter-based deserialization. The base constructor restores the
            /// table, and InitVars runs afterwards.
            /// </summary>
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected ENTORNODataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            public DataColumn idColumn => columnid;
            public DataColumn nombreColumn => columnnombre;
            public DataColumn versionColumn => columnversion;
            public DataColumn fechaColumn => columnfecha;
            public DataColumn descripcionColumn => columndescripcion;
            public DataColumn id_paisColumn => columnid_pais;
            public DataColumn id_ubicacionColumn => columnid_ubicacion;
            public DataColumn autorColumn => columnautor;
            public DataColumn contactoColumn => columncontacto;
            public DataColumn adicional_masa_co2eColumn => columnadicional_masa_co2e;
            public DataColumn idu_adicional_masa_co2eColumn => columnidu_adicional_masa_co2e;
            public DataColumn adicional_cantidad_uaColumn => columnadicional_cantidad_ua;
            public DataColumn idu_adicional_cantidad_uaColumn => columnidu_adicional_cantidad_ua;
            public DataColumn adicional_directaColumn => columnadicional_directa;
            public DataColumn xColumn => columnx;
            public DataColumn yColumn => columny;
            public DataColumn es_b2bColumn => columnes_b2b;
            public DataColumn es_b2cColumn => columnes_b2c;
            public DataColumn id_productoColumn => columnid_producto;
            public DataColumn id_servicioColumn => columnid_servicio;
            public DataColumn id_normativaColumn => columnid_normativa;
            public DataColumn periodoColumn => columnperiodo;
            public DataColumn idu_periodoColumn => columnidu_periodo;
            public DataColumn unidad_funcionalColumn => columnunidad_funcional;
            public DataColumn objetivosColumn => columnobjetivos;
            public DataColumn alcanceColumn => columnalcance;
            public DataColumn limitesColumn => columnlimites;
            public DataColumn asignacionColumn => columnasignacion;
            public DataColumn pcrColumn => columnpcr;
            public DataColumn incertidumbreColumn => columnincertidumbre;
            public DataColumn certificacionColumn => columncertificacion;
            public DataColumn notas_versionColumn => columnnotas_version;

            /// <summary>
            /// Count is hidden from designer property grids and simply returns the number of rows.
            /// </summary>
            [Browsable(false)]
            public int Count => Rows.Count;

            /// <summary>
            /// The cast relies on every row in this table being an ENTORNORow. An index out of
            /// range throws from the Rows collection.
            /// </summary>
            public ENTORNORow this[int index] => (ENTORNORow)Rows[index];

            /// <summary>
            /// Typed counterparts of the DataTable row events. Subscribers receive an ENTORNORow
            /// instead of a plain DataRow.
            /// </summary>
            public event ENTORNORowChangeEventHandler ENTORNORowChanging;
            public event ENTORNORowChangeEventHandler ENTORNORowChanged;
            public event ENTORNORowChangeEventHandler ENTORNORowDeleting;
            public event ENTORNORowChangeEventHandler ENTORNORowDeleted;

            /// <summary>
            /// Rows.Add checks the table's constraints and non-null rules when the row is added. It
            /// throws if the row already belongs to a table.
            /// </summary>
            public void AddENTORNORow(ENTORNORow row)
            {
                Rows.Add(row);
            }
        }
    }
}
