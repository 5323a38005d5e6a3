// Typed data sets behind the reports: one DataTable per report table, typed rows with the columns
// the report builders fill (AddXRow takes the values in column order) and read.
using System.Data;

namespace ComunesInformes.InformeEntorno
{
    public partial class DataSet2 : DataSet
    {
        /// <summary>
        /// Creates the set with its Etapas and Totales tables already in place. Each table's
        /// constructor defines its own name and columns, so nothing else has to run before rows are
        /// added.
        /// </summary>
        public DataSet2()
        {
            // DataSetName becomes the root element name when the set is written as XML. Several
            // DataSet2 classes in this document use the same name and differ only by namespace.
            DataSetName = "DataSet2";
            // Etapas is added first, so it is Tables[0]; the Etapas property still finds it by
            // name, not by position.
            Tables.Add(new EtapasDataTable());
            // Tables.Add throws when a table with the same TableName is already present, so the
            // two names must stay different.
            Tables.Add(new TotalesDataTable());
        }

        /// <summary>
        /// Fetches the table by the name EtapasDataTable gives itself. If that name string ever
        /// differs from "Etapas", the lookup returns null and so does this property.
        /// </summary>
        public EtapasDataTable Etapas => (EtapasDataTable)Tables["Etapas"];

        /// <summary>
        /// Twelve columns: alcance1 to alcance3 as double, c3 to c8 as int, and txtalcance1 to
        /// txtalcance3 as text. TypedTableBase makes the table enumerable as EtapasRow, so foreach
        /// and LINQ need no casts.
        /// </summary>
        public class EtapasDataTable : TypedTableBase<EtapasRow>
        {
            /// <summary>
            /// The order of the Columns.Add calls is the order of the ItemArray built in
            /// AddEtapasRow. Moving one line here without moving the matching array element shifts
            /// every later value into the wrong column.
            /// </summary>
            public EtapasDataTable()
            {
                // This name is the key that the Etapas property and the set's Tables indexer look
                // for.
                TableName = "Etapas";
                Columns.Add("alcance1", typeof(double));
                Columns.Add("alcance2", typeof(double));
                Columns.Add("alcance3", typeof(double));
                // c3 to c8 hold int values. Their row properties unbox to int and throw when the
                // cell is DBNull.
                Columns.Add("c3", typeof(int));
                Columns.Add("c4", typeof(int));
                Columns.Add("c5", typeof(int));
                Columns.Add("c6", typeof(int));
                Columns.Add("c7", typeof(int));
                Columns.Add("c8", typeof(int));
                // The three text columns start as DBNull on a new row and read back as null
                // through the row properties.
                Columns.Add("txtalcance1", typeof(string));
                Columns.Add("txtalcance2", typeof(string));
                Columns.Add("txtalcance3", typeof(string));
            }

            /// <summary>
            /// Counts every entry in Rows. Rows keeps rows marked Deleted until AcceptChanges, so
            /// such rows are included.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Returns the row at that position in insertion order, cast to EtapasRow. With three
            /// rows, index 2 is the last one added and index 3 throws.
            /// </summary>
            public EtapasRow this[int index] => (EtapasRow)Rows[index];

            /// <summary>
            /// Creates, fills and appends a row in one call, and returns it for further edits.
            /// Arguments follow column order, so AddEtapasRow(1.5, 0, 0, 1, ...) stores 1.5 in
            /// alcance1 and 1 in c3.
            /// </summary>
            public EtapasRow AddEtapasRow(double alcance1, double alcance2, double alcance3, int c3, int c4, int c5, int c6, int c7, int c8, string txtalcance1, string txtalcance2, string txtalcance3)
            {
                // NewRow builds the row through NewRowFromBuilder, which is why the cast to
                // EtapasRow holds. The row is still detached at this point.
                EtapasRow row = (EtapasRow)NewRow();
                // The array has one element per column, in constructor order. An array longer than
                // the column count throws, and a null element leaves that column at its default.
                row.ItemArray = new object[] { alcance1, alcance2, alcance3, c3, c4, c5, c6, c7, c8, txtalcance1, txtalcance2, txtalcance3 };
                // Only here does the row join the table and start counting toward Count.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy get their new table from this override, so the result is again an
            /// EtapasDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new EtapasDataTable();

            /// <summary>
            /// Names the row class, so the row arrays the table creates are arrays of EtapasRow.
            /// </summary>
            protected override Type GetRowType() => typeof(EtapasRow);

            /// <summary>
            /// Every row the table creates is built here. That is what makes the casts in the
            /// indexer and in AddEtapasRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EtapasRow(builder);
        }

        /// <summary>
        /// Typed access to one Etapas row. Each property goes through its column name, so the order
        /// of the properties does not have to match the order of the columns.
        /// </summary>
        public class EtapasRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only from the table's NewRow.
            /// </summary>
            internal EtapasRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes the stored double. If the cell holds DBNull, this throws
            /// InvalidCastException rather than returning 0.
            /// </summary>
            public double alcance1 { get => (double)this["alcance1"]; set => this["alcance1"] = value; }

            public double alcance2 { get => (double)this["alcance2"]; set => this["alcance2"] = value; }

            public double alcance3 { get => (double)this["alcance3"]; set => this["alcance3"] = value; }

            /// <summary>
            /// Unboxing needs the exact stored type. The column is int, so reading this["c3"] as
            /// long or double would throw, while this property does not.
            /// </summary>
            public int c3 { get => (int)this["c3"]; set => this["c3"] = value; }

            public int c4 { get => (int)this["c4"]; set => this["c4"] = value; }

            public int c5 { get => (int)this["c5"]; set => this["c5"] = value; }

            public int c6 { get => (int)this["c6"]; set => this["c6"] = value; }

            public int c7 { get => (int)this["c7"]; set => this["c7"] = value; }

            public int c8 { get => (int)this["c8"]; set => this["c8"] = value; }

            /// <summary>
            /// as string turns DBNull into null, and the setter turns null back into DBNull. To
            /// callers, a null string and an empty cell are therefore the same thing.
            /// </summary>
            public string txtalcance1 { get => this["txtalcance1"] as string; set => this["txtalcance1"] = (object)value ?? DBNull.Value; }

            public string txtalcance2 { get => this["txtalcance2"] as string; set => this["txtalcance2"] = (object)value ?? DBNull.Value; }

