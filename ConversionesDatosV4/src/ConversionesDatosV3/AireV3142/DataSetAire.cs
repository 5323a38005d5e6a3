/*
 * Defines two typed tables of the DataSetAire data set, ALMACEN (21 columns) and COMBUSTIBLE_CLIMA
 * (an id and a flag), on top of TypedTableBase. InitClass creates each table's columns, keys,
 * nullability and defaults, and InitVars rebinds the cached column fields by name after Clone or
 * deserialization, so typed column access keeps working. Rows are created through
 * NewRowFromBuilder, so each row in a table is of that table's typed row class and the casts in
 * the indexers, Find and event handlers hold. Row-change overrides let the base DataTable raise
 * its own events first, then raise typed events carrying the typed row. ALMACEN's
 * GetTypedTableSchema describes the table for XML serialization and registers the data set's
 * schema in the caller's schema set unless a byte-identical copy is already there.
 */
using System;
using System.Collections.Generic;

namespace ConversionesDatosV3.AireV3142;

internal partial class DataSetAire : System.Data.DataSet
{
    public partial class ALMACENDataTable : System.Data.TypedTableBase<ALMACENRow>
    {
        public System.Data.DataColumn calidadColumn => columncalidad!;
        /// <summary>
        /// Rows.Count also counts rows marked Deleted until AcceptChanges removes them, so this can
        /// exceed the number of live rows.
        /// </summary>
        public int Count => Rows.Count;
        /// <summary>
        /// The cast holds because NewRowFromBuilder creates only ALMACENRow instances; an index
        /// outside the collection throws.
        /// </summary>
        public ALMACENRow this[int index] => (ALMACENRow)Rows[index];

        /// <summary>
        /// The four typed events are raised from the OnRow* overrides below, each after the base
        /// DataTable event of the same kind.
        /// </summary>
        public event ALMACENRowChangeEventHandler? ALMACENRowChanging;

        public event ALMACENRowChangeEventHandler? ALMACENRowChanged;

        public event ALMACENRowChangeEventHandler? ALMACENRowDeleting;

        public event ALMACENRowChangeEventHandler? ALMACENRowDeleted;

        public void AddALMACENRow(ALMACENRow row) => Rows.Add(row);

