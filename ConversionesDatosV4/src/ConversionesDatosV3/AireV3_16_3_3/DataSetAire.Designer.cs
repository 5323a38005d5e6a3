namespace ConversionesDatosV3.AireV3_16_3_3 {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetAire : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENTDataTable ECOINVENT {
            get {
                return this.tableECOINVENT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COPRODUCTODataTable COPRODUCTO {
            get {
                return this.tableCOPRODUCTO;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HOJACALCULOS_CELDADataTable HOJACALCULOS_CELDA {
            get {
                return this.tableHOJACALCULOS_CELDA;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENT_AGREGADODataTable ECOINVENT_AGREGADO {
            get {
                return this.tableECOINVENT_AGREGADO;
            }
        }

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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            DataSetAire cln = ((DataSetAire)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["MATERIAPRIMA"] != null)) {
                    base.Tables.Add(new MATERIAPRIMADataTable(ds.Tables["MATERIAPRIMA"]));
                }
                if ((ds.Tables["DIBUJOS"] != null)) {
                    base.Tables.Add(new DIBUJOSDataTable(ds.Tables["DIBUJOS"]));
                }
                if ((ds.Tables["COMBUSTIBLE"] != null)) {
                    base.Tables.Add(new COMBUSTIBLEDataTable(ds.Tables["COMBUSTIBLE"]));
                }
                if ((ds.Tables["RELACION"] != null)) {
                    base.Tables.Add(new RELACIONDataTable(ds.Tables["RELACION"]));
                }
                if ((ds.Tables["SUBENTORNO"] != null)) {
                    base.Tables.Add(new SUBENTORNODataTable(ds.Tables["SUBENTORNO"]));
                }
                if ((ds.Tables["VEHICULO"] != null)) {
                    base.Tables.Add(new VEHICULODataTable(ds.Tables["VEHICULO"]));
                }
                if ((ds.Tables["EQUIVALENCIAUNIDADES"] != null)) {
                    base.Tables.Add(new EQUIVALENCIAUNIDADESDataTable(ds.Tables["EQUIVALENCIAUNIDADES"]));
                }
                if ((ds.Tables["DOCUMENTOSADJUNTOS"] != null)) {
                    base.Tables.Add(new DOCUMENTOSADJUNTOSDataTable(ds.Tables["DOCUMENTOSADJUNTOS"]));
                }
                if ((ds.Tables["UNIDADUSUARIO"] != null)) {
                    base.Tables.Add(new UNIDADUSUARIODataTable(ds.Tables["UNIDADUSUARIO"]));
                }
                if ((ds.Tables["ENERGIA"] != null)) {
                    base.Tables.Add(new ENERGIADataTable(ds.Tables["ENERGIA"]));
                }
                if ((ds.Tables["USOTERRENO"] != null)) {
                    base.Tables.Add(new USOTERRENODataTable(ds.Tables["USOTERRENO"]));
                }
                if ((ds.Tables["SERVICIO"] != null)) {
                    base.Tables.Add(new SERVICIODataTable(ds.Tables["SERVICIO"]));
                }
                if ((ds.Tables["VERSION"] != null)) {
                    base.Tables.Add(new VERSIONDataTable(ds.Tables["VERSION"]));
                }
                if ((ds.Tables["ELEMENTO"] != null)) {
                    base.Tables.Add(new ELEMENTODataTable(ds.Tables["ELEMENTO"]));
                }
                if ((ds.Tables["ENTORNO"] != null)) {
                    base.Tables.Add(new ENTORNODataTable(ds.Tables["ENTORNO"]));
                }
                if ((ds.Tables["HOJACALCULOS"] != null)) {
                    base.Tables.Add(new HOJACALCULOSDataTable(ds.Tables["HOJACALCULOS"]));
                }
                if ((ds.Tables["ALMACEN"] != null)) {
                    base.Tables.Add(new ALMACENDataTable(ds.Tables["ALMACEN"]));
                }
                if ((ds.Tables["COMBUSTIBLE_CLIMA"] != null)) {
                    base.Tables.Add(new COMBUSTIBLE_CLIMADataTable(ds.Tables["COMBUSTIBLE_CLIMA"]));
                }
                if ((ds.Tables["RESIDUO"] != null)) {
                    base.Tables.Add(new RESIDUODataTable(ds.Tables["RESIDUO"]));
                }
                if ((ds.Tables["ALMACEN_CLIMA"] != null)) {
                    base.Tables.Add(new ALMACEN_CLIMADataTable(ds.Tables["ALMACEN_CLIMA"]));
                }
                if ((ds.Tables["FLUJOELEMENTAL"] != null)) {
                    base.Tables.Add(new FLUJOELEMENTALDataTable(ds.Tables["FLUJOELEMENTAL"]));
                }
                if ((ds.Tables["ENTORNO_ETAPAS"] != null)) {
                    base.Tables.Add(new ENTORNO_ETAPASDataTable(ds.Tables["ENTORNO_ETAPAS"]));
                }
                if ((ds.Tables["ENTORNO_PONDERACION"] != null)) {
                    base.Tables.Add(new ENTORNO_PONDERACIONDataTable(ds.Tables["ENTORNO_PONDERACION"]));
                }
                if ((ds.Tables["ENTORNO_NORMALIZACION"] != null)) {
                    base.Tables.Add(new ENTORNO_NORMALIZACIONDataTable(ds.Tables["ENTORNO_NORMALIZACION"]));
                }
                if ((ds.Tables["ECOINVENT"] != null)) {
                    base.Tables.Add(new ECOINVENTDataTable(ds.Tables["ECOINVENT"]));
                }
                if ((ds.Tables["COPRODUCTO"] != null)) {
                    base.Tables.Add(new COPRODUCTODataTable(ds.Tables["COPRODUCTO"]));
                }
                if ((ds.Tables["HOJACALCULOS_CELDA"] != null)) {
                    base.Tables.Add(new HOJACALCULOS_CELDADataTable(ds.Tables["HOJACALCULOS_CELDA"]));
                }
                if ((ds.Tables["ECOINVENT_AGREGADO"] != null)) {
                    base.Tables.Add(new ECOINVENT_AGREGADODataTable(ds.Tables["ECOINVENT_AGREGADO"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableMATERIAPRIMA = ((MATERIAPRIMADataTable)(base.Tables["MATERIAPRIMA"]));
            if ((initTable == true)) {
                if ((this.tableMATERIAPRIMA != null)) {
                    this.tableMATERIAPRIMA.InitVars();
                }
            }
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
            this.tableHOJACALCULOS_CELDA = ((HOJACALCULOS_CELDADataTable)(base.Tables["HOJACALCULOS_CELDA"]));
            if ((initTable == true)) {
                if ((this.tableHOJACALCULOS_CELDA != null)) {
                    this.tableHOJACALCULOS_CELDA.InitVars();
                }
            }
            this.tableECOINVENT_AGREGADO = ((ECOINVENT_AGREGADODataTable)(base.Tables["ECOINVENT_AGREGADO"]));
            if ((initTable == true)) {
                if ((this.tableECOINVENT_AGREGADO != null)) {
                    this.tableECOINVENT_AGREGADO.InitVars();
                }
            }
            this.relationFK_ELEMENTO_MATERIAPRIMA = this.Relations["FK_ELEMENTO_MATERIAPRIMA"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_coste = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA_idt_coste"];
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion = this.Relations["FK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion"];
            this.relationFK_ELEMENTO_COMBUSTIBLE = this.Relations["FK_ELEMENTO_COMBUSTIBLE"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_coste = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE_idt_coste"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad"];
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_duracion = this.Relations["FK_HOJACALCULOS_COMBUSTIBLE_idt_duracion"];
            this.relationFK_ELEMENTO_RELACION = this.Relations["FK_ELEMENTO_RELACION"];
            this.relationFK_ELEMENTO_RELACION1 = this.Relations["FK_ELEMENTO_RELACION1"];
            this.relationFK_ELEMENTO_SUBENTORNO = this.Relations["FK_ELEMENTO_SUBENTORNO"];
            this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno = this.Relations["FK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno"];
            this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno = this.Relations["FK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno"];
            this.relationFK_ELEMENTO_VEHICULO = this.Relations["FK_ELEMENTO_VEHICULO"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_coste = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_coste"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_viajes = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_viajes"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_distancia"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_cantidad"];
            this.relationFK_HOJACALCULOS_VEHICULO_idt_asignacion = this.Relations["FK_HOJACALCULOS_VEHICULO_idt_asignacion"];
            this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS = this.Relations["FK_ELEMENTO_DOCUMENTOSADJUNTOS"];
            this.relationFK_ELEMENTO_CONSUMOENERGIA = this.Relations["FK_ELEMENTO_CONSUMOENERGIA"];
            this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad = this.Relations["FK_HOJACALCULOS_ENERGIA_idt_cantidad"];
            this.relationFK_HOJACALCULOS_ENERGIA_idt_duracion = this.Relations["FK_HOJACALCULOS_ENERGIA_idt_duracion"];
            this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_ENERGIA_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_ENERGIA_idt_asignacion = this.Relations["FK_HOJACALCULOS_ENERGIA_idt_asignacion"];
            this.relationFK_HOJACALCULOS_ENERGIA_idt_coste = this.Relations["FK_HOJACALCULOS_ENERGIA_idt_coste"];
            this.relationFK_ELEMENTO_USOTERRENO = this.Relations["FK_ELEMENTO_USOTERRENO"];
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad = this.Relations["FK_HOJACALCULOS_USOTERRENO_idt_cantidad"];
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_coste = this.Relations["FK_HOJACALCULOS_USOTERRENO_idt_coste"];
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_asignacion = this.Relations["FK_HOJACALCULOS_USOTERRENO_idt_asignacion"];
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_duracion = this.Relations["FK_HOJACALCULOS_USOTERRENO_idt_duracion"];
            this.relationFK_ELEMENTO_SERVICIO = this.Relations["FK_ELEMENTO_SERVICIO"];
            this.relationFK_HOJACALCULOS_SERVICIO1 = this.Relations["FK_HOJACALCULOS_SERVICIO1"];
            this.relationFK_HOJACALCULOS_SERVICIO_idt_asignacion = this.Relations["FK_HOJACALCULOS_SERVICIO_idt_asignacion"];
            this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_SERVICIO_idt_coste = this.Relations["FK_HOJACALCULOS_SERVICIO_idt_coste"];
            this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad = this.Relations["FK_HOJACALCULOS_SERVICIO_idt_cantidad"];
            this.relationFK_ENTORNO_ETAPAS_ELEMENTO = this.Relations["FK_ENTORNO_ETAPAS_ELEMENTO"];
            this.relationFK_HOJACALCULOS_ELEMENTO1 = this.Relations["FK_HOJACALCULOS_ELEMENTO1"];
            this.relationFK_HOJACALCULOS_ELEMENTO = this.Relations["FK_HOJACALCULOS_ELEMENTO"];
            this.relationFK_ELEMENTO_ALMACEN = this.Relations["FK_ELEMENTO_ALMACEN"];
            this.relationFK_HOJACALCULOS_ALMACEN_idt_coste = this.Relations["FK_HOJACALCULOS_ALMACEN_idt_coste"];
            this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad = this.Relations["FK_HOJACALCULOS_ALMACEN_idt_cantidad"];
            this.relationFK_HOJACALCULOS_ALMACEN_idt_duracion = this.Relations["FK_HOJACALCULOS_ALMACEN_idt_duracion"];
            this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_ALMACEN_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_ALMACEN_idt_asignacion = this.Relations["FK_HOJACALCULOS_ALMACEN_idt_asignacion"];
            this.relationFK_COMBUSTIBLE_COMBUSTIBLE_CLIMA = this.Relations["FK_COMBUSTIBLE_COMBUSTIBLE_CLIMA"];
            this.relationFK_ELEMENTO_RESIDUO = this.Relations["FK_ELEMENTO_RESIDUO"];
            this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad = this.Relations["FK_HOJACALCULOS_RESIDUO_idt_cantidad"];
            this.relationFK_HOJACALCULOS_RESIDUO_idt_duracion = this.Relations["FK_HOJACALCULOS_RESIDUO_idt_duracion"];
            this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_RESIDUO_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_RESIDUO_idt_coste = this.Relations["FK_HOJACALCULOS_RESIDUO_idt_coste"];
            this.relationFK_HOJACALCULOS_RESIDUO_idt_asignacion = this.Relations["FK_HOJACALCULOS_RESIDUO_idt_asignacion"];
            this.relationFK_ALMACEN_ALMACEN_CLIMA = this.Relations["FK_ALMACEN_ALMACEN_CLIMA"];
            this.relationFK_ELEMENTO_FLUJOELEMENTAL = this.Relations["FK_ELEMENTO_FLUJOELEMENTAL"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad"];
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion = this.Relations["FK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion"];
            this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION = this.Relations["FK_HOJACALCULOS_ENTORNO_PONDERACION"];
            this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION = this.Relations["FK_HOJACALCULOS_ENTORNO_NORMALIZACION"];
            this.relationFK_ELEMENTO_ECOINVENT = this.Relations["FK_ELEMENTO_ECOINVENT"];
            this.relationFK_HOJACALCULOS_ECOINVENT3 = this.Relations["FK_HOJACALCULOS_ECOINVENT3"];
            this.relationFK_HOJACALCULOS_ECOINVENT1 = this.Relations["FK_HOJACALCULOS_ECOINVENT1"];
            this.relationFK_HOJACALCULOS_ECOINVENT = this.Relations["FK_HOJACALCULOS_ECOINVENT"];
            this.relationFK_HOJACALCULOS_ECOINVENT_idt_coste = this.Relations["FK_HOJACALCULOS_ECOINVENT_idt_coste"];
            this.relationFK_ELEMENTO_COPRODUCTO = this.Relations["FK_ELEMENTO_COPRODUCTO"];
            this.relationFK_HOJACALCULOS_HOJACALCULO_CELDA = this.Relations["FK_HOJACALCULOS_HOJACALCULO_CELDA"];
            this.relationFK_ELEMENTO_ECOINVENT_AGREGADO2 = this.Relations["FK_ELEMENTO_ECOINVENT_AGREGADO2"];
            this.relationFK_ELEMENTO_ECOINVENT_AGREGADO = this.Relations["FK_ELEMENTO_ECOINVENT_AGREGADO"];
        }
    }
}
#pragma warning restore 1591