            public string txtalcance3 { get => this["txtalcance3"] as string; set => this["txtalcance3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Looks up the Totales table by the name its constructor sets; it returns null if the
        /// names ever differ.
        /// </summary>
        public TotalesDataTable Totales => (TotalesDataTable)Tables["Totales"];

        /// <summary>
        /// Three columns: nombre as text, version as int and total as double.
        /// </summary>
        public class TotalesDataTable : TypedTableBase<TotalesRow>
        {
            /// <summary>
            /// The column order here fixes the ItemArray order that AddTotalesRow uses.
            /// </summary>
            public TotalesDataTable()
            {
                TableName = "Totales";
                Columns.Add("nombre", typeof(string));
                // version is int, so its row property throws while the cell is DBNull.
                Columns.Add("version", typeof(int));
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Row count, including rows marked Deleted that AcceptChanges has not yet removed.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed access by position. An index at or past Count throws.
            /// </summary>
            public TotalesRow this[int index] => (TotalesRow)Rows[index];

            /// <summary>
            /// Appends one row and returns it. AddTotalesRow("A", 2, 10.5) gives nombre "A",
            /// version 2 and total 10.5.
            /// </summary>
            public TotalesRow AddTotalesRow(string nombre, int version, double total)
            {
                TotalesRow row = (TotalesRow)NewRow();
                // Three elements, matching nombre, version and total in that order.
                row.ItemArray = new object[] { nombre, version, total };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create their table through this, so the copy is again a
            /// TotalesDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new TotalesDataTable();

            /// <summary>
            /// Tells the table that its rows are TotalesRow.
            /// </summary>
            protected override Type GetRowType() => typeof(TotalesRow);

            /// <summary>
            /// Builds each new row as a TotalesRow, which is why the casts in the indexer and
            /// AddTotalesRow succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TotalesRow(builder);
        }

        /// <summary>
        /// Typed view of one Totales row; it reads and writes the columns by name.
        /// </summary>
        public class TotalesRow : DataRow
        {
            internal TotalesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Returns null for a DBNull cell, and assigning null stores DBNull.
            /// </summary>
            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws InvalidCastException while the cell is DBNull.
            /// </summary>
            public int version { get => (int)this["version"]; set => this["version"] = value; }

            /// <summary>
            /// Unboxes the stored double. A cell never set, and so still DBNull, throws.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }
    }
}

namespace ComunesInformes.InformeCoproducto
{
    public partial class DataSet2 : DataSet
    {
        /// <summary>
        /// A separate DataSet2 holding only a Coproducto table. That table has four columns and is
        /// a different type from the eleven-column CoproductoDataTable of DataSetVerificacion.
        /// </summary>
        public DataSet2()
        {
            // Same DataSetName as the other DataSet2 classes, so the name alone does not tell them
            // apart once the set is written out.
            DataSetName = "DataSet2";
            // Adds the only table of this set; the Coproducto property finds it by name.
            Tables.Add(new CoproductoDataTable());
        }

        /// <summary>
        /// Returns null if no table named Coproducto is in the set.
        /// </summary>
        public CoproductoDataTable Coproducto => (CoproductoDataTable)Tables["Coproducto"];

        /// <summary>
        /// Four columns: id_elemento as int, nombre and descripcion as text, and total as double.
        /// </summary>
        public class CoproductoDataTable : TypedTableBase<CoproductoRow>
        {
            /// <summary>
            /// The column order here is the ItemArray order in AddCoproductoRow.
            /// </summary>
            public CoproductoDataTable()
            {
                TableName = "Coproducto";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges removes them.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside 0 to Count - 1.
            /// </summary>
            public CoproductoRow this[int index] => (CoproductoRow)Rows[index];

            /// <summary>
            /// AddCoproductoRow(7, "x", null, 3.0) stores id_elemento 7 and total 3.0. It leaves
            /// descripcion as DBNull, which reads back as null.
            /// </summary>
            public CoproductoRow AddCoproductoRow(int id_elemento, string nombre, string descripcion, double total)
            {
                // The builder override makes this row a CoproductoRow.
                CoproductoRow row = (CoproductoRow)NewRow();
                // The elements follow the four columns in order.
                row.ItemArray = new object[] { id_elemento, nombre, descripcion, total };
                // The row becomes part of the table here and counts from now on.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the typed class when the table is cloned or copied.
            /// </summary>
            protected override DataTable CreateInstance() => new CoproductoDataTable();

            /// <summary>
            /// Declares CoproductoRow as the row class of this table.
            /// </summary>
            protected override Type GetRowType() => typeof(CoproductoRow);

            /// <summary>
            /// Creates every new row of this table as a CoproductoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CoproductoRow(builder);
        }

        /// <summary>
        /// Typed access to one row of this four-column table.
        /// </summary>
        public class CoproductoRow : DataRow
        {
            /// <summary>
            /// Only the table's builder constructs these rows.
            /// </summary>
            internal CoproductoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int and throws on DBNull.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            /// <summary>
            /// null written becomes DBNull, and DBNull read becomes null.
            /// </summary>
            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the total cell is DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }
    }
}

namespace ComunesInformes
{
    public partial class DataSetVerificacion : DataSet
    {
        /// <summary>
        /// Creates all 31 tables at once, so every typed property below finds its table as soon as
        /// the set exists. The order of these Add calls is only the order of Tables.
        /// </summary>
        public DataSetVerificacion()
        {
            // The name the set carries when written as XML.
            DataSetName = "DataSetVerificacion";
            // Tables.Add throws on a second table with the same name. Each TableName set in the
            // table constructors must therefore be unique within this set.
            Tables.Add(new SubentornoDataTable());
            Tables.Add(new AnexoFuentesDataTable());
            Tables.Add(new CoproductoDataTable());
            Tables.Add(new DocumentosAdjuntosDataTable());
            Tables.Add(new EcoinventDataTable());
            Tables.Add(new EcoinventCalculosDataTable());
            Tables.Add(new EcoinventCalculosFDataTable());
            Tables.Add(new EcoinventFlujoDataTable());
            Tables.Add(new GenericoDataTable());
            Tables.Add(new GenericoCalculosDataTable());
            Tables.Add(new HojaCalculosDataTable());
            Tables.Add(new PortadaDataTable());
            Tables.Add(new iAlmacenDataTable());
            Tables.Add(new iAlmacenCalculosDataTable());
            Tables.Add(new iCambioSueloDataTable());
            Tables.Add(new iCambioSueloCalculosDataTable());
            Tables.Add(new iConsumoDataTable());
            Tables.Add(new iConsumoCalculosDataTable());
            Tables.Add(new iEmisionDataTable());
            Tables.Add(new iEmisionCalculosDataTable());
            Tables.Add(new iFlujosElementalesDataTable());
            Tables.Add(new iFlujosElementalesCalculosDataTable());
            Tables.Add(new iMateriaDataTable());
            Tables.Add(new iMateriaCalculosDataTable());
            Tables.Add(new iResiduoDataTable());
            Tables.Add(new iResiduoCalculosDataTable());
            Tables.Add(new iServicioDataTable());
            Tables.Add(new iServicioCalculosDataTable());
            Tables.Add(new iVehiculoDataTable());
            Tables.Add(new iVehiculoCalculosDataTable());
            // CalculosEntorno is added last, so its position in Tables is 30.
            Tables.Add(new CalculosEntornoDataTable());
        }

        /// <summary>
        /// Finds the Subentorno table by name; it returns null only if the name strings ever
        /// differ.
        /// </summary>
        public SubentornoDataTable Subentorno => (SubentornoDataTable)Tables["Subentorno"];

        /// <summary>
        /// Fifteen columns: alcance and version as int; six doubles from impacto_original to total;
        /// and seven text columns: etapanombre, nombre, nlc, scope1 to scope3 and asignacion.
        /// </summary>
        public class SubentornoDataTable : TypedTableBase<SubentornoRow>
        {
            /// <summary>
            /// Column positions here are the positions of the values in AddSubentornoRow's array.
            /// </summary>
            public SubentornoDataTable()
            {
                // This name is the lookup key for the Subentorno property.
                TableName = "Subentorno";
                Columns.Add("etapanombre", typeof(string));
                // alcance is int in this table, while iAlmacenCalculos and others use byte. Code
                // that reads the untyped cell must unbox to the matching type.
                Columns.Add("alcance", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("version", typeof(int));
                // The double columns from here to total have no default value. A row built with
                // NewRow and never given a value keeps DBNull there, and their getters throw.
                Columns.Add("impacto_original", typeof(double));
                Columns.Add("uf_entorno", typeof(double));
                Columns.Add("uf_subentorno", typeof(double));
                Columns.Add("repeticiones", typeof(double));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("total", typeof(double));
                // The text columns read back as null when empty.
                Columns.Add("nlc", typeof(string));
                Columns.Add("scope1", typeof(string));
                Columns.Add("scope2", typeof(string));
                Columns.Add("scope3", typeof(string));
                Columns.Add("asignacion", typeof(string));
            }

            /// <summary>
            /// Counts the rows, including those marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Positional access in the order the rows were added.
            /// </summary>
            public SubentornoRow this[int index] => (SubentornoRow)Rows[index];

            /// <summary>
            /// Takes fifteen arguments in column order, and a null text argument leaves that column
            /// as DBNull. For example, alcance 2 and version 1 land in the second and fourth
            /// columns.
            /// </summary>
            public SubentornoRow AddSubentornoRow(string etapanombre, int alcance, string nombre, int version, double impacto_original, double uf_entorno, double uf_subentorno, double repeticiones, double asignacion_valor, double total, string nlc, string scope1, string scope2, string scope3, string asignacion)
            {
                // NewRowFromBuilder guarantees a SubentornoRow here.
                SubentornoRow row = (SubentornoRow)NewRow();
                // The array must list all fifteen values in column order. Swapping two double
                // arguments would go unnoticed, because both columns accept a double.
                row.ItemArray = new object[] { etapanombre, alcance, nombre, version, impacto_original, uf_entorno, uf_subentorno, repeticiones, asignacion_valor, total, nlc, scope1, scope2, scope3, asignacion };
                // The row joins the table here.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create a SubentornoDataTable through this.
            /// </summary>
            protected override DataTable CreateInstance() => new SubentornoDataTable();

            /// <summary>
            /// The row class the table reports.
            /// </summary>
            protected override Type GetRowType() => typeof(SubentornoRow);

            /// <summary>
            /// Makes every row of this table a SubentornoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SubentornoRow(builder);
        }

        /// <summary>
        /// Typed view of one Subentorno row, by column name.
        /// </summary>
        public class SubentornoRow : DataRow
        {
            /// <summary>
            /// Internal constructor; rows come only from the table.
            /// </summary>
            internal SubentornoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Returns null when the cell is DBNull.
            /// </summary>
            public string etapanombre { get => this["etapanombre"] as string; set => this["etapanombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Unboxes an int; a DBNull cell throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public int version { get => (int)this["version"]; set => this["version"] = value; }

            /// <summary>
            /// Throws InvalidCastException while the cell is DBNull.
            /// </summary>
            public double impacto_original { get => (double)this["impacto_original"]; set => this["impacto_original"] = value; }

            public double uf_entorno { get => (double)this["uf_entorno"]; set => this["uf_entorno"] = value; }

            public double uf_subentorno { get => (double)this["uf_subentorno"]; set => this["uf_subentorno"] = value; }

            public double repeticiones { get => (double)this["repeticiones"]; set => this["repeticiones"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            /// <summary>
            /// total, like the other doubles here, has no fallback for DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string nlc { get => this["nlc"] as string; set => this["nlc"] = (object)value ?? DBNull.Value; }

            public string scope1 { get => this["scope1"] as string; set => this["scope1"] = (object)value ?? DBNull.Value; }

            public string scope2 { get => this["scope2"] as string; set => this["scope2"] = (object)value ?? DBNull.Value; }

            public string scope3 { get => this["scope3"] as string; set => this["scope3"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Setting null stores DBNull.
            /// </summary>
            public string asignacion { get => this["asignacion"] as string; set => this["asignacion"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Looks the table up by the name AnexoFuentesDataTable sets.
        /// </summary>
        public AnexoFuentesDataTable AnexoFuentes => (AnexoFuentesDataTable)Tables["AnexoFuentes"];

        /// <summary>
        /// Five text columns and no value-type column, so none of its getters throws on an empty
        /// cell.
        /// </summary>
        public class AnexoFuentesDataTable : TypedTableBase<AnexoFuentesRow>
        {
            /// <summary>
            /// The order of the five columns is the order of AddAnexoFuentesRow's array.
            /// </summary>
            public AnexoFuentesDataTable()
            {
                TableName = "AnexoFuentes";
                Columns.Add("nombre", typeof(string));
                Columns.Add("tipo", typeof(string));
                Columns.Add("etiquetas", typeof(string));
                Columns.Add("fuente", typeof(string));
                Columns.Add("dqr", typeof(string));
            }

            /// <summary>
            /// Count includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index at or beyond Count.
            /// </summary>
            public AnexoFuentesRow this[int index] => (AnexoFuentesRow)Rows[index];

            /// <summary>
            /// Every argument may be null. Each null leaves its column as DBNull, which reads back
            /// as null.
            /// </summary>
            public AnexoFuentesRow AddAnexoFuentesRow(string nombre, string tipo, string etiquetas, string fuente, string dqr)
            {
                // The row is built through NewRowFromBuilder as an AnexoFuentesRow.
                AnexoFuentesRow row = (AnexoFuentesRow)NewRow();
                // The values go in as nombre, tipo, etiquetas, fuente and dqr, in that order.
                row.ItemArray = new object[] { nombre, tipo, etiquetas, fuente, dqr };
                // The row is added to the table here.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used when the table is cloned or copied.
            /// </summary>
            protected override DataTable CreateInstance() => new AnexoFuentesDataTable();

            /// <summary>
            /// Reports AnexoFuentesRow as the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(AnexoFuentesRow);

            /// <summary>
            /// Each new row is an AnexoFuentesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AnexoFuentesRow(builder);
        }

        /// <summary>
        /// Typed view of one row; all of its properties are strings.
        /// </summary>
        public class AnexoFuentesRow : DataRow
        {
            internal AnexoFuentesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Reads null for DBNull and writes DBNull for null.
            /// </summary>
            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string etiquetas { get => this["etiquetas"] as string; set => this["etiquetas"] = (object)value ?? DBNull.Value; }

            public string fuente { get => this["fuente"] as string; set => this["fuente"] = (object)value ?? DBNull.Value; }

            public string dqr { get => this["dqr"] as string; set => this["dqr"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds this set's Coproducto table, the eleven-column one, by name.
        /// </summary>
        public CoproductoDataTable Coproducto => (CoproductoDataTable)Tables["Coproducto"];

        /// <summary>
        /// Eleven columns: alcance as int, asignacion_valor and total as double, and eight text
        /// columns, fecha among them. It shares its name with the four-column table of
        /// InformeCoproducto but is a different class.
        /// </summary>
        public class CoproductoDataTable : TypedTableBase<CoproductoRow>
        {
            /// <summary>
            /// The column order decides where each AddCoproductoRow argument lands.
            /// </summary>
            public CoproductoDataTable()
            {
                TableName = "Coproducto";
                Columns.Add("etapa", typeof(string));
                // alcance is an int column, while alcance1 to alcance3 further down are text.
                Columns.Add("alcance", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                // fecha is stored as text, so this table does no date conversion or check on it.
                Columns.Add("fecha", typeof(string));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("talc", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance2", typeof(string));
                Columns.Add("alcance3", typeof(string));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public CoproductoRow this[int index] => (CoproductoRow)Rows[index];

            /// <summary>
            /// Takes the arguments in column order. AddCoproductoRow("E", 1, ...) puts "E" in etapa
            /// and 1 in alcance.
            /// </summary>
            public CoproductoRow AddCoproductoRow(string etapa, int alcance, string nombre, string descripcion, string fecha, double asignacion_valor, double total, string talc, string alcance1, string alcance2, string alcance3)
            {
                // The cast holds because NewRowFromBuilder builds a CoproductoRow.
                CoproductoRow row = (CoproductoRow)NewRow();
                // Eleven elements, one per column.
                row.ItemArray = new object[] { etapa, alcance, nombre, descripcion, fecha, asignacion_valor, total, talc, alcance1, alcance2, alcance3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create the new table through this.
            /// </summary>
            protected override DataTable CreateInstance() => new CoproductoDataTable();

            /// <summary>
            /// The row class of this table.
            /// </summary>
            protected override Type GetRowType() => typeof(CoproductoRow);

            /// <summary>
            /// Builds each row as a CoproductoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CoproductoRow(builder);
        }

        /// <summary>
        /// Typed access to one row of the eleven-column table.
        /// </summary>
        public class CoproductoRow : DataRow
        {
            internal CoproductoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string etapa { get => this["etapa"] as string; set => this["etapa"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws InvalidCastException on DBNull.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns the stored text as it is, or null for DBNull.
            /// </summary>
            public string fecha { get => this["fecha"] as string; set => this["fecha"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws on a DBNull cell.
            /// </summary>
            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string talc { get => this["talc"] as string; set => this["talc"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance2 { get => this["alcance2"] as string; set => this["alcance2"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Looks the table up by the name set in its constructor.
        /// </summary>
        public DocumentosAdjuntosDataTable DocumentosAdjuntos => (DocumentosAdjuntosDataTable)Tables["DocumentosAdjuntos"];

        /// <summary>
        /// Two columns: id as int and ficheros as text.
        /// </summary>
        public class DocumentosAdjuntosDataTable : TypedTableBase<DocumentosAdjuntosRow>
        {
            /// <summary>
            /// Column order is id, then ficheros; AddDocumentosAdjuntosRow follows it.
            /// </summary>
            public DocumentosAdjuntosDataTable()
            {
                TableName = "DocumentosAdjuntos";
                Columns.Add("id", typeof(int));
                Columns.Add("ficheros", typeof(string));
            }

            /// <summary>
            /// Counts the rows, still including Deleted ones until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Positional typed access; an index outside the rows throws.
            /// </summary>
            public DocumentosAdjuntosRow this[int index] => (DocumentosAdjuntosRow)Rows[index];

            /// <summary>
            /// AddDocumentosAdjuntosRow(3, null) stores id 3 and leaves ficheros as DBNull.
            /// </summary>
            public DocumentosAdjuntosRow AddDocumentosAdjuntosRow(int id, string ficheros)
            {
                // The row is built as a DocumentosAdjuntosRow.
                DocumentosAdjuntosRow row = (DocumentosAdjuntosRow)NewRow();
                // Two elements, matching id and ficheros.
                row.ItemArray = new object[] { id, ficheros };
                // The row joins the table here.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Lets Clone and Copy produce a DocumentosAdjuntosDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new DocumentosAdjuntosDataTable();

            /// <summary>
            /// Names the typed row class.
            /// </summary>
            protected override Type GetRowType() => typeof(DocumentosAdjuntosRow);

            /// <summary>
            /// Every new row of this table is a DocumentosAdjuntosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DocumentosAdjuntosRow(builder);
        }

        /// <summary>
        /// Typed view of one attached-documents row.
        /// </summary>
        public class DocumentosAdjuntosRow : DataRow
        {
            internal DocumentosAdjuntosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Throws on a DBNull cell.
            /// </summary>
            public int id { get => (int)this["id"]; set => this["id"] = value; }

            /// <summary>
            /// Maps DBNull to null and back.
            /// </summary>
            public string ficheros { get => this["ficheros"] as string; set => this["ficheros"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds the Ecoinvent table by name.
        /// </summary>
        public EcoinventDataTable Ecoinvent => (EcoinventDataTable)Tables["Ecoinvent"];

        /// <summary>
        /// Six columns, with id_elemento as ushort, unlike the int id_elemento of Generico; the
        /// rest are text.
        /// </summary>
        public class EcoinventDataTable : TypedTableBase<EcoinventRow>
        {
            /// <summary>
            /// The column order is the array order used in AddEcoinventRow.
            /// </summary>
            public EcoinventDataTable()
            {
                TableName = "Ecoinvent";
                // The column type is ushort, so the row property unboxes to ushort, and reading
                // the raw cell as int would throw.
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("etapa", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("notas", typeof(string));
                Columns.Add("dqr", typeof(string));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed access by position.
            /// </summary>
            public EcoinventRow this[int index] => (EcoinventRow)Rows[index];

            /// <summary>
            /// id_elemento must fit in a ushort, from 0 to 65535, and the parameter type enforces
            /// this when the code compiles.
            /// </summary>
            public EcoinventRow AddEcoinventRow(ushort id_elemento, string etapa, string nombre, string descripcion, string notas, string dqr)
            {
                // NewRowFromBuilder makes this an EcoinventRow.
                EcoinventRow row = (EcoinventRow)NewRow();
                // Six elements in column order; the ushort goes in first.
                row.ItemArray = new object[] { id_elemento, etapa, nombre, descripcion, notas, dqr };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create the table through this.
            /// </summary>
            protected override DataTable CreateInstance() => new EcoinventDataTable();

            /// <summary>
            /// Reports EcoinventRow as the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(EcoinventRow);

            /// <summary>
            /// Builds each row as an EcoinventRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EcoinventRow(builder);
        }

        /// <summary>
        /// Typed view of one Ecoinvent row.
        /// </summary>
        public class EcoinventRow : DataRow
        {
            internal EcoinventRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a ushort; a DBNull cell throws.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string etapa { get => this["etapa"] as string; set => this["etapa"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            public string notas { get => this["notas"] as string; set => this["notas"] = (object)value ?? DBNull.Value; }

            public string dqr { get => this["dqr"] as string; set => this["dqr"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds EcoinventCalculos by name.
        /// </summary>
        public EcoinventCalculosDataTable EcoinventCalculos => (EcoinventCalculosDataTable)Tables["EcoinventCalculos"];

        /// <summary>
        /// Twelve columns: alcance as int, id_elemento as ushort, five doubles from impacto to
        /// total_flujos, then alc0 to alc3 and percent as text.
        /// </summary>
        public class EcoinventCalculosDataTable : TypedTableBase<EcoinventCalculosRow>
        {
            /// <summary>
            /// The column order here is the order of AddEcoinventCalculosRow's array.
            /// </summary>
            public EcoinventCalculosDataTable()
            {
                TableName = "EcoinventCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("impacto", typeof(double));
                Columns.Add("reps", typeof(double));
                Columns.Add("asig", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("total_flujos", typeof(double));
                Columns.Add("alc0", typeof(string));
                Columns.Add("alc1", typeof(string));
                Columns.Add("alc2", typeof(string));
                Columns.Add("alc3", typeof(string));
                // percent is a text column, so a percentage is stored already formatted, and
                // nothing here parses it.
                Columns.Add("percent", typeof(string));
            }

            /// <summary>
            /// Counts rows, including those marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside 0 to Count - 1.
            /// </summary>
            public EcoinventCalculosRow this[int index] => (EcoinventCalculosRow)Rows[index];

            /// <summary>
            /// AddEcoinventCalculosRow(1, 5, 2.0, ...) stores alcance 1, id_elemento 5 and impacto
            /// 2.0. total is stored as passed and is not computed here.
            /// </summary>
            public EcoinventCalculosRow AddEcoinventCalculosRow(int alcance, ushort id_elemento, double impacto, double reps, double asig, double total, double total_flujos, string alc0, string alc1, string alc2, string alc3, string percent)
            {
                // The row is built as an EcoinventCalculosRow.
                EcoinventCalculosRow row = (EcoinventCalculosRow)NewRow();
                // Twelve elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, impacto, reps, asig, total, total_flujos, alc0, alc1, alc2, alc3, percent };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the typed class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new EcoinventCalculosDataTable();

            /// <summary>
            /// Names the typed row class.
            /// </summary>
            protected override Type GetRowType() => typeof(EcoinventCalculosRow);

            /// <summary>
            /// Each new row is an EcoinventCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EcoinventCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one EcoinventCalculos row.
        /// </summary>
        public class EcoinventCalculosRow : DataRow
        {
            internal EcoinventCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int and throws on DBNull.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            /// <summary>
            /// id_elemento is ushort here, as in Ecoinvent.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double impacto { get => (double)this["impacto"]; set => this["impacto"] = value; }

            public double reps { get => (double)this["reps"]; set => this["reps"] = value; }

            public double asig { get => (double)this["asig"]; set => this["asig"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public double total_flujos { get => (double)this["total_flujos"]; set => this["total_flujos"] = value; }

            public string alc0 { get => this["alc0"] as string; set => this["alc0"] = (object)value ?? DBNull.Value; }

            public string alc1 { get => this["alc1"] as string; set => this["alc1"] = (object)value ?? DBNull.Value; }

            public string alc2 { get => this["alc2"] as string; set => this["alc2"] = (object)value ?? DBNull.Value; }

            public string alc3 { get => this["alc3"] as string; set => this["alc3"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// The stored text, or null.
            /// </summary>
            public string percent { get => this["percent"] as string; set => this["percent"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds EcoinventCalculosF by name.
        /// </summary>
        public EcoinventCalculosFDataTable EcoinventCalculosF => (EcoinventCalculosFDataTable)Tables["EcoinventCalculosF"];

        /// <summary>
        /// Twenty columns: alcance as int, id_elemento as ushort, six doubles, the two bool flags
        /// interno and electricidad, and text for names, units and alc0 to alc3.
        /// </summary>
        public class EcoinventCalculosFDataTable : TypedTableBase<EcoinventCalculosFRow>
        {
            /// <summary>
            /// The column order is the argument order of AddEcoinventCalculosFRow.
            /// </summary>
            public EcoinventCalculosFDataTable()
            {
                TableName = "EcoinventCalculosF";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("nombre", typeof(string));
                Columns.Add("cantidad", typeof(double));
                Columns.Add("cantidad2", typeof(double));
                Columns.Add("unidad", typeof(string));
                Columns.Add("unidad2", typeof(string));
                Columns.Add("factor", typeof(double));
                Columns.Add("un1", typeof(string));
                // interno and electricidad are bool columns, and their getters throw while the
                // cell is DBNull.
                Columns.Add("interno", typeof(bool));
                Columns.Add("electricidad", typeof(bool));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("alc0", typeof(string));
                Columns.Add("alc1", typeof(string));
                Columns.Add("alc2", typeof(string));
                Columns.Add("alc3", typeof(string));
                Columns.Add("percent", typeof(string));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public EcoinventCalculosFRow this[int index] => (EcoinventCalculosFRow)Rows[index];

            /// <summary>
            /// Takes twenty arguments in column order, with the bools interno and electricidad
            /// between un1 and asignacion_valor.
            /// </summary>
            public EcoinventCalculosFRow AddEcoinventCalculosFRow(int alcance, ushort id_elemento, string nombre, double cantidad, double cantidad2, string unidad, string unidad2, double factor, string un1, bool interno, bool electricidad, double asignacion_valor, string unidad_ua, double cantidad_ua, double total, string alc0, string alc1, string alc2, string alc3, string percent)
            {
                // NewRowFromBuilder makes this cast valid.
                EcoinventCalculosFRow row = (EcoinventCalculosFRow)NewRow();
                // Twenty elements; a null text element leaves DBNull in its column.
                row.ItemArray = new object[] { alcance, id_elemento, nombre, cantidad, cantidad2, unidad, unidad2, factor, un1, interno, electricidad, asignacion_valor, unidad_ua, cantidad_ua, total, alc0, alc1, alc2, alc3, percent };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new EcoinventCalculosFDataTable();

            /// <summary>
            /// Reports the typed row class.
            /// </summary>
            protected override Type GetRowType() => typeof(EcoinventCalculosFRow);

            /// <summary>
            /// Builds each new row as an EcoinventCalculosFRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EcoinventCalculosFRow(builder);
        }

        /// <summary>
        /// Typed view of one EcoinventCalculosF row.
        /// </summary>
        public class EcoinventCalculosFRow : DataRow
        {
            internal EcoinventCalculosFRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            /// <summary>
            /// Unboxes a ushort.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public double cantidad { get => (double)this["cantidad"]; set => this["cantidad"] = value; }

            public double cantidad2 { get => (double)this["cantidad2"]; set => this["cantidad2"] = value; }

            public string unidad { get => this["unidad"] as string; set => this["unidad"] = (object)value ?? DBNull.Value; }

            public string unidad2 { get => this["unidad2"] as string; set => this["unidad2"] = (object)value ?? DBNull.Value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string un1 { get => this["un1"] as string; set => this["un1"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Same as interno: it is a bool with no default.
            /// </summary>
            public bool electricidad { get => (bool)this["electricidad"]; set => this["electricidad"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Unboxes a double; DBNull throws.
            /// </summary>
            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string alc0 { get => this["alc0"] as string; set => this["alc0"] = (object)value ?? DBNull.Value; }

            public string alc1 { get => this["alc1"] as string; set => this["alc1"] = (object)value ?? DBNull.Value; }

            public string alc2 { get => this["alc2"] as string; set => this["alc2"] = (object)value ?? DBNull.Value; }

            public string alc3 { get => this["alc3"] as string; set => this["alc3"] = (object)value ?? DBNull.Value; }

            public string percent { get => this["percent"] as string; set => this["percent"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds EcoinventFlujo by name.
        /// </summary>
        public EcoinventFlujoDataTable EcoinventFlujo => (EcoinventFlujoDataTable)Tables["EcoinventFlujo"];

        /// <summary>
        /// Nine columns: id_elemento as ushort, nombre and descripcion as text, interno and
        /// electricidad as bool, and alc0 to alc3 as text.
        /// </summary>
        public class EcoinventFlujoDataTable : TypedTableBase<EcoinventFlujoRow>
        {
            /// <summary>
            /// Its ItemArray order follows these Columns.Add calls.
            /// </summary>
            public EcoinventFlujoDataTable()
            {
                TableName = "EcoinventFlujo";
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("electricidad", typeof(bool));
                Columns.Add("alc0", typeof(string));
                Columns.Add("alc1", typeof(string));
                Columns.Add("alc2", typeof(string));
                Columns.Add("alc3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index past the last row.
            /// </summary>
            public EcoinventFlujoRow this[int index] => (EcoinventFlujoRow)Rows[index];

            /// <summary>
            /// AddEcoinventFlujoRow(4, "n", null, true, false, ...) marks the row interno and not
            /// electricidad.
            /// </summary>
            public EcoinventFlujoRow AddEcoinventFlujoRow(ushort id_elemento, string nombre, string descripcion, bool interno, bool electricidad, string alc0, string alc1, string alc2, string alc3)
            {
                // The row is typed through NewRowFromBuilder.
                EcoinventFlujoRow row = (EcoinventFlujoRow)NewRow();
                // Nine elements in column order.
                row.ItemArray = new object[] { id_elemento, nombre, descripcion, interno, electricidad, alc0, alc1, alc2, alc3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an EcoinventFlujoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new EcoinventFlujoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(EcoinventFlujoRow);

            /// <summary>
            /// Each new row is an EcoinventFlujoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EcoinventFlujoRow(builder);
        }

        /// <summary>
        /// Typed view of one EcoinventFlujo row.
        /// </summary>
        public class EcoinventFlujoRow : DataRow
        {
            internal EcoinventFlujoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a ushort; DBNull throws.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool getter with no DBNull fallback.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public bool electricidad { get => (bool)this["electricidad"]; set => this["electricidad"] = value; }

            /// <summary>
            /// Returns null for an empty cell.
            /// </summary>
            public string alc0 { get => this["alc0"] as string; set => this["alc0"] = (object)value ?? DBNull.Value; }

            public string alc1 { get => this["alc1"] as string; set => this["alc1"] = (object)value ?? DBNull.Value; }

            public string alc2 { get => this["alc2"] as string; set => this["alc2"] = (object)value ?? DBNull.Value; }

            public string alc3 { get => this["alc3"] as string; set => this["alc3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds Generico by name.
        /// </summary>
        public GenericoDataTable Generico => (GenericoDataTable)Tables["Generico"];

        /// <summary>
        /// Six columns: id_elemento as int and five text columns.
        /// </summary>
        public class GenericoDataTable : TypedTableBase<GenericoRow>
        {
            /// <summary>
            /// This column order is the ItemArray order of AddGenericoRow.
            /// </summary>
            public GenericoDataTable()
            {
                TableName = "Generico";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("etapa", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("notas", typeof(string));
                Columns.Add("dqr", typeof(string));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public GenericoRow this[int index] => (GenericoRow)Rows[index];

            /// <summary>
            /// Text arguments may be null and leave DBNull behind.
            /// </summary>
            public GenericoRow AddGenericoRow(int id_elemento, string etapa, string nombre, string descripcion, string notas, string dqr)
            {
                // The row is built as a GenericoRow.
                GenericoRow row = (GenericoRow)NewRow();
                // Six elements in column order.
                row.ItemArray = new object[] { id_elemento, etapa, nombre, descripcion, notas, dqr };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new GenericoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(GenericoRow);

            /// <summary>
            /// Each row is built as a GenericoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GenericoRow(builder);
        }

        /// <summary>
        /// Typed view of one Generico row.
        /// </summary>
        public class GenericoRow : DataRow
        {
            internal GenericoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// id_elemento is int here, not ushort as in Ecoinvent.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string etapa { get => this["etapa"] as string; set => this["etapa"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            public string notas { get => this["notas"] as string; set => this["notas"] = (object)value ?? DBNull.Value; }

            public string dqr { get => this["dqr"] as string; set => this["dqr"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds GenericoCalculos by name.
        /// </summary>
        public GenericoCalculosDataTable GenericoCalculos => (GenericoCalculosDataTable)Tables["GenericoCalculos"];

        /// <summary>
        /// Twenty-two columns: alcance and id_elemento as int, fifteen doubles from almacenes1 to
        /// total_vehiculos, and personalizados, alcance1 to alcance3 and asignacion as text.
        /// </summary>
        public class GenericoCalculosDataTable : TypedTableBase<GenericoCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddGenericoCalculosRow.
            /// </summary>
            public GenericoCalculosDataTable()
            {
                TableName = "GenericoCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("almacenes1", typeof(double));
                Columns.Add("servicios1", typeof(double));
                Columns.Add("emisiones1", typeof(double));
                Columns.Add("consumos1", typeof(double));
                Columns.Add("suelos1", typeof(double));
                Columns.Add("flujos1", typeof(double));
                Columns.Add("objetos1", typeof(double));
                Columns.Add("residuos1", typeof(double));
                Columns.Add("vehiculos1", typeof(double));
                Columns.Add("rep", typeof(double));
                Columns.Add("asig", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("total_suelo", typeof(double));
                Columns.Add("total_almacen", typeof(double));
                Columns.Add("total_vehiculos", typeof(double));
                Columns.Add("personalizados", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance2", typeof(string));
                Columns.Add("alcance3", typeof(string));
                Columns.Add("asignacion", typeof(string));
            }

            /// <summary>
            /// Counts rows, including Deleted ones until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public GenericoCalculosRow this[int index] => (GenericoCalculosRow)Rows[index];

            /// <summary>
            /// With fifteen doubles in a row, a swapped pair of arguments still compiles and runs;
            /// only the position decides which column each value lands in.
            /// </summary>
            public GenericoCalculosRow AddGenericoCalculosRow(int alcance, int id_elemento, double almacenes1, double servicios1, double emisiones1, double consumos1, double suelos1, double flujos1, double objetos1, double residuos1, double vehiculos1, double rep, double asig, double total, double total_suelo, double total_almacen, double total_vehiculos, string personalizados, string alcance1, string alcance2, string alcance3, string asignacion)
            {
                // NewRowFromBuilder makes this a GenericoCalculosRow.
                GenericoCalculosRow row = (GenericoCalculosRow)NewRow();
                // Twenty-two elements in column order.
                row.ItemArray = new object[] { alcance, id_elemento, almacenes1, servicios1, emisiones1, consumos1, suelos1, flujos1, objetos1, residuos1, vehiculos1, rep, asig, total, total_suelo, total_almacen, total_vehiculos, personalizados, alcance1, alcance2, alcance3, asignacion };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used when the table is cloned or copied.
            /// </summary>
            protected override DataTable CreateInstance() => new GenericoCalculosDataTable();

            /// <summary>
            /// Reports the typed row class.
            /// </summary>
            protected override Type GetRowType() => typeof(GenericoCalculosRow);

            /// <summary>
            /// Builds each row as a GenericoCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GenericoCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one GenericoCalculos row.
        /// </summary>
        public class GenericoCalculosRow : DataRow
        {
            internal GenericoCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double almacenes1 { get => (double)this["almacenes1"]; set => this["almacenes1"] = value; }

            public double servicios1 { get => (double)this["servicios1"]; set => this["servicios1"] = value; }

            public double emisiones1 { get => (double)this["emisiones1"]; set => this["emisiones1"] = value; }

            public double consumos1 { get => (double)this["consumos1"]; set => this["consumos1"] = value; }

            public double suelos1 { get => (double)this["suelos1"]; set => this["suelos1"] = value; }

            public double flujos1 { get => (double)this["flujos1"]; set => this["flujos1"] = value; }

            public double objetos1 { get => (double)this["objetos1"]; set => this["objetos1"] = value; }

            public double residuos1 { get => (double)this["residuos1"]; set => this["residuos1"] = value; }

            public double vehiculos1 { get => (double)this["vehiculos1"]; set => this["vehiculos1"] = value; }

            public double rep { get => (double)this["rep"]; set => this["rep"] = value; }

            public double asig { get => (double)this["asig"]; set => this["asig"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public double total_suelo { get => (double)this["total_suelo"]; set => this["total_suelo"] = value; }

            public double total_almacen { get => (double)this["total_almacen"]; set => this["total_almacen"] = value; }

            public double total_vehiculos { get => (double)this["total_vehiculos"]; set => this["total_vehiculos"] = value; }

            /// <summary>
            /// The stored text, or null for DBNull.
            /// </summary>
            public string personalizados { get => this["personalizados"] as string; set => this["personalizados"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance2 { get => this["alcance2"] as string; set => this["alcance2"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }

            public string asignacion { get => this["asignacion"] as string; set => this["asignacion"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds HojaCalculos by name.
        /// </summary>
        public HojaCalculosDataTable HojaCalculos => (HojaCalculosDataTable)Tables["HojaCalculos"];

        /// <summary>
        /// Three columns: descripcion and formula as text, and total as double.
        /// </summary>
        public class HojaCalculosDataTable : TypedTableBase<HojaCalculosRow>
        {
            /// <summary>
            /// This column order is the array order in AddHojaCalculosRow.
            /// </summary>
            public HojaCalculosDataTable()
            {
                TableName = "HojaCalculos";
                Columns.Add("descripcion", typeof(string));
                // formula is plain text, and nothing in this table evaluates it.
                Columns.Add("formula", typeof(string));
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public HojaCalculosRow this[int index] => (HojaCalculosRow)Rows[index];

            /// <summary>
            /// AddHojaCalculosRow("d", "2*3", 6) stores the formula text and 6 as separate values;
            /// total is not derived from the formula.
            /// </summary>
            public HojaCalculosRow AddHojaCalculosRow(string descripcion, string formula, double total)
            {
                // The row is built as a HojaCalculosRow.
                HojaCalculosRow row = (HojaCalculosRow)NewRow();
                // Three elements in column order.
                row.ItemArray = new object[] { descripcion, formula, total };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create a HojaCalculosDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new HojaCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(HojaCalculosRow);

            /// <summary>
            /// Each row is a HojaCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HojaCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one HojaCalculos row.
        /// </summary>
        public class HojaCalculosRow : DataRow
        {
            internal HojaCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string formula { get => this["formula"] as string; set => this["formula"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while total is DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }

        /// <summary>
        /// Finds Portada by name.
        /// </summary>
        public PortadaDataTable Portada => (PortadaDataTable)Tables["Portada"];

        /// <summary>
        /// Two text columns, nombre and normativa.
        /// </summary>
        public class PortadaDataTable : TypedTableBase<PortadaRow>
        {
            /// <summary>
            /// AddPortadaRow takes the values in this column order.
            /// </summary>
            public PortadaDataTable()
            {
                TableName = "Portada";
                Columns.Add("nombre", typeof(string));
                Columns.Add("normativa", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public PortadaRow this[int index] => (PortadaRow)Rows[index];

            /// <summary>
            /// Either argument may be null, which leaves DBNull.
            /// </summary>
            public PortadaRow AddPortadaRow(string nombre, string normativa)
            {
                // The row is built as a PortadaRow.
                PortadaRow row = (PortadaRow)NewRow();
                // Two elements, nombre then normativa.
                row.ItemArray = new object[] { nombre, normativa };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new PortadaDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(PortadaRow);

            /// <summary>
            /// Each row is a PortadaRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PortadaRow(builder);
        }

        /// <summary>
        /// Typed view of the Portada row.
        /// </summary>
        public class PortadaRow : DataRow
        {
            internal PortadaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Maps DBNull to null and null to DBNull.
            /// </summary>
            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string normativa { get => this["normativa"] as string; set => this["normativa"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iAlmacen by name.
        /// </summary>
        public iAlmacenDataTable iAlmacen => (iAlmacenDataTable)Tables["iAlmacen"];

        /// <summary>
        /// Eight columns: id_elemento as ushort, tipo, nombre and descripcion as text, interno as
        /// bool, and fc, sa1 and sa3 as text.
        /// </summary>
        public class iAlmacenDataTable : TypedTableBase<iAlmacenRow>
        {
            /// <summary>
            /// The column order is the array order in AddiAlmacenRow.
            /// </summary>
            public iAlmacenDataTable()
            {
                TableName = "iAlmacen";
                // ushort column, so the row property unboxes to ushort.
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("fc", typeof(string));
                Columns.Add("sa1", typeof(string));
                Columns.Add("sa3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iAlmacenRow this[int index] => (iAlmacenRow)Rows[index];

            /// <summary>
            /// The fifth argument is the bool interno; the text columns follow it.
            /// </summary>
            public iAlmacenRow AddiAlmacenRow(ushort id_elemento, string tipo, string nombre, string descripcion, bool interno, string fc, string sa1, string sa3)
            {
                // NewRowFromBuilder makes this an iAlmacenRow.
                iAlmacenRow row = (iAlmacenRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, fc, sa1, sa3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iAlmacenDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iAlmacenDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iAlmacenRow);

            /// <summary>
            /// Each row is an iAlmacenRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iAlmacenRow(builder);
        }

        /// <summary>
        /// Typed view of one iAlmacen row.
        /// </summary>
        public class iAlmacenRow : DataRow
        {
            internal iAlmacenRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a ushort; DBNull throws.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool with no default, so it throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for an empty cell.
            /// </summary>
            public string fc { get => this["fc"] as string; set => this["fc"] = (object)value ?? DBNull.Value; }

            public string sa1 { get => this["sa1"] as string; set => this["sa1"] = (object)value ?? DBNull.Value; }

            public string sa3 { get => this["sa3"] as string; set => this["sa3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iAlmacenCalculos by name.
        /// </summary>
        public iAlmacenCalculosDataTable iAlmacenCalculos => (iAlmacenCalculosDataTable)Tables["iAlmacenCalculos"];

        /// <summary>
        /// Twenty-one columns: alcance as byte, id_elemento as ushort, seven doubles, interno as
        /// bool, and eleven text columns.
        /// </summary>
        public class iAlmacenCalculosDataTable : TypedTableBase<iAlmacenCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiAlmacenCalculosRow.
            /// </summary>
            public iAlmacenCalculosDataTable()
            {
                TableName = "iAlmacenCalculos";
                // alcance is byte, and so is its AddiAlmacenCalculosRow parameter. Callers holding
                // an int must cast it, and values above 255 do not fit.
                Columns.Add("alcance", typeof(byte));
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("factor", typeof(double));
                Columns.Add("aunidad", typeof(string));
                Columns.Add("f", typeof(double));
                Columns.Add("acantidad", typeof(double));
                // atcantidad is a text column placed between two doubles; nothing here derives it
                // from acantidad.
                Columns.Add("atcantidad", typeof(string));
                Columns.Add("acantidadup", typeof(double));
                Columns.Add("unidadalt", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("total", typeof(double));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("fc", typeof(string));
                Columns.Add("sa1", typeof(string));
                Columns.Add("sa3", typeof(string));
                Columns.Add("sasignacion", typeof(string));
                Columns.Add("ccalidad", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iAlmacenCalculosRow this[int index] => (iAlmacenCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty-one arguments in column order; the first is the byte alcance, the
            /// second the ushort id_elemento.
            /// </summary>
            public iAlmacenCalculosRow AddiAlmacenCalculosRow(byte alcance, ushort id_elemento, string tipo, string nombre, double factor, string aunidad, double f, double acantidad, string atcantidad, double acantidadup, string unidadalt, bool interno, double total, double asignacion_valor, string unidad_ua, double cantidad_ua, string fc, string sa1, string sa3, string sasignacion, string ccalidad)
            {
                // The row is built as an iAlmacenCalculosRow.
                iAlmacenCalculosRow row = (iAlmacenCalculosRow)NewRow();
                // Twenty-one elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, factor, aunidad, f, acantidad, atcantidad, acantidadup, unidadalt, interno, total, asignacion_valor, unidad_ua, cantidad_ua, fc, sa1, sa3, sasignacion, ccalidad };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the typed class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iAlmacenCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iAlmacenCalculosRow);

            /// <summary>
            /// Each row is an iAlmacenCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iAlmacenCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iAlmacenCalculos row.
        /// </summary>
        public class iAlmacenCalculosRow : DataRow
        {
            internal iAlmacenCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a byte. Reading this["alcance"] as int would throw, since the boxed value is
            /// a byte.
            /// </summary>
            public byte alcance { get => (byte)this["alcance"]; set => this["alcance"] = value; }

            /// <summary>
            /// Unboxes a ushort.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string aunidad { get => this["aunidad"] as string; set => this["aunidad"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double f { get => (double)this["f"]; set => this["f"] = value; }

            public double acantidad { get => (double)this["acantidad"]; set => this["acantidad"] = value; }

            public string atcantidad { get => this["atcantidad"] as string; set => this["atcantidad"] = (object)value ?? DBNull.Value; }

            public double acantidadup { get => (double)this["acantidadup"]; set => this["acantidadup"] = value; }

            public string unidadalt { get => this["unidadalt"] as string; set => this["unidadalt"] = (object)value ?? DBNull.Value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public string fc { get => this["fc"] as string; set => this["fc"] = (object)value ?? DBNull.Value; }

            public string sa1 { get => this["sa1"] as string; set => this["sa1"] = (object)value ?? DBNull.Value; }

            public string sa3 { get => this["sa3"] as string; set => this["sa3"] = (object)value ?? DBNull.Value; }

            public string sasignacion { get => this["sasignacion"] as string; set => this["sasignacion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string ccalidad { get => this["ccalidad"] as string; set => this["ccalidad"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iCambioSuelo by name.
        /// </summary>
        public iCambioSueloDataTable iCambioSuelo => (iCambioSueloDataTable)Tables["iCambioSuelo"];

        /// <summary>
        /// Eight columns: id_elemento as int, three text columns, interno as bool, and str4, str1
        /// and upper1 as text.
        /// </summary>
        public class iCambioSueloDataTable : TypedTableBase<iCambioSueloRow>
        {
            /// <summary>
            /// This order is the order of AddiCambioSueloRow's array.
            /// </summary>
            public iCambioSueloDataTable()
            {
                TableName = "iCambioSuelo";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                // str4 is added before str1, so AddiCambioSueloRow takes them in that order and
                // not by their number.
                Columns.Add("str4", typeof(string));
                Columns.Add("str1", typeof(string));
                Columns.Add("upper1", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iCambioSueloRow this[int index] => (iCambioSueloRow)Rows[index];

            /// <summary>
            /// The fifth argument, interno, is the only non-text value after id_elemento.
            /// </summary>
            public iCambioSueloRow AddiCambioSueloRow(int id_elemento, string tipo, string nombre, string descripcion, bool interno, string str4, string str1, string upper1)
            {
                // The row is built as an iCambioSueloRow.
                iCambioSueloRow row = (iCambioSueloRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, str4, str1, upper1 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iCambioSueloDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iCambioSueloDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iCambioSueloRow);

            /// <summary>
            /// Each row is an iCambioSueloRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iCambioSueloRow(builder);
        }

        /// <summary>
        /// Typed view of one iCambioSuelo row.
        /// </summary>
        public class iCambioSueloRow : DataRow
        {
            internal iCambioSueloRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool with no DBNull fallback.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string str4 { get => this["str4"] as string; set => this["str4"] = (object)value ?? DBNull.Value; }

            public string str1 { get => this["str1"] as string; set => this["str1"] = (object)value ?? DBNull.Value; }

            public string upper1 { get => this["upper1"] as string; set => this["upper1"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iCambioSueloCalculos by name.
        /// </summary>
        public iCambioSueloCalculosDataTable iCambioSueloCalculos => (iCambioSueloCalculosDataTable)Tables["iCambioSueloCalculos"];

        /// <summary>
        /// Twenty columns: alcance as byte, id_elemento as int, six doubles, interno as bool, and
        /// eleven text columns.
        /// </summary>
        public class iCambioSueloCalculosDataTable : TypedTableBase<iCambioSueloCalculosRow>
        {
            /// <summary>
            /// The column order here, not the order of the row properties, is the argument order of
            /// AddiCambioSueloCalculosRow.
            /// </summary>
            public iCambioSueloCalculosDataTable()
            {
                TableName = "iCambioSueloCalculos";
                // byte column; the add method's byte parameter limits it to 0–255.
                Columns.Add("alcance", typeof(byte));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("factor", typeof(double));
                Columns.Add("unidad", typeof(string));
                Columns.Add("num4", typeof(double));
                Columns.Add("unidadfutura", typeof(string));
                Columns.Add("cantidad", typeof(double));
                Columns.Add("unidadfactor", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("total", typeof(double));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("str3", typeof(string));
                Columns.Add("str1", typeof(string));
                Columns.Add("upper1", typeof(string));
                Columns.Add("str2", typeof(string));
                Columns.Add("str6", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iCambioSueloCalculosRow this[int index] => (iCambioSueloCalculosRow)Rows[index];

            /// <summary>
            /// factor is the fifth argument, because its column is the fifth, even though the row
            /// class declares that property later.
            /// </summary>
            public iCambioSueloCalculosRow AddiCambioSueloCalculosRow(byte alcance, int id_elemento, string tipo, string nombre, double factor, string unidad, double num4, string unidadfutura, double cantidad, string unidadfactor, bool interno, double total, double asignacion_valor, string unidad_ua, double cantidad_ua, string str3, string str1, string upper1, string str2, string str6)
            {
                // The row is built as an iCambioSueloCalculosRow.
                iCambioSueloCalculosRow row = (iCambioSueloCalculosRow)NewRow();
                // Twenty elements in column order.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, factor, unidad, num4, unidadfutura, cantidad, unidadfactor, interno, total, asignacion_valor, unidad_ua, cantidad_ua, str3, str1, upper1, str2, str6 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iCambioSueloCalculosDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iCambioSueloCalculosRow);

            /// <summary>
            /// Each row is an iCambioSueloCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iCambioSueloCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one row. Its properties are not in column order, but each one uses its
        /// column name, so the order has no effect on the stored values.
        /// </summary>
        public class iCambioSueloCalculosRow : DataRow
        {
            internal iCambioSueloCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a byte; DBNull throws.
            /// </summary>
            public byte alcance { get => (byte)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Declared before unidad, although total is the twelfth column; it is read by name.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string unidad { get => this["unidad"] as string; set => this["unidad"] = (object)value ?? DBNull.Value; }

            public double num4 { get => (double)this["num4"]; set => this["num4"] = value; }

            public string unidadfutura { get => this["unidadfutura"] as string; set => this["unidadfutura"] = (object)value ?? DBNull.Value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string unidadfactor { get => this["unidadfactor"] as string; set => this["unidadfactor"] = (object)value ?? DBNull.Value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double cantidad { get => (double)this["cantidad"]; set => this["cantidad"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public string str3 { get => this["str3"] as string; set => this["str3"] = (object)value ?? DBNull.Value; }

            public string str1 { get => this["str1"] as string; set => this["str1"] = (object)value ?? DBNull.Value; }

            public string upper1 { get => this["upper1"] as string; set => this["upper1"] = (object)value ?? DBNull.Value; }

            public string str2 { get => this["str2"] as string; set => this["str2"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string str6 { get => this["str6"] as string; set => this["str6"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iConsumo by name.
        /// </summary>
        public iConsumoDataTable iConsumo => (iConsumoDataTable)Tables["iConsumo"];

        /// <summary>
        /// Ten columns: id_elemento as int, tipo, descripcion and nombre as text, interno and
        /// externo as bool, and seccion and sa1 to sa3 as text.
        /// </summary>
        public class iConsumoDataTable : TypedTableBase<iConsumoRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiConsumoRow.
            /// </summary>
            public iConsumoDataTable()
            {
                TableName = "iConsumo";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                // descripcion comes before nombre here, the reverse of iAlmacen, so the third and
                // fourth arguments of AddiConsumoRow come in that order.
                Columns.Add("descripcion", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("externo", typeof(bool));
                Columns.Add("seccion", typeof(string));
                Columns.Add("sa1", typeof(string));
                Columns.Add("sa2", typeof(string));
                Columns.Add("sa3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iConsumoRow this[int index] => (iConsumoRow)Rows[index];

            /// <summary>
            /// Two bools in a row, interno then externo; swapping them still compiles.
            /// </summary>
            public iConsumoRow AddiConsumoRow(int id_elemento, string tipo, string descripcion, string nombre, bool interno, bool externo, string seccion, string sa1, string sa2, string sa3)
            {
                // The row is built as an iConsumoRow.
                iConsumoRow row = (iConsumoRow)NewRow();
                // Ten elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, descripcion, nombre, interno, externo, seccion, sa1, sa2, sa3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iConsumoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iConsumoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iConsumoRow);

            /// <summary>
            /// Each row is an iConsumoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iConsumoRow(builder);
        }

        /// <summary>
        /// Typed view of one iConsumo row.
        /// </summary>
        public class iConsumoRow : DataRow
        {
            internal iConsumoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Also a bool with no default.
            /// </summary>
            public bool externo { get => (bool)this["externo"]; set => this["externo"] = value; }

            /// <summary>
            /// Returns null for an empty cell.
            /// </summary>
            public string seccion { get => this["seccion"] as string; set => this["seccion"] = (object)value ?? DBNull.Value; }

            public string sa1 { get => this["sa1"] as string; set => this["sa1"] = (object)value ?? DBNull.Value; }

            public string sa2 { get => this["sa2"] as string; set => this["sa2"] = (object)value ?? DBNull.Value; }

            public string sa3 { get => this["sa3"] as string; set => this["sa3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iConsumoCalculos by name.
        /// </summary>
        public iConsumoCalculosDataTable iConsumoCalculos => (iConsumoCalculosDataTable)Tables["iConsumoCalculos"];

        /// <summary>
        /// Twenty-four columns: alcance and id_elemento as int, seven doubles, interno and externo
        /// as bool, and thirteen text columns.
        /// </summary>
        public class iConsumoCalculosDataTable : TypedTableBase<iConsumoCalculosRow>
        {
            /// <summary>
            /// The column order is the order of AddiConsumoCalculosRow's array.
            /// </summary>
            public iConsumoCalculosDataTable()
            {
                TableName = "iConsumoCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("factor_emision", typeof(double));
                Columns.Add("unidad_emision", typeof(string));
                Columns.Add("consumo", typeof(double));
                Columns.Add("simbolo_conversion", typeof(string));
                Columns.Add("f_conversion", typeof(double));
                Columns.Add("fuente_conversion", typeof(string));
                // subtotal is a stored column; nothing in this table computes it from consumo or
                // f_conversion.
                Columns.Add("subtotal", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("interno", typeof(bool));
                Columns.Add("externo", typeof(bool));
                Columns.Add("total", typeof(double));
                Columns.Add("seccion", typeof(string));
                Columns.Add("sa1", typeof(string));
                Columns.Add("sa2", typeof(string));
                Columns.Add("sa3", typeof(string));
                Columns.Add("complementario", typeof(string));
                Columns.Add("dseccion", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iConsumoCalculosRow this[int index] => (iConsumoCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty-four arguments in column order; the bools interno and externo sit
            /// between asignacion_valor and total.
            /// </summary>
            public iConsumoCalculosRow AddiConsumoCalculosRow(int alcance, int id_elemento, string tipo, string descripcion, string nombre, double factor_emision, string unidad_emision, double consumo, string simbolo_conversion, double f_conversion, string fuente_conversion, double subtotal, string unidad_ua, double cantidad_ua, double asignacion_valor, bool interno, bool externo, double total, string seccion, string sa1, string sa2, string sa3, string complementario, string dseccion)
            {
                // The row is built as an iConsumoCalculosRow.
                iConsumoCalculosRow row = (iConsumoCalculosRow)NewRow();
                // Twenty-four elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, descripcion, nombre, factor_emision, unidad_emision, consumo, simbolo_conversion, f_conversion, fuente_conversion, subtotal, unidad_ua, cantidad_ua, asignacion_valor, interno, externo, total, seccion, sa1, sa2, sa3, complementario, dseccion };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iConsumoCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iConsumoCalculosRow);

            /// <summary>
            /// Each row is an iConsumoCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iConsumoCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iConsumoCalculos row.
        /// </summary>
        public class iConsumoCalculosRow : DataRow
        {
            internal iConsumoCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double factor_emision { get => (double)this["factor_emision"]; set => this["factor_emision"] = value; }

            public string unidad_emision { get => this["unidad_emision"] as string; set => this["unidad_emision"] = (object)value ?? DBNull.Value; }

            public double consumo { get => (double)this["consumo"]; set => this["consumo"] = value; }

            public string simbolo_conversion { get => this["simbolo_conversion"] as string; set => this["simbolo_conversion"] = (object)value ?? DBNull.Value; }

            public double f_conversion { get => (double)this["f_conversion"]; set => this["f_conversion"] = value; }

            public string fuente_conversion { get => this["fuente_conversion"] as string; set => this["fuente_conversion"] = (object)value ?? DBNull.Value; }

            public double subtotal { get => (double)this["subtotal"]; set => this["subtotal"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            /// <summary>
            /// A bool getter with no DBNull fallback.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public bool externo { get => (bool)this["externo"]; set => this["externo"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string seccion { get => this["seccion"] as string; set => this["seccion"] = (object)value ?? DBNull.Value; }

            public string sa1 { get => this["sa1"] as string; set => this["sa1"] = (object)value ?? DBNull.Value; }

            public string sa2 { get => this["sa2"] as string; set => this["sa2"] = (object)value ?? DBNull.Value; }

            public string sa3 { get => this["sa3"] as string; set => this["sa3"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string complementario { get => this["complementario"] as string; set => this["complementario"] = (object)value ?? DBNull.Value; }

            public string dseccion { get => this["dseccion"] as string; set => this["dseccion"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iEmision by name.
        /// </summary>
        public iEmisionDataTable iEmision => (iEmisionDataTable)Tables["iEmision"];

        /// <summary>
        /// Nine columns: id_elemento as int, tipo, descripcion, nombre and c4 as text, interno as
        /// bool, and t_elemento, t_a1 and t_a3 as text.
        /// </summary>
        public class iEmisionDataTable : TypedTableBase<iEmisionRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiEmisionRow.
            /// </summary>
            public iEmisionDataTable()
            {
                TableName = "iEmision";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("nombre", typeof(string));
                // c4 is text here, while in Etapas c4 is an int column.
                Columns.Add("c4", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("t_elemento", typeof(string));
                Columns.Add("t_a1", typeof(string));
                Columns.Add("t_a3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iEmisionRow this[int index] => (iEmisionRow)Rows[index];

            /// <summary>
            /// interno is the sixth argument, after c4.
            /// </summary>
            public iEmisionRow AddiEmisionRow(int id_elemento, string tipo, string descripcion, string nombre, string c4, bool interno, string t_elemento, string t_a1, string t_a3)
            {
                // The row is built as an iEmisionRow.
                iEmisionRow row = (iEmisionRow)NewRow();
                // Nine elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, descripcion, nombre, c4, interno, t_elemento, t_a1, t_a3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iEmisionDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iEmisionDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iEmisionRow);

            /// <summary>
            /// Each row is an iEmisionRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iEmisionRow(builder);
        }

        /// <summary>
        /// Typed view of one iEmision row.
        /// </summary>
        public class iEmisionRow : DataRow
        {
            internal iEmisionRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string c4 { get => this["c4"] as string; set => this["c4"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string t_elemento { get => this["t_elemento"] as string; set => this["t_elemento"] = (object)value ?? DBNull.Value; }

            public string t_a1 { get => this["t_a1"] as string; set => this["t_a1"] = (object)value ?? DBNull.Value; }

            public string t_a3 { get => this["t_a3"] as string; set => this["t_a3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iEmisionCalculos by name.
        /// </summary>
        public iEmisionCalculosDataTable iEmisionCalculos => (iEmisionCalculosDataTable)Tables["iEmisionCalculos"];

        /// <summary>
        /// Twenty-five columns, the only table here whose last two columns carry a default value.
        /// AddiEmisionCalculosRow fills the first twenty-three.
        /// </summary>
        public class iEmisionCalculosDataTable : TypedTableBase<iEmisionCalculosRow>
        {
            /// <summary>
            /// The first twenty-three columns line up with the add method's parameters; the last
            /// two are left to their defaults.
            /// </summary>
            public iEmisionCalculosDataTable()
            {
                TableName = "iEmisionCalculos";
                // byte column, limited to 0–255 by the add method's parameter.
                Columns.Add("alcance", typeof(byte));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("factor_emision", typeof(double));
                Columns.Add("temp1", typeof(string));
                Columns.Add("uaemr", typeof(double));
                Columns.Add("temp2", typeof(string));
                Columns.Add("uaton", typeof(double));
                Columns.Add("uconsumo", typeof(string));
                // combustion_metano is a bool stored as passed.
                Columns.Add("combustion_metano", typeof(bool));
                Columns.Add("consumo", typeof(double));
                Columns.Add("duracion", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("interno", typeof(bool));
                Columns.Add("total", typeof(double));
                Columns.Add("t_elemento", typeof(string));
                Columns.Add("t_a1", typeof(string));
                Columns.Add("t_a3", typeof(string));
                Columns.Add("str_alloc", typeof(string));
                Columns.Add("str_qact", typeof(string));
                // factor_combustion and subtotal default to 0, so a new row reads 0 for them
                // instead of throwing on DBNull, and the add method need not take them.
                Columns.Add("factor_combustion", typeof(double)).DefaultValue = 0d;
                // The same default of 0 applies to subtotal.
                Columns.Add("subtotal", typeof(double)).DefaultValue = 0d;
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iEmisionCalculosRow this[int index] => (iEmisionCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty-three values for the first twenty-three columns. factor_combustion and
            /// subtotal can be set afterwards on the returned row; until then,
            /// AddiEmisionCalculosRow(...).subtotal reads 0.
            /// </summary>
            public iEmisionCalculosRow AddiEmisionCalculosRow(byte alcance, int id_elemento, string tipo, string nombre, double factor_emision, string temp1, double uaemr, string temp2, double uaton, string uconsumo, bool combustion_metano, double consumo, double duracion, string unidad_ua, double cantidad_ua, double asignacion_valor, bool interno, double total, string t_elemento, string t_a1, string t_a3, string str_alloc, string str_qact)
            {
                // The row is built as an iEmisionCalculosRow and starts with both defaults at 0.
                iEmisionCalculosRow row = (iEmisionCalculosRow)NewRow();
                // The two trailing nulls mean no value is given, so the new row keeps the defaults
                // of 0. Putting DBNull.Value there instead would clear them and make their getters
                // throw.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, factor_emision, temp1, uaemr, temp2, uaton, uconsumo, combustion_metano, consumo, duracion, unidad_ua, cantidad_ua, asignacion_valor, interno, total, t_elemento, t_a1, t_a3, str_alloc, str_qact, null, null };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iEmisionCalculosDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iEmisionCalculosRow);

            /// <summary>
            /// Each row is an iEmisionCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iEmisionCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iEmisionCalculos row.
        /// </summary>
        public class iEmisionCalculosRow : DataRow
        {
            internal iEmisionCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a byte; DBNull throws.
            /// </summary>
            public byte alcance { get => (byte)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public double factor_emision { get => (double)this["factor_emision"]; set => this["factor_emision"] = value; }

            public string temp1 { get => this["temp1"] as string; set => this["temp1"] = (object)value ?? DBNull.Value; }

            public double uaemr { get => (double)this["uaemr"]; set => this["uaemr"] = value; }

            public string temp2 { get => this["temp2"] as string; set => this["temp2"] = (object)value ?? DBNull.Value; }

            public double uaton { get => (double)this["uaton"]; set => this["uaton"] = value; }

            public string uconsumo { get => this["uconsumo"] as string; set => this["uconsumo"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool getter with no DBNull fallback.
            /// </summary>
            public bool combustion_metano { get => (bool)this["combustion_metano"]; set => this["combustion_metano"] = value; }

            public double consumo { get => (double)this["consumo"]; set => this["consumo"] = value; }

            public double duracion { get => (double)this["duracion"]; set => this["duracion"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string t_elemento { get => this["t_elemento"] as string; set => this["t_elemento"] = (object)value ?? DBNull.Value; }

            public string t_a1 { get => this["t_a1"] as string; set => this["t_a1"] = (object)value ?? DBNull.Value; }

            public string t_a3 { get => this["t_a3"] as string; set => this["t_a3"] = (object)value ?? DBNull.Value; }

            public string str_alloc { get => this["str_alloc"] as string; set => this["str_alloc"] = (object)value ?? DBNull.Value; }

            public string str_qact { get => this["str_qact"] as string; set => this["str_qact"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Reads 0 for a row added through AddiEmisionCalculosRow until it is set, because of
            /// the column default.
            /// </summary>
            public double factor_combustion { get => (double)this["factor_combustion"]; set => this["factor_combustion"] = value; }

            /// <summary>
            /// Also 0 until set, for the same reason.
            /// </summary>
            public double subtotal { get => (double)this["subtotal"]; set => this["subtotal"] = value; }
        }

        /// <summary>
        /// Finds iFlujosElementales by name.
        /// </summary>
        public iFlujosElementalesDataTable iFlujosElementales => (iFlujosElementalesDataTable)Tables["iFlujosElementales"];

        /// <summary>
        /// Eight columns: id_elemento as int, three text columns, interno as bool, and sidtipo,
        /// alcance1 and alcance3 as text.
        /// </summary>
        public class iFlujosElementalesDataTable : TypedTableBase<iFlujosElementalesRow>
        {
            /// <summary>
            /// The column order is the order of AddiFlujosElementalesRow's array.
            /// </summary>
            public iFlujosElementalesDataTable()
            {
                TableName = "iFlujosElementales";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                // sidtipo is text despite the id in its name.
                Columns.Add("sidtipo", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iFlujosElementalesRow this[int index] => (iFlujosElementalesRow)Rows[index];

            /// <summary>
            /// interno is the fifth argument; the text after it may be null.
            /// </summary>
            public iFlujosElementalesRow AddiFlujosElementalesRow(int id_elemento, string tipo, string nombre, string descripcion, bool interno, string sidtipo, string alcance1, string alcance3)
            {
                // The row is built as an iFlujosElementalesRow.
                iFlujosElementalesRow row = (iFlujosElementalesRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, sidtipo, alcance1, alcance3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iFlujosElementalesDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iFlujosElementalesDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iFlujosElementalesRow);

            /// <summary>
            /// Each row is an iFlujosElementalesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iFlujosElementalesRow(builder);
        }

        /// <summary>
        /// Typed view of one iFlujosElementales row.
        /// </summary>
        public class iFlujosElementalesRow : DataRow
        {
            internal iFlujosElementalesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string sidtipo { get => this["sidtipo"] as string; set => this["sidtipo"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iFlujosElementalesCalculos by name.
        /// </summary>
        public iFlujosElementalesCalculosDataTable iFlujosElementalesCalculos => (iFlujosElementalesCalculosDataTable)Tables["iFlujosElementalesCalculos"];

        /// <summary>
        /// Seventeen columns: alcance and id_elemento as int, five doubles, interno as bool, and
        /// nine text columns.
        /// </summary>
        public class iFlujosElementalesCalculosDataTable : TypedTableBase<iFlujosElementalesCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiFlujosElementalesCalculosRow.
            /// </summary>
            public iFlujosElementalesCalculosDataTable()
            {
                TableName = "iFlujosElementalesCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                // cantidad and factor are separate stored columns; total is stored too, and
                // nothing in this table multiplies them.
                Columns.Add("cantidad", typeof(double));
                Columns.Add("factor", typeof(double));
                Columns.Add("unidad", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("sidtipo", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance3", typeof(string));
                Columns.Add("asignacion", typeof(string));
                Columns.Add("str_calidad", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iFlujosElementalesCalculosRow this[int index] => (iFlujosElementalesCalculosRow)Rows[index];

            /// <summary>
            /// Takes seventeen arguments in column order; interno is the eighth.
            /// </summary>
            public iFlujosElementalesCalculosRow AddiFlujosElementalesCalculosRow(int alcance, int id_elemento, string tipo, string nombre, double cantidad, double factor, string unidad, bool interno, double asignacion_valor, string unidad_ua, double cantidad_ua, double total, string sidtipo, string alcance1, string alcance3, string asignacion, string str_calidad)
            {
                // The row is built as an iFlujosElementalesCalculosRow.
                iFlujosElementalesCalculosRow row = (iFlujosElementalesCalculosRow)NewRow();
                // Seventeen elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, cantidad, factor, unidad, interno, asignacion_valor, unidad_ua, cantidad_ua, total, sidtipo, alcance1, alcance3, asignacion, str_calidad };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iFlujosElementalesCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iFlujosElementalesCalculosRow);

            /// <summary>
            /// Each row is an iFlujosElementalesCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iFlujosElementalesCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iFlujosElementalesCalculos row.
        /// </summary>
        public class iFlujosElementalesCalculosRow : DataRow
        {
            internal iFlujosElementalesCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double cantidad { get => (double)this["cantidad"]; set => this["cantidad"] = value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string unidad { get => this["unidad"] as string; set => this["unidad"] = (object)value ?? DBNull.Value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string sidtipo { get => this["sidtipo"] as string; set => this["sidtipo"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }

            public string asignacion { get => this["asignacion"] as string; set => this["asignacion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string str_calidad { get => this["str_calidad"] as string; set => this["str_calidad"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iMateria by name.
        /// </summary>
        public iMateriaDataTable iMateria => (iMateriaDataTable)Tables["iMateria"];

        /// <summary>
        /// Eight columns: id_elemento as int, tipo, nombre and descripcion as text, interno as
        /// bool, and origentxt, alcance1 and alcance3 as text.
        /// </summary>
        public class iMateriaDataTable : TypedTableBase<iMateriaRow>
        {
            /// <summary>
            /// The column order is the order of AddiMateriaRow's array.
            /// </summary>
            public iMateriaDataTable()
            {
                TableName = "iMateria";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                // origentxt is stored as text as given.
                Columns.Add("origentxt", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iMateriaRow this[int index] => (iMateriaRow)Rows[index];

            /// <summary>
            /// interno is the fifth argument.
            /// </summary>
            public iMateriaRow AddiMateriaRow(int id_elemento, string tipo, string nombre, string descripcion, bool interno, string origentxt, string alcance1, string alcance3)
            {
                // The row is built as an iMateriaRow.
                iMateriaRow row = (iMateriaRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, origentxt, alcance1, alcance3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iMateriaDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iMateriaDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iMateriaRow);

            /// <summary>
            /// Each row is an iMateriaRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iMateriaRow(builder);
        }

        /// <summary>
        /// Typed view of one iMateria row.
        /// </summary>
        public class iMateriaRow : DataRow
        {
            internal iMateriaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string origentxt { get => this["origentxt"] as string; set => this["origentxt"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iMateriaCalculos by name.
        /// </summary>
        public iMateriaCalculosDataTable iMateriaCalculos => (iMateriaCalculosDataTable)Tables["iMateriaCalculos"];

        /// <summary>
        /// Twenty columns: alcance and id_elemento as int, six doubles, interno as bool, and eleven
        /// text columns.
        /// </summary>
        public class iMateriaCalculosDataTable : TypedTableBase<iMateriaCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiMateriaCalculosRow.
            /// </summary>
            public iMateriaCalculosDataTable()
            {
                TableName = "iMateriaCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                // Doubles and text alternate here: fracextenagua, comentpotable, fracagua,
                // soporte, factor, fuentesoporte. The add method's arguments keep the same
                // alternation.
                Columns.Add("fracextenagua", typeof(double));
                Columns.Add("comentpotable", typeof(string));
                Columns.Add("fracagua", typeof(double));
                Columns.Add("soporte", typeof(string));
                Columns.Add("factor", typeof(double));
                Columns.Add("fuentesoporte", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("origentxt", typeof(string));
                Columns.Add("alcance1", typeof(string));
                Columns.Add("alcance3", typeof(string));
                Columns.Add("asi", typeof(string));
                Columns.Add("calidadelement", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iMateriaCalculosRow this[int index] => (iMateriaCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty arguments in column order; interno is the eleventh.
            /// </summary>
            public iMateriaCalculosRow AddiMateriaCalculosRow(int alcance, int id_elemento, string tipo, string nombre, double fracextenagua, string comentpotable, double fracagua, string soporte, double factor, string fuentesoporte, bool interno, double asignacion_valor, string unidad_ua, double cantidad_ua, double total, string origentxt, string alcance1, string alcance3, string asi, string calidadelement)
            {
                // The row is built as an iMateriaCalculosRow.
                iMateriaCalculosRow row = (iMateriaCalculosRow)NewRow();
                // Twenty elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, fracextenagua, comentpotable, fracagua, soporte, factor, fuentesoporte, interno, asignacion_valor, unidad_ua, cantidad_ua, total, origentxt, alcance1, alcance3, asi, calidadelement };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iMateriaCalculosDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iMateriaCalculosRow);

            /// <summary>
            /// Each row is an iMateriaCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iMateriaCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iMateriaCalculos row.
        /// </summary>
        public class iMateriaCalculosRow : DataRow
        {
            internal iMateriaCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double fracextenagua { get => (double)this["fracextenagua"]; set => this["fracextenagua"] = value; }

            public string comentpotable { get => this["comentpotable"] as string; set => this["comentpotable"] = (object)value ?? DBNull.Value; }

            public double fracagua { get => (double)this["fracagua"]; set => this["fracagua"] = value; }

            public string soporte { get => this["soporte"] as string; set => this["soporte"] = (object)value ?? DBNull.Value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string fuentesoporte { get => this["fuentesoporte"] as string; set => this["fuentesoporte"] = (object)value ?? DBNull.Value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string origentxt { get => this["origentxt"] as string; set => this["origentxt"] = (object)value ?? DBNull.Value; }

            public string alcance1 { get => this["alcance1"] as string; set => this["alcance1"] = (object)value ?? DBNull.Value; }

            public string alcance3 { get => this["alcance3"] as string; set => this["alcance3"] = (object)value ?? DBNull.Value; }

            public string asi { get => this["asi"] as string; set => this["asi"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string calidadelement { get => this["calidadelement"] as string; set => this["calidadelement"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iResiduo by name.
        /// </summary>
        public iResiduoDataTable iResiduo => (iResiduoDataTable)Tables["iResiduo"];

        /// <summary>
        /// Eight columns: id_elemento as int, tipo, nombre and descripcion as text, interno as
        /// bool, and text2, titulo and titulo2 as text.
        /// </summary>
        public class iResiduoDataTable : TypedTableBase<iResiduoRow>
        {
            /// <summary>
            /// The column order is the order of AddiResiduoRow's array.
            /// </summary>
            public iResiduoDataTable()
            {
                TableName = "iResiduo";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                // text2 precedes titulo and titulo2 in the array.
                Columns.Add("text2", typeof(string));
                Columns.Add("titulo", typeof(string));
                Columns.Add("titulo2", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iResiduoRow this[int index] => (iResiduoRow)Rows[index];

            /// <summary>
            /// interno is the fifth argument.
            /// </summary>
            public iResiduoRow AddiResiduoRow(int id_elemento, string tipo, string nombre, string descripcion, bool interno, string text2, string titulo, string titulo2)
            {
                // The row is built as an iResiduoRow.
                iResiduoRow row = (iResiduoRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, text2, titulo, titulo2 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iResiduoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iResiduoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iResiduoRow);

            /// <summary>
            /// Each row is an iResiduoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iResiduoRow(builder);
        }

        /// <summary>
        /// Typed view of one iResiduo row.
        /// </summary>
        public class iResiduoRow : DataRow
        {
            internal iResiduoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string text2 { get => this["text2"] as string; set => this["text2"] = (object)value ?? DBNull.Value; }

            public string titulo { get => this["titulo"] as string; set => this["titulo"] = (object)value ?? DBNull.Value; }

            public string titulo2 { get => this["titulo2"] as string; set => this["titulo2"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iResiduoCalculos by name.
        /// </summary>
        public iResiduoCalculosDataTable iResiduoCalculos => (iResiduoCalculosDataTable)Tables["iResiduoCalculos"];

        /// <summary>
        /// Twenty columns: alcance and id_elemento as int, six doubles, interno as bool, and eleven
        /// text columns.
        /// </summary>
        public class iResiduoCalculosDataTable : TypedTableBase<iResiduoCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiResiduoCalculosRow.
            /// </summary>
            public iResiduoCalculosDataTable()
            {
                TableName = "iResiduoCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("factorcantidad", typeof(double));
                Columns.Add("tipofactor", typeof(string));
                Columns.Add("proceso", typeof(double));
                // dataset2 is a text column of this table; it holds a string, not a DataSet2.
                Columns.Add("dataset2", typeof(string));
                Columns.Add("factor_alcance", typeof(double));
                Columns.Add("unidad_factor", typeof(string));
                // cantidad_ua comes before unidad_ua in this table, the reverse of most
                // calculation tables here, and AddiResiduoCalculosRow takes them in this order.
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("total", typeof(double));
                // text5 is added before text2 to text4, so the array order is text5, text2, text3,
                // text4.
                Columns.Add("text5", typeof(string));
                Columns.Add("text2", typeof(string));
                Columns.Add("text3", typeof(string));
                Columns.Add("text4", typeof(string));
                Columns.Add("calidad2", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iResiduoCalculosRow this[int index] => (iResiduoCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty arguments in column order: the double cantidad_ua is the eleventh and
            /// the string unidad_ua the twelfth.
            /// </summary>
            public iResiduoCalculosRow AddiResiduoCalculosRow(int alcance, int id_elemento, string tipo, string nombre, double factorcantidad, string tipofactor, double proceso, string dataset2, double factor_alcance, string unidad_factor, double cantidad_ua, string unidad_ua, bool interno, double asignacion_valor, double total, string text5, string text2, string text3, string text4, string calidad2)
            {
                // The row is built as an iResiduoCalculosRow.
                iResiduoCalculosRow row = (iResiduoCalculosRow)NewRow();
                // Twenty elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, factorcantidad, tipofactor, proceso, dataset2, factor_alcance, unidad_factor, cantidad_ua, unidad_ua, interno, asignacion_valor, total, text5, text2, text3, text4, calidad2 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iResiduoCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iResiduoCalculosRow);

            /// <summary>
            /// Each row is an iResiduoCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iResiduoCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iResiduoCalculos row.
        /// </summary>
        public class iResiduoCalculosRow : DataRow
        {
            internal iResiduoCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double factorcantidad { get => (double)this["factorcantidad"]; set => this["factorcantidad"] = value; }

            public string tipofactor { get => this["tipofactor"] as string; set => this["tipofactor"] = (object)value ?? DBNull.Value; }

            public double proceso { get => (double)this["proceso"]; set => this["proceso"] = value; }

            public string dataset2 { get => this["dataset2"] as string; set => this["dataset2"] = (object)value ?? DBNull.Value; }

            public double factor_alcance { get => (double)this["factor_alcance"]; set => this["factor_alcance"] = value; }

            public string unidad_factor { get => this["unidad_factor"] as string; set => this["unidad_factor"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool getter with no DBNull fallback.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string text5 { get => this["text5"] as string; set => this["text5"] = (object)value ?? DBNull.Value; }

            public string text2 { get => this["text2"] as string; set => this["text2"] = (object)value ?? DBNull.Value; }

            public string text3 { get => this["text3"] as string; set => this["text3"] = (object)value ?? DBNull.Value; }

            public string text4 { get => this["text4"] as string; set => this["text4"] = (object)value ?? DBNull.Value; }

            public string calidad2 { get => this["calidad2"] as string; set => this["calidad2"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iServicio by name.
        /// </summary>
        public iServicioDataTable iServicio => (iServicioDataTable)Tables["iServicio"];

        /// <summary>
        /// Eight columns: id_elemento as int, tipo, nombre and descripcion as text, interno as
        /// bool, and idinforme, a1 and a3 as text.
        /// </summary>
        public class iServicioDataTable : TypedTableBase<iServicioRow>
        {
            /// <summary>
            /// The column order is the order of AddiServicioRow's array.
            /// </summary>
            public iServicioDataTable()
            {
                TableName = "iServicio";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("interno", typeof(bool));
                // idinforme is text, not a number.
                Columns.Add("idinforme", typeof(string));
                Columns.Add("a1", typeof(string));
                Columns.Add("a3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iServicioRow this[int index] => (iServicioRow)Rows[index];

            /// <summary>
            /// interno is the fifth argument.
            /// </summary>
            public iServicioRow AddiServicioRow(int id_elemento, string tipo, string nombre, string descripcion, bool interno, string idinforme, string a1, string a3)
            {
                // The row is built as an iServicioRow.
                iServicioRow row = (iServicioRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, descripcion, interno, idinforme, a1, a3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iServicioDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iServicioDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iServicioRow);

            /// <summary>
            /// Each row is an iServicioRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iServicioRow(builder);
        }

        /// <summary>
        /// Typed view of one iServicio row.
        /// </summary>
        public class iServicioRow : DataRow
        {
            internal iServicioRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string idinforme { get => this["idinforme"] as string; set => this["idinforme"] = (object)value ?? DBNull.Value; }

            public string a1 { get => this["a1"] as string; set => this["a1"] = (object)value ?? DBNull.Value; }

            public string a3 { get => this["a3"] as string; set => this["a3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iServicioCalculos by name.
        /// </summary>
        public iServicioCalculosDataTable iServicioCalculos => (iServicioCalculosDataTable)Tables["iServicioCalculos"];

        /// <summary>
        /// Twenty columns: alcance as byte, id_elemento as int, six doubles, interno as bool, and
        /// eleven text columns.
        /// </summary>
        public class iServicioCalculosDataTable : TypedTableBase<iServicioCalculosRow>
        {
            /// <summary>
            /// The column order, not the order of the row properties, is the argument order of
            /// AddiServicioCalculosRow.
            /// </summary>
            public iServicioCalculosDataTable()
            {
                TableName = "iServicioCalculos";
                // byte column; the add method's byte parameter keeps it within 0–255.
                Columns.Add("alcance", typeof(byte));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                Columns.Add("totaluso", typeof(double));
                Columns.Add("rutaval", typeof(string));
                Columns.Add("totalmoldeterciario", typeof(double));
                Columns.Add("rutaadicional", typeof(string));
                Columns.Add("factor", typeof(double));
                Columns.Add("rutapru", typeof(string));
                // As in iResiduoCalculos, cantidad_ua precedes unidad_ua here.
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("interno", typeof(bool));
                Columns.Add("asignacion_valor", typeof(double));
                Columns.Add("total", typeof(double));
                Columns.Add("idinforme", typeof(string));
                Columns.Add("a1", typeof(string));
                Columns.Add("a3", typeof(string));
                Columns.Add("asignacion", typeof(string));
                Columns.Add("cdqr", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iServicioCalculosRow this[int index] => (iServicioCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty arguments in column order; factor is the ninth, between rutaadicional
            /// and rutapru.
            /// </summary>
            public iServicioCalculosRow AddiServicioCalculosRow(byte alcance, int id_elemento, string tipo, string nombre, double totaluso, string rutaval, double totalmoldeterciario, string rutaadicional, double factor, string rutapru, double cantidad_ua, string unidad_ua, bool interno, double asignacion_valor, double total, string idinforme, string a1, string a3, string asignacion, string cdqr)
            {
                // The row is built as an iServicioCalculosRow.
                iServicioCalculosRow row = (iServicioCalculosRow)NewRow();
                // Twenty elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, totaluso, rutaval, totalmoldeterciario, rutaadicional, factor, rutapru, cantidad_ua, unidad_ua, interno, asignacion_valor, total, idinforme, a1, a3, asignacion, cdqr };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iServicioCalculosDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iServicioCalculosRow);

            /// <summary>
            /// Each row is an iServicioCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iServicioCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iServicioCalculos row.
        /// </summary>
        public class iServicioCalculosRow : DataRow
        {
            internal iServicioCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a byte; DBNull throws.
            /// </summary>
            public byte alcance { get => (byte)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public double totaluso { get => (double)this["totaluso"]; set => this["totaluso"] = value; }

            public string rutaval { get => this["rutaval"] as string; set => this["rutaval"] = (object)value ?? DBNull.Value; }

            public double totalmoldeterciario { get => (double)this["totalmoldeterciario"]; set => this["totalmoldeterciario"] = value; }

            public string rutaadicional { get => this["rutaadicional"] as string; set => this["rutaadicional"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Declared before rutapru, although total is the fifteenth column. Each property uses
            /// its column name, so the order of declaration does not matter.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public string rutapru { get => this["rutapru"] as string; set => this["rutapru"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double asignacion_valor { get => (double)this["asignacion_valor"]; set => this["asignacion_valor"] = value; }

            /// <summary>
            /// factor is declared here but is the ninth column.
            /// </summary>
            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string idinforme { get => this["idinforme"] as string; set => this["idinforme"] = (object)value ?? DBNull.Value; }

            public string a1 { get => this["a1"] as string; set => this["a1"] = (object)value ?? DBNull.Value; }

            public string a3 { get => this["a3"] as string; set => this["a3"] = (object)value ?? DBNull.Value; }

            public string asignacion { get => this["asignacion"] as string; set => this["asignacion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string cdqr { get => this["cdqr"] as string; set => this["cdqr"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iVehiculo by name.
        /// </summary>
        public iVehiculoDataTable iVehiculo => (iVehiculoDataTable)Tables["iVehiculo"];

        /// <summary>
        /// Eight columns: id_elemento as int, tipo and nombre as text, interno as bool, and
        /// descripcion, tipoorigen, txtalcance1 and txtalcance3 as text.
        /// </summary>
        public class iVehiculoDataTable : TypedTableBase<iVehiculoRow>
        {
            /// <summary>
            /// The column order is the order of AddiVehiculoRow's array.
            /// </summary>
            public iVehiculoDataTable()
            {
                TableName = "iVehiculo";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                // interno comes before descripcion here, unlike the other header tables, so
                // AddiVehiculoRow takes the bool as its fourth argument.
                Columns.Add("interno", typeof(bool));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("tipoorigen", typeof(string));
                Columns.Add("txtalcance1", typeof(string));
                Columns.Add("txtalcance3", typeof(string));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public iVehiculoRow this[int index] => (iVehiculoRow)Rows[index];

            /// <summary>
            /// AddiVehiculoRow(1, "t", "n", true, ...) sets interno from the fourth argument.
            /// </summary>
            public iVehiculoRow AddiVehiculoRow(int id_elemento, string tipo, string nombre, bool interno, string descripcion, string tipoorigen, string txtalcance1, string txtalcance3)
            {
                // The row is built as an iVehiculoRow.
                iVehiculoRow row = (iVehiculoRow)NewRow();
                // Eight elements in column order.
                row.ItemArray = new object[] { id_elemento, tipo, nombre, interno, descripcion, tipoorigen, txtalcance1, txtalcance3 };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create an iVehiculoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new iVehiculoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iVehiculoRow);

            /// <summary>
            /// Each row is an iVehiculoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iVehiculoRow(builder);
        }

        /// <summary>
        /// Typed view of one iVehiculo row.
        /// </summary>
        public class iVehiculoRow : DataRow
        {
            internal iVehiculoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string tipoorigen { get => this["tipoorigen"] as string; set => this["tipoorigen"] = (object)value ?? DBNull.Value; }

            public string txtalcance1 { get => this["txtalcance1"] as string; set => this["txtalcance1"] = (object)value ?? DBNull.Value; }

            public string txtalcance3 { get => this["txtalcance3"] as string; set => this["txtalcance3"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds iVehiculoCalculos by name.
        /// </summary>
        public iVehiculoCalculosDataTable iVehiculoCalculos => (iVehiculoCalculosDataTable)Tables["iVehiculoCalculos"];

        /// <summary>
        /// Twenty-six columns, the widest table here: alcance and id_elemento as int, three bools,
        /// ten doubles and eleven text columns.
        /// </summary>
        public class iVehiculoCalculosDataTable : TypedTableBase<iVehiculoCalculosRow>
        {
            /// <summary>
            /// The column order is the argument order of AddiVehiculoCalculosRow.
            /// </summary>
            public iVehiculoCalculosDataTable()
            {
                TableName = "iVehiculoCalculos";
                Columns.Add("alcance", typeof(int));
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("tipo", typeof(string));
                Columns.Add("nombre", typeof(string));
                // es_vehiculo is the first of three bools, with interno and aereo further down.
                Columns.Add("es_vehiculo", typeof(bool));
                Columns.Add("cantidad", typeof(double));
                // idu1 is text despite the id in its name.
                Columns.Add("idu1", typeof(string));
                Columns.Add("cant1", typeof(double));
                Columns.Add("u1", typeof(string));
                Columns.Add("cant2", typeof(double));
                Columns.Add("u2", typeof(string));
                Columns.Add("cantidad_pkm", typeof(double));
                Columns.Add("factor", typeof(double));
                Columns.Add("problemas", typeof(string));
                Columns.Add("u2pkm", typeof(double));
                Columns.Add("u2vkm", typeof(double));
                Columns.Add("viajes", typeof(double));
                Columns.Add("interno", typeof(bool));
                Columns.Add("total", typeof(double));
                // aereo sits between total and unidad_ua, so it is the twentieth argument.
                Columns.Add("aereo", typeof(bool));
                Columns.Add("unidad_ua", typeof(string));
                Columns.Add("cantidad_ua", typeof(double));
                Columns.Add("idorigen", typeof(string));
                Columns.Add("txtalcance1", typeof(string));
                Columns.Add("txtalcance3", typeof(string));
                Columns.Add("calidad", typeof(string));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public iVehiculoCalculosRow this[int index] => (iVehiculoCalculosRow)Rows[index];

            /// <summary>
            /// Takes twenty-six arguments in column order; the bools are the fifth, eighteenth and
            /// twentieth, and swapping any two of them still compiles.
            /// </summary>
            public iVehiculoCalculosRow AddiVehiculoCalculosRow(int alcance, int id_elemento, string tipo, string nombre, bool es_vehiculo, double cantidad, string idu1, double cant1, string u1, double cant2, string u2, double cantidad_pkm, double factor, string problemas, double u2pkm, double u2vkm, double viajes, bool interno, double total, bool aereo, string unidad_ua, double cantidad_ua, string idorigen, string txtalcance1, string txtalcance3, string calidad)
            {
                // The row is built as an iVehiculoCalculosRow.
                iVehiculoCalculosRow row = (iVehiculoCalculosRow)NewRow();
                // Twenty-six elements, one per column.
                row.ItemArray = new object[] { alcance, id_elemento, tipo, nombre, es_vehiculo, cantidad, idu1, cant1, u1, cant2, u2, cantidad_pkm, factor, problemas, u2pkm, u2vkm, viajes, interno, total, aereo, unidad_ua, cantidad_ua, idorigen, txtalcance1, txtalcance3, calidad };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Keeps the class on Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new iVehiculoCalculosDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(iVehiculoCalculosRow);

            /// <summary>
            /// Each row is an iVehiculoCalculosRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new iVehiculoCalculosRow(builder);
        }

        /// <summary>
        /// Typed view of one iVehiculoCalculos row.
        /// </summary>
        public class iVehiculoCalculosRow : DataRow
        {
            internal iVehiculoCalculosRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string tipo { get => this["tipo"] as string; set => this["tipo"] = (object)value ?? DBNull.Value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// A bool getter with no DBNull fallback.
            /// </summary>
            public bool es_vehiculo { get => (bool)this["es_vehiculo"]; set => this["es_vehiculo"] = value; }

            public double cantidad { get => (double)this["cantidad"]; set => this["cantidad"] = value; }

            public string idu1 { get => this["idu1"] as string; set => this["idu1"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double cant1 { get => (double)this["cant1"]; set => this["cant1"] = value; }

            public string u1 { get => this["u1"] as string; set => this["u1"] = (object)value ?? DBNull.Value; }

            public double cant2 { get => (double)this["cant2"]; set => this["cant2"] = value; }

            public string u2 { get => this["u2"] as string; set => this["u2"] = (object)value ?? DBNull.Value; }

            public double cantidad_pkm { get => (double)this["cantidad_pkm"]; set => this["cantidad_pkm"] = value; }

            public double factor { get => (double)this["factor"]; set => this["factor"] = value; }

            public string problemas { get => this["problemas"] as string; set => this["problemas"] = (object)value ?? DBNull.Value; }

            public double u2pkm { get => (double)this["u2pkm"]; set => this["u2pkm"] = value; }

            public double u2vkm { get => (double)this["u2vkm"]; set => this["u2vkm"] = value; }

            public double viajes { get => (double)this["viajes"]; set => this["viajes"] = value; }

            public bool interno { get => (bool)this["interno"]; set => this["interno"] = value; }

            public double total { get => (double)this["total"]; set => this["total"] = value; }

            /// <summary>
            /// Also a bool with no default.
            /// </summary>
            public bool aereo { get => (bool)this["aereo"]; set => this["aereo"] = value; }

            public string unidad_ua { get => this["unidad_ua"] as string; set => this["unidad_ua"] = (object)value ?? DBNull.Value; }

            public double cantidad_ua { get => (double)this["cantidad_ua"]; set => this["cantidad_ua"] = value; }

            public string idorigen { get => this["idorigen"] as string; set => this["idorigen"] = (object)value ?? DBNull.Value; }

            public string txtalcance1 { get => this["txtalcance1"] as string; set => this["txtalcance1"] = (object)value ?? DBNull.Value; }

            public string txtalcance3 { get => this["txtalcance3"] as string; set => this["txtalcance3"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string calidad { get => this["calidad"] as string; set => this["calidad"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Finds CalculosEntorno by name.
        /// </summary>
        public CalculosEntornoDataTable CalculosEntorno => (CalculosEntornoDataTable)Tables["CalculosEntorno"];

        /// <summary>
        /// Nine columns: alcance and version as int, nombre and metodo as text, and five doubles
        /// ending in total.
        /// </summary>
        public class CalculosEntornoDataTable : TypedTableBase<CalculosEntornoRow>
        {
            /// <summary>
            /// The column order is the order of AddCalculosEntornoRow's array.
            /// </summary>
            public CalculosEntornoDataTable()
            {
                TableName = "CalculosEntorno";
                Columns.Add("alcance", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("version", typeof(int));
                Columns.Add("metodo", typeof(string));
                // The four partial totals are stored columns of their own.
                Columns.Add("total_coproductos", typeof(double));
                Columns.Add("total_subentornos", typeof(double));
                Columns.Add("total_ecoinvent", typeof(double));
                Columns.Add("total_genericos", typeof(double));
                // total is stored as given; this table does not add up the four partial totals.
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Counts Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public CalculosEntornoRow this[int index] => (CalculosEntornoRow)Rows[index];

            /// <summary>
            /// AddCalculosEntornoRow(1, "E", 2, "M", 1, 2, 3, 4, 10) stores 10 as total, whatever
            /// the four parts add up to.
            /// </summary>
            public CalculosEntornoRow AddCalculosEntornoRow(int alcance, string nombre, int version, string metodo, double total_coproductos, double total_subentornos, double total_ecoinvent, double total_genericos, double total)
            {
                // The row is built as a CalculosEntornoRow.
                CalculosEntornoRow row = (CalculosEntornoRow)NewRow();
                // Nine elements in column order.
                row.ItemArray = new object[] { alcance, nombre, version, metodo, total_coproductos, total_subentornos, total_ecoinvent, total_genericos, total };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create a CalculosEntornoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new CalculosEntornoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(CalculosEntornoRow);

            /// <summary>
            /// Each row is a CalculosEntornoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CalculosEntornoRow(builder);
        }

        /// <summary>
        /// Typed view of one CalculosEntorno row.
        /// </summary>
        public class CalculosEntornoRow : DataRow
        {
            internal CalculosEntornoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int alcance { get => (int)this["alcance"]; set => this["alcance"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public int version { get => (int)this["version"]; set => this["version"] = value; }

            /// <summary>
            /// Returns null for DBNull.
            /// </summary>
            public string metodo { get => this["metodo"] as string; set => this["metodo"] = (object)value ?? DBNull.Value; }

            public double total_coproductos { get => (double)this["total_coproductos"]; set => this["total_coproductos"] = value; }

            public double total_subentornos { get => (double)this["total_subentornos"]; set => this["total_subentornos"] = value; }

            public double total_ecoinvent { get => (double)this["total_ecoinvent"]; set => this["total_ecoinvent"] = value; }

            public double total_genericos { get => (double)this["total_genericos"]; set => this["total_genericos"] = value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }
    }
}

namespace ComunesInformes.InformeGenerico
{
    public partial class DataSet2 : DataSet
    {
        /// <summary>
        /// A DataSet2 with a single twelve-column Generico table, different from the six-column
        /// Generico of DataSetVerificacion.
        /// </summary>
        public DataSet2()
        {
            // Shares its DataSetName with the other DataSet2 classes.
            DataSetName = "DataSet2";
            // The Generico property finds this table by name.
            Tables.Add(new GenericoDataTable());
        }

        /// <summary>
        /// Returns null if no table named Generico is in the set.
        /// </summary>
        public GenericoDataTable Generico => (GenericoDataTable)Tables["Generico"];

        /// <summary>
        /// Twelve columns: id_elemento as int, nombre and descripcion as text, and nine doubles
        /// from total to objetos.
        /// </summary>
        public class GenericoDataTable : TypedTableBase<GenericoRow>
        {
            /// <summary>
            /// The column order is the argument order of AddGenericoRow.
            /// </summary>
            public GenericoDataTable()
            {
                TableName = "Generico";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                // total comes before the eight category columns, so it is the fourth argument of
                // AddGenericoRow.
                Columns.Add("total", typeof(double));
                Columns.Add("servicios", typeof(double));
                Columns.Add("emisiones", typeof(double));
                Columns.Add("consumos", typeof(double));
                Columns.Add("suelo", typeof(double));
                Columns.Add("almacen", typeof(double));
                Columns.Add("residuos", typeof(double));
                Columns.Add("vehiculos", typeof(double));
                Columns.Add("objetos", typeof(double));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public GenericoRow this[int index] => (GenericoRow)Rows[index];

            /// <summary>
            /// Nine doubles follow the two texts, so a swapped pair of amounts still compiles and
            /// lands in the wrong column.
            /// </summary>
            public GenericoRow AddGenericoRow(int id_elemento, string nombre, string descripcion, double total, double servicios, double emisiones, double consumos, double suelo, double almacen, double residuos, double vehiculos, double objetos)
            {
                // The row is built as a GenericoRow of this namespace.
                GenericoRow row = (GenericoRow)NewRow();
                // Twelve elements, one per column.
                row.ItemArray = new object[] { id_elemento, nombre, descripcion, total, servicios, emisiones, consumos, suelo, almacen, residuos, vehiculos, objetos };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new GenericoDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(GenericoRow);

            /// <summary>
            /// Each row is a GenericoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new GenericoRow(builder);
        }

        /// <summary>
        /// Typed view of one row of this Generico table.
        /// </summary>
        public class GenericoRow : DataRow
        {
            internal GenericoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int; DBNull throws.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }

            public double servicios { get => (double)this["servicios"]; set => this["servicios"] = value; }

            public double emisiones { get => (double)this["emisiones"]; set => this["emisiones"] = value; }

            public double consumos { get => (double)this["consumos"]; set => this["consumos"] = value; }

            public double suelo { get => (double)this["suelo"]; set => this["suelo"] = value; }

            public double almacen { get => (double)this["almacen"]; set => this["almacen"] = value; }

            public double residuos { get => (double)this["residuos"]; set => this["residuos"] = value; }

            public double vehiculos { get => (double)this["vehiculos"]; set => this["vehiculos"] = value; }

            /// <summary>
            /// objetos is the last column and the last argument.
            /// </summary>
            public double objetos { get => (double)this["objetos"]; set => this["objetos"] = value; }
        }
    }
}

namespace ComunesInformes.InformeSubentorno
{
    public partial class DataSet2 : DataSet
    {
        /// <summary>
        /// A DataSet2 with a single four-column Subentorno table, unlike the fifteen-column one in
        /// DataSetVerificacion.
        /// </summary>
        public DataSet2()
        {
            // Same DataSetName as the other DataSet2 classes.
            DataSetName = "DataSet2";
            // The Subentorno property finds this table by name.
            Tables.Add(new SubentornoDataTable());
        }

        /// <summary>
        /// Returns null if the table is not found by that name.
        /// </summary>
        public SubentornoDataTable Subentorno => (SubentornoDataTable)Tables["Subentorno"];

        /// <summary>
        /// Four columns: id_elemento as int, nombre and descripcion as text, and total as double.
        /// </summary>
        public class SubentornoDataTable : TypedTableBase<SubentornoRow>
        {
            /// <summary>
            /// The column order is the argument order of AddSubentornoRow.
            /// </summary>
            public SubentornoDataTable()
            {
                TableName = "Subentorno";
                Columns.Add("id_elemento", typeof(int));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Throws for an index outside the rows.
            /// </summary>
            public SubentornoRow this[int index] => (SubentornoRow)Rows[index];

            /// <summary>
            /// AddSubentornoRow(2, "s", null, 4.5) stores total 4.5 and leaves descripcion as
            /// DBNull.
            /// </summary>
            public SubentornoRow AddSubentornoRow(int id_elemento, string nombre, string descripcion, double total)
            {
                // The row is built as a SubentornoRow of this namespace.
                SubentornoRow row = (SubentornoRow)NewRow();
                // Four elements in column order.
                row.ItemArray = new object[] { id_elemento, nombre, descripcion, total };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy create a SubentornoDataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new SubentornoDataTable();

            /// <summary>
            /// Names the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(SubentornoRow);

            /// <summary>
            /// Each row is a SubentornoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SubentornoRow(builder);
        }

        /// <summary>
        /// Typed view of one row of this four-column table.
        /// </summary>
        public class SubentornoRow : DataRow
        {
            internal SubentornoRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes an int.
            /// </summary>
            public int id_elemento { get => (int)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }
    }
}

namespace ComunesInformes.InformeEcoinvent
{
    public partial class DataSet2 : DataSet
    {
        /// <summary>
        /// A DataSet2 with a single five-column Ecoinvent table.
        /// </summary>
        public DataSet2()
        {
            // Same DataSetName as the other DataSet2 classes.
            DataSetName = "DataSet2";
            // The Ecoinvent property finds this table by name.
            Tables.Add(new EcoinventDataTable());
        }

        /// <summary>
        /// Returns null if the name lookup fails.
        /// </summary>
        public EcoinventDataTable Ecoinvent => (EcoinventDataTable)Tables["Ecoinvent"];

        /// <summary>
        /// Five columns: id_elemento as ushort, nombre and descripcion as text, and impacto and
        /// total as double. It differs from the six-column Ecoinvent of DataSetVerificacion.
        /// </summary>
        public class EcoinventDataTable : TypedTableBase<EcoinventRow>
        {
            /// <summary>
            /// The column order is the argument order of AddEcoinventRow.
            /// </summary>
            public EcoinventDataTable()
            {
                TableName = "Ecoinvent";
                // A ushort column, so reads must unbox to ushort.
                Columns.Add("id_elemento", typeof(ushort));
                Columns.Add("nombre", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("impacto", typeof(double));
                Columns.Add("total", typeof(double));
            }

            /// <summary>
            /// Includes Deleted rows until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;

            /// <summary>
            /// Typed positional access.
            /// </summary>
            public EcoinventRow this[int index] => (EcoinventRow)Rows[index];

            /// <summary>
            /// AddEcoinventRow(5, "n", null, 2.0, 6.0) stores impacto 2.0 and total 6.0 as given;
            /// total is not computed from impacto here.
            /// </summary>
            public EcoinventRow AddEcoinventRow(ushort id_elemento, string nombre, string descripcion, double impacto, double total)
            {
                // The row is built as an EcoinventRow of this namespace.
                EcoinventRow row = (EcoinventRow)NewRow();
                // Five elements in column order.
                row.ItemArray = new object[] { id_elemento, nombre, descripcion, impacto, total };
                // The row joins the table.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Used by Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance() => new EcoinventDataTable();

            /// <summary>
            /// Reports the row class.
            /// </summary>
            protected override Type GetRowType() => typeof(EcoinventRow);

            /// <summary>
            /// Each row is an EcoinventRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new EcoinventRow(builder);
        }

        /// <summary>
        /// Typed view of one row of this Ecoinvent table.
        /// </summary>
        public class EcoinventRow : DataRow
        {
            internal EcoinventRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes a ushort; DBNull throws.
            /// </summary>
            public ushort id_elemento { get => (ushort)this["id_elemento"]; set => this["id_elemento"] = value; }

            public string nombre { get => this["nombre"] as string; set => this["nombre"] = (object)value ?? DBNull.Value; }

            public string descripcion { get => this["descripcion"] as string; set => this["descripcion"] = (object)value ?? DBNull.Value; }

            /// <summary>
            /// Throws while the cell is DBNull.
            /// </summary>
            public double impacto { get => (double)this["impacto"]; set => this["impacto"] = value; }

            /// <summary>
            /// The stored total, unboxed as double.
            /// </summary>
            public double total { get => (double)this["total"]; set => this["total"] = value; }
        }
    }
}