        /// <summary>
        /// Parameters follow the column order set up in InitClass, including coste, idu_coste,
        /// idt_coste, whose order differs from the idt-then-idu order of the other triplets.
        /// </summary>
        public ALMACENRow AddALMACENRow(int id_elemento, string nombre, string descripcion, int id_almacen, bool interno, double cantidad, int idt_cantidad, short idu_cantidad, double duracion, int idt_duracion, short idu_duracion, double cantidad_ua, int idt_cantidad_ua, short idu_cantidad_ua, double asignacion, int idt_asignacion, double coste, short idu_coste, int idt_coste, int calidad)
        {
            var row = (ALMACENRow)NewRow();
            // Slot 0 is id and is left null so the AutoIncrement column assigns the next key; the
            // other 20 slots map by position onto the columns, so reordering columns in InitClass
            // silently shifts every value here.
            object?[] values = [null, id_elemento, nombre, descripcion, id_almacen, interno, cantidad, idt_cantidad, idu_cantidad, duracion, idt_duracion, idu_duracion, cantidad_ua, idt_cantidad_ua, idu_cantidad_ua, asignacion, idt_asignacion, coste, idu_coste, idt_coste, calidad];
            row.ItemArray = values;
            // Adding enforces the table's constraints; for example, a nombre longer than 30
            // characters or a duplicate id makes the row fail instead of joining the table.
            Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Find searches by primary key, which exists only because the UniqueConstraint in
        /// InitClass is created as primary key; it returns null when no row has that id.
        /// </summary>
        public ALMACENRow? FindByid(int id) => (ALMACENRow?)Rows.Find(new object[] { id });

        public override System.Data.DataTable Clone()
        {
            // base.Clone copies the schema into a new table from CreateInstance but does not fill
            // the typed column fields of that new instance.
            var clone = (ALMACENDataTable)base.Clone();
            // Without this, accessors such as calidadColumn on the clone would return null despite
            // the null-forgiving operator.
            clone.InitVars();
            return clone;
        }

        protected override System.Data.DataTable CreateInstance() => new ALMACENDataTable();

        /// <summary>
        /// Looks columns up by name; a name missing from Columns yields null, so renaming a column
        /// in InitClass needs the same change here.
        /// </summary>
        internal void InitVars()
        {
            columnid = Columns["id"];
            columnid_elemento = Columns["id_elemento"];
            columnnombre = Columns["nombre"];
            columndescripcion = Columns["descripcion"];
            columnid_almacen = Columns["id_almacen"];
            columninterno = Columns["interno"];
            columncantidad = Columns["cantidad"];
            columnidt_cantidad = Columns["idt_cantidad"];
            columnidu_cantidad = Columns["idu_cantidad"];
            columnduracion = Columns["duracion"];
            columnidt_duracion = Columns["idt_duracion"];
            columnidu_duracion = Columns["idu_duracion"];
            columncantidad_ua = Columns["cantidad_ua"];
            columnidt_cantidad_ua = Columns["idt_cantidad_ua"];
            columnidu_cantidad_ua = Columns["idu_cantidad_ua"];
            columnasignacion = Columns["asignacion"];
            columnidt_asignacion = Columns["idt_asignacion"];
            columncoste = Columns["coste"];
            columnidu_coste = Columns["idu_coste"];
            columnidt_coste = Columns["idt_coste"];
            columncalidad = Columns["calidad"];
        }

        /// <summary>
        /// The order of Columns.Add fixes each column's ordinal, which AddALMACENRow's positional
        /// value array depends on.
        /// </summary>
        private void InitClass()
        {
            columnid = new System.Data.DataColumn("id", typeof(int));
            Columns.Add(columnid);
            columnid_elemento = new System.Data.DataColumn("id_elemento", typeof(int));
            Columns.Add(columnid_elemento);
            columnnombre = new System.Data.DataColumn("nombre", typeof(string));
            Columns.Add(columnnombre);
            columndescripcion = new System.Data.DataColumn("descripcion", typeof(string));
            Columns.Add(columndescripcion);
            columnid_almacen = new System.Data.DataColumn("id_almacen", typeof(int));
            Columns.Add(columnid_almacen);
            columninterno = new System.Data.DataColumn("interno", typeof(bool));
            Columns.Add(columninterno);
            columncantidad = new System.Data.DataColumn("cantidad", typeof(double));
            Columns.Add(columncantidad);
            columnidt_cantidad = new System.Data.DataColumn("idt_cantidad", typeof(int));
            Columns.Add(columnidt_cantidad);
            columnidu_cantidad = new System.Data.DataColumn("idu_cantidad", typeof(short));
            Columns.Add(columnidu_cantidad);
            columnduracion = new System.Data.DataColumn("duracion", typeof(double));
            Columns.Add(columnduracion);
            columnidt_duracion = new System.Data.DataColumn("idt_duracion", typeof(int));
            Columns.Add(columnidt_duracion);
            columnidu_duracion = new System.Data.DataColumn("idu_duracion", typeof(short));
            Columns.Add(columnidu_duracion);
            columncantidad_ua = new System.Data.DataColumn("cantidad_ua", typeof(double));
            Columns.Add(columncantidad_ua);
            columnidt_cantidad_ua = new System.Data.DataColumn("idt_cantidad_ua", typeof(int));
            Columns.Add(columnidt_cantidad_ua);
            columnidu_cantidad_ua = new System.Data.DataColumn("idu_cantidad_ua", typeof(short));
            Columns.Add(columnidu_cantidad_ua);
            columnasignacion = new System.Data.DataColumn("asignacion", typeof(double));
            Columns.Add(columnasignacion);
            columnidt_asignacion = new System.Data.DataColumn("idt_asignacion", typeof(int));
            Columns.Add(columnidt_asignacion);
            columncoste = new System.Data.DataColumn("coste", typeof(double));
            Columns.Add(columncoste);
            columnidu_coste = new System.Data.DataColumn("idu_coste", typeof(short));
            Columns.Add(columnidu_coste);
            columnidt_coste = new System.Data.DataColumn("idt_coste", typeof(int));
            Columns.Add(columnidt_coste);
            columncalidad = new System.Data.DataColumn("calidad", typeof(int));
            Columns.Add(columncalidad);
            // Passing true makes id the table's PrimaryKey, which FindByid needs.
            Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new[] { columnid }, true));
            // With the default seed 0 and step 1, rows added without an id get 0, 1, 2 and so on.
            columnid.AutoIncrement = true;
            columnid.AllowDBNull = false;
            columnid.Unique = true;
            columnid_elemento.AllowDBNull = false;
            columnnombre.AllowDBNull = false;
            columnnombre.DefaultValue = "";
            columnnombre.MaxLength = 30;
            columndescripcion.AllowDBNull = false;
            columndescripcion.DefaultValue = "";
            columndescripcion.MaxLength = 255;
            columnid_almacen.AllowDBNull = false;
            // Caption is display text only; code and XML address the column by its name,
            // id_almacen.
            columnid_almacen.Caption = "id_materiaprima";
            columninterno.AllowDBNull = false;
            columninterno.DefaultValue = true;
            columncantidad.AllowDBNull = false;
            columncantidad.DefaultValue = 0d;
            columnidu_cantidad.AllowDBNull = false;
            // duracion, idt_cantidad, idt_duracion, idu_duracion, idt_cantidad_ua, idt_asignacion
            // and idt_coste never get AllowDBNull set to false, so these seven columns may hold
            // DBNull.
            columnduracion.Caption = "años_reduccion";
            // idu_duracion gets a default but stays nullable, so an explicit DBNull is still
            // accepted.
            columnidu_duracion.DefaultValue = (short)11;
            columncantidad_ua.AllowDBNull = false;
            columncantidad_ua.DefaultValue = 1d;
            columnidu_cantidad_ua.AllowDBNull = false;
            columnidu_cantidad_ua.DefaultValue = (short)0;
            columnasignacion.AllowDBNull = false;
            columnasignacion.DefaultValue = 100d;
            columncoste.AllowDBNull = false;
            columncoste.DefaultValue = 0d;
            columnidu_coste.AllowDBNull = false;
            columnidu_coste.DefaultValue = (short)9;
            columncalidad.AllowDBNull = false;
            // DefaultValue fills a column only when a row is created without that value, as with
            // NewALMACENRow; AddALMACENRow's parameters supply every value except id.
            columncalidad.DefaultValue = 14043;
        }

