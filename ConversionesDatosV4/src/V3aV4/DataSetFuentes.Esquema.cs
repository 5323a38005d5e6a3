/*
 * Builds the schema of the sources data set. InitClass runs from the constructor and adds the
 * IPCC2013, COSTE and IPCC_ECO tables. CompletarEsquema later adds three tables for each of eight
 * source families. Family tables reuse shared layouts but take names derived from the family, such
 * as ENERGIA, ENERGIA_COMPUESTO and ENERGIA_UPR.
 */
namespace V3aV4 {

    public partial class DataSetFuentes : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetFuentes";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetFuentes.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableIPCC2013 = new IPCC2013DataTable();
            base.Tables.Add(this.tableIPCC2013);
            this.tableCOSTE = new COSTEDataTable();
            base.Tables.Add(this.tableCOSTE);
            this.tableIPCC_ECO = new IPCC_ECODataTable();
            base.Tables.Add(this.tableIPCC_ECO);
        }

        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        /// <summary>
        /// Adds the tables of each source family, named after it as the V3 sources data names them:
        /// the family's own table (of the row type its rows are read as), FAMILIA_COMPUESTO and FAMILIA_UPR.
        /// </summary>
        public void CompletarEsquema() {
            (string, global::System.Func<global::System.Data.DataTable>)[] familias = [
                ("ALMACEN", () => new FUENTE_DURACIONDataTable()),
                ("COMBUSTIBLE", () => new COMBUSTIBLEDataTable()),
                ("ENERGIA", () => new FUENTE_NORMALDataTable()),
                ("MATERIAPRIMA", () => new FUENTE_NORMALDataTable()),
                ("RESIDUO", () => new FUENTE_DURACIONDataTable()),
                ("SERVICIO", () => new FUENTE_DURACIONDataTable()),
                ("USOTERRENO", () => new FUENTE_DURACIONDataTable()),
                ("VEHICULO", () => new VEHICULODataTable())];
            // Each family gets a fresh table from its factory, because one DataTable can belong to
            // only one data set and four families share the FUENTE_DURACION layout.
            foreach ((string nombre, global::System.Func<global::System.Data.DataTable> tabla) in familias) {
                // Only the family's own name is checked, so a second call to this method adds
                // nothing.
                if (this.Tables.IndexOf(nombre) != -1) {
                    continue;
                }
                global::System.Data.DataTable t = tabla();
                // The rename must come before Add. The constructors name each table after its
                // layout, so ALMACEN and RESIDUO would both arrive as FUENTE_DURACION and the
                // second Add would fail as a duplicate name.
                t.TableName = nombre;
                this.Tables.Add(t);
                t = new COMPUESTODataTable();
                t.TableName = nombre + "_COMPUESTO";
                this.Tables.Add(t);
                t = new UPRDataTable();
                t.TableName = nombre + "_UPR";
                this.Tables.Add(t);
            }
        }
    }
}
