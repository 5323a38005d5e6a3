/*
 * Holds an in-memory set of typed tables and the relations between them, and keeps a typed field
 * for each table and relation in step with the DataSet's own Tables and Relations collections.
 * Callers reach tables through typed properties such as ECOINVENT, and each property simply
 * returns its field. Whenever the underlying collections are rebuilt, as after Clone or when XML
 * is read in ReadXmlSerializable, InitVars must run afterwards so the fields point at the tables
 * and relations now in the collections rather than at stale or missing ones. The serialization
 * overrides control how the schema travels: GetSchemaSerializable emits it as an XmlSchema, and
 * ReadXmlSerializable either rebuilds the typed tables from a schema embedded in the XML or reads
 * data into the schema already present.
 */
#pragma warning disable 1591

namespace ConversionesDatosV3.AireV3001 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    internal partial class DataSetAire : global::System.Data.DataSet {
        
        /// <summary>
        /// Returns the cached typed table that InitVars last found under the name
        /// ENTORNO_NORMALIZACION. It is null if that table was absent from Tables at that moment,
        /// for example after ReadXmlSerializable read an embedded schema that did not declare it.
        /// Browsable(false) hides it from property grids, while Content visibility tells designer
        /// serialization to write the table's contents rather than the property itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNO_NORMALIZACIONDataTable ENTORNO_NORMALIZACION {
            get {
                return this.tableENTORNO_NORMALIZACION;
            }
        }
        
        /// <summary>
        /// Follows the same pattern as ENTORNO_NORMALIZACION: a read-only view of the field
        /// InitVars fills from Tables["ECOINVENT"], so it reflects the collection only as of the
        /// last InitVars call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENTDataTable ECOINVENT {
            get {
                return this.tableECOINVENT;
            }
        }
        
        /// <summary>
        /// Returns the field bound to Tables["COPRODUCTO"]. If that table is replaced or removed
        /// through Tables directly, this property keeps returning the old object until InitVars
        /// runs again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COPRODUCTODataTable COPRODUCTO {
            get {
                return this.tableCOPRODUCTO;
            }
        }
        
        /// <summary>
        /// Overrides the base property with a plain backing field, so the mode set on this instance
        /// is kept exactly as given and Clone carries it into copies. Unlike the table properties,
        /// it is Browsable and Visible to the designer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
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
        /// Hides the base Tables property only to mark it Hidden for designer serialization. It
        /// returns the very same collection, so tables added or removed through it are not seen by
        /// the typed fields until InitVars is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Like Tables, this hides the base Relations property only to change its designer
        /// serialization visibility. InitVars resolves the typed relation fields from this
        /// collection by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Builds the typed schema by calling InitClass between BeginInit and EndInit, so the
        /// schema is assembled inside one ISupportInitialize batch and EndInit runs only after
        /// InitClass has finished.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies the schema through the base Clone, then restores the typed state that lives in
        /// this class's own fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            // The cast relies on base.Clone producing an instance of this class.
            DataSetAire cln = ((DataSetAire)(base.Clone()));
            // Rebinds every typed table and relation field of the clone to the objects in the
            // clone's own collections. With the default argument true, it also calls InitVars on
            // each table found. Skipping this call would leave the clone's typed properties out of
            // step with its Tables.
            cln.InitVars();
            // The mode is kept in a private field rather than in the schema, so it has to be
            // copied by hand for the clone to serialize the same way.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the Tables collection out of designer-generated code; InitClass is
        /// what produces the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Does the same as ShouldSerializeTables, for the Relations collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Restores the DataSet from XML and picks one of two paths according to the schema mode
        /// found in the reader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // IncludeSchema means the XML carries its own schema, so the structure is rebuilt from
            // that schema instead of being assumed to match the one already here.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties this DataSet first, so the typed tables added below are the only
                // ones present before the merge.
                this.Reset();
                // An untyped DataSet reads both the schema and the data; the typed tables are then
                // built from its tables by name.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml here reads the inline schema and the data together, so ds ends up with
                // only the structure and rows the XML describes.
                ds.ReadXml(reader);
                // A known table is wrapped only if the XML declared it; a table the XML omits
                // stays absent, and InitVars later leaves its field null. For example, XML that
                // defines only ELEMENTO and HOJACALCULOS yields two typed tables here, and every
                // other typed table field becomes null.
                if ((ds.Tables["MATERIAPRIMA"] != null)) {
                    this.Tables.Add(new MATERIAPRIMADataTable(ds.Tables["MATERIAPRIMA"]));
                }
                if ((ds.Tables["DIBUJOS"] != null)) {
                    this.Tables.Add(new DIBUJOSDataTable(ds.Tables["DIBUJOS"]));
                }
                if ((ds.Tables["COMBUSTIBLE"] != null)) {
                    this.Tables.Add(new COMBUSTIBLEDataTable(ds.Tables["COMBUSTIBLE"]));
                }
                if ((ds.Tables["RELACION"] != null)) {
                    this.Tables.Add(new RELACIONDataTable(ds.Tables["RELACION"]));
                }
                if ((ds.Tables["SUBENTORNO"] != null)) {
                    this.Tables.Add(new SUBENTORNODataTable(ds.Tables["SUBENTORNO"]));
                }
                if ((ds.Tables["VEHICULO"] != null)) {
                    this.Tables.Add(new VEHICULODataTable(ds.Tables["VEHICULO"]));
                }
                if ((ds.Tables["EQUIVALENCIAUNIDADES"] != null)) {
                    this.Tables.Add(new EQUIVALENCIAUNIDADESDataTable(ds.Tables["EQUIVALENCIAUNIDADES"]));
                }
                if ((ds.Tables["DOCUMENTOSADJUNTOS"] != null)) {
                    this.Tables.Add(new DOCUMENTOSADJUNTOSDataTable(ds.Tables["DOCUMENTOSADJUNTOS"]));
                }
                if ((ds.Tables["UNIDADUSUARIO"] != null)) {
                    this.Tables.Add(new UNIDADUSUARIODataTable(ds.Tables["UNIDADUSUARIO"]));
                }
                if ((ds.Tables["ENERGIA"] != null)) {
                    this.Tables.Add(new ENERGIADataTable(ds.Tables["ENERGIA"]));
                }
                if ((ds.Tables["USOTERRENO"] != null)) {
                    this.Tables.Add(new USOTERRENODataTable(ds.Tables["USOTERRENO"]));
                }
                if ((ds.Tables["SERVICIO"] != null)) {
                    this.Tables.Add(new SERVICIODataTable(ds.Tables["SERVICIO"]));
                }
                if ((ds.Tables["VERSION"] != null)) {
                    this.Tables.Add(new VERSIONDataTable(ds.Tables["VERSION"]));
                }
                if ((ds.Tables["ELEMENTO"] != null)) {
                    this.Tables.Add(new ELEMENTODataTable(ds.Tables["ELEMENTO"]));
                }
                if ((ds.Tables["ENTORNO"] != null)) {
                    this.Tables.Add(new ENTORNODataTable(ds.Tables["ENTORNO"]));
                }
                if ((ds.Tables["HOJACALCULOS"] != null)) {
                    this.Tables.Add(new HOJACALCULOSDataTable(ds.Tables["HOJACALCULOS"]));
                }
                if ((ds.Tables["ALMACEN"] != null)) {
                    this.Tables.Add(new ALMACENDataTable(ds.Tables["ALMACEN"]));
                }
                if ((ds.Tables["COMBUSTIBLE_CLIMA"] != null)) {
                    this.Tables.Add(new COMBUSTIBLE_CLIMADataTable(ds.Tables["COMBUSTIBLE_CLIMA"]));
                }
                if ((ds.Tables["RESIDUO"] != null)) {
                    this.Tables.Add(new RESIDUODataTable(ds.Tables["RESIDUO"]));
                }
                if ((ds.Tables["ALMACEN_CLIMA"] != null)) {
                    this.Tables.Add(new ALMACEN_CLIMADataTable(ds.Tables["ALMACEN_CLIMA"]));
                }
                if ((ds.Tables["FLUJOELEMENTAL"] != null)) {
                    this.Tables.Add(new FLUJOELEMENTALDataTable(ds.Tables["FLUJOELEMENTAL"]));
                }
                if ((ds.Tables["ENTORNO_NORMATIVA"] != null)) {
                    this.Tables.Add(new ENTORNO_NORMATIVADataTable(ds.Tables["ENTORNO_NORMATIVA"]));
                }
                if ((ds.Tables["ENTORNO_ETAPAS"] != null)) {
                    this.Tables.Add(new ENTORNO_ETAPASDataTable(ds.Tables["ENTORNO_ETAPAS"]));
                }
                if ((ds.Tables["ENTORNO_PONDERACION"] != null)) {
                    this.Tables.Add(new ENTORNO_PONDERACIONDataTable(ds.Tables["ENTORNO_PONDERACION"]));
                }
                // ENTORNO_NORMALIZACION, ECOINVENT and COPRODUCTO follow the same rule: if one is
                // missing from the XML, its typed property returns null after InitVars.
                if ((ds.Tables["ENTORNO_NORMALIZACION"] != null)) {
                    this.Tables.Add(new ENTORNO_NORMALIZACIONDataTable(ds.Tables["ENTORNO_NORMALIZACION"]));
                }
                if ((ds.Tables["ECOINVENT"] != null)) {
                    this.Tables.Add(new ECOINVENTDataTable(ds.Tables["ECOINVENT"]));
                }
                if ((ds.Tables["COPRODUCTO"] != null)) {
                    this.Tables.Add(new COPRODUCTODataTable(ds.Tables["COPRODUCTO"]));
                }
                // Dataset-level settings are taken from the parsed copy so that this instance
                // matches the incoming XML in more than its tables.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied before Merge, so constraint checking after the load
                // follows the setting read from the XML.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge brings the rows across. preserveChanges false lets incoming values win,
                // and MissingSchemaAction.Add adds any table or column in the XML that the typed
                // tables above lack, such as a table whose name is not among those checked.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // The tables were replaced, so the typed fields are rebound. Without this call,
                // the properties would still return the tables that Reset removed.
                this.InitVars();
            }
            else {
                // Otherwise the XML is read straight into the existing typed schema, and InitVars
                // again refreshes the typed fields afterwards.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Writes this DataSet's schema as XSD into memory and parses it back into an XmlSchema
        /// object for callers that need the schema itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The MemoryStream only buffers the schema between the write and the read.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinding to zero makes the reader parse from the start of what the writer put into
            // the stream.
            stream.Position = 0;
            // Passing null as the validation handler means schema errors are raised as exceptions
            // rather than reported through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which also calls InitVars on each table that is present.
        /// It is used after any operation that changes which tables the collections hold.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Refreshes every typed table field from Tables and every typed relation field from
        /// Relations, each one looked up by its fixed name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            // The indexer returns null when no table has this name, so the field can end up null.
            // If a table of that name exists but is not a MATERIAPRIMADataTable, the cast throws
            // InvalidCastException.
            this.tableMATERIAPRIMA = ((MATERIAPRIMADataTable)(base.Tables["MATERIAPRIMA"]));
            // initTable false refreshes only the references. With true, the table's own InitVars
            // is also called, and the null check skips that call for an absent table.
            if ((initTable == true)) {
                if ((this.tableMATERIAPRIMA != null)) {
                    this.tableMATERIAPRIMA.InitVars();
                }
            }
            // Each later table repeats the MATERIAPRIMA pattern, so a new table needs its own
            // block here and its own name check in ReadXmlSerializable.
            this.tableDIBUJOS = ((DIBUJOSDataTable)(base.Tables["DIBUJOS"]));
            if ((initTable == true)) {
                if ((this.tableDIBUJOS != null)) {
                    this.tableDIBUJOS.InitVars();
                }
            }
            this.tableCOMBUSTIBLE = ((COMBUSTIBLEDataTable)(base.Tables["COMBUSTIBLE"]));
            if ((initTable == true)) {
                if ((this.tableCOMBUSTIBLE != null)) {
                    this.tableCOMBUSTIBLE.InitVars();
                }
            }
            this.tableRELACION = ((RELACIONDataTable)(base.Tables["RELACION"]));
            if ((initTable == true)) {
                if ((this.tableRELACION != null)) {
                    this.tableRELACION.InitVars();
                }
            }
            this.tableSUBENTORNO = ((SUBENTORNODataTable)(base.Tables["SUBENTORNO"]));
            if ((initTable == true)) {
                if ((this.tableSUBENTORNO != null)) {
                    this.tableSUBENTORNO.InitVars();
                }
            }
            this.tableVEHICULO = ((VEHICULODataTable)(base.Tables["VEHICULO"]));
            if ((initTable == true)) {
                if ((this.tableVEHICULO != null)) {
                    this.tableVEHICULO.InitVars();
                }
            }
            this.tableEQUIVALENCIAUNIDADES = ((EQUIVALENCIAUNIDADESDataTable)(base.Tables["EQUIVALENCIAUNIDADES"]));
            if ((initTable == true)) {
                if ((this.tableEQUIVALENCIAUNIDADES != null)) {
                    this.tableEQUIVALENCIAUNIDADES.InitVars();
                }
            }
            this.tableDOCUMENTOSADJUNTOS = ((DOCUMENTOSADJUNTOSDataTable)(base.Tables["DOCUMENTOSADJUNTOS"]));
            if ((initTable == true)) {
                if ((this.tableDOCUMENTOSADJUNTOS != null)) {
                    this.tableDOCUMENTOSADJUNTOS.InitVars();
                }
            }
            this.tableUNIDADUSUARIO = ((UNIDADUSUARIODataTable)(base.Tables["UNIDADUSUARIO"]));
            if ((initTable == true)) {
                if ((this.tableUNIDADUSUARIO != null)) {
                    this.tableUNIDADUSUARIO.InitVars();
                }
            }
            this.tableENERGIA = ((ENERGIADataTable)(base.Tables["ENERGIA"]));
            if ((initTable == true)) {
                if ((this.tableENERGIA != null)) {
                    this.tableENERGIA.InitVars();
                }
            }
            this.tableUSOTERRENO = ((USOTERRENODataTable)(base.Tables["USOTERRENO"]));
            if ((initTable == true)) {
                if ((this.tableUSOTERRENO != null)) {
                    this.tableUSOTERRENO.InitVars();
                }
            }
            this.tableSERVICIO = ((SERVICIODataTable)(base.Tables["SERVICIO"]));
            if ((initTable == true)) {
                if ((this.tableSERVICIO != null)) {
                    this.tableSERVICIO.InitVars();
                }
            }
            this.tableVERSION = ((VERSIONDataTable)(base.Tables["VERSION"]));
            if ((initTable == true)) {
                if ((this.tableVERSION != null)) {
                    this.tableVERSION.InitVars();
                }
            }
            this.tableELEMENTO = ((ELEMENTODataTable)(base.Tables["ELEMENTO"]));
            if ((initTable == true)) {
                if ((this.tableELEMENTO != null)) {
                    this.tableELEMENTO.InitVars();
                }
            }
            this.tableENTORNO = ((ENTORNODataTable)(base.Tables["ENTORNO"]));
            if ((initTable == true)) {
                if ((this.tableENTORNO != null)) {
                    this.tableENTORNO.InitVars();
                }
            }
            this.tableHOJACALCULOS = ((HOJACALCULOSDataTable)(base.Tables["HOJACALCULOS"]));
            if ((initTable == true)) {
                if ((this.tableHOJACALCULOS != null)) {
                    this.tableHOJACALCULOS.InitVars();
                }
            }
            this.tableALMACEN = ((ALMACENDataTable)(base.Tables["ALMACEN"]));
            if ((initTable == true)) {
                if ((this.tableALMACEN != null)) {
                    this.tableALMACEN.InitVars();
                }
            }
            this.tableCOMBUSTIBLE_CLIMA = ((COMBUSTIBLE_CLIMADataTable)(base.Tables["COMBUSTIBLE_CLIMA"]));
            if ((initTable == true)) {
                if ((this.tableCOMBUSTIBLE_CLIMA != null)) {
                    this.tableCOMBUSTIBLE_CLIMA.InitVars();
                }
            }
            this.tableRESIDUO = ((RESIDUODataTable)(base.Tables["RESIDUO"]));
            if ((initTable == true)) {
                if ((this.tableRESIDUO != null)) {
                    this.tableRESIDUO.InitVars();
                }
            }
            this.tableALMACEN_CLIMA = ((ALMACEN_CLIMADataTable)(base.Tables["ALMACEN_CLIMA"]));
            if ((initTable == true)) {
                if ((this.tableALMACEN_CLIMA != null)) {
                    this.tableALMACEN_CLIMA.InitVars();
                }
            }
            this.tableFLUJOELEMENTAL = ((FLUJOELEMENTALDataTable)(base.Tables["FLUJOELEMENTAL"]));
            if ((initTable == true)) {
                if ((this.tableFLUJOELEMENTAL != null)) {
                    this.tableFLUJOELEMENTAL.InitVars();
                }
            }
            this.tableENTORNO_NORMATIVA = ((ENTORNO_NORMATIVADataTable)(base.Tables["ENTORNO_NORMATIVA"]));
            if ((initTable == true)) {
                if ((this.tableENTORNO_NORMATIVA != null)) {
                    this.tableENTORNO_NORMATIVA.InitVars();
                }
            }
            this.tableENTORNO_ETAPAS = ((ENTORNO_ETAPASDataTable)(base.Tables["ENTORNO_ETAPAS"]));
            if ((initTable == true)) {
                if ((this.tableENTORNO_ETAPAS != null)) {
                    this.tableENTORNO_ETAPAS.InitVars();
                }
            }
            this.tableENTORNO_PONDERACION = ((ENTORNO_PONDERACIONDataTable)(base.Tables["ENTORNO_PONDERACION"]));
            if ((initTable == true)) {
                if ((this.tableENTORNO_PONDERACION != null)) {
                    this.tableENTORNO_PONDERACION.InitVars();
                }
            }
            this.tableENTORNO_NORMALIZACION = ((ENTORNO_NORMALIZACIONDataTable)(base.Tables["ENTORNO_NORMALIZACION"]));
            if ((initTable == true)) {
                if ((this.tableENTORNO_NORMALIZACION != null)) {
                    this.tableENTORNO_NORMALIZACION.InitVars();
                }
            }
            this.tableECOINVENT = ((ECOINVENTDataTable)(base.Tables["ECOINVENT"]));
            if ((initTable == true)) {
                if ((this.tableECOINVENT != null)) {
                    this.tableECOINVENT.InitVars();
                }
            }
            this.tableCOPRODUCTO = ((COPRODUCTODataTable)(base.Tables["COPRODUCTO"]));
            if ((initTable == true)) {
                if ((this.tableCOPRODUCTO != null)) {
                    this.tableCOPRODUCTO.InitVars();
                }
            }
            // Relation fields are refreshed on every call, whatever initTable is. Each is looked
            // up in Relations by name, so a relation missing from the collection leaves its field
            // null rather than failing here.
            this.relationELEMENTO_MATERIAPRIMA = this.Relations["ELEMENTO_MATERIAPRIMA"];
            // Several relations can link the same pair of tables, as HOJACALCULOS and MATERIAPRIMA
            // do here. The numeric suffix is part of each relation's name, so each one is found
            // independently and the order of these lines carries no meaning.
            this.relationFK_HOJACALCULOS_MATERIAPRIMA3 = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA3"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA2 = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA2"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA1 = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA1"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA"];
            this.relationFK_ELEMENTO_COMBUSTIBLE = this.Relations["FK_ELEMENTO_COMBUSTIBLE"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE1 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE1"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE7 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE7"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE6 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE6"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE5 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE5"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE2 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE2"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE3 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE3"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE4 = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE4"];
            this.relationFK_ELEMENTO_RELACION = this.Relations["FK_ELEMENTO_RELACION"];
            this.relationFK_ELEMENTO_RELACION1 = this.Relations["FK_ELEMENTO_RELACION1"];
            this.relationFK_ELEMENTO_SUBENTORNO = this.Relations["FK_ELEMENTO_SUBENTORNO"];
            this.relationFK_HOJACALCULOS_SUBENTORNO = this.Relations["FK_HOJACALCULOS_SUBENTORNO"];
            this.relationFK_HOJACALCULOS_SUBENTORNO1 = this.Relations["FK_HOJACALCULOS_SUBENTORNO1"];
            this.relationELEMENTO_VEHICULO = this.Relations["ELEMENTO_VEHICULO"];
            this.relationFK_HOJACALCULOS_VEHICULO = this.Relations["FK_HOJACALCULOS_VEHICULO"];
            this.relationFK_HOJACALCULOS_VEHICULO1 = this.Relations["FK_HOJACALCULOS_VEHICULO1"];
            this.relationFK_HOJACALCULOS_VEHICULO2 = this.Relations["FK_HOJACALCULOS_VEHICULO2"];
            this.relationFK_HOJACALCULOS_VEHICULO3 = this.Relations["FK_HOJACALCULOS_VEHICULO3"];
            this.relationFK_HOJACALCULOS_VEHICULO4 = this.Relations["FK_HOJACALCULOS_VEHICULO4"];
            this.relationFK_HOJACALCULOS_VEHICULO5 = this.Relations["FK_HOJACALCULOS_VEHICULO5"];
            this.relationFK_HOJACALCULOS_VEHICULO6 = this.Relations["FK_HOJACALCULOS_VEHICULO6"];
            this.relationFK_HOJACALCULOS_VEHICULO7 = this.Relations["FK_HOJACALCULOS_VEHICULO7"];
            this.relationFK_HOJACALCULOS_VEHICULO8 = this.Relations["FK_HOJACALCULOS_VEHICULO8"];
            this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS = this.Relations["FK_ELEMENTO_DOCUMENTOSADJUNTOS"];
            this.relationFK_ELEMENTO_CONSUMOENERGIA = this.Relations["FK_ELEMENTO_CONSUMOENERGIA"];
            this.relationFK_HOJACALCULOS_ENERGIA = this.Relations["FK_HOJACALCULOS_ENERGIA"];
            this.relationFK_HOJACALCULOS_ENERGIA1 = this.Relations["FK_HOJACALCULOS_ENERGIA1"];
            this.relationFK_HOJACALCULOS_ENERGIA2 = this.Relations["FK_HOJACALCULOS_ENERGIA2"];
            this.relationFK_HOJACALCULOS_ENERGIA3 = this.Relations["FK_HOJACALCULOS_ENERGIA3"];
            this.relationFK_HOJACALCULOS_ENERGIA4 = this.Relations["FK_HOJACALCULOS_ENERGIA4"];
            this.relationFK_HOJACALCULOS_ENERGIA5 = this.Relations["FK_HOJACALCULOS_ENERGIA5"];
            this.relationFK_HOJACALCULOS_ENERGIA6 = this.Relations["FK_HOJACALCULOS_ENERGIA6"];
            this.relationFK_HOJACALCULOS_ENERGIA7 = this.Relations["FK_HOJACALCULOS_ENERGIA7"];
            this.relationELEMENTO_USOTERRENO = this.Relations["ELEMENTO_USOTERRENO"];
            this.relationFK_HOJACALCULOS_USOTERRENO = this.Relations["FK_HOJACALCULOS_USOTERRENO"];
            this.relationFK_HOJACALCULOS_USOTERRENO1 = this.Relations["FK_HOJACALCULOS_USOTERRENO1"];
            this.relationFK_HOJACALCULOS_USOTERRENO2 = this.Relations["FK_HOJACALCULOS_USOTERRENO2"];
            this.relationFK_HOJACALCULOS_USOTERRENO3 = this.Relations["FK_HOJACALCULOS_USOTERRENO3"];
            this.relationFK_HOJACALCULOS_USOTERRENO4 = this.Relations["FK_HOJACALCULOS_USOTERRENO4"];
            this.relationFK_HOJACALCULOS_USOTERRENO5 = this.Relations["FK_HOJACALCULOS_USOTERRENO5"];
            this.relationFK_HOJACALCULOS_USOTERRENO6 = this.Relations["FK_HOJACALCULOS_USOTERRENO6"];
            this.relationFK_ELEMENTO_SERVICIO = this.Relations["FK_ELEMENTO_SERVICIO"];
            this.relationFK_HOJACALCULOS_SERVICIO = this.Relations["FK_HOJACALCULOS_SERVICIO"];
            this.relationFK_HOJACALCULOS_SERVICIO1 = this.Relations["FK_HOJACALCULOS_SERVICIO1"];
            this.relationFK_HOJACALCULOS_SERVICIO2 = this.Relations["FK_HOJACALCULOS_SERVICIO2"];
            this.relationFK_HOJACALCULOS_SERVICIO4 = this.Relations["FK_HOJACALCULOS_SERVICIO4"];
            this.relationFK_HOJACALCULOS_SERVICIO6 = this.Relations["FK_HOJACALCULOS_SERVICIO6"];
            this.relationFK_HOJACALCULOS_SERVICIO5 = this.Relations["FK_HOJACALCULOS_SERVICIO5"];
            this.relationFK_HOJACALCULOS_SERVICIO3 = this.Relations["FK_HOJACALCULOS_SERVICIO3"];
            this.relationFK_ENTORNO_ETAPAS_ELEMENTO = this.Relations["FK_ENTORNO_ETAPAS_ELEMENTO"];
            this.relationFK_HOJACALCULOS_ELEMENTO1 = this.Relations["FK_HOJACALCULOS_ELEMENTO1"];
            this.relationFK_HOJACALCULOS_ELEMENTO = this.Relations["FK_HOJACALCULOS_ELEMENTO"];
            this.relationFK_ELEMENTO_ALMACEN = this.Relations["FK_ELEMENTO_ALMACEN"];
            this.relationFK_HOJACALCULOS_ALMACEN6 = this.Relations["FK_HOJACALCULOS_ALMACEN6"];
            this.relationFK_HOJACALCULOS_ALMACEN5 = this.Relations["FK_HOJACALCULOS_ALMACEN5"];
            this.relationFK_HOJACALCULOS_ALMACEN4 = this.Relations["FK_HOJACALCULOS_ALMACEN4"];
            this.relationFK_HOJACALCULOS_ALMACEN3 = this.Relations["FK_HOJACALCULOS_ALMACEN3"];
            this.relationFK_HOJACALCULOS_ALMACEN2 = this.Relations["FK_HOJACALCULOS_ALMACEN2"];
            this.relationFK_HOJACALCULOS_ALMACEN1 = this.Relations["FK_HOJACALCULOS_ALMACEN1"];
            this.relationFK_HOJACALCULOS_ALMACEN = this.Relations["FK_HOJACALCULOS_ALMACEN"];
            // Names are used exactly as stored in Relations, suffixes included, so renaming a
            // relation in the schema also requires changing the string here.
            this.relationFK_COMBUSTIBLE_COMBUSTIBLE_14067 = this.Relations["FK_COMBUSTIBLE_COMBUSTIBLE_14067"];
            this.relationFK_ELEMENTO_RESIDUO = this.Relations["FK_ELEMENTO_RESIDUO"];
            this.relationFK_HOJACALCULOS_RESIDUO = this.Relations["FK_HOJACALCULOS_RESIDUO"];
            this.relationFK_HOJACALCULOS_RESIDUO1 = this.Relations["FK_HOJACALCULOS_RESIDUO1"];
            this.relationFK_HOJACALCULOS_RESIDUO2 = this.Relations["FK_HOJACALCULOS_RESIDUO2"];
            this.relationFK_HOJACALCULOS_RESIDUO3 = this.Relations["FK_HOJACALCULOS_RESIDUO3"];
            this.relationFK_HOJACALCULOS_RESIDUO4 = this.Relations["FK_HOJACALCULOS_RESIDUO4"];
            this.relationFK_HOJACALCULOS_RESIDUO5 = this.Relations["FK_HOJACALCULOS_RESIDUO5"];
            this.relationFK_HOJACALCULOS_RESIDUO6 = this.Relations["FK_HOJACALCULOS_RESIDUO6"];
            // Relations between other pairs of tables, such as ALMACEN and ALMACEN_CLIMA, are
            // resolved the same way as those involving HOJACALCULOS or ELEMENTO.
            this.relationFK_ALMACEN_ALMACEN_CLIMA = this.Relations["FK_ALMACEN_ALMACEN_CLIMA"];
            this.relationELEMENTO_FLUJOELEMENTAL = this.Relations["ELEMENTO_FLUJOELEMENTAL"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL2 = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL2"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL1 = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL1"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL3 = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL3"];
            this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION = this.Relations["FK_HOJACALCULOS_ENTORNO_PONDERACION"];
            this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION = this.Relations["FK_HOJACALCULOS_ENTORNO_NORMALIZACION"];
            this.relationFK_ELEMENTO_ECOINVENT = this.Relations["FK_ELEMENTO_ECOINVENT"];
            this.relationFK_HOJACALCULOS_ECOINVENT6 = this.Relations["FK_HOJACALCULOS_ECOINVENT6"];
            this.relationFK_HOJACALCULOS_ECOINVENT5 = this.Relations["FK_HOJACALCULOS_ECOINVENT5"];
            this.relationFK_HOJACALCULOS_ECOINVENT4 = this.Relations["FK_HOJACALCULOS_ECOINVENT4"];
            this.relationFK_HOJACALCULOS_ECOINVENT3 = this.Relations["FK_HOJACALCULOS_ECOINVENT3"];
            this.relationFK_HOJACALCULOS_ECOINVENT2 = this.Relations["FK_HOJACALCULOS_ECOINVENT2"];
            this.relationFK_HOJACALCULOS_ECOINVENT1 = this.Relations["FK_HOJACALCULOS_ECOINVENT1"];
            this.relationFK_HOJACALCULOS_ECOINVENT = this.Relations["FK_HOJACALCULOS_ECOINVENT"];
            // This is the last relation looked up. A new relation needs both a field and a line
            // here; otherwise its field is never assigned by InitVars.
            this.relationFK_ELEMENTO_COPRODUCTO = this.Relations["FK_ELEMENTO_COPRODUCTO"];
        }
    }
}

#pragma warning restore 1591