        /// <summary>
        /// Returns a detached row already holding the defaults; it joins the table only after
        /// AddALMACENRow(row).
        /// </summary>
        public ALMACENRow NewALMACENRow() => (ALMACENRow)NewRow();

        /// <summary>
        /// NewRow calls this, which is what makes every row of the table an ALMACENRow.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) => new ALMACENRow(builder);

        protected override Type GetRowType() => typeof(ALMACENRow);

        protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e)
        {
            // Calling base first raises the untyped RowChanged event before the typed one, so
            // untyped handlers always see the change first.
            base.OnRowChanged(e);
            ALMACENRowChanged?.Invoke(this, new ALMACENRowChangeEvent((ALMACENRow)e.Row, e.Action));
        }

        protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowChanging(e);
            ALMACENRowChanging?.Invoke(this, new ALMACENRowChangeEvent((ALMACENRow)e.Row, e.Action));
        }

        protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowDeleted(e);
            ALMACENRowDeleted?.Invoke(this, new ALMACENRowChangeEvent((ALMACENRow)e.Row, e.Action));
        }

        protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowDeleting(e);
            ALMACENRowDeleting?.Invoke(this, new ALMACENRowChangeEvent((ALMACENRow)e.Row, e.Action));
        }

        public void RemoveALMACENRow(ALMACENRow row) => Rows.Remove(row);

        /// <summary>
        /// Builds a complex type whose content is any element in the XML Schema namespace, zero or
        /// more times, followed by one diffgram element, with fixed attributes naming the data set
        /// namespace and the table type.
        /// </summary>
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs)
        {
            var tableType = new System.Xml.Schema.XmlSchemaComplexType();
            var sequence = new System.Xml.Schema.XmlSchemaSequence();
            // A fresh data set is created only to read its Namespace and its serializable schema.
            var dataSet = new DataSetAire();

            var anySchema = new System.Xml.Schema.XmlSchemaAny
            {
                Namespace = "http://www.w3.org/2001/XMLSchema",
                MinOccurs = 0m,
                MaxOccurs = decimal.MaxValue,
                ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax
            };
            sequence.Items.Add(anySchema);

            var anyDiffgram = new System.Xml.Schema.XmlSchemaAny
            {
                Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1",
                MinOccurs = 1m,
                ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax
            };
            sequence.Items.Add(anyDiffgram);

            tableType.Attributes.Add(new System.Xml.Schema.XmlSchemaAttribute { Name = "namespace", FixedValue = dataSet.Namespace });
            tableType.Attributes.Add(new System.Xml.Schema.XmlSchemaAttribute { Name = "tableTypeName", FixedValue = "ALMACENDataTable" });
            tableType.Particle = sequence;

            var schema = dataSet.GetSchemaSerializable()!;
            // When schemas already exist for this target namespace, each is serialized and
            // compared byte for byte with this one, so an identical schema is not added twice.
            if (xs.Contains(schema.TargetNamespace))
            {
                using var written = new System.IO.MemoryStream();
                using var existing = new System.IO.MemoryStream();
                schema.Write(written);
                foreach (System.Xml.Schema.XmlSchema candidate in xs.Schemas(schema.TargetNamespace))
                {
                    // One stream is reused across candidates, so it is emptied before each
                    // candidate is written.
                    existing.SetLength(0);
                    candidate.Write(existing);
                    // Different lengths cannot be identical, so the byte loop is skipped.
                    if (written.Length != existing.Length)
                    {
                        continue;
                    }

                    written.Position = 0;
                    existing.Position = 0;
                    // Reads both streams in step until the end of written or the first differing
                    // byte; with two 100-byte streams that differ at index 40, Position stops at
                    // 41 and the candidate is rejected.
                    while (written.Position != written.Length && written.ReadByte() == existing.ReadByte())
                    {
                    }

                    // Position reaching Length means every byte matched, so the existing schema is
                    // reused and xs is left unchanged.
                    if (written.Position == written.Length)
                    {
                        return tableType;
                    }
                }
            }

            // Reached when no schema has that target namespace or none matches byte for byte; a
            // differing schema for the same namespace is added alongside the existing ones.
            xs.Add(schema);
            return tableType;
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
    public partial class COMBUSTIBLE_CLIMADataTable : System.Data.TypedTableBase<COMBUSTIBLE_CLIMARow>
    {
        /// <summary>
        /// Both fields stay null until InitClass or InitVars assigns them; the column properties
        /// below use the null-forgiving operator on that basis.
        /// </summary>
        private System.Data.DataColumn? columnid;
        private System.Data.DataColumn? columncombustion_metano;

        public COMBUSTIBLE_CLIMADataTable()
        {
            TableName = "COMBUSTIBLE_CLIMA";
            // BeginInit and EndInit wrap the schema build so the table applies its setup once the
            // columns and constraint are in place.
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// Copies only table-level settings and builds no columns or rows; table must belong to a
        /// DataSet, and CaseSensitive, Locale and Namespace are set only where they differ from
        /// that DataSet, otherwise they keep inheriting from it.
        /// </summary>
        internal COMBUSTIBLE_CLIMADataTable(System.Data.DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet!.CaseSensitive)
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
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
        protected COMBUSTIBLE_CLIMADataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The base constructor restores the columns from serialized data, and InitVars then
            // rebinds the typed column fields to them.
            InitVars();
        }

        public System.Data.DataColumn idColumn => columnid!;
        public System.Data.DataColumn combustion_metanoColumn => columncombustion_metano!;

        public int Count => Rows.Count;
        public COMBUSTIBLE_CLIMARow this[int index] => (COMBUSTIBLE_CLIMARow)Rows[index];

        public event COMBUSTIBLE_CLIMARowChangeEventHandler? COMBUSTIBLE_CLIMARowChanging;

        public event COMBUSTIBLE_CLIMARowChangeEventHandler? COMBUSTIBLE_CLIMARowChanged;

        public event COMBUSTIBLE_CLIMARowChangeEventHandler? COMBUSTIBLE_CLIMARowDeleting;

        public event COMBUSTIBLE_CLIMARowChangeEventHandler? COMBUSTIBLE_CLIMARowDeleted;

        public void AddCOMBUSTIBLE_CLIMARow(COMBUSTIBLE_CLIMARow row) => Rows.Add(row);

        /// <summary>
        /// Unlike ALMACEN, id here is not AutoIncrement, so the caller supplies it and a repeated
        /// id breaks the primary key constraint when the row is added.
        /// </summary>
        public COMBUSTIBLE_CLIMARow AddCOMBUSTIBLE_CLIMARow(int id, bool combustion_metano)
        {
            var row = (COMBUSTIBLE_CLIMARow)NewRow();
            object?[] values = [id, combustion_metano];
            row.ItemArray = values;
            Rows.Add(row);
            return row;
        }

        public COMBUSTIBLE_CLIMARow? FindByid(int id) => (COMBUSTIBLE_CLIMARow?)Rows.Find(new object[] { id });

        public override System.Data.DataTable Clone()
        {
            var clone = (COMBUSTIBLE_CLIMADataTable)base.Clone();
            // Rebinds the clone's cached columns, as ALMACENDataTable.Clone does.
            clone.InitVars();
            return clone;
        }

        protected override System.Data.DataTable CreateInstance() => new COMBUSTIBLE_CLIMADataTable();

        internal void InitVars()
        {
            columnid = Columns["id"];
            columncombustion_metano = Columns["combustion_metano"];
        }

        private void InitClass()
        {
            columnid = new System.Data.DataColumn("id", typeof(int));
            Columns.Add(columnid);
            columncombustion_metano = new System.Data.DataColumn("combustion_metano", typeof(bool));
            Columns.Add(columncombustion_metano);
            // The true flag makes id the PrimaryKey that FindByid relies on.
            Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new[] { columnid }, true));
            columnid.AllowDBNull = false;
            columnid.Unique = true;
            columncombustion_metano.AllowDBNull = false;
            // Rows from NewCOMBUSTIBLE_CLIMARow start with combustion_metano set to true until the
            // caller changes it.
            columncombustion_metano.DefaultValue = true;
        }

        public COMBUSTIBLE_CLIMARow NewCOMBUSTIBLE_CLIMARow() => (COMBUSTIBLE_CLIMARow)NewRow();

        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) => new COMBUSTIBLE_CLIMARow(builder);

        protected override Type GetRowType() => typeof(COMBUSTIBLE_CLIMARow);

        protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowChanged(e);
            // Base first, then the typed event, matching the order used for ALMACEN.
            COMBUSTIBLE_CLIMARowChanged?.Invoke(this, new COMBUSTIBLE_CLIMARowChangeEvent((COMBUSTIBLE_CLIMARow)e.Row, e.Action));
        }

        protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowChanging(e);
            COMBUSTIBLE_CLIMARowChanging?.Invoke(this, new COMBUSTIBLE_CLIMARowChangeEvent((COMBUSTIBLE_CLIMARow)e.Row, e.Action));
        }

        protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowDeleted(e);
            COMBUSTIBLE_CLIMARowDeleted?.Invoke(this, new COMBUSTIBLE_CLIMARowChangeEvent((COMBUSTIBLE_CLIMARow)e.Row, e.Action));
        }

        protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e)
        {
            base.OnRowDeleting(e);
            COMBUSTIBLE_CLIMARowDeleting?.Invoke(this, new COMBUSTIBLE_CLIMARowChangeEvent((COMBUSTIBLE_CLIMARow)e.Row, e.Action));
        }

        /// <summary>
        /// Rows.Remove detaches the row outright instead of marking it Deleted, so no later
        /// AcceptChanges or update sees a deletion.
        /// </summary>
        public void RemoveCOMBUSTIBLE_CLIMARow(COMBUSTIBLE_CLIMARow row) => Rows.Remove(row);
    }
}
