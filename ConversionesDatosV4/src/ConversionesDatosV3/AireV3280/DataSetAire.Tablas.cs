namespace ConversionesDatosV3.AireV3280 {
    internal partial class DataSetAire : global::System.Data.DataSet {
        private MATERIAPRIMADataTable tableMATERIAPRIMA;
        private DIBUJOSDataTable tableDIBUJOS;
        private COMBUSTIBLEDataTable tableCOMBUSTIBLE;
        private RELACIONDataTable tableRELACION;
        private SUBENTORNODataTable tableSUBENTORNO;
        private VEHICULODataTable tableVEHICULO;
        private EQUIVALENCIAUNIDADESDataTable tableEQUIVALENCIAUNIDADES;
        private DOCUMENTOSADJUNTOSDataTable tableDOCUMENTOSADJUNTOS;
        private UNIDADUSUARIODataTable tableUNIDADUSUARIO;
        private ENERGIADataTable tableENERGIA;
        private USOTERRENODataTable tableUSOTERRENO;
        private SERVICIODataTable tableSERVICIO;
        private VERSIONDataTable tableVERSION;
        private ELEMENTODataTable tableELEMENTO;
        private ENTORNODataTable tableENTORNO;
        private ALMACENDataTable tableALMACEN;
        private COMBUSTIBLE_CLIMADataTable tableCOMBUSTIBLE_CLIMA;
        private RESIDUODataTable tableRESIDUO;
        private ALMACEN_CLIMADataTable tableALMACEN_CLIMA;
        private FLUJOELEMENTALDataTable tableFLUJOELEMENTAL;
        private ENTORNO_NORMATIVADataTable tableENTORNO_NORMATIVA;
        private ENTORNO_ETAPASDataTable tableENTORNO_ETAPAS;
        private ENTORNO_PONDERACIONDataTable tableENTORNO_PONDERACION;
        private ENTORNO_NORMALIZACIONDataTable tableENTORNO_NORMALIZACION;
        private ECOINVENTDataTable tableECOINVENT;
        private COPRODUCTODataTable tableCOPRODUCTO;
        private HOJACALCULOS_CELDADataTable tableHOJACALCULOS_CELDA;
        private HOJACALCULOSDataTable tableHOJACALCULOS;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_duracion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_distancia;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_viajes;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_duracion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_duracion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SERVICIO1;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_duracion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_duracion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENTORNO_PONDERACION;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ECOINVENT1;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ECOINVENT;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ECOINVENT3;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_ECOINVENT_idt_coste;
        private global::System.Data.DataRelation relationFK_HOJACALCULOS_HOJACALCULO_CELDA;
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        public DataSetAire() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MATERIAPRIMADataTable MATERIAPRIMA {
            get {
                return this.tableMATERIAPRIMA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DIBUJOSDataTable DIBUJOS {
            get {
                return this.tableDIBUJOS;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMBUSTIBLEDataTable COMBUSTIBLE {
            get {
                return this.tableCOMBUSTIBLE;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RELACIONDataTable RELACION {
            get {
                return this.tableRELACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SUBENTORNODataTable SUBENTORNO {
            get {
                return this.tableSUBENTORNO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VEHICULODataTable VEHICULO {
            get {
                return this.tableVEHICULO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EQUIVALENCIAUNIDADESDataTable EQUIVALENCIAUNIDADES {
            get {
                return this.tableEQUIVALENCIAUNIDADES;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DOCUMENTOSADJUNTOSDataTable DOCUMENTOSADJUNTOS {
            get {
                return this.tableDOCUMENTOSADJUNTOS;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UNIDADUSUARIODataTable UNIDADUSUARIO {
            get {
                return this.tableUNIDADUSUARIO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENERGIADataTable ENERGIA {
            get {
                return this.tableENERGIA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public USOTERRENODataTable USOTERRENO {
            get {
                return this.tableUSOTERRENO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SERVICIODataTable SERVICIO {
            get {
                return this.tableSERVICIO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VERSIONDataTable VERSION {
            get {
                return this.tableVERSION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ELEMENTODataTable ELEMENTO {
            get {
                return this.tableELEMENTO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNODataTable ENTORNO {
            get {
                return this.tableENTORNO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ALMACENDataTable ALMACEN {
            get {
                return this.tableALMACEN;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMBUSTIBLE_CLIMADataTable COMBUSTIBLE_CLIMA {
            get {
                return this.tableCOMBUSTIBLE_CLIMA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RESIDUODataTable RESIDUO {
            get {
                return this.tableRESIDUO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ALMACEN_CLIMADataTable ALMACEN_CLIMA {
            get {
                return this.tableALMACEN_CLIMA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FLUJOELEMENTALDataTable FLUJOELEMENTAL {
            get {
                return this.tableFLUJOELEMENTAL;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNO_NORMATIVADataTable ENTORNO_NORMATIVA {
            get {
                return this.tableENTORNO_NORMATIVA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNO_ETAPASDataTable ENTORNO_ETAPAS {
            get {
                return this.tableENTORNO_ETAPAS;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNO_PONDERACIONDataTable ENTORNO_PONDERACION {
            get {
                return this.tableENTORNO_PONDERACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNO_NORMALIZACIONDataTable ENTORNO_NORMALIZACION {
            get {
                return this.tableENTORNO_NORMALIZACION;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ECOINVENTDataTable ECOINVENT {
            get {
                return this.tableECOINVENT;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COPRODUCTODataTable COPRODUCTO {
            get {
                return this.tableCOPRODUCTO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HOJACALCULOS_CELDADataTable HOJACALCULOS_CELDA {
            get {
                return this.tableHOJACALCULOS_CELDA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HOJACALCULOSDataTable HOJACALCULOS {
            get {
                return this.tableHOJACALCULOS;
            }
        }

        public delegate void MATERIAPRIMARowChangeEventHandler(object sender, MATERIAPRIMARowChangeEvent e);

        public delegate void DIBUJOSRowChangeEventHandler(object sender, DIBUJOSRowChangeEvent e);

        public delegate void COMBUSTIBLERowChangeEventHandler(object sender, COMBUSTIBLERowChangeEvent e);

        public delegate void RELACIONRowChangeEventHandler(object sender, RELACIONRowChangeEvent e);

        public delegate void SUBENTORNORowChangeEventHandler(object sender, SUBENTORNORowChangeEvent e);

        public delegate void VEHICULORowChangeEventHandler(object sender, VEHICULORowChangeEvent e);

        public delegate void EQUIVALENCIAUNIDADESRowChangeEventHandler(object sender, EQUIVALENCIAUNIDADESRowChangeEvent e);

        public delegate void DOCUMENTOSADJUNTOSRowChangeEventHandler(object sender, DOCUMENTOSADJUNTOSRowChangeEvent e);

        public delegate void UNIDADUSUARIORowChangeEventHandler(object sender, UNIDADUSUARIORowChangeEvent e);

        public delegate void ENERGIARowChangeEventHandler(object sender, ENERGIARowChangeEvent e);

        public delegate void USOTERRENORowChangeEventHandler(object sender, USOTERRENORowChangeEvent e);

        public delegate void SERVICIORowChangeEventHandler(object sender, SERVICIORowChangeEvent e);

        public delegate void VERSIONRowChangeEventHandler(object sender, VERSIONRowChangeEvent e);

        public delegate void ELEMENTORowChangeEventHandler(object sender, ELEMENTORowChangeEvent e);

        public delegate void ENTORNORowChangeEventHandler(object sender, ENTORNORowChangeEvent e);

        public delegate void ALMACENRowChangeEventHandler(object sender, ALMACENRowChangeEvent e);

        public delegate void COMBUSTIBLE_CLIMARowChangeEventHandler(object sender, COMBUSTIBLE_CLIMARowChangeEvent e);

        public delegate void RESIDUORowChangeEventHandler(object sender, RESIDUORowChangeEvent e);

        public delegate void ALMACEN_CLIMARowChangeEventHandler(object sender, ALMACEN_CLIMARowChangeEvent e);

        public delegate void FLUJOELEMENTALRowChangeEventHandler(object sender, FLUJOELEMENTALRowChangeEvent e);

        public delegate void ENTORNO_NORMATIVARowChangeEventHandler(object sender, ENTORNO_NORMATIVARowChangeEvent e);

        public delegate void ENTORNO_ETAPASRowChangeEventHandler(object sender, ENTORNO_ETAPASRowChangeEvent e);

        public delegate void ENTORNO_PONDERACIONRowChangeEventHandler(object sender, ENTORNO_PONDERACIONRowChangeEvent e);

        public delegate void ENTORNO_NORMALIZACIONRowChangeEventHandler(object sender, ENTORNO_NORMALIZACIONRowChangeEvent e);

        public delegate void ECOINVENTRowChangeEventHandler(object sender, ECOINVENTRowChangeEvent e);

        public delegate void COPRODUCTORowChangeEventHandler(object sender, COPRODUCTORowChangeEvent e);

        public delegate void HOJACALCULOS_CELDARowChangeEventHandler(object sender, HOJACALCULOS_CELDARowChangeEvent e);

        public delegate void HOJACALCULOSRowChangeEventHandler(object sender, HOJACALCULOSRowChangeEvent e);

        public partial class MATERIAPRIMADataTable : global::System.Data.TypedTableBase<MATERIAPRIMARow> {

            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid_materiaprima;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowChanging;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowChanged;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowDeleting;
            public event MATERIAPRIMARowChangeEventHandler MATERIAPRIMARowDeleted;

            public MATERIAPRIMADataTable() {
                this.TableName = "MATERIAPRIMA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal MATERIAPRIMADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn id_materiaprimaColumn {
                get {
                    return this.columnid_materiaprima;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MATERIAPRIMARow this[int index] {
                get {
                    return ((MATERIAPRIMARow)(this.Rows[index]));
                }
            }

            public void AddMATERIAPRIMARow(MATERIAPRIMARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                MATERIAPRIMADataTable cln = ((MATERIAPRIMADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MATERIAPRIMADataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid_materiaprima = base.Columns["id_materiaprima"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnid_materiaprima = new global::System.Data.DataColumn("id_materiaprima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materiaprima);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public MATERIAPRIMARow NewMATERIAPRIMARow() {
                return ((MATERIAPRIMARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MATERIAPRIMARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MATERIAPRIMARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MATERIAPRIMARowChanged != null)) {
                    this.MATERIAPRIMARowChanged(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MATERIAPRIMARowChanging != null)) {
                    this.MATERIAPRIMARowChanging(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MATERIAPRIMARowDeleted != null)) {
                    this.MATERIAPRIMARowDeleted(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MATERIAPRIMARowDeleting != null)) {
                    this.MATERIAPRIMARowDeleting(this, new MATERIAPRIMARowChangeEvent(((MATERIAPRIMARow)(e.Row)), e.Action));
                }
            }

            public void RemoveMATERIAPRIMARow(MATERIAPRIMARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MATERIAPRIMARow : global::System.Data.DataRow {

            private MATERIAPRIMADataTable tableMATERIAPRIMA;

            internal MATERIAPRIMARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMATERIAPRIMA = ((MATERIAPRIMADataTable)(this.Table));
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idt_costeColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idt_asignacionColumn] = value;
                }
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idt_cantidadColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.id_elementoColumn] = value;
                }
            }

            public int id_materiaprima {
                get {
                    try {
                        return ((int)(this[this.tableMATERIAPRIMA.id_materiaprimaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materiaprima\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.id_materiaprimaColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.nombreColumn]));
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableMATERIAPRIMA.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.descripcionColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableMATERIAPRIMA.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableMATERIAPRIMA.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_cantidadColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableMATERIAPRIMA.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableMATERIAPRIMA.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableMATERIAPRIMA.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableMATERIAPRIMA.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'MATERIAPRIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMATERIAPRIMA.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableMATERIAPRIMA.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableMATERIAPRIMA.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableMATERIAPRIMA.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableMATERIAPRIMA.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableMATERIAPRIMA.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materiaprimaNull() {
                return this.IsNull(this.tableMATERIAPRIMA.id_materiaprimaColumn);
            }

            public void Setid_materiaprimaNull() {
                this[this.tableMATERIAPRIMA.id_materiaprimaColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableMATERIAPRIMA.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableMATERIAPRIMA.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableMATERIAPRIMA.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableMATERIAPRIMA.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableMATERIAPRIMA.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableMATERIAPRIMA.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableMATERIAPRIMA.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableMATERIAPRIMA.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableMATERIAPRIMA.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableMATERIAPRIMA.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableMATERIAPRIMA.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableMATERIAPRIMA.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableMATERIAPRIMA.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableMATERIAPRIMA.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableMATERIAPRIMA.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableMATERIAPRIMA.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableMATERIAPRIMA.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableMATERIAPRIMA.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableMATERIAPRIMA.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class MATERIAPRIMARowChangeEvent : global::System.EventArgs {

            private MATERIAPRIMARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public MATERIAPRIMARowChangeEvent(MATERIAPRIMARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MATERIAPRIMARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class DIBUJOSDataTable : global::System.Data.TypedTableBase<DIBUJOSRow> {

            private global::System.Data.DataColumn columntexto;
            private global::System.Data.DataColumn columncolor;
            private global::System.Data.DataColumn columnfuente;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnancho;
            private global::System.Data.DataColumn columnalto;
            private global::System.Data.DataColumn columnid;
            public event DIBUJOSRowChangeEventHandler DIBUJOSRowChanging;
            public event DIBUJOSRowChangeEventHandler DIBUJOSRowChanged;
            public event DIBUJOSRowChangeEventHandler DIBUJOSRowDeleting;
            public event DIBUJOSRowChangeEventHandler DIBUJOSRowDeleted;

            public DIBUJOSDataTable() {
                this.TableName = "DIBUJOS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DIBUJOSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn textoColumn {
                get {
                    return this.columntexto;
                }
            }

            public global::System.Data.DataColumn colorColumn {
                get {
                    return this.columncolor;
                }
            }

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
                }
            }

            public global::System.Data.DataColumn xColumn {
                get {
                    return this.columnx;
                }
            }

            public global::System.Data.DataColumn yColumn {
                get {
                    return this.columny;
                }
            }

            public global::System.Data.DataColumn anchoColumn {
                get {
                    return this.columnancho;
                }
            }

            public global::System.Data.DataColumn altoColumn {
                get {
                    return this.columnalto;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DIBUJOSRow this[int index] {
                get {
                    return ((DIBUJOSRow)(this.Rows[index]));
                }
            }

            public void AddDIBUJOSRow(DIBUJOSRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                DIBUJOSDataTable cln = ((DIBUJOSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DIBUJOSDataTable();
            }

            internal void InitVars() {
                this.columntexto = base.Columns["texto"];
                this.columncolor = base.Columns["color"];
                this.columnfuente = base.Columns["fuente"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnancho = base.Columns["ancho"];
                this.columnalto = base.Columns["alto"];
                this.columnid = base.Columns["id"];
            }

            private void InitClass() {
                this.columntexto = new global::System.Data.DataColumn("texto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntexto);
                this.columncolor = new global::System.Data.DataColumn("color", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncolor);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.columnx = new global::System.Data.DataColumn("x", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnancho = new global::System.Data.DataColumn("ancho", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnancho);
                this.columnalto = new global::System.Data.DataColumn("alto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnalto);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
            }

            public DIBUJOSRow NewDIBUJOSRow() {
                return ((DIBUJOSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DIBUJOSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DIBUJOSRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DIBUJOSRowChanged != null)) {
                    this.DIBUJOSRowChanged(this, new DIBUJOSRowChangeEvent(((DIBUJOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DIBUJOSRowChanging != null)) {
                    this.DIBUJOSRowChanging(this, new DIBUJOSRowChangeEvent(((DIBUJOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DIBUJOSRowDeleted != null)) {
                    this.DIBUJOSRowDeleted(this, new DIBUJOSRowChangeEvent(((DIBUJOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DIBUJOSRowDeleting != null)) {
                    this.DIBUJOSRowDeleting(this, new DIBUJOSRowChangeEvent(((DIBUJOSRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDIBUJOSRow(DIBUJOSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DIBUJOSRow : global::System.Data.DataRow {

            private DIBUJOSDataTable tableDIBUJOS;

            internal DIBUJOSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDIBUJOS = ((DIBUJOSDataTable)(this.Table));
            }

            public string texto {
                get {
                    if (this.IstextoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableDIBUJOS.textoColumn]));
                    }
                }
                set {
                    this[this.tableDIBUJOS.textoColumn] = value;
                }
            }

            public int color {
                get {
                    try {
                        return ((int)(this[this.tableDIBUJOS.colorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'color\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.colorColumn] = value;
                }
            }

            public byte[] fuente {
                get {
                    try {
                        return ((byte[])(this[this.tableDIBUJOS.fuenteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fuente\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.fuenteColumn] = value;
                }
            }

            public double x {
                get {
                    try {
                        return ((double)(this[this.tableDIBUJOS.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.xColumn] = value;
                }
            }

            public double y {
                get {
                    try {
                        return ((double)(this[this.tableDIBUJOS.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.yColumn] = value;
                }
            }

            public double ancho {
                get {
                    try {
                        return ((double)(this[this.tableDIBUJOS.anchoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ancho\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.anchoColumn] = value;
                }
            }

            public double alto {
                get {
                    try {
                        return ((double)(this[this.tableDIBUJOS.altoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'alto\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.altoColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableDIBUJOS.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'DIBUJOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDIBUJOS.idColumn] = value;
                }
            }

            public bool IstextoNull() {
                return this.IsNull(this.tableDIBUJOS.textoColumn);
            }

            public void SettextoNull() {
                this[this.tableDIBUJOS.textoColumn] = global::System.Convert.DBNull;
            }

            public bool IscolorNull() {
                return this.IsNull(this.tableDIBUJOS.colorColumn);
            }

            public void SetcolorNull() {
                this[this.tableDIBUJOS.colorColumn] = global::System.Convert.DBNull;
            }

            public bool IsfuenteNull() {
                return this.IsNull(this.tableDIBUJOS.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableDIBUJOS.fuenteColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableDIBUJOS.xColumn);
            }

            public void SetxNull() {
                this[this.tableDIBUJOS.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableDIBUJOS.yColumn);
            }

            public void SetyNull() {
                this[this.tableDIBUJOS.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsanchoNull() {
                return this.IsNull(this.tableDIBUJOS.anchoColumn);
            }

            public void SetanchoNull() {
                this[this.tableDIBUJOS.anchoColumn] = global::System.Convert.DBNull;
            }

            public bool IsaltoNull() {
                return this.IsNull(this.tableDIBUJOS.altoColumn);
            }

            public void SetaltoNull() {
                this[this.tableDIBUJOS.altoColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableDIBUJOS.idColumn);
            }

            public void SetidNull() {
                this[this.tableDIBUJOS.idColumn] = global::System.Convert.DBNull;
            }

        }

        public class DIBUJOSRowChangeEvent : global::System.EventArgs {

            private DIBUJOSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public DIBUJOSRowChangeEvent(DIBUJOSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DIBUJOSRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class COMBUSTIBLEDataTable : global::System.Data.TypedTableBase<COMBUSTIBLERow> {

            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_combustible;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnidu_cantidad_divisor;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowChanging;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowChanged;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowDeleting;
            public event COMBUSTIBLERowChangeEventHandler COMBUSTIBLERowDeleted;

            public COMBUSTIBLEDataTable() {
                this.TableName = "COMBUSTIBLE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COMBUSTIBLEDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_combustibleColumn {
                get {
                    return this.columnid_combustible;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_divisorColumn {
                get {
                    return this.columnidu_cantidad_divisor;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMBUSTIBLERow this[int index] {
                get {
                    return ((COMBUSTIBLERow)(this.Rows[index]));
                }
            }

            public void AddCOMBUSTIBLERow(COMBUSTIBLERow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                COMBUSTIBLEDataTable cln = ((COMBUSTIBLEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMBUSTIBLEDataTable();
            }

            internal void InitVars() {
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_combustible = base.Columns["id_combustible"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad_divisor = base.Columns["idu_cantidad_divisor"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_combustible = new global::System.Data.DataColumn("id_combustible", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_combustible);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnidu_cantidad_divisor = new global::System.Data.DataColumn("idu_cantidad_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_divisor);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public COMBUSTIBLERow NewCOMBUSTIBLERow() {
                return ((COMBUSTIBLERow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMBUSTIBLERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMBUSTIBLERow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMBUSTIBLERowChanged != null)) {
                    this.COMBUSTIBLERowChanged(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMBUSTIBLERowChanging != null)) {
                    this.COMBUSTIBLERowChanging(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMBUSTIBLERowDeleted != null)) {
                    this.COMBUSTIBLERowDeleted(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMBUSTIBLERowDeleting != null)) {
                    this.COMBUSTIBLERowDeleting(this, new COMBUSTIBLERowChangeEvent(((COMBUSTIBLERow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOMBUSTIBLERow(COMBUSTIBLERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMBUSTIBLERow : global::System.Data.DataRow {

            private COMBUSTIBLEDataTable tableCOMBUSTIBLE;

            internal COMBUSTIBLERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMBUSTIBLE = ((COMBUSTIBLEDataTable)(this.Table));
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idt_asignacionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idt_costeColumn] = value;
                }
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idt_cantidadColumn] = value;
                }
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idt_duracionColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.id_elementoColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.nombreColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMBUSTIBLE.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.descripcionColumn] = value;
                }
            }

            public int id_combustible {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE.id_combustibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_combustible\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.id_combustibleColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableCOMBUSTIBLE.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_cantidadColumn] = value;
                }
            }

            public short idu_cantidad_divisor {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_cantidad_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_divisor\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_cantidad_divisorColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableCOMBUSTIBLE.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableCOMBUSTIBLE.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableCOMBUSTIBLE.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'COMBUSTIBLE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE.calidadColumn] = value;
                }
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableCOMBUSTIBLE.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableCOMBUSTIBLE.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableCOMBUSTIBLE.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableCOMBUSTIBLE.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableCOMBUSTIBLE.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableCOMBUSTIBLE.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idColumn);
            }

            public void SetidNull() {
                this[this.tableCOMBUSTIBLE.idColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableCOMBUSTIBLE.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCOMBUSTIBLE.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_combustibleNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.id_combustibleColumn);
            }

            public void Setid_combustibleNull() {
                this[this.tableCOMBUSTIBLE.id_combustibleColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableCOMBUSTIBLE.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableCOMBUSTIBLE.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableCOMBUSTIBLE.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_divisorNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_cantidad_divisorColumn);
            }

            public void Setidu_cantidad_divisorNull() {
                this[this.tableCOMBUSTIBLE.idu_cantidad_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableCOMBUSTIBLE.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableCOMBUSTIBLE.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableCOMBUSTIBLE.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableCOMBUSTIBLE.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableCOMBUSTIBLE.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableCOMBUSTIBLE.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableCOMBUSTIBLE.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableCOMBUSTIBLE.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableCOMBUSTIBLE.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class COMBUSTIBLERowChangeEvent : global::System.EventArgs {

            private COMBUSTIBLERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMBUSTIBLERowChangeEvent(COMBUSTIBLERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMBUSTIBLERow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class RELACIONDataTable : global::System.Data.TypedTableBase<RELACIONRow> {

            private global::System.Data.DataColumn columnid_dest;
            private global::System.Data.DataColumn columnid_orig;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnnombre;
            public event RELACIONRowChangeEventHandler RELACIONRowChanging;
            public event RELACIONRowChangeEventHandler RELACIONRowChanged;
            public event RELACIONRowChangeEventHandler RELACIONRowDeleting;
            public event RELACIONRowChangeEventHandler RELACIONRowDeleted;

            public RELACIONDataTable() {
                this.TableName = "RELACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RELACIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn id_destColumn {
                get {
                    return this.columnid_dest;
                }
            }

            public global::System.Data.DataColumn id_origColumn {
                get {
                    return this.columnid_orig;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RELACIONRow this[int index] {
                get {
                    return ((RELACIONRow)(this.Rows[index]));
                }
            }

            public void AddRELACIONRow(RELACIONRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                RELACIONDataTable cln = ((RELACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new RELACIONDataTable();
            }

            internal void InitVars() {
                this.columnid_dest = base.Columns["id_dest"];
                this.columnid_orig = base.Columns["id_orig"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnnombre = base.Columns["nombre"];
            }

            private void InitClass() {
                this.columnid_dest = new global::System.Data.DataColumn("id_dest", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dest);
                this.columnid_orig = new global::System.Data.DataColumn("id_orig", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_orig);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
            }

            public RELACIONRow NewRELACIONRow() {
                return ((RELACIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RELACIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(RELACIONRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RELACIONRowChanged != null)) {
                    this.RELACIONRowChanged(this, new RELACIONRowChangeEvent(((RELACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RELACIONRowChanging != null)) {
                    this.RELACIONRowChanging(this, new RELACIONRowChangeEvent(((RELACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RELACIONRowDeleted != null)) {
                    this.RELACIONRowDeleted(this, new RELACIONRowChangeEvent(((RELACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RELACIONRowDeleting != null)) {
                    this.RELACIONRowDeleting(this, new RELACIONRowChangeEvent(((RELACIONRow)(e.Row)), e.Action));
                }
            }

            public void RemoveRELACIONRow(RELACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class RELACIONRow : global::System.Data.DataRow {

            private RELACIONDataTable tableRELACION;

            internal RELACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRELACION = ((RELACIONDataTable)(this.Table));
            }

            public int id_dest {
                get {
                    try {
                        return ((int)(this[this.tableRELACION.id_destColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_dest\' in table \'RELACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELACION.id_destColumn] = value;
                }
            }

            public int id_orig {
                get {
                    try {
                        return ((int)(this[this.tableRELACION.id_origColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_orig\' in table \'RELACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELACION.id_origColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRELACION.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableRELACION.descripcionColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRELACION.nombreColumn]));
                    }
                }
                set {
                    this[this.tableRELACION.nombreColumn] = value;
                }
            }

            public bool Isid_destNull() {
                return this.IsNull(this.tableRELACION.id_destColumn);
            }

            public void Setid_destNull() {
                this[this.tableRELACION.id_destColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_origNull() {
                return this.IsNull(this.tableRELACION.id_origColumn);
            }

            public void Setid_origNull() {
                this[this.tableRELACION.id_origColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableRELACION.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableRELACION.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableRELACION.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableRELACION.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        public class RELACIONRowChangeEvent : global::System.EventArgs {

            private RELACIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public RELACIONRowChangeEvent(RELACIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RELACIONRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class SUBENTORNODataTable : global::System.Data.TypedTableBase<SUBENTORNORow> {

            private global::System.Data.DataColumn columnidt_uf_subentorno;
            private global::System.Data.DataColumn columnidt_uf_entorno;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_entorno_apuntado;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnuf_entorno;
            private global::System.Data.DataColumn columnuf_subentorno;
            public event SUBENTORNORowChangeEventHandler SUBENTORNORowChanging;
            public event SUBENTORNORowChangeEventHandler SUBENTORNORowChanged;
            public event SUBENTORNORowChangeEventHandler SUBENTORNORowDeleting;
            public event SUBENTORNORowChangeEventHandler SUBENTORNORowDeleted;

            public SUBENTORNODataTable() {
                this.TableName = "SUBENTORNO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SUBENTORNODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_uf_subentornoColumn {
                get {
                    return this.columnidt_uf_subentorno;
                }
            }

            public global::System.Data.DataColumn idt_uf_entornoColumn {
                get {
                    return this.columnidt_uf_entorno;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_entorno_apuntadoColumn {
                get {
                    return this.columnid_entorno_apuntado;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn uf_entornoColumn {
                get {
                    return this.columnuf_entorno;
                }
            }

            public global::System.Data.DataColumn uf_subentornoColumn {
                get {
                    return this.columnuf_subentorno;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SUBENTORNORow this[int index] {
                get {
                    return ((SUBENTORNORow)(this.Rows[index]));
                }
            }

            public void AddSUBENTORNORow(SUBENTORNORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                SUBENTORNODataTable cln = ((SUBENTORNODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SUBENTORNODataTable();
            }

            internal void InitVars() {
                this.columnidt_uf_subentorno = base.Columns["idt_uf_subentorno"];
                this.columnidt_uf_entorno = base.Columns["idt_uf_entorno"];
                this.columnid = base.Columns["id"];
                this.columnid_entorno_apuntado = base.Columns["id_entorno_apuntado"];
                this.columninterno = base.Columns["interno"];
                this.columnuf_entorno = base.Columns["uf_entorno"];
                this.columnuf_subentorno = base.Columns["uf_subentorno"];
            }

            private void InitClass() {
                this.columnidt_uf_subentorno = new global::System.Data.DataColumn("idt_uf_subentorno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_uf_subentorno);
                this.columnidt_uf_entorno = new global::System.Data.DataColumn("idt_uf_entorno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_uf_entorno);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_entorno_apuntado = new global::System.Data.DataColumn("id_entorno_apuntado", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_entorno_apuntado);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnuf_entorno = new global::System.Data.DataColumn("uf_entorno", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuf_entorno);
                this.columnuf_subentorno = new global::System.Data.DataColumn("uf_subentorno", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuf_subentorno);
            }

            public SUBENTORNORow NewSUBENTORNORow() {
                return ((SUBENTORNORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SUBENTORNORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SUBENTORNORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SUBENTORNORowChanged != null)) {
                    this.SUBENTORNORowChanged(this, new SUBENTORNORowChangeEvent(((SUBENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SUBENTORNORowChanging != null)) {
                    this.SUBENTORNORowChanging(this, new SUBENTORNORowChangeEvent(((SUBENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SUBENTORNORowDeleted != null)) {
                    this.SUBENTORNORowDeleted(this, new SUBENTORNORowChangeEvent(((SUBENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SUBENTORNORowDeleting != null)) {
                    this.SUBENTORNORowDeleting(this, new SUBENTORNORowChangeEvent(((SUBENTORNORow)(e.Row)), e.Action));
                }
            }

            public void RemoveSUBENTORNORow(SUBENTORNORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class SUBENTORNORow : global::System.Data.DataRow {

            private SUBENTORNODataTable tableSUBENTORNO;

            internal SUBENTORNORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSUBENTORNO = ((SUBENTORNODataTable)(this.Table));
            }

            public int idt_uf_subentorno {
                get {
                    try {
                        return ((int)(this[this.tableSUBENTORNO.idt_uf_subentornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_uf_subentorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_uf_subentornoColumn] = value;
                }
            }

            public int idt_uf_entorno {
                get {
                    try {
                        return ((int)(this[this.tableSUBENTORNO.idt_uf_entornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_uf_entorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_uf_entornoColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableSUBENTORNO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idColumn] = value;
                }
            }

            public int id_entorno_apuntado {
                get {
                    try {
                        return ((int)(this[this.tableSUBENTORNO.id_entorno_apuntadoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_entorno_apuntado\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.id_entorno_apuntadoColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableSUBENTORNO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.internoColumn] = value;
                }
            }

            public double uf_entorno {
                get {
                    try {
                        return ((double)(this[this.tableSUBENTORNO.uf_entornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'uf_entorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.uf_entornoColumn] = value;
                }
            }

            public double uf_subentorno {
                get {
                    try {
                        return ((double)(this[this.tableSUBENTORNO.uf_subentornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'uf_subentorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.uf_subentornoColumn] = value;
                }
            }

            public bool Isidt_uf_subentornoNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_uf_subentornoColumn);
            }

            public void Setidt_uf_subentornoNull() {
                this[this.tableSUBENTORNO.idt_uf_subentornoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_uf_entornoNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_uf_entornoColumn);
            }

            public void Setidt_uf_entornoNull() {
                this[this.tableSUBENTORNO.idt_uf_entornoColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableSUBENTORNO.idColumn);
            }

            public void SetidNull() {
                this[this.tableSUBENTORNO.idColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_entorno_apuntadoNull() {
                return this.IsNull(this.tableSUBENTORNO.id_entorno_apuntadoColumn);
            }

            public void Setid_entorno_apuntadoNull() {
                this[this.tableSUBENTORNO.id_entorno_apuntadoColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableSUBENTORNO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableSUBENTORNO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isuf_entornoNull() {
                return this.IsNull(this.tableSUBENTORNO.uf_entornoColumn);
            }

            public void Setuf_entornoNull() {
                this[this.tableSUBENTORNO.uf_entornoColumn] = global::System.Convert.DBNull;
            }

            public bool Isuf_subentornoNull() {
                return this.IsNull(this.tableSUBENTORNO.uf_subentornoColumn);
            }

            public void Setuf_subentornoNull() {
                this[this.tableSUBENTORNO.uf_subentornoColumn] = global::System.Convert.DBNull;
            }

        }

        public class SUBENTORNORowChangeEvent : global::System.EventArgs {

            private SUBENTORNORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public SUBENTORNORowChangeEvent(SUBENTORNORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SUBENTORNORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class VEHICULODataTable : global::System.Data.TypedTableBase<VEHICULORow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_distancia;
            private global::System.Data.DataColumn columnidt_distancia_vuelta;
            private global::System.Data.DataColumn columnidt_viajes;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_vehiculo;
            private global::System.Data.DataColumn columnid_combustible;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnidu_cantidad_divisor;
            private global::System.Data.DataColumn columnpor_pasajero;
            private global::System.Data.DataColumn columndistancia;
            private global::System.Data.DataColumn columnidu_distancia;
            private global::System.Data.DataColumn columndistancia_vuelta;
            private global::System.Data.DataColumn columnidu_distancia_vuelta;
            private global::System.Data.DataColumn columnviajes;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event VEHICULORowChangeEventHandler VEHICULORowChanging;
            public event VEHICULORowChangeEventHandler VEHICULORowChanged;
            public event VEHICULORowChangeEventHandler VEHICULORowDeleting;
            public event VEHICULORowChangeEventHandler VEHICULORowDeleted;

            public VEHICULODataTable() {
                this.TableName = "VEHICULO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VEHICULODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_distanciaColumn {
                get {
                    return this.columnidt_distancia;
                }
            }

            public global::System.Data.DataColumn idt_distancia_vueltaColumn {
                get {
                    return this.columnidt_distancia_vuelta;
                }
            }

            public global::System.Data.DataColumn idt_viajesColumn {
                get {
                    return this.columnidt_viajes;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_vehiculoColumn {
                get {
                    return this.columnid_vehiculo;
                }
            }

            public global::System.Data.DataColumn id_combustibleColumn {
                get {
                    return this.columnid_combustible;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_divisorColumn {
                get {
                    return this.columnidu_cantidad_divisor;
                }
            }

            public global::System.Data.DataColumn por_pasajeroColumn {
                get {
                    return this.columnpor_pasajero;
                }
            }

            public global::System.Data.DataColumn distanciaColumn {
                get {
                    return this.columndistancia;
                }
            }

            public global::System.Data.DataColumn idu_distanciaColumn {
                get {
                    return this.columnidu_distancia;
                }
            }

            public global::System.Data.DataColumn distancia_vueltaColumn {
                get {
                    return this.columndistancia_vuelta;
                }
            }

            public global::System.Data.DataColumn idu_distancia_vueltaColumn {
                get {
                    return this.columnidu_distancia_vuelta;
                }
            }

            public global::System.Data.DataColumn viajesColumn {
                get {
                    return this.columnviajes;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public VEHICULORow this[int index] {
                get {
                    return ((VEHICULORow)(this.Rows[index]));
                }
            }

            public void AddVEHICULORow(VEHICULORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                VEHICULODataTable cln = ((VEHICULODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new VEHICULODataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_distancia = base.Columns["idt_distancia"];
                this.columnidt_distancia_vuelta = base.Columns["idt_distancia_vuelta"];
                this.columnidt_viajes = base.Columns["idt_viajes"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_vehiculo = base.Columns["id_vehiculo"];
                this.columnid_combustible = base.Columns["id_combustible"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad_divisor = base.Columns["idu_cantidad_divisor"];
                this.columnpor_pasajero = base.Columns["por_pasajero"];
                this.columndistancia = base.Columns["distancia"];
                this.columnidu_distancia = base.Columns["idu_distancia"];
                this.columndistancia_vuelta = base.Columns["distancia_vuelta"];
                this.columnidu_distancia_vuelta = base.Columns["idu_distancia_vuelta"];
                this.columnviajes = base.Columns["viajes"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_distancia = new global::System.Data.DataColumn("idt_distancia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_distancia);
                this.columnidt_distancia_vuelta = new global::System.Data.DataColumn("idt_distancia_vuelta", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_distancia_vuelta);
                this.columnidt_viajes = new global::System.Data.DataColumn("idt_viajes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_viajes);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_vehiculo = new global::System.Data.DataColumn("id_vehiculo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_vehiculo);
                this.columnid_combustible = new global::System.Data.DataColumn("id_combustible", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_combustible);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnidu_cantidad_divisor = new global::System.Data.DataColumn("idu_cantidad_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_divisor);
                this.columnpor_pasajero = new global::System.Data.DataColumn("por_pasajero", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpor_pasajero);
                this.columndistancia = new global::System.Data.DataColumn("distancia", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistancia);
                this.columnidu_distancia = new global::System.Data.DataColumn("idu_distancia", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_distancia);
                this.columndistancia_vuelta = new global::System.Data.DataColumn("distancia_vuelta", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistancia_vuelta);
                this.columnidu_distancia_vuelta = new global::System.Data.DataColumn("idu_distancia_vuelta", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_distancia_vuelta);
                this.columnviajes = new global::System.Data.DataColumn("viajes", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnviajes);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public VEHICULORow NewVEHICULORow() {
                return ((VEHICULORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VEHICULORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(VEHICULORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VEHICULORowChanged != null)) {
                    this.VEHICULORowChanged(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VEHICULORowChanging != null)) {
                    this.VEHICULORowChanging(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VEHICULORowDeleted != null)) {
                    this.VEHICULORowDeleted(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VEHICULORowDeleting != null)) {
                    this.VEHICULORowDeleting(this, new VEHICULORowChangeEvent(((VEHICULORow)(e.Row)), e.Action));
                }
            }

            public void RemoveVEHICULORow(VEHICULORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class VEHICULORow : global::System.Data.DataRow {

            private VEHICULODataTable tableVEHICULO;

            internal VEHICULORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVEHICULO = ((VEHICULODataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_cantidadColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_asignacionColumn] = value;
                }
            }

            public int idt_distancia {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_distancia\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_distanciaColumn] = value;
                }
            }

            public int idt_distancia_vuelta {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_distancia_vuelta\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_distancia_vueltaColumn] = value;
                }
            }

            public int idt_viajes {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_viajesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_viajes\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_viajesColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idt_costeColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.id_elementoColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVEHICULO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableVEHICULO.descripcionColumn] = value;
                }
            }

            public int id_vehiculo {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.id_vehiculoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_vehiculo\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.id_vehiculoColumn] = value;
                }
            }

            public int id_combustible {
                get {
                    try {
                        return ((int)(this[this.tableVEHICULO.id_combustibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_combustible\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.id_combustibleColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableVEHICULO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_cantidadColumn] = value;
                }
            }

            public short idu_cantidad_divisor {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_cantidad_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_divisor\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_cantidad_divisorColumn] = value;
                }
            }

            public bool por_pasajero {
                get {
                    try {
                        return ((bool)(this[this.tableVEHICULO.por_pasajeroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'por_pasajero\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.por_pasajeroColumn] = value;
                }
            }

            public double distancia {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancia\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.distanciaColumn] = value;
                }
            }

            public short idu_distancia {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_distancia\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_distanciaColumn] = value;
                }
            }

            public double distancia_vuelta {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancia_vuelta\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.distancia_vueltaColumn] = value;
                }
            }

            public short idu_distancia_vuelta {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_distancia_vuelta\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_distancia_vueltaColumn] = value;
                }
            }

            public double viajes {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.viajesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'viajes\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.viajesColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableVEHICULO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableVEHICULO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableVEHICULO.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'VEHICULO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVEHICULO.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableVEHICULO.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableVEHICULO.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableVEHICULO.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableVEHICULO.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_distanciaNull() {
                return this.IsNull(this.tableVEHICULO.idt_distanciaColumn);
            }

            public void Setidt_distanciaNull() {
                this[this.tableVEHICULO.idt_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_distancia_vueltaNull() {
                return this.IsNull(this.tableVEHICULO.idt_distancia_vueltaColumn);
            }

            public void Setidt_distancia_vueltaNull() {
                this[this.tableVEHICULO.idt_distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_viajesNull() {
                return this.IsNull(this.tableVEHICULO.idt_viajesColumn);
            }

            public void Setidt_viajesNull() {
                this[this.tableVEHICULO.idt_viajesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableVEHICULO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableVEHICULO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableVEHICULO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableVEHICULO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableVEHICULO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableVEHICULO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableVEHICULO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableVEHICULO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableVEHICULO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableVEHICULO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_vehiculoNull() {
                return this.IsNull(this.tableVEHICULO.id_vehiculoColumn);
            }

            public void Setid_vehiculoNull() {
                this[this.tableVEHICULO.id_vehiculoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_combustibleNull() {
                return this.IsNull(this.tableVEHICULO.id_combustibleColumn);
            }

            public void Setid_combustibleNull() {
                this[this.tableVEHICULO.id_combustibleColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableVEHICULO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableVEHICULO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableVEHICULO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableVEHICULO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableVEHICULO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableVEHICULO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_divisorNull() {
                return this.IsNull(this.tableVEHICULO.idu_cantidad_divisorColumn);
            }

            public void Setidu_cantidad_divisorNull() {
                this[this.tableVEHICULO.idu_cantidad_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool Ispor_pasajeroNull() {
                return this.IsNull(this.tableVEHICULO.por_pasajeroColumn);
            }

            public void Setpor_pasajeroNull() {
                this[this.tableVEHICULO.por_pasajeroColumn] = global::System.Convert.DBNull;
            }

            public bool IsdistanciaNull() {
                return this.IsNull(this.tableVEHICULO.distanciaColumn);
            }

            public void SetdistanciaNull() {
                this[this.tableVEHICULO.distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_distanciaNull() {
                return this.IsNull(this.tableVEHICULO.idu_distanciaColumn);
            }

            public void Setidu_distanciaNull() {
                this[this.tableVEHICULO.idu_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isdistancia_vueltaNull() {
                return this.IsNull(this.tableVEHICULO.distancia_vueltaColumn);
            }

            public void Setdistancia_vueltaNull() {
                this[this.tableVEHICULO.distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_distancia_vueltaNull() {
                return this.IsNull(this.tableVEHICULO.idu_distancia_vueltaColumn);
            }

            public void Setidu_distancia_vueltaNull() {
                this[this.tableVEHICULO.idu_distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool IsviajesNull() {
                return this.IsNull(this.tableVEHICULO.viajesColumn);
            }

            public void SetviajesNull() {
                this[this.tableVEHICULO.viajesColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableVEHICULO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableVEHICULO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableVEHICULO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableVEHICULO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableVEHICULO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableVEHICULO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableVEHICULO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableVEHICULO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableVEHICULO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableVEHICULO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableVEHICULO.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableVEHICULO.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class VEHICULORowChangeEvent : global::System.EventArgs {

            private VEHICULORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public VEHICULORowChangeEvent(VEHICULORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VEHICULORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class EQUIVALENCIAUNIDADESDataTable : global::System.Data.TypedTableBase<EQUIVALENCIAUNIDADESRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnunidades_funcionales;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columndescripcion;
            public event EQUIVALENCIAUNIDADESRowChangeEventHandler EQUIVALENCIAUNIDADESRowChanging;
            public event EQUIVALENCIAUNIDADESRowChangeEventHandler EQUIVALENCIAUNIDADESRowChanged;
            public event EQUIVALENCIAUNIDADESRowChangeEventHandler EQUIVALENCIAUNIDADESRowDeleting;
            public event EQUIVALENCIAUNIDADESRowChangeEventHandler EQUIVALENCIAUNIDADESRowDeleted;

            public EQUIVALENCIAUNIDADESDataTable() {
                this.TableName = "EQUIVALENCIAUNIDADES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal EQUIVALENCIAUNIDADESDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn unidades_funcionalesColumn {
                get {
                    return this.columnunidades_funcionales;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public EQUIVALENCIAUNIDADESRow this[int index] {
                get {
                    return ((EQUIVALENCIAUNIDADESRow)(this.Rows[index]));
                }
            }

            public void AddEQUIVALENCIAUNIDADESRow(EQUIVALENCIAUNIDADESRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                EQUIVALENCIAUNIDADESDataTable cln = ((EQUIVALENCIAUNIDADESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new EQUIVALENCIAUNIDADESDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnunidades_funcionales = base.Columns["unidades_funcionales"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columncantidad = base.Columns["cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnunidades_funcionales = new global::System.Data.DataColumn("unidades_funcionales", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidades_funcionales);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
            }

            public EQUIVALENCIAUNIDADESRow NewEQUIVALENCIAUNIDADESRow() {
                return ((EQUIVALENCIAUNIDADESRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EQUIVALENCIAUNIDADESRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(EQUIVALENCIAUNIDADESRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EQUIVALENCIAUNIDADESRowChanged != null)) {
                    this.EQUIVALENCIAUNIDADESRowChanged(this, new EQUIVALENCIAUNIDADESRowChangeEvent(((EQUIVALENCIAUNIDADESRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EQUIVALENCIAUNIDADESRowChanging != null)) {
                    this.EQUIVALENCIAUNIDADESRowChanging(this, new EQUIVALENCIAUNIDADESRowChangeEvent(((EQUIVALENCIAUNIDADESRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EQUIVALENCIAUNIDADESRowDeleted != null)) {
                    this.EQUIVALENCIAUNIDADESRowDeleted(this, new EQUIVALENCIAUNIDADESRowChangeEvent(((EQUIVALENCIAUNIDADESRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EQUIVALENCIAUNIDADESRowDeleting != null)) {
                    this.EQUIVALENCIAUNIDADESRowDeleting(this, new EQUIVALENCIAUNIDADESRowChangeEvent(((EQUIVALENCIAUNIDADESRow)(e.Row)), e.Action));
                }
            }

            public void RemoveEQUIVALENCIAUNIDADESRow(EQUIVALENCIAUNIDADESRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class EQUIVALENCIAUNIDADESRow : global::System.Data.DataRow {

            private EQUIVALENCIAUNIDADESDataTable tableEQUIVALENCIAUNIDADES;

            internal EQUIVALENCIAUNIDADESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEQUIVALENCIAUNIDADES = ((EQUIVALENCIAUNIDADESDataTable)(this.Table));
            }

            public short id {
                get {
                    try {
                        return ((short)(this[this.tableEQUIVALENCIAUNIDADES.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'EQUIVALENCIAUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.idColumn] = value;
                }
            }

            public double unidades_funcionales {
                get {
                    try {
                        return ((double)(this[this.tableEQUIVALENCIAUNIDADES.unidades_funcionalesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unidades_funcionales\' in table \'EQUIVALENCIAUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.unidades_funcionalesColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableEQUIVALENCIAUNIDADES.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'EQUIVALENCIAUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.idu_cantidadColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableEQUIVALENCIAUNIDADES.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'EQUIVALENCIAUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.cantidadColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEQUIVALENCIAUNIDADES.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.descripcionColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableEQUIVALENCIAUNIDADES.idColumn);
            }

            public void SetidNull() {
                this[this.tableEQUIVALENCIAUNIDADES.idColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidades_funcionalesNull() {
                return this.IsNull(this.tableEQUIVALENCIAUNIDADES.unidades_funcionalesColumn);
            }

            public void Setunidades_funcionalesNull() {
                this[this.tableEQUIVALENCIAUNIDADES.unidades_funcionalesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableEQUIVALENCIAUNIDADES.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableEQUIVALENCIAUNIDADES.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableEQUIVALENCIAUNIDADES.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableEQUIVALENCIAUNIDADES.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableEQUIVALENCIAUNIDADES.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableEQUIVALENCIAUNIDADES.descripcionColumn] = global::System.Convert.DBNull;
            }

        }

        public class EQUIVALENCIAUNIDADESRowChangeEvent : global::System.EventArgs {

            private EQUIVALENCIAUNIDADESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public EQUIVALENCIAUNIDADESRowChangeEvent(EQUIVALENCIAUNIDADESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EQUIVALENCIAUNIDADESRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class DOCUMENTOSADJUNTOSDataTable : global::System.Data.TypedTableBase<DOCUMENTOSADJUNTOSRow> {

            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columndireccion;
            private global::System.Data.DataColumn columnid;
            public event DOCUMENTOSADJUNTOSRowChangeEventHandler DOCUMENTOSADJUNTOSRowChanging;
            public event DOCUMENTOSADJUNTOSRowChangeEventHandler DOCUMENTOSADJUNTOSRowChanged;
            public event DOCUMENTOSADJUNTOSRowChangeEventHandler DOCUMENTOSADJUNTOSRowDeleting;
            public event DOCUMENTOSADJUNTOSRowChangeEventHandler DOCUMENTOSADJUNTOSRowDeleted;

            public DOCUMENTOSADJUNTOSDataTable() {
                this.TableName = "DOCUMENTOSADJUNTOS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DOCUMENTOSADJUNTOSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn direccionColumn {
                get {
                    return this.columndireccion;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DOCUMENTOSADJUNTOSRow this[int index] {
                get {
                    return ((DOCUMENTOSADJUNTOSRow)(this.Rows[index]));
                }
            }

            public void AddDOCUMENTOSADJUNTOSRow(DOCUMENTOSADJUNTOSRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                DOCUMENTOSADJUNTOSDataTable cln = ((DOCUMENTOSADJUNTOSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new DOCUMENTOSADJUNTOSDataTable();
            }

            internal void InitVars() {
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columndireccion = base.Columns["direccion"];
                this.columnid = base.Columns["id"];
            }

            private void InitClass() {
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columndireccion = new global::System.Data.DataColumn("direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndireccion);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
            }

            public DOCUMENTOSADJUNTOSRow NewDOCUMENTOSADJUNTOSRow() {
                return ((DOCUMENTOSADJUNTOSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DOCUMENTOSADJUNTOSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DOCUMENTOSADJUNTOSRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DOCUMENTOSADJUNTOSRowChanged != null)) {
                    this.DOCUMENTOSADJUNTOSRowChanged(this, new DOCUMENTOSADJUNTOSRowChangeEvent(((DOCUMENTOSADJUNTOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DOCUMENTOSADJUNTOSRowChanging != null)) {
                    this.DOCUMENTOSADJUNTOSRowChanging(this, new DOCUMENTOSADJUNTOSRowChangeEvent(((DOCUMENTOSADJUNTOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DOCUMENTOSADJUNTOSRowDeleted != null)) {
                    this.DOCUMENTOSADJUNTOSRowDeleted(this, new DOCUMENTOSADJUNTOSRowChangeEvent(((DOCUMENTOSADJUNTOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DOCUMENTOSADJUNTOSRowDeleting != null)) {
                    this.DOCUMENTOSADJUNTOSRowDeleting(this, new DOCUMENTOSADJUNTOSRowChangeEvent(((DOCUMENTOSADJUNTOSRow)(e.Row)), e.Action));
                }
            }

            public void RemoveDOCUMENTOSADJUNTOSRow(DOCUMENTOSADJUNTOSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class DOCUMENTOSADJUNTOSRow : global::System.Data.DataRow {

            private DOCUMENTOSADJUNTOSDataTable tableDOCUMENTOSADJUNTOS;

            internal DOCUMENTOSADJUNTOSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDOCUMENTOSADJUNTOS = ((DOCUMENTOSADJUNTOSDataTable)(this.Table));
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableDOCUMENTOSADJUNTOS.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'DOCUMENTOSADJUNTOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCUMENTOSADJUNTOS.id_elementoColumn] = value;
                }
            }

            public string direccion {
                get {
                    if (this.IsdireccionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableDOCUMENTOSADJUNTOS.direccionColumn]));
                    }
                }
                set {
                    this[this.tableDOCUMENTOSADJUNTOS.direccionColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableDOCUMENTOSADJUNTOS.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'DOCUMENTOSADJUNTOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCUMENTOSADJUNTOS.idColumn] = value;
                }
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableDOCUMENTOSADJUNTOS.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdireccionNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.direccionColumn);
            }

            public void SetdireccionNull() {
                this[this.tableDOCUMENTOSADJUNTOS.direccionColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.idColumn);
            }

            public void SetidNull() {
                this[this.tableDOCUMENTOSADJUNTOS.idColumn] = global::System.Convert.DBNull;
            }

        }

        public class DOCUMENTOSADJUNTOSRowChangeEvent : global::System.EventArgs {

            private DOCUMENTOSADJUNTOSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public DOCUMENTOSADJUNTOSRowChangeEvent(DOCUMENTOSADJUNTOSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DOCUMENTOSADJUNTOSRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class UNIDADUSUARIODataTable : global::System.Data.TypedTableBase<UNIDADUSUARIORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            public event UNIDADUSUARIORowChangeEventHandler UNIDADUSUARIORowChanging;
            public event UNIDADUSUARIORowChangeEventHandler UNIDADUSUARIORowChanged;
            public event UNIDADUSUARIORowChangeEventHandler UNIDADUSUARIORowDeleting;
            public event UNIDADUSUARIORowChangeEventHandler UNIDADUSUARIORowDeleted;

            public UNIDADUSUARIODataTable() {
                this.TableName = "UNIDADUSUARIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal UNIDADUSUARIODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UNIDADUSUARIORow this[int index] {
                get {
                    return ((UNIDADUSUARIORow)(this.Rows[index]));
                }
            }

            public void AddUNIDADUSUARIORow(UNIDADUSUARIORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                UNIDADUSUARIODataTable cln = ((UNIDADUSUARIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UNIDADUSUARIODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
            }

            public UNIDADUSUARIORow NewUNIDADUSUARIORow() {
                return ((UNIDADUSUARIORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UNIDADUSUARIORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UNIDADUSUARIORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UNIDADUSUARIORowChanged != null)) {
                    this.UNIDADUSUARIORowChanged(this, new UNIDADUSUARIORowChangeEvent(((UNIDADUSUARIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UNIDADUSUARIORowChanging != null)) {
                    this.UNIDADUSUARIORowChanging(this, new UNIDADUSUARIORowChangeEvent(((UNIDADUSUARIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UNIDADUSUARIORowDeleted != null)) {
                    this.UNIDADUSUARIORowDeleted(this, new UNIDADUSUARIORowChangeEvent(((UNIDADUSUARIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UNIDADUSUARIORowDeleting != null)) {
                    this.UNIDADUSUARIORowDeleting(this, new UNIDADUSUARIORowChangeEvent(((UNIDADUSUARIORow)(e.Row)), e.Action));
                }
            }

            public void RemoveUNIDADUSUARIORow(UNIDADUSUARIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class UNIDADUSUARIORow : global::System.Data.DataRow {

            private UNIDADUSUARIODataTable tableUNIDADUSUARIO;

            internal UNIDADUSUARIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUNIDADUSUARIO = ((UNIDADUSUARIODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableUNIDADUSUARIO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'UNIDADUSUARIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUNIDADUSUARIO.idColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableUNIDADUSUARIO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableUNIDADUSUARIO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableUNIDADUSUARIO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableUNIDADUSUARIO.descripcionColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableUNIDADUSUARIO.idColumn);
            }

            public void SetidNull() {
                this[this.tableUNIDADUSUARIO.idColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableUNIDADUSUARIO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableUNIDADUSUARIO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableUNIDADUSUARIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableUNIDADUSUARIO.descripcionColumn] = global::System.Convert.DBNull;
            }

        }

        public class UNIDADUSUARIORowChangeEvent : global::System.EventArgs {

            private UNIDADUSUARIORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public UNIDADUSUARIORowChangeEvent(UNIDADUSUARIORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UNIDADUSUARIORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENERGIADataTable : global::System.Data.TypedTableBase<ENERGIARow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_energia;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnidu_cantidad_divisor;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            private global::System.Data.DataColumn columnpor_acv;
            private global::System.Data.DataColumn columnexterno;
            public event ENERGIARowChangeEventHandler ENERGIARowChanging;
            public event ENERGIARowChangeEventHandler ENERGIARowChanged;
            public event ENERGIARowChangeEventHandler ENERGIARowDeleting;
            public event ENERGIARowChangeEventHandler ENERGIARowDeleted;

            public ENERGIADataTable() {
                this.TableName = "ENERGIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENERGIADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_energiaColumn {
                get {
                    return this.columnid_energia;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_divisorColumn {
                get {
                    return this.columnidu_cantidad_divisor;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            public global::System.Data.DataColumn por_acvColumn {
                get {
                    return this.columnpor_acv;
                }
            }

            public global::System.Data.DataColumn externoColumn {
                get {
                    return this.columnexterno;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENERGIARow this[int index] {
                get {
                    return ((ENERGIARow)(this.Rows[index]));
                }
            }

            public void AddENERGIARow(ENERGIARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ENERGIADataTable cln = ((ENERGIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENERGIADataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_energia = base.Columns["id_energia"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad_divisor = base.Columns["idu_cantidad_divisor"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
                this.columnpor_acv = base.Columns["por_acv"];
                this.columnexterno = base.Columns["externo"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_energia = new global::System.Data.DataColumn("id_energia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_energia);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnidu_cantidad_divisor = new global::System.Data.DataColumn("idu_cantidad_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_divisor);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
                this.columnpor_acv = new global::System.Data.DataColumn("por_acv", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpor_acv);
                this.columnexterno = new global::System.Data.DataColumn("externo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexterno);
            }

            public ENERGIARow NewENERGIARow() {
                return ((ENERGIARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENERGIARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENERGIARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENERGIARowChanged != null)) {
                    this.ENERGIARowChanged(this, new ENERGIARowChangeEvent(((ENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENERGIARowChanging != null)) {
                    this.ENERGIARowChanging(this, new ENERGIARowChangeEvent(((ENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENERGIARowDeleted != null)) {
                    this.ENERGIARowDeleted(this, new ENERGIARowChangeEvent(((ENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENERGIARowDeleting != null)) {
                    this.ENERGIARowDeleting(this, new ENERGIARowChangeEvent(((ENERGIARow)(e.Row)), e.Action));
                }
            }

            public void RemoveENERGIARow(ENERGIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENERGIARow : global::System.Data.DataRow {

            private ENERGIADataTable tableENERGIA;

            internal ENERGIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENERGIA = ((ENERGIADataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idt_cantidadColumn] = value;
                }
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idt_duracionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idt_costeColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idt_asignacionColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.id_elementoColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENERGIA.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENERGIA.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENERGIA.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableENERGIA.descripcionColumn] = value;
                }
            }

            public int id_energia {
                get {
                    try {
                        return ((int)(this[this.tableENERGIA.id_energiaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_energia\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.id_energiaColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableENERGIA.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableENERGIA.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableENERGIA.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idu_cantidadColumn] = value;
                }
            }

            public short idu_cantidad_divisor {
                get {
                    try {
                        return ((short)(this[this.tableENERGIA.idu_cantidad_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_divisor\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idu_cantidad_divisorColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableENERGIA.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableENERGIA.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableENERGIA.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableENERGIA.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableENERGIA.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableENERGIA.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableENERGIA.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableENERGIA.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.calidadColumn] = value;
                }
            }

            public bool por_acv {
                get {
                    try {
                        return ((bool)(this[this.tableENERGIA.por_acvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'por_acv\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.por_acvColumn] = value;
                }
            }

            public bool externo {
                get {
                    try {
                        return ((bool)(this[this.tableENERGIA.externoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'externo\' in table \'ENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENERGIA.externoColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableENERGIA.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableENERGIA.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableENERGIA.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableENERGIA.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableENERGIA.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableENERGIA.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableENERGIA.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableENERGIA.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableENERGIA.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableENERGIA.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableENERGIA.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableENERGIA.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableENERGIA.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENERGIA.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableENERGIA.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableENERGIA.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_energiaNull() {
                return this.IsNull(this.tableENERGIA.id_energiaColumn);
            }

            public void Setid_energiaNull() {
                this[this.tableENERGIA.id_energiaColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableENERGIA.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableENERGIA.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableENERGIA.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableENERGIA.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableENERGIA.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableENERGIA.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_divisorNull() {
                return this.IsNull(this.tableENERGIA.idu_cantidad_divisorColumn);
            }

            public void Setidu_cantidad_divisorNull() {
                this[this.tableENERGIA.idu_cantidad_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableENERGIA.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableENERGIA.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableENERGIA.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableENERGIA.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableENERGIA.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableENERGIA.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableENERGIA.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableENERGIA.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableENERGIA.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableENERGIA.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableENERGIA.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableENERGIA.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableENERGIA.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableENERGIA.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableENERGIA.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableENERGIA.calidadColumn] = global::System.Convert.DBNull;
            }

            public bool Ispor_acvNull() {
                return this.IsNull(this.tableENERGIA.por_acvColumn);
            }

            public void Setpor_acvNull() {
                this[this.tableENERGIA.por_acvColumn] = global::System.Convert.DBNull;
            }

            public bool IsexternoNull() {
                return this.IsNull(this.tableENERGIA.externoColumn);
            }

            public void SetexternoNull() {
                this[this.tableENERGIA.externoColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENERGIARowChangeEvent : global::System.EventArgs {

            private ENERGIARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENERGIARowChangeEvent(ENERGIARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENERGIARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class USOTERRENODataTable : global::System.Data.TypedTableBase<USOTERRENORow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_usoterreno;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event USOTERRENORowChangeEventHandler USOTERRENORowChanging;
            public event USOTERRENORowChangeEventHandler USOTERRENORowChanged;
            public event USOTERRENORowChangeEventHandler USOTERRENORowDeleting;
            public event USOTERRENORowChangeEventHandler USOTERRENORowDeleted;

            public USOTERRENODataTable() {
                this.TableName = "USOTERRENO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal USOTERRENODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_usoterrenoColumn {
                get {
                    return this.columnid_usoterreno;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public USOTERRENORow this[int index] {
                get {
                    return ((USOTERRENORow)(this.Rows[index]));
                }
            }

            public void AddUSOTERRENORow(USOTERRENORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                USOTERRENODataTable cln = ((USOTERRENODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new USOTERRENODataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_usoterreno = base.Columns["id_usoterreno"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_usoterreno = new global::System.Data.DataColumn("id_usoterreno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_usoterreno);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public USOTERRENORow NewUSOTERRENORow() {
                return ((USOTERRENORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new USOTERRENORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(USOTERRENORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.USOTERRENORowChanged != null)) {
                    this.USOTERRENORowChanged(this, new USOTERRENORowChangeEvent(((USOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.USOTERRENORowChanging != null)) {
                    this.USOTERRENORowChanging(this, new USOTERRENORowChangeEvent(((USOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.USOTERRENORowDeleted != null)) {
                    this.USOTERRENORowDeleted(this, new USOTERRENORowChangeEvent(((USOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.USOTERRENORowDeleting != null)) {
                    this.USOTERRENORowDeleting(this, new USOTERRENORowChangeEvent(((USOTERRENORow)(e.Row)), e.Action));
                }
            }

            public void RemoveUSOTERRENORow(USOTERRENORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class USOTERRENORow : global::System.Data.DataRow {

            private USOTERRENODataTable tableUSOTERRENO;

            internal USOTERRENORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUSOTERRENO = ((USOTERRENODataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idt_cantidadColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idt_costeColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idt_asignacionColumn] = value;
                }
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idt_duracionColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.id_elementoColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableUSOTERRENO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableUSOTERRENO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableUSOTERRENO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableUSOTERRENO.descripcionColumn] = value;
                }
            }

            public int id_usoterreno {
                get {
                    try {
                        return ((int)(this[this.tableUSOTERRENO.id_usoterrenoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_usoterreno\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.id_usoterrenoColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableUSOTERRENO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableUSOTERRENO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableUSOTERRENO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idu_cantidadColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableUSOTERRENO.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableUSOTERRENO.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableUSOTERRENO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableUSOTERRENO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableUSOTERRENO.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableUSOTERRENO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableUSOTERRENO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableUSOTERRENO.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'USOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUSOTERRENO.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableUSOTERRENO.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableUSOTERRENO.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableUSOTERRENO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableUSOTERRENO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableUSOTERRENO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableUSOTERRENO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableUSOTERRENO.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableUSOTERRENO.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableUSOTERRENO.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableUSOTERRENO.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableUSOTERRENO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableUSOTERRENO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableUSOTERRENO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableUSOTERRENO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableUSOTERRENO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableUSOTERRENO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_usoterrenoNull() {
                return this.IsNull(this.tableUSOTERRENO.id_usoterrenoColumn);
            }

            public void Setid_usoterrenoNull() {
                this[this.tableUSOTERRENO.id_usoterrenoColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableUSOTERRENO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableUSOTERRENO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableUSOTERRENO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableUSOTERRENO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableUSOTERRENO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableUSOTERRENO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableUSOTERRENO.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableUSOTERRENO.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableUSOTERRENO.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableUSOTERRENO.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableUSOTERRENO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableUSOTERRENO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableUSOTERRENO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableUSOTERRENO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableUSOTERRENO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableUSOTERRENO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableUSOTERRENO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableUSOTERRENO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableUSOTERRENO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableUSOTERRENO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableUSOTERRENO.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableUSOTERRENO.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class USOTERRENORowChangeEvent : global::System.EventArgs {

            private USOTERRENORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public USOTERRENORowChangeEvent(USOTERRENORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public USOTERRENORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class SERVICIODataTable : global::System.Data.TypedTableBase<SERVICIORow> {

            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            public event SERVICIORowChangeEventHandler SERVICIORowChanging;
            public event SERVICIORowChangeEventHandler SERVICIORowChanged;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleting;
            public event SERVICIORowChangeEventHandler SERVICIORowDeleted;

            public SERVICIODataTable() {
                this.TableName = "SERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SERVICIODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SERVICIORow this[int index] {
                get {
                    return ((SERVICIORow)(this.Rows[index]));
                }
            }

            public void AddSERVICIORow(SERVICIORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                SERVICIODataTable cln = ((SERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SERVICIODataTable();
            }

            internal void InitVars() {
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
                this.columnduracion = base.Columns["duracion"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
            }

            private void InitClass() {
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
            }

            public SERVICIORow NewSERVICIORow() {
                return ((SERVICIORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SERVICIORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SERVICIORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SERVICIORowChanged != null)) {
                    this.SERVICIORowChanged(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SERVICIORowChanging != null)) {
                    this.SERVICIORowChanging(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SERVICIORowDeleted != null)) {
                    this.SERVICIORowDeleted(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SERVICIORowDeleting != null)) {
                    this.SERVICIORowDeleting(this, new SERVICIORowChangeEvent(((SERVICIORow)(e.Row)), e.Action));
                }
            }

            public void RemoveSERVICIORow(SERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class SERVICIORow : global::System.Data.DataRow {

            private SERVICIODataTable tableSERVICIO;

            internal SERVICIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSERVICIO = ((SERVICIODataTable)(this.Table));
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_duracionColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_asignacionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_costeColumn] = value;
                }
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_cantidadColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.id_elementoColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableSERVICIO.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableSERVICIO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableSERVICIO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableSERVICIO.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.calidadColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.duracionColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSERVICIO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableSERVICIO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSERVICIO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableSERVICIO.descripcionColumn] = value;
                }
            }

            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.id_servicioColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableSERVICIO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableSERVICIO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_cantidadColumn] = value;
                }
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableSERVICIO.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableSERVICIO.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableSERVICIO.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableSERVICIO.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableSERVICIO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableSERVICIO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableSERVICIO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableSERVICIO.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableSERVICIO.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableSERVICIO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableSERVICIO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableSERVICIO.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableSERVICIO.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableSERVICIO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableSERVICIO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableSERVICIO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableSERVICIO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableSERVICIO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableSERVICIO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableSERVICIO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableSERVICIO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableSERVICIO.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableSERVICIO.calidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableSERVICIO.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableSERVICIO.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableSERVICIO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableSERVICIO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableSERVICIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableSERVICIO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tableSERVICIO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tableSERVICIO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableSERVICIO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableSERVICIO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableSERVICIO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableSERVICIO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableSERVICIO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableSERVICIO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class SERVICIORowChangeEvent : global::System.EventArgs {

            private SERVICIORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public SERVICIORowChangeEvent(SERVICIORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SERVICIORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class VERSIONDataTable : global::System.Data.TypedTableBase<VERSIONRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnhcarbono;
            public event VERSIONRowChangeEventHandler VERSIONRowChanging;
            public event VERSIONRowChangeEventHandler VERSIONRowChanged;
            public event VERSIONRowChangeEventHandler VERSIONRowDeleting;
            public event VERSIONRowChangeEventHandler VERSIONRowDeleted;

            public VERSIONDataTable() {
                this.TableName = "VERSION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VERSIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn hcarbonoColumn {
                get {
                    return this.columnhcarbono;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public VERSIONRow this[int index] {
                get {
                    return ((VERSIONRow)(this.Rows[index]));
                }
            }

            public void AddVERSIONRow(VERSIONRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                VERSIONDataTable cln = ((VERSIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new VERSIONDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnhcarbono = base.Columns["hcarbono"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnhcarbono = new global::System.Data.DataColumn("hcarbono", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnhcarbono);
            }

            public VERSIONRow NewVERSIONRow() {
                return ((VERSIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VERSIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(VERSIONRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VERSIONRowChanged != null)) {
                    this.VERSIONRowChanged(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VERSIONRowChanging != null)) {
                    this.VERSIONRowChanging(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VERSIONRowDeleted != null)) {
                    this.VERSIONRowDeleted(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VERSIONRowDeleting != null)) {
                    this.VERSIONRowDeleting(this, new VERSIONRowChangeEvent(((VERSIONRow)(e.Row)), e.Action));
                }
            }

            public void RemoveVERSIONRow(VERSIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class VERSIONRow : global::System.Data.DataRow {

            private VERSIONDataTable tableVERSION;

            internal VERSIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVERSION = ((VERSIONDataTable)(this.Table));
            }

            public string id {
                get {
                    if (this.IsidNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableVERSION.idColumn]));
                    }
                }
                set {
                    this[this.tableVERSION.idColumn] = value;
                }
            }

            public bool hcarbono {
                get {
                    try {
                        return ((bool)(this[this.tableVERSION.hcarbonoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'hcarbono\' in table \'VERSION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVERSION.hcarbonoColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableVERSION.idColumn);
            }

            public void SetidNull() {
                this[this.tableVERSION.idColumn] = global::System.Convert.DBNull;
            }

            public bool IshcarbonoNull() {
                return this.IsNull(this.tableVERSION.hcarbonoColumn);
            }

            public void SethcarbonoNull() {
                this[this.tableVERSION.hcarbonoColumn] = global::System.Convert.DBNull;
            }

        }

        public class VERSIONRowChangeEvent : global::System.EventArgs {

            private VERSIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public VERSIONRowChangeEvent(VERSIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VERSIONRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ELEMENTODataTable : global::System.Data.TypedTableBase<ELEMENTORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columncolor;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnnotas;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columnrepeticiones;
            public event ELEMENTORowChangeEventHandler ELEMENTORowChanging;
            public event ELEMENTORowChangeEventHandler ELEMENTORowChanged;
            public event ELEMENTORowChangeEventHandler ELEMENTORowDeleting;
            public event ELEMENTORowChangeEventHandler ELEMENTORowDeleted;

            public ELEMENTODataTable() {
                this.TableName = "ELEMENTO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ELEMENTODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn xColumn {
                get {
                    return this.columnx;
                }
            }

            public global::System.Data.DataColumn yColumn {
                get {
                    return this.columny;
                }
            }

            public global::System.Data.DataColumn colorColumn {
                get {
                    return this.columncolor;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn notasColumn {
                get {
                    return this.columnnotas;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ELEMENTORow this[int index] {
                get {
                    return ((ELEMENTORow)(this.Rows[index]));
                }
            }

            public void AddELEMENTORow(ELEMENTORow row) {
                this.Rows.Add(row);
            }

            public ELEMENTORow FindByid(int id) {
                return ((ELEMENTORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                ELEMENTODataTable cln = ((ELEMENTODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ELEMENTODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columntipo = base.Columns["tipo"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columncolor = base.Columns["color"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnnotas = base.Columns["notas"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnx = new global::System.Data.DataColumn("x", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columncolor = new global::System.Data.DataColumn("color", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncolor);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnnotas = new global::System.Data.DataColumn("notas", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnotas);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public ELEMENTORow NewELEMENTORow() {
                return ((ELEMENTORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ELEMENTORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ELEMENTORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ELEMENTORowChanged != null)) {
                    this.ELEMENTORowChanged(this, new ELEMENTORowChangeEvent(((ELEMENTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ELEMENTORowChanging != null)) {
                    this.ELEMENTORowChanging(this, new ELEMENTORowChangeEvent(((ELEMENTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ELEMENTORowDeleted != null)) {
                    this.ELEMENTORowDeleted(this, new ELEMENTORowChangeEvent(((ELEMENTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ELEMENTORowDeleting != null)) {
                    this.ELEMENTORowDeleting(this, new ELEMENTORowChangeEvent(((ELEMENTORow)(e.Row)), e.Action));
                }
            }

            public void RemoveELEMENTORow(ELEMENTORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ELEMENTORow : global::System.Data.DataRow {

            private ELEMENTODataTable tableELEMENTO;

            internal ELEMENTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableELEMENTO = ((ELEMENTODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableELEMENTO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.idColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableELEMENTO.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.idt_asignacionColumn] = value;
                }
            }

            public int idt_repeticiones {
                get {
                    try {
                        return ((int)(this[this.tableELEMENTO.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.idt_repeticionesColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableELEMENTO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.id_etapaColumn] = value;
                }
            }

            public byte tipo {
                get {
                    try {
                        return ((byte)(this[this.tableELEMENTO.tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'tipo\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.tipoColumn] = value;
                }
            }

            public double x {
                get {
                    try {
                        return ((double)(this[this.tableELEMENTO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.xColumn] = value;
                }
            }

            public double y {
                get {
                    try {
                        return ((double)(this[this.tableELEMENTO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.yColumn] = value;
                }
            }

            public uint color {
                get {
                    try {
                        return ((uint)(this[this.tableELEMENTO.colorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'color\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.colorColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableELEMENTO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableELEMENTO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableELEMENTO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableELEMENTO.descripcionColumn] = value;
                }
            }

            public string notas {
                get {
                    if (this.IsnotasNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableELEMENTO.notasColumn]));
                    }
                }
                set {
                    this[this.tableELEMENTO.notasColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableELEMENTO.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.asignacionColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableELEMENTO.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableELEMENTO.repeticionesColumn] = value;
                }
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableELEMENTO.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableELEMENTO.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableELEMENTO.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableELEMENTO.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableELEMENTO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableELEMENTO.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IstipoNull() {
                return this.IsNull(this.tableELEMENTO.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableELEMENTO.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableELEMENTO.xColumn);
            }

            public void SetxNull() {
                this[this.tableELEMENTO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableELEMENTO.yColumn);
            }

            public void SetyNull() {
                this[this.tableELEMENTO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IscolorNull() {
                return this.IsNull(this.tableELEMENTO.colorColumn);
            }

            public void SetcolorNull() {
                this[this.tableELEMENTO.colorColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableELEMENTO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableELEMENTO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableELEMENTO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableELEMENTO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsnotasNull() {
                return this.IsNull(this.tableELEMENTO.notasColumn);
            }

            public void SetnotasNull() {
                this[this.tableELEMENTO.notasColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableELEMENTO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableELEMENTO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableELEMENTO.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableELEMENTO.repeticionesColumn] = global::System.Convert.DBNull;
            }

        }

        public class ELEMENTORowChangeEvent : global::System.EventArgs {

            private ELEMENTORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ELEMENTORowChangeEvent(ELEMENTORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ELEMENTORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENTORNODataTable : global::System.Data.TypedTableBase<ENTORNORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnversion;
            private global::System.Data.DataColumn columnfecha;
            private global::System.Data.DataColumn columnautor;
            private global::System.Data.DataColumn columnubicacion;
            private global::System.Data.DataColumn columnperiodo;
            private global::System.Data.DataColumn columnidu_periodo;
            private global::System.Data.DataColumn columnproductoservicio;
            private global::System.Data.DataColumn columnunidad_funcional;
            private global::System.Data.DataColumn columnid_hcarbono;
            private global::System.Data.DataColumn columnid_hambiental;
            private global::System.Data.DataColumn columnid_hagua;
            public event ENTORNORowChangeEventHandler ENTORNORowChanging;
            public event ENTORNORowChangeEventHandler ENTORNORowChanged;
            public event ENTORNORowChangeEventHandler ENTORNORowDeleting;
            public event ENTORNORowChangeEventHandler ENTORNORowDeleted;

            public ENTORNODataTable() {
                this.TableName = "ENTORNO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn versionColumn {
                get {
                    return this.columnversion;
                }
            }

            public global::System.Data.DataColumn fechaColumn {
                get {
                    return this.columnfecha;
                }
            }

            public global::System.Data.DataColumn autorColumn {
                get {
                    return this.columnautor;
                }
            }

            public global::System.Data.DataColumn ubicacionColumn {
                get {
                    return this.columnubicacion;
                }
            }

            public global::System.Data.DataColumn periodoColumn {
                get {
                    return this.columnperiodo;
                }
            }

            public global::System.Data.DataColumn idu_periodoColumn {
                get {
                    return this.columnidu_periodo;
                }
            }

            public global::System.Data.DataColumn productoservicioColumn {
                get {
                    return this.columnproductoservicio;
                }
            }

            public global::System.Data.DataColumn unidad_funcionalColumn {
                get {
                    return this.columnunidad_funcional;
                }
            }

            public global::System.Data.DataColumn id_hcarbonoColumn {
                get {
                    return this.columnid_hcarbono;
                }
            }

            public global::System.Data.DataColumn id_hambientalColumn {
                get {
                    return this.columnid_hambiental;
                }
            }

            public global::System.Data.DataColumn id_haguaColumn {
                get {
                    return this.columnid_hagua;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENTORNORow this[int index] {
                get {
                    return ((ENTORNORow)(this.Rows[index]));
                }
            }

            public void AddENTORNORow(ENTORNORow row) {
                this.Rows.Add(row);
            }

            public ENTORNORow FindByid(int id) {
                return ((ENTORNORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNODataTable cln = ((ENTORNODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnversion = base.Columns["version"];
                this.columnfecha = base.Columns["fecha"];
                this.columnautor = base.Columns["autor"];
                this.columnubicacion = base.Columns["ubicacion"];
                this.columnperiodo = base.Columns["periodo"];
                this.columnidu_periodo = base.Columns["idu_periodo"];
                this.columnproductoservicio = base.Columns["productoservicio"];
                this.columnunidad_funcional = base.Columns["unidad_funcional"];
                this.columnid_hcarbono = base.Columns["id_hcarbono"];
                this.columnid_hambiental = base.Columns["id_hambiental"];
                this.columnid_hagua = base.Columns["id_hagua"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnversion = new global::System.Data.DataColumn("version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnversion);
                this.columnfecha = new global::System.Data.DataColumn("fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfecha);
                this.columnautor = new global::System.Data.DataColumn("autor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautor);
                this.columnubicacion = new global::System.Data.DataColumn("ubicacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnubicacion);
                this.columnperiodo = new global::System.Data.DataColumn("periodo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnperiodo);
                this.columnidu_periodo = new global::System.Data.DataColumn("idu_periodo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_periodo);
                this.columnproductoservicio = new global::System.Data.DataColumn("productoservicio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnproductoservicio);
                this.columnunidad_funcional = new global::System.Data.DataColumn("unidad_funcional", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_funcional);
                this.columnid_hcarbono = new global::System.Data.DataColumn("id_hcarbono", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_hcarbono);
                this.columnid_hambiental = new global::System.Data.DataColumn("id_hambiental", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_hambiental);
                this.columnid_hagua = new global::System.Data.DataColumn("id_hagua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_hagua);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public ENTORNORow NewENTORNORow() {
                return ((ENTORNORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNORowChanged != null)) {
                    this.ENTORNORowChanged(this, new ENTORNORowChangeEvent(((ENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNORowChanging != null)) {
                    this.ENTORNORowChanging(this, new ENTORNORowChangeEvent(((ENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNORowDeleted != null)) {
                    this.ENTORNORowDeleted(this, new ENTORNORowChangeEvent(((ENTORNORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNORowDeleting != null)) {
                    this.ENTORNORowDeleting(this, new ENTORNORowChangeEvent(((ENTORNORow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNORow(ENTORNORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNORow : global::System.Data.DataRow {

            private ENTORNODataTable tableENTORNO;

            internal ENTORNORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO = ((ENTORNODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idColumn] = value;
                }
            }

            public int version {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.versionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'version\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.versionColumn] = value;
                }
            }

            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableENTORNO.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.fechaColumn] = value;
                }
            }

            public string autor {
                get {
                    if (this.IsautorNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.autorColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.autorColumn] = value;
                }
            }

            public string ubicacion {
                get {
                    if (this.IsubicacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.ubicacionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.ubicacionColumn] = value;
                }
            }

            public double periodo {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO.periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'periodo\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.periodoColumn] = value;
                }
            }

            public short idu_periodo {
                get {
                    try {
                        return ((short)(this[this.tableENTORNO.idu_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_periodo\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_periodoColumn] = value;
                }
            }

            public string productoservicio {
                get {
                    if (this.IsproductoservicioNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.productoservicioColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.productoservicioColumn] = value;
                }
            }

            public string unidad_funcional {
                get {
                    if (this.Isunidad_funcionalNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.unidad_funcionalColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.unidad_funcionalColumn] = value;
                }
            }

            public int id_hcarbono {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_hcarbonoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_hcarbono\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_hcarbonoColumn] = value;
                }
            }

            public int id_hambiental {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_hambientalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_hambiental\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_hambientalColumn] = value;
                }
            }

            public int id_hagua {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_haguaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_hagua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_haguaColumn] = value;
                }
            }

            public bool IsversionNull() {
                return this.IsNull(this.tableENTORNO.versionColumn);
            }

            public void SetversionNull() {
                this[this.tableENTORNO.versionColumn] = global::System.Convert.DBNull;
            }

            public bool IsfechaNull() {
                return this.IsNull(this.tableENTORNO.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableENTORNO.fechaColumn] = global::System.Convert.DBNull;
            }

            public bool IsautorNull() {
                return this.IsNull(this.tableENTORNO.autorColumn);
            }

            public void SetautorNull() {
                this[this.tableENTORNO.autorColumn] = global::System.Convert.DBNull;
            }

            public bool IsubicacionNull() {
                return this.IsNull(this.tableENTORNO.ubicacionColumn);
            }

            public void SetubicacionNull() {
                this[this.tableENTORNO.ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsperiodoNull() {
                return this.IsNull(this.tableENTORNO.periodoColumn);
            }

            public void SetperiodoNull() {
                this[this.tableENTORNO.periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_periodoNull() {
                return this.IsNull(this.tableENTORNO.idu_periodoColumn);
            }

            public void Setidu_periodoNull() {
                this[this.tableENTORNO.idu_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool IsproductoservicioNull() {
                return this.IsNull(this.tableENTORNO.productoservicioColumn);
            }

            public void SetproductoservicioNull() {
                this[this.tableENTORNO.productoservicioColumn] = global::System.Convert.DBNull;
            }

            public bool Isunidad_funcionalNull() {
                return this.IsNull(this.tableENTORNO.unidad_funcionalColumn);
            }

            public void Setunidad_funcionalNull() {
                this[this.tableENTORNO.unidad_funcionalColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_hcarbonoNull() {
                return this.IsNull(this.tableENTORNO.id_hcarbonoColumn);
            }

            public void Setid_hcarbonoNull() {
                this[this.tableENTORNO.id_hcarbonoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_hambientalNull() {
                return this.IsNull(this.tableENTORNO.id_hambientalColumn);
            }

            public void Setid_hambientalNull() {
                this[this.tableENTORNO.id_hambientalColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_haguaNull() {
                return this.IsNull(this.tableENTORNO.id_haguaColumn);
            }

            public void Setid_haguaNull() {
                this[this.tableENTORNO.id_haguaColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNORowChangeEvent : global::System.EventArgs {

            private ENTORNORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNORowChangeEvent(ENTORNORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ALMACENDataTable : global::System.Data.TypedTableBase<ALMACENRow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_almacen;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event ALMACENRowChangeEventHandler ALMACENRowChanging;
            public event ALMACENRowChangeEventHandler ALMACENRowChanged;
            public event ALMACENRowChangeEventHandler ALMACENRowDeleting;
            public event ALMACENRowChangeEventHandler ALMACENRowDeleted;

            public ALMACENDataTable() {
                this.TableName = "ALMACEN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ALMACENDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_almacenColumn {
                get {
                    return this.columnid_almacen;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ALMACENRow this[int index] {
                get {
                    return ((ALMACENRow)(this.Rows[index]));
                }
            }

            public void AddALMACENRow(ALMACENRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ALMACENDataTable cln = ((ALMACENDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ALMACENDataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_almacen = base.Columns["id_almacen"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_almacen = new global::System.Data.DataColumn("id_almacen", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_almacen);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public ALMACENRow NewALMACENRow() {
                return ((ALMACENRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ALMACENRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ALMACENRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ALMACENRowChanged != null)) {
                    this.ALMACENRowChanged(this, new ALMACENRowChangeEvent(((ALMACENRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ALMACENRowChanging != null)) {
                    this.ALMACENRowChanging(this, new ALMACENRowChangeEvent(((ALMACENRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ALMACENRowDeleted != null)) {
                    this.ALMACENRowDeleted(this, new ALMACENRowChangeEvent(((ALMACENRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ALMACENRowDeleting != null)) {
                    this.ALMACENRowDeleting(this, new ALMACENRowChangeEvent(((ALMACENRow)(e.Row)), e.Action));
                }
            }

            public void RemoveALMACENRow(ALMACENRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ALMACENRow : global::System.Data.DataRow {

            private ALMACENDataTable tableALMACEN;

            internal ALMACENRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableALMACEN = ((ALMACENDataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idt_cantidadColumn] = value;
                }
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idt_duracionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idt_asignacionColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idt_costeColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.id_elementoColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableALMACEN.nombreColumn]));
                    }
                }
                set {
                    this[this.tableALMACEN.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableALMACEN.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableALMACEN.descripcionColumn] = value;
                }
            }

            public int id_almacen {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN.id_almacenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_almacen\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.id_almacenColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableALMACEN.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableALMACEN.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableALMACEN.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idu_cantidadColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableALMACEN.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableALMACEN.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableALMACEN.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableALMACEN.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableALMACEN.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableALMACEN.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableALMACEN.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableALMACEN.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'ALMACEN\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableALMACEN.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableALMACEN.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableALMACEN.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableALMACEN.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableALMACEN.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableALMACEN.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableALMACEN.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableALMACEN.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableALMACEN.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableALMACEN.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableALMACEN.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableALMACEN.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableALMACEN.idColumn);
            }

            public void SetidNull() {
                this[this.tableALMACEN.idColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableALMACEN.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableALMACEN.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableALMACEN.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableALMACEN.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_almacenNull() {
                return this.IsNull(this.tableALMACEN.id_almacenColumn);
            }

            public void Setid_almacenNull() {
                this[this.tableALMACEN.id_almacenColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableALMACEN.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableALMACEN.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableALMACEN.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableALMACEN.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableALMACEN.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableALMACEN.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableALMACEN.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableALMACEN.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableALMACEN.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableALMACEN.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableALMACEN.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableALMACEN.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableALMACEN.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableALMACEN.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableALMACEN.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableALMACEN.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableALMACEN.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableALMACEN.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableALMACEN.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableALMACEN.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableALMACEN.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableALMACEN.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class ALMACENRowChangeEvent : global::System.EventArgs {

            private ALMACENRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ALMACENRowChangeEvent(ALMACENRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ALMACENRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class COMBUSTIBLE_CLIMADataTable : global::System.Data.TypedTableBase<COMBUSTIBLE_CLIMARow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columncombustion_metano;
            public event COMBUSTIBLE_CLIMARowChangeEventHandler COMBUSTIBLE_CLIMARowChanging;
            public event COMBUSTIBLE_CLIMARowChangeEventHandler COMBUSTIBLE_CLIMARowChanged;
            public event COMBUSTIBLE_CLIMARowChangeEventHandler COMBUSTIBLE_CLIMARowDeleting;
            public event COMBUSTIBLE_CLIMARowChangeEventHandler COMBUSTIBLE_CLIMARowDeleted;

            public COMBUSTIBLE_CLIMADataTable() {
                this.TableName = "COMBUSTIBLE_CLIMA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COMBUSTIBLE_CLIMADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn combustion_metanoColumn {
                get {
                    return this.columncombustion_metano;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMBUSTIBLE_CLIMARow this[int index] {
                get {
                    return ((COMBUSTIBLE_CLIMARow)(this.Rows[index]));
                }
            }

            public void AddCOMBUSTIBLE_CLIMARow(COMBUSTIBLE_CLIMARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                COMBUSTIBLE_CLIMADataTable cln = ((COMBUSTIBLE_CLIMADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMBUSTIBLE_CLIMADataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columncombustion_metano = base.Columns["combustion_metano"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncombustion_metano = new global::System.Data.DataColumn("combustion_metano", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncombustion_metano);
            }

            public COMBUSTIBLE_CLIMARow NewCOMBUSTIBLE_CLIMARow() {
                return ((COMBUSTIBLE_CLIMARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMBUSTIBLE_CLIMARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMBUSTIBLE_CLIMARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMBUSTIBLE_CLIMARowChanged != null)) {
                    this.COMBUSTIBLE_CLIMARowChanged(this, new COMBUSTIBLE_CLIMARowChangeEvent(((COMBUSTIBLE_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMBUSTIBLE_CLIMARowChanging != null)) {
                    this.COMBUSTIBLE_CLIMARowChanging(this, new COMBUSTIBLE_CLIMARowChangeEvent(((COMBUSTIBLE_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMBUSTIBLE_CLIMARowDeleted != null)) {
                    this.COMBUSTIBLE_CLIMARowDeleted(this, new COMBUSTIBLE_CLIMARowChangeEvent(((COMBUSTIBLE_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMBUSTIBLE_CLIMARowDeleting != null)) {
                    this.COMBUSTIBLE_CLIMARowDeleting(this, new COMBUSTIBLE_CLIMARowChangeEvent(((COMBUSTIBLE_CLIMARow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOMBUSTIBLE_CLIMARow(COMBUSTIBLE_CLIMARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMBUSTIBLE_CLIMARow : global::System.Data.DataRow {

            private COMBUSTIBLE_CLIMADataTable tableCOMBUSTIBLE_CLIMA;

            internal COMBUSTIBLE_CLIMARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMBUSTIBLE_CLIMA = ((COMBUSTIBLE_CLIMADataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMBUSTIBLE_CLIMA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMBUSTIBLE_CLIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE_CLIMA.idColumn] = value;
                }
            }

            public bool combustion_metano {
                get {
                    try {
                        return ((bool)(this[this.tableCOMBUSTIBLE_CLIMA.combustion_metanoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_metano\' in table \'COMBUSTIBLE_CLIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMBUSTIBLE_CLIMA.combustion_metanoColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableCOMBUSTIBLE_CLIMA.idColumn);
            }

            public void SetidNull() {
                this[this.tableCOMBUSTIBLE_CLIMA.idColumn] = global::System.Convert.DBNull;
            }

            public bool Iscombustion_metanoNull() {
                return this.IsNull(this.tableCOMBUSTIBLE_CLIMA.combustion_metanoColumn);
            }

            public void Setcombustion_metanoNull() {
                this[this.tableCOMBUSTIBLE_CLIMA.combustion_metanoColumn] = global::System.Convert.DBNull;
            }

        }

        public class COMBUSTIBLE_CLIMARowChangeEvent : global::System.EventArgs {

            private COMBUSTIBLE_CLIMARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMBUSTIBLE_CLIMARowChangeEvent(COMBUSTIBLE_CLIMARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMBUSTIBLE_CLIMARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class RESIDUODataTable : global::System.Data.TypedTableBase<RESIDUORow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_residuo;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            public event RESIDUORowChangeEventHandler RESIDUORowChanging;
            public event RESIDUORowChangeEventHandler RESIDUORowChanged;
            public event RESIDUORowChangeEventHandler RESIDUORowDeleting;
            public event RESIDUORowChangeEventHandler RESIDUORowDeleted;

            public RESIDUODataTable() {
                this.TableName = "RESIDUO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RESIDUODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_residuoColumn {
                get {
                    return this.columnid_residuo;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RESIDUORow this[int index] {
                get {
                    return ((RESIDUORow)(this.Rows[index]));
                }
            }

            public void AddRESIDUORow(RESIDUORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                RESIDUODataTable cln = ((RESIDUODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new RESIDUODataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_residuo = base.Columns["id_residuo"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_residuo = new global::System.Data.DataColumn("id_residuo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_residuo);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public RESIDUORow NewRESIDUORow() {
                return ((RESIDUORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RESIDUORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(RESIDUORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RESIDUORowChanged != null)) {
                    this.RESIDUORowChanged(this, new RESIDUORowChangeEvent(((RESIDUORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RESIDUORowChanging != null)) {
                    this.RESIDUORowChanging(this, new RESIDUORowChangeEvent(((RESIDUORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RESIDUORowDeleted != null)) {
                    this.RESIDUORowDeleted(this, new RESIDUORowChangeEvent(((RESIDUORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RESIDUORowDeleting != null)) {
                    this.RESIDUORowDeleting(this, new RESIDUORowChangeEvent(((RESIDUORow)(e.Row)), e.Action));
                }
            }

            public void RemoveRESIDUORow(RESIDUORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class RESIDUORow : global::System.Data.DataRow {

            private RESIDUODataTable tableRESIDUO;

            internal RESIDUORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRESIDUO = ((RESIDUODataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_cantidadColumn] = value;
                }
            }

            public int idt_duracion {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_duracionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_costeColumn] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_asignacionColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_elementoColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRESIDUO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableRESIDUO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRESIDUO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableRESIDUO.descripcionColumn] = value;
                }
            }

            public int id_residuo {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.id_residuoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_residuo\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_residuoColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableRESIDUO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_cantidadColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_duracionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableRESIDUO.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableRESIDUO.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableRESIDUO.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableRESIDUO.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableRESIDUO.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableRESIDUO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableRESIDUO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableRESIDUO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableRESIDUO.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableRESIDUO.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableRESIDUO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableRESIDUO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableRESIDUO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableRESIDUO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableRESIDUO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableRESIDUO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_residuoNull() {
                return this.IsNull(this.tableRESIDUO.id_residuoColumn);
            }

            public void Setid_residuoNull() {
                this[this.tableRESIDUO.id_residuoColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableRESIDUO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableRESIDUO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableRESIDUO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableRESIDUO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableRESIDUO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableRESIDUO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableRESIDUO.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableRESIDUO.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableRESIDUO.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableRESIDUO.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableRESIDUO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableRESIDUO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableRESIDUO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableRESIDUO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableRESIDUO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableRESIDUO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableRESIDUO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableRESIDUO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableRESIDUO.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableRESIDUO.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class RESIDUORowChangeEvent : global::System.EventArgs {

            private RESIDUORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public RESIDUORowChangeEvent(RESIDUORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RESIDUORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ALMACEN_CLIMADataTable : global::System.Data.TypedTableBase<ALMACEN_CLIMARow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnen_producto;
            public event ALMACEN_CLIMARowChangeEventHandler ALMACEN_CLIMARowChanging;
            public event ALMACEN_CLIMARowChangeEventHandler ALMACEN_CLIMARowChanged;
            public event ALMACEN_CLIMARowChangeEventHandler ALMACEN_CLIMARowDeleting;
            public event ALMACEN_CLIMARowChangeEventHandler ALMACEN_CLIMARowDeleted;

            public ALMACEN_CLIMADataTable() {
                this.TableName = "ALMACEN_CLIMA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ALMACEN_CLIMADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn en_productoColumn {
                get {
                    return this.columnen_producto;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ALMACEN_CLIMARow this[int index] {
                get {
                    return ((ALMACEN_CLIMARow)(this.Rows[index]));
                }
            }

            public void AddALMACEN_CLIMARow(ALMACEN_CLIMARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ALMACEN_CLIMADataTable cln = ((ALMACEN_CLIMADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ALMACEN_CLIMADataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnen_producto = base.Columns["en_producto"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnen_producto = new global::System.Data.DataColumn("en_producto", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnen_producto);
            }

            public ALMACEN_CLIMARow NewALMACEN_CLIMARow() {
                return ((ALMACEN_CLIMARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ALMACEN_CLIMARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ALMACEN_CLIMARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ALMACEN_CLIMARowChanged != null)) {
                    this.ALMACEN_CLIMARowChanged(this, new ALMACEN_CLIMARowChangeEvent(((ALMACEN_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ALMACEN_CLIMARowChanging != null)) {
                    this.ALMACEN_CLIMARowChanging(this, new ALMACEN_CLIMARowChangeEvent(((ALMACEN_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ALMACEN_CLIMARowDeleted != null)) {
                    this.ALMACEN_CLIMARowDeleted(this, new ALMACEN_CLIMARowChangeEvent(((ALMACEN_CLIMARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ALMACEN_CLIMARowDeleting != null)) {
                    this.ALMACEN_CLIMARowDeleting(this, new ALMACEN_CLIMARowChangeEvent(((ALMACEN_CLIMARow)(e.Row)), e.Action));
                }
            }

            public void RemoveALMACEN_CLIMARow(ALMACEN_CLIMARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ALMACEN_CLIMARow : global::System.Data.DataRow {

            private ALMACEN_CLIMADataTable tableALMACEN_CLIMA;

            internal ALMACEN_CLIMARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableALMACEN_CLIMA = ((ALMACEN_CLIMADataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableALMACEN_CLIMA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ALMACEN_CLIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN_CLIMA.idColumn] = value;
                }
            }

            public bool en_producto {
                get {
                    try {
                        return ((bool)(this[this.tableALMACEN_CLIMA.en_productoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'en_producto\' in table \'ALMACEN_CLIMA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableALMACEN_CLIMA.en_productoColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableALMACEN_CLIMA.idColumn);
            }

            public void SetidNull() {
                this[this.tableALMACEN_CLIMA.idColumn] = global::System.Convert.DBNull;
            }

            public bool Isen_productoNull() {
                return this.IsNull(this.tableALMACEN_CLIMA.en_productoColumn);
            }

            public void Seten_productoNull() {
                this[this.tableALMACEN_CLIMA.en_productoColumn] = global::System.Convert.DBNull;
            }

        }

        public class ALMACEN_CLIMARowChangeEvent : global::System.EventArgs {

            private ALMACEN_CLIMARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ALMACEN_CLIMARowChangeEvent(ALMACEN_CLIMARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ALMACEN_CLIMARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class FLUJOELEMENTALDataTable : global::System.Data.TypedTableBase<FLUJOELEMENTALRow> {

            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_flujoelemental;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncalidad;
            private global::System.Data.DataColumn columnid;
            public event FLUJOELEMENTALRowChangeEventHandler FLUJOELEMENTALRowChanging;
            public event FLUJOELEMENTALRowChangeEventHandler FLUJOELEMENTALRowChanged;
            public event FLUJOELEMENTALRowChangeEventHandler FLUJOELEMENTALRowDeleting;
            public event FLUJOELEMENTALRowChangeEventHandler FLUJOELEMENTALRowDeleted;

            public FLUJOELEMENTALDataTable() {
                this.TableName = "FLUJOELEMENTAL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal FLUJOELEMENTALDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_flujoelementalColumn {
                get {
                    return this.columnid_flujoelemental;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FLUJOELEMENTALRow this[int index] {
                get {
                    return ((FLUJOELEMENTALRow)(this.Rows[index]));
                }
            }

            public void AddFLUJOELEMENTALRow(FLUJOELEMENTALRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                FLUJOELEMENTALDataTable cln = ((FLUJOELEMENTALDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FLUJOELEMENTALDataTable();
            }

            internal void InitVars() {
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_flujoelemental = base.Columns["id_flujoelemental"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncalidad = base.Columns["calidad"];
                this.columnid = base.Columns["id"];
            }

            private void InitClass() {
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_flujoelemental = new global::System.Data.DataColumn("id_flujoelemental", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_flujoelemental);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
            }

            public FLUJOELEMENTALRow NewFLUJOELEMENTALRow() {
                return ((FLUJOELEMENTALRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FLUJOELEMENTALRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(FLUJOELEMENTALRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FLUJOELEMENTALRowChanged != null)) {
                    this.FLUJOELEMENTALRowChanged(this, new FLUJOELEMENTALRowChangeEvent(((FLUJOELEMENTALRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FLUJOELEMENTALRowChanging != null)) {
                    this.FLUJOELEMENTALRowChanging(this, new FLUJOELEMENTALRowChangeEvent(((FLUJOELEMENTALRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FLUJOELEMENTALRowDeleted != null)) {
                    this.FLUJOELEMENTALRowDeleted(this, new FLUJOELEMENTALRowChangeEvent(((FLUJOELEMENTALRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FLUJOELEMENTALRowDeleting != null)) {
                    this.FLUJOELEMENTALRowDeleting(this, new FLUJOELEMENTALRowChangeEvent(((FLUJOELEMENTALRow)(e.Row)), e.Action));
                }
            }

            public void RemoveFLUJOELEMENTALRow(FLUJOELEMENTALRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FLUJOELEMENTALRow : global::System.Data.DataRow {

            private FLUJOELEMENTALDataTable tableFLUJOELEMENTAL;

            internal FLUJOELEMENTALRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFLUJOELEMENTAL = ((FLUJOELEMENTALDataTable)(this.Table));
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idt_asignacionColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idt_costeColumn] = value;
                }
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idt_cantidadColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.id_elementoColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFLUJOELEMENTAL.nombreColumn]));
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableFLUJOELEMENTAL.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.descripcionColumn] = value;
                }
            }

            public uint id_flujoelemental {
                get {
                    try {
                        return ((uint)(this[this.tableFLUJOELEMENTAL.id_flujoelementalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_flujoelemental\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.id_flujoelementalColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableFLUJOELEMENTAL.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableFLUJOELEMENTAL.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableFLUJOELEMENTAL.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idu_cantidadColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableFLUJOELEMENTAL.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.cantidad_uaColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableFLUJOELEMENTAL.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idu_cantidad_uaColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableFLUJOELEMENTAL.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.asignacionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableFLUJOELEMENTAL.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.costeColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableFLUJOELEMENTAL.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idu_costeColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableFLUJOELEMENTAL.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.calidadColumn] = value;
                }
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableFLUJOELEMENTAL.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'FLUJOELEMENTAL\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFLUJOELEMENTAL.idColumn] = value;
                }
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableFLUJOELEMENTAL.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableFLUJOELEMENTAL.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableFLUJOELEMENTAL.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableFLUJOELEMENTAL.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableFLUJOELEMENTAL.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableFLUJOELEMENTAL.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_flujoelementalNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.id_flujoelementalColumn);
            }

            public void Setid_flujoelementalNull() {
                this[this.tableFLUJOELEMENTAL.id_flujoelementalColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableFLUJOELEMENTAL.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableFLUJOELEMENTAL.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableFLUJOELEMENTAL.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableFLUJOELEMENTAL.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableFLUJOELEMENTAL.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableFLUJOELEMENTAL.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableFLUJOELEMENTAL.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableFLUJOELEMENTAL.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableFLUJOELEMENTAL.calidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableFLUJOELEMENTAL.idColumn);
            }

            public void SetidNull() {
                this[this.tableFLUJOELEMENTAL.idColumn] = global::System.Convert.DBNull;
            }

        }

        public class FLUJOELEMENTALRowChangeEvent : global::System.EventArgs {

            private FLUJOELEMENTALRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public FLUJOELEMENTALRowChangeEvent(FLUJOELEMENTALRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FLUJOELEMENTALRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENTORNO_NORMATIVADataTable : global::System.Data.TypedTableBase<ENTORNO_NORMATIVARow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnarchivo;
            public event ENTORNO_NORMATIVARowChangeEventHandler ENTORNO_NORMATIVARowChanging;
            public event ENTORNO_NORMATIVARowChangeEventHandler ENTORNO_NORMATIVARowChanged;
            public event ENTORNO_NORMATIVARowChangeEventHandler ENTORNO_NORMATIVARowDeleting;
            public event ENTORNO_NORMATIVARowChangeEventHandler ENTORNO_NORMATIVARowDeleted;

            public ENTORNO_NORMATIVADataTable() {
                this.TableName = "ENTORNO_NORMATIVA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNO_NORMATIVADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn archivoColumn {
                get {
                    return this.columnarchivo;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENTORNO_NORMATIVARow this[int index] {
                get {
                    return ((ENTORNO_NORMATIVARow)(this.Rows[index]));
                }
            }

            public void AddENTORNO_NORMATIVARow(ENTORNO_NORMATIVARow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNO_NORMATIVADataTable cln = ((ENTORNO_NORMATIVADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNO_NORMATIVADataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnarchivo = base.Columns["archivo"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnarchivo = new global::System.Data.DataColumn("archivo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnarchivo);
            }

            public ENTORNO_NORMATIVARow NewENTORNO_NORMATIVARow() {
                return ((ENTORNO_NORMATIVARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNO_NORMATIVARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNO_NORMATIVARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNO_NORMATIVARowChanged != null)) {
                    this.ENTORNO_NORMATIVARowChanged(this, new ENTORNO_NORMATIVARowChangeEvent(((ENTORNO_NORMATIVARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNO_NORMATIVARowChanging != null)) {
                    this.ENTORNO_NORMATIVARowChanging(this, new ENTORNO_NORMATIVARowChangeEvent(((ENTORNO_NORMATIVARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNO_NORMATIVARowDeleted != null)) {
                    this.ENTORNO_NORMATIVARowDeleted(this, new ENTORNO_NORMATIVARowChangeEvent(((ENTORNO_NORMATIVARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNO_NORMATIVARowDeleting != null)) {
                    this.ENTORNO_NORMATIVARowDeleting(this, new ENTORNO_NORMATIVARowChangeEvent(((ENTORNO_NORMATIVARow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNO_NORMATIVARow(ENTORNO_NORMATIVARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNO_NORMATIVARow : global::System.Data.DataRow {

            private ENTORNO_NORMATIVADataTable tableENTORNO_NORMATIVA;

            internal ENTORNO_NORMATIVARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO_NORMATIVA = ((ENTORNO_NORMATIVADataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_NORMATIVA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ENTORNO_NORMATIVA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_NORMATIVA.idColumn] = value;
                }
            }

            public string archivo {
                get {
                    if (this.IsarchivoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO_NORMATIVA.archivoColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO_NORMATIVA.archivoColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableENTORNO_NORMATIVA.idColumn);
            }

            public void SetidNull() {
                this[this.tableENTORNO_NORMATIVA.idColumn] = global::System.Convert.DBNull;
            }

            public bool IsarchivoNull() {
                return this.IsNull(this.tableENTORNO_NORMATIVA.archivoColumn);
            }

            public void SetarchivoNull() {
                this[this.tableENTORNO_NORMATIVA.archivoColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNO_NORMATIVARowChangeEvent : global::System.EventArgs {

            private ENTORNO_NORMATIVARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNO_NORMATIVARowChangeEvent(ENTORNO_NORMATIVARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNO_NORMATIVARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENTORNO_ETAPASDataTable : global::System.Data.TypedTableBase<ENTORNO_ETAPASRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            public event ENTORNO_ETAPASRowChangeEventHandler ENTORNO_ETAPASRowChanging;
            public event ENTORNO_ETAPASRowChangeEventHandler ENTORNO_ETAPASRowChanged;
            public event ENTORNO_ETAPASRowChangeEventHandler ENTORNO_ETAPASRowDeleting;
            public event ENTORNO_ETAPASRowChangeEventHandler ENTORNO_ETAPASRowDeleted;

            public ENTORNO_ETAPASDataTable() {
                this.TableName = "ENTORNO_ETAPAS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNO_ETAPASDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENTORNO_ETAPASRow this[int index] {
                get {
                    return ((ENTORNO_ETAPASRow)(this.Rows[index]));
                }
            }

            public void AddENTORNO_ETAPASRow(ENTORNO_ETAPASRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNO_ETAPASDataTable cln = ((ENTORNO_ETAPASDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNO_ETAPASDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
            }

            public ENTORNO_ETAPASRow NewENTORNO_ETAPASRow() {
                return ((ENTORNO_ETAPASRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNO_ETAPASRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNO_ETAPASRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNO_ETAPASRowChanged != null)) {
                    this.ENTORNO_ETAPASRowChanged(this, new ENTORNO_ETAPASRowChangeEvent(((ENTORNO_ETAPASRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNO_ETAPASRowChanging != null)) {
                    this.ENTORNO_ETAPASRowChanging(this, new ENTORNO_ETAPASRowChangeEvent(((ENTORNO_ETAPASRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNO_ETAPASRowDeleted != null)) {
                    this.ENTORNO_ETAPASRowDeleted(this, new ENTORNO_ETAPASRowChangeEvent(((ENTORNO_ETAPASRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNO_ETAPASRowDeleting != null)) {
                    this.ENTORNO_ETAPASRowDeleting(this, new ENTORNO_ETAPASRowChangeEvent(((ENTORNO_ETAPASRow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNO_ETAPASRow(ENTORNO_ETAPASRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNO_ETAPASRow : global::System.Data.DataRow {

            private ENTORNO_ETAPASDataTable tableENTORNO_ETAPAS;

            internal ENTORNO_ETAPASRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO_ETAPAS = ((ENTORNO_ETAPASDataTable)(this.Table));
            }

            public byte id {
                get {
                    try {
                        return ((byte)(this[this.tableENTORNO_ETAPAS.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ENTORNO_ETAPAS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_ETAPAS.idColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO_ETAPAS.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO_ETAPAS.nombreColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableENTORNO_ETAPAS.idColumn);
            }

            public void SetidNull() {
                this[this.tableENTORNO_ETAPAS.idColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableENTORNO_ETAPAS.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENTORNO_ETAPAS.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNO_ETAPASRowChangeEvent : global::System.EventArgs {

            private ENTORNO_ETAPASRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNO_ETAPASRowChangeEvent(ENTORNO_ETAPASRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNO_ETAPASRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENTORNO_PONDERACIONDataTable : global::System.Data.TypedTableBase<ENTORNO_PONDERACIONRow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnmetodo;
            private global::System.Data.DataColumn columnimpacto;
            private global::System.Data.DataColumn columncantidad;
            public event ENTORNO_PONDERACIONRowChangeEventHandler ENTORNO_PONDERACIONRowChanging;
            public event ENTORNO_PONDERACIONRowChangeEventHandler ENTORNO_PONDERACIONRowChanged;
            public event ENTORNO_PONDERACIONRowChangeEventHandler ENTORNO_PONDERACIONRowDeleting;
            public event ENTORNO_PONDERACIONRowChangeEventHandler ENTORNO_PONDERACIONRowDeleted;

            public ENTORNO_PONDERACIONDataTable() {
                this.TableName = "ENTORNO_PONDERACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNO_PONDERACIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn metodoColumn {
                get {
                    return this.columnmetodo;
                }
            }

            public global::System.Data.DataColumn impactoColumn {
                get {
                    return this.columnimpacto;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENTORNO_PONDERACIONRow this[int index] {
                get {
                    return ((ENTORNO_PONDERACIONRow)(this.Rows[index]));
                }
            }

            public void AddENTORNO_PONDERACIONRow(ENTORNO_PONDERACIONRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNO_PONDERACIONDataTable cln = ((ENTORNO_PONDERACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNO_PONDERACIONDataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnmetodo = base.Columns["metodo"];
                this.columnimpacto = base.Columns["impacto"];
                this.columncantidad = base.Columns["cantidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnmetodo = new global::System.Data.DataColumn("metodo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmetodo);
                this.columnimpacto = new global::System.Data.DataColumn("impacto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimpacto);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
            }

            public ENTORNO_PONDERACIONRow NewENTORNO_PONDERACIONRow() {
                return ((ENTORNO_PONDERACIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNO_PONDERACIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNO_PONDERACIONRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNO_PONDERACIONRowChanged != null)) {
                    this.ENTORNO_PONDERACIONRowChanged(this, new ENTORNO_PONDERACIONRowChangeEvent(((ENTORNO_PONDERACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNO_PONDERACIONRowChanging != null)) {
                    this.ENTORNO_PONDERACIONRowChanging(this, new ENTORNO_PONDERACIONRowChangeEvent(((ENTORNO_PONDERACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNO_PONDERACIONRowDeleted != null)) {
                    this.ENTORNO_PONDERACIONRowDeleted(this, new ENTORNO_PONDERACIONRowChangeEvent(((ENTORNO_PONDERACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNO_PONDERACIONRowDeleting != null)) {
                    this.ENTORNO_PONDERACIONRowDeleting(this, new ENTORNO_PONDERACIONRowChangeEvent(((ENTORNO_PONDERACIONRow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNO_PONDERACIONRow(ENTORNO_PONDERACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNO_PONDERACIONRow : global::System.Data.DataRow {

            private ENTORNO_PONDERACIONDataTable tableENTORNO_PONDERACION;

            internal ENTORNO_PONDERACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO_PONDERACION = ((ENTORNO_PONDERACIONDataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_PONDERACION.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'ENTORNO_PONDERACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_PONDERACION.idt_cantidadColumn] = value;
                }
            }

            public int metodo {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_PONDERACION.metodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'metodo\' in table \'ENTORNO_PONDERACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_PONDERACION.metodoColumn] = value;
                }
            }

            public int impacto {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_PONDERACION.impactoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'impacto\' in table \'ENTORNO_PONDERACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_PONDERACION.impactoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO_PONDERACION.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'ENTORNO_PONDERACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_PONDERACION.cantidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableENTORNO_PONDERACION.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableENTORNO_PONDERACION.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsmetodoNull() {
                return this.IsNull(this.tableENTORNO_PONDERACION.metodoColumn);
            }

            public void SetmetodoNull() {
                this[this.tableENTORNO_PONDERACION.metodoColumn] = global::System.Convert.DBNull;
            }

            public bool IsimpactoNull() {
                return this.IsNull(this.tableENTORNO_PONDERACION.impactoColumn);
            }

            public void SetimpactoNull() {
                this[this.tableENTORNO_PONDERACION.impactoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableENTORNO_PONDERACION.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableENTORNO_PONDERACION.cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNO_PONDERACIONRowChangeEvent : global::System.EventArgs {

            private ENTORNO_PONDERACIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNO_PONDERACIONRowChangeEvent(ENTORNO_PONDERACIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNO_PONDERACIONRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ENTORNO_NORMALIZACIONDataTable : global::System.Data.TypedTableBase<ENTORNO_NORMALIZACIONRow> {

            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnmetodo;
            private global::System.Data.DataColumn columnimpacto;
            private global::System.Data.DataColumn columncantidad;
            public event ENTORNO_NORMALIZACIONRowChangeEventHandler ENTORNO_NORMALIZACIONRowChanging;
            public event ENTORNO_NORMALIZACIONRowChangeEventHandler ENTORNO_NORMALIZACIONRowChanged;
            public event ENTORNO_NORMALIZACIONRowChangeEventHandler ENTORNO_NORMALIZACIONRowDeleting;
            public event ENTORNO_NORMALIZACIONRowChangeEventHandler ENTORNO_NORMALIZACIONRowDeleted;

            public ENTORNO_NORMALIZACIONDataTable() {
                this.TableName = "ENTORNO_NORMALIZACION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNO_NORMALIZACIONDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn metodoColumn {
                get {
                    return this.columnmetodo;
                }
            }

            public global::System.Data.DataColumn impactoColumn {
                get {
                    return this.columnimpacto;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ENTORNO_NORMALIZACIONRow this[int index] {
                get {
                    return ((ENTORNO_NORMALIZACIONRow)(this.Rows[index]));
                }
            }

            public void AddENTORNO_NORMALIZACIONRow(ENTORNO_NORMALIZACIONRow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNO_NORMALIZACIONDataTable cln = ((ENTORNO_NORMALIZACIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNO_NORMALIZACIONDataTable();
            }

            internal void InitVars() {
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnmetodo = base.Columns["metodo"];
                this.columnimpacto = base.Columns["impacto"];
                this.columncantidad = base.Columns["cantidad"];
            }

            private void InitClass() {
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnmetodo = new global::System.Data.DataColumn("metodo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmetodo);
                this.columnimpacto = new global::System.Data.DataColumn("impacto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimpacto);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
            }

            public ENTORNO_NORMALIZACIONRow NewENTORNO_NORMALIZACIONRow() {
                return ((ENTORNO_NORMALIZACIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNO_NORMALIZACIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNO_NORMALIZACIONRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNO_NORMALIZACIONRowChanged != null)) {
                    this.ENTORNO_NORMALIZACIONRowChanged(this, new ENTORNO_NORMALIZACIONRowChangeEvent(((ENTORNO_NORMALIZACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNO_NORMALIZACIONRowChanging != null)) {
                    this.ENTORNO_NORMALIZACIONRowChanging(this, new ENTORNO_NORMALIZACIONRowChangeEvent(((ENTORNO_NORMALIZACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNO_NORMALIZACIONRowDeleted != null)) {
                    this.ENTORNO_NORMALIZACIONRowDeleted(this, new ENTORNO_NORMALIZACIONRowChangeEvent(((ENTORNO_NORMALIZACIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNO_NORMALIZACIONRowDeleting != null)) {
                    this.ENTORNO_NORMALIZACIONRowDeleting(this, new ENTORNO_NORMALIZACIONRowChangeEvent(((ENTORNO_NORMALIZACIONRow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNO_NORMALIZACIONRow(ENTORNO_NORMALIZACIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNO_NORMALIZACIONRow : global::System.Data.DataRow {

            private ENTORNO_NORMALIZACIONDataTable tableENTORNO_NORMALIZACION;

            internal ENTORNO_NORMALIZACIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNO_NORMALIZACION = ((ENTORNO_NORMALIZACIONDataTable)(this.Table));
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_NORMALIZACION.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'ENTORNO_NORMALIZACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_NORMALIZACION.idt_cantidadColumn] = value;
                }
            }

            public int metodo {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_NORMALIZACION.metodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'metodo\' in table \'ENTORNO_NORMALIZACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_NORMALIZACION.metodoColumn] = value;
                }
            }

            public int impacto {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO_NORMALIZACION.impactoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'impacto\' in table \'ENTORNO_NORMALIZACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_NORMALIZACION.impactoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO_NORMALIZACION.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'ENTORNO_NORMALIZACION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO_NORMALIZACION.cantidadColumn] = value;
                }
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableENTORNO_NORMALIZACION.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableENTORNO_NORMALIZACION.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsmetodoNull() {
                return this.IsNull(this.tableENTORNO_NORMALIZACION.metodoColumn);
            }

            public void SetmetodoNull() {
                this[this.tableENTORNO_NORMALIZACION.metodoColumn] = global::System.Convert.DBNull;
            }

            public bool IsimpactoNull() {
                return this.IsNull(this.tableENTORNO_NORMALIZACION.impactoColumn);
            }

            public void SetimpactoNull() {
                this[this.tableENTORNO_NORMALIZACION.impactoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableENTORNO_NORMALIZACION.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableENTORNO_NORMALIZACION.cantidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNO_NORMALIZACIONRowChangeEvent : global::System.EventArgs {

            private ENTORNO_NORMALIZACIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNO_NORMALIZACIONRowChangeEvent(ENTORNO_NORMALIZACIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNO_NORMALIZACIONRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class ECOINVENTDataTable : global::System.Data.TypedTableBase<ECOINVENTRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidt_cantidad2;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid_tipo_agregado;
            private global::System.Data.DataColumn columnid_agregado;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columnidu_cantidad2;
            private global::System.Data.DataColumn columncantidad2;
            private global::System.Data.DataColumn columnidu_agregado2;
            private global::System.Data.DataColumn columnidt_asignacion;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnnombre_agregado;
            private global::System.Data.DataColumn columndescripcion_agregado;
            private global::System.Data.DataColumn columnidu_agregado;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnelectricidad;
            private global::System.Data.DataColumn columncalidad;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowChanging;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowChanged;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowDeleting;
            public event ECOINVENTRowChangeEventHandler ECOINVENTRowDeleted;

            public ECOINVENTDataTable() {
                this.TableName = "ECOINVENT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ECOINVENTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn idt_cantidad2Column {
                get {
                    return this.columnidt_cantidad2;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn id_tipo_agregadoColumn {
                get {
                    return this.columnid_tipo_agregado;
                }
            }

            public global::System.Data.DataColumn id_agregadoColumn {
                get {
                    return this.columnid_agregado;
                }
            }

            public global::System.Data.DataColumn idu_cantidadColumn {
                get {
                    return this.columnidu_cantidad;
                }
            }

            public global::System.Data.DataColumn idu_cantidad2Column {
                get {
                    return this.columnidu_cantidad2;
                }
            }

            public global::System.Data.DataColumn cantidad2Column {
                get {
                    return this.columncantidad2;
                }
            }

            public global::System.Data.DataColumn idu_agregado2Column {
                get {
                    return this.columnidu_agregado2;
                }
            }

            public global::System.Data.DataColumn idt_asignacionColumn {
                get {
                    return this.columnidt_asignacion;
                }
            }

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn nombre_agregadoColumn {
                get {
                    return this.columnnombre_agregado;
                }
            }

            public global::System.Data.DataColumn descripcion_agregadoColumn {
                get {
                    return this.columndescripcion_agregado;
                }
            }

            public global::System.Data.DataColumn idu_agregadoColumn {
                get {
                    return this.columnidu_agregado;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn electricidadColumn {
                get {
                    return this.columnelectricidad;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ECOINVENTRow this[int index] {
                get {
                    return ((ECOINVENTRow)(this.Rows[index]));
                }
            }

            public void AddECOINVENTRow(ECOINVENTRow row) {
                this.Rows.Add(row);
            }

            public ECOINVENTRow FindByid(int id) {
                return ((ECOINVENTRow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                ECOINVENTDataTable cln = ((ECOINVENTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ECOINVENTDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidt_cantidad2 = base.Columns["idt_cantidad2"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid_tipo_agregado = base.Columns["id_tipo_agregado"];
                this.columnid_agregado = base.Columns["id_agregado"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columnidu_cantidad2 = base.Columns["idu_cantidad2"];
                this.columncantidad2 = base.Columns["cantidad2"];
                this.columnidu_agregado2 = base.Columns["idu_agregado2"];
                this.columnidt_asignacion = base.Columns["idt_asignacion"];
                this.columnnombre = base.Columns["nombre"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columncantidad = base.Columns["cantidad"];
                this.columncoste = base.Columns["coste"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnnombre_agregado = base.Columns["nombre_agregado"];
                this.columndescripcion_agregado = base.Columns["descripcion_agregado"];
                this.columnidu_agregado = base.Columns["idu_agregado"];
                this.columninterno = base.Columns["interno"];
                this.columnelectricidad = base.Columns["electricidad"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidt_cantidad2 = new global::System.Data.DataColumn("idt_cantidad2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad2);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnid_tipo_agregado = new global::System.Data.DataColumn("id_tipo_agregado", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_agregado);
                this.columnid_agregado = new global::System.Data.DataColumn("id_agregado", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_agregado);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columnidu_cantidad2 = new global::System.Data.DataColumn("idu_cantidad2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad2);
                this.columncantidad2 = new global::System.Data.DataColumn("cantidad2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad2);
                this.columnidu_agregado2 = new global::System.Data.DataColumn("idu_agregado2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agregado2);
                this.columnidt_asignacion = new global::System.Data.DataColumn("idt_asignacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_asignacion);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnnombre_agregado = new global::System.Data.DataColumn("nombre_agregado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre_agregado);
                this.columndescripcion_agregado = new global::System.Data.DataColumn("descripcion_agregado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion_agregado);
                this.columnidu_agregado = new global::System.Data.DataColumn("idu_agregado", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_agregado);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnelectricidad = new global::System.Data.DataColumn("electricidad", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnelectricidad);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public ECOINVENTRow NewECOINVENTRow() {
                return ((ECOINVENTRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ECOINVENTRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ECOINVENTRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ECOINVENTRowChanged != null)) {
                    this.ECOINVENTRowChanged(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ECOINVENTRowChanging != null)) {
                    this.ECOINVENTRowChanging(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ECOINVENTRowDeleted != null)) {
                    this.ECOINVENTRowDeleted(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ECOINVENTRowDeleting != null)) {
                    this.ECOINVENTRowDeleting(this, new ECOINVENTRowChangeEvent(((ECOINVENTRow)(e.Row)), e.Action));
                }
            }

            public void RemoveECOINVENTRow(ECOINVENTRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ECOINVENTRow : global::System.Data.DataRow {

            private ECOINVENTDataTable tableECOINVENT;

            internal ECOINVENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableECOINVENT = ((ECOINVENTDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idColumn] = value;
                }
            }

            public int idt_cantidad2 {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idt_cantidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad2\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idt_cantidad2Column] = value;
                }
            }

            public int idt_cantidad {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idt_cantidadColumn] = value;
                }
            }

            public int idt_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idt_cantidad_uaColumn] = value;
                }
            }

            public int idt_coste {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idt_costeColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.id_elementoColumn] = value;
                }
            }

            public int id_tipo_agregado {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.id_tipo_agregadoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_agregado\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.id_tipo_agregadoColumn] = value;
                }
            }

            public int id_agregado {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.id_agregadoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_agregado\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.id_agregadoColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_cantidadColumn] = value;
                }
            }

            public short idu_cantidad2 {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_cantidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad2\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_cantidad2Column] = value;
                }
            }

            public double cantidad2 {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.cantidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad2\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.cantidad2Column] = value;
                }
            }

            public short idu_agregado2 {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_agregado2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_agregado2\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_agregado2Column] = value;
                }
            }

            public int idt_asignacion {
                get {
                    try {
                        return ((int)(this[this.tableECOINVENT.idt_asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idt_asignacionColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.nombreColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.nombreColumn] = value;
                }
            }

            public short idu_cantidad_ua {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_cantidad_uaColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.cantidad_uaColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.cantidadColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.costeColumn] = value;
                }
            }

            public double asignacion {
                get {
                    try {
                        return ((double)(this[this.tableECOINVENT.asignacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'asignacion\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.asignacionColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.descripcionColumn] = value;
                }
            }

            public short idu_coste {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_costeColumn] = value;
                }
            }

            public string nombre_agregado {
                get {
                    if (this.Isnombre_agregadoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.nombre_agregadoColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.nombre_agregadoColumn] = value;
                }
            }

            public string descripcion_agregado {
                get {
                    if (this.Isdescripcion_agregadoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableECOINVENT.descripcion_agregadoColumn]));
                    }
                }
                set {
                    this[this.tableECOINVENT.descripcion_agregadoColumn] = value;
                }
            }

            public short idu_agregado {
                get {
                    try {
                        return ((short)(this[this.tableECOINVENT.idu_agregadoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_agregado\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.idu_agregadoColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableECOINVENT.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.internoColumn] = value;
                }
            }

            public bool electricidad {
                get {
                    try {
                        return ((bool)(this[this.tableECOINVENT.electricidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'electricidad\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.electricidadColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableECOINVENT.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'ECOINVENT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableECOINVENT.calidadColumn] = value;
                }
            }

            public bool Isidt_cantidad2Null() {
                return this.IsNull(this.tableECOINVENT.idt_cantidad2Column);
            }

            public void Setidt_cantidad2Null() {
                this[this.tableECOINVENT.idt_cantidad2Column] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableECOINVENT.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableECOINVENT.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableECOINVENT.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableECOINVENT.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableECOINVENT.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableECOINVENT.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableECOINVENT.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableECOINVENT.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipo_agregadoNull() {
                return this.IsNull(this.tableECOINVENT.id_tipo_agregadoColumn);
            }

            public void Setid_tipo_agregadoNull() {
                this[this.tableECOINVENT.id_tipo_agregadoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_agregadoNull() {
                return this.IsNull(this.tableECOINVENT.id_agregadoColumn);
            }

            public void Setid_agregadoNull() {
                this[this.tableECOINVENT.id_agregadoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableECOINVENT.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableECOINVENT.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad2Null() {
                return this.IsNull(this.tableECOINVENT.idu_cantidad2Column);
            }

            public void Setidu_cantidad2Null() {
                this[this.tableECOINVENT.idu_cantidad2Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad2Null() {
                return this.IsNull(this.tableECOINVENT.cantidad2Column);
            }

            public void Setcantidad2Null() {
                this[this.tableECOINVENT.cantidad2Column] = global::System.Convert.DBNull;
            }

            public bool Isidu_agregado2Null() {
                return this.IsNull(this.tableECOINVENT.idu_agregado2Column);
            }

            public void Setidu_agregado2Null() {
                this[this.tableECOINVENT.idu_agregado2Column] = global::System.Convert.DBNull;
            }

            public bool Isidt_asignacionNull() {
                return this.IsNull(this.tableECOINVENT.idt_asignacionColumn);
            }

            public void Setidt_asignacionNull() {
                this[this.tableECOINVENT.idt_asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableECOINVENT.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableECOINVENT.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableECOINVENT.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableECOINVENT.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableECOINVENT.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableECOINVENT.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableECOINVENT.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableECOINVENT.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableECOINVENT.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableECOINVENT.costeColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableECOINVENT.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableECOINVENT.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableECOINVENT.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableECOINVENT.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableECOINVENT.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableECOINVENT.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isnombre_agregadoNull() {
                return this.IsNull(this.tableECOINVENT.nombre_agregadoColumn);
            }

            public void Setnombre_agregadoNull() {
                this[this.tableECOINVENT.nombre_agregadoColumn] = global::System.Convert.DBNull;
            }

            public bool Isdescripcion_agregadoNull() {
                return this.IsNull(this.tableECOINVENT.descripcion_agregadoColumn);
            }

            public void Setdescripcion_agregadoNull() {
                this[this.tableECOINVENT.descripcion_agregadoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_agregadoNull() {
                return this.IsNull(this.tableECOINVENT.idu_agregadoColumn);
            }

            public void Setidu_agregadoNull() {
                this[this.tableECOINVENT.idu_agregadoColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableECOINVENT.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableECOINVENT.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IselectricidadNull() {
                return this.IsNull(this.tableECOINVENT.electricidadColumn);
            }

            public void SetelectricidadNull() {
                this[this.tableECOINVENT.electricidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableECOINVENT.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableECOINVENT.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class ECOINVENTRowChangeEvent : global::System.EventArgs {

            private ECOINVENTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ECOINVENTRowChangeEvent(ECOINVENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ECOINVENTRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class COPRODUCTODataTable : global::System.Data.TypedTableBase<COPRODUCTORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columncalidad;
            public event COPRODUCTORowChangeEventHandler COPRODUCTORowChanging;
            public event COPRODUCTORowChangeEventHandler COPRODUCTORowChanged;
            public event COPRODUCTORowChangeEventHandler COPRODUCTORowDeleting;
            public event COPRODUCTORowChangeEventHandler COPRODUCTORowDeleted;

            public COPRODUCTODataTable() {
                this.TableName = "COPRODUCTO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COPRODUCTODataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn calidadColumn {
                get {
                    return this.columncalidad;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COPRODUCTORow this[int index] {
                get {
                    return ((COPRODUCTORow)(this.Rows[index]));
                }
            }

            public void AddCOPRODUCTORow(COPRODUCTORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                COPRODUCTODataTable cln = ((COPRODUCTODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COPRODUCTODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columncalidad = base.Columns["calidad"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncalidad = new global::System.Data.DataColumn("calidad", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalidad);
            }

            public COPRODUCTORow NewCOPRODUCTORow() {
                return ((COPRODUCTORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COPRODUCTORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COPRODUCTORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COPRODUCTORowChanged != null)) {
                    this.COPRODUCTORowChanged(this, new COPRODUCTORowChangeEvent(((COPRODUCTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COPRODUCTORowChanging != null)) {
                    this.COPRODUCTORowChanging(this, new COPRODUCTORowChangeEvent(((COPRODUCTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COPRODUCTORowDeleted != null)) {
                    this.COPRODUCTORowDeleted(this, new COPRODUCTORowChangeEvent(((COPRODUCTORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COPRODUCTORowDeleting != null)) {
                    this.COPRODUCTORowDeleting(this, new COPRODUCTORowChangeEvent(((COPRODUCTORow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOPRODUCTORow(COPRODUCTORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COPRODUCTORow : global::System.Data.DataRow {

            private COPRODUCTODataTable tableCOPRODUCTO;

            internal COPRODUCTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOPRODUCTO = ((COPRODUCTODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOPRODUCTO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.idColumn] = value;
                }
            }

            public uint calidad {
                get {
                    try {
                        return ((uint)(this[this.tableCOPRODUCTO.calidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'calidad\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.calidadColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableCOPRODUCTO.idColumn);
            }

            public void SetidNull() {
                this[this.tableCOPRODUCTO.idColumn] = global::System.Convert.DBNull;
            }

            public bool IscalidadNull() {
                return this.IsNull(this.tableCOPRODUCTO.calidadColumn);
            }

            public void SetcalidadNull() {
                this[this.tableCOPRODUCTO.calidadColumn] = global::System.Convert.DBNull;
            }

        }

        public class COPRODUCTORowChangeEvent : global::System.EventArgs {

            private COPRODUCTORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COPRODUCTORowChangeEvent(COPRODUCTORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COPRODUCTORow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class HOJACALCULOS_CELDADataTable : global::System.Data.TypedTableBase<HOJACALCULOS_CELDARow> {

            private global::System.Data.DataColumn columnid_calculo;
            private global::System.Data.DataColumn columnidx;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnconcepto;
            private global::System.Data.DataColumn columnoperador;
            public event HOJACALCULOS_CELDARowChangeEventHandler HOJACALCULOS_CELDARowChanging;
            public event HOJACALCULOS_CELDARowChangeEventHandler HOJACALCULOS_CELDARowChanged;
            public event HOJACALCULOS_CELDARowChangeEventHandler HOJACALCULOS_CELDARowDeleting;
            public event HOJACALCULOS_CELDARowChangeEventHandler HOJACALCULOS_CELDARowDeleted;

            public HOJACALCULOS_CELDADataTable() {
                this.TableName = "HOJACALCULOS_CELDA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal HOJACALCULOS_CELDADataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn id_calculoColumn {
                get {
                    return this.columnid_calculo;
                }
            }

            public global::System.Data.DataColumn idxColumn {
                get {
                    return this.columnidx;
                }
            }

            public global::System.Data.DataColumn cantidadColumn {
                get {
                    return this.columncantidad;
                }
            }

            public global::System.Data.DataColumn conceptoColumn {
                get {
                    return this.columnconcepto;
                }
            }

            public global::System.Data.DataColumn operadorColumn {
                get {
                    return this.columnoperador;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HOJACALCULOS_CELDARow this[int index] {
                get {
                    return ((HOJACALCULOS_CELDARow)(this.Rows[index]));
                }
            }

            public void AddHOJACALCULOS_CELDARow(HOJACALCULOS_CELDARow row) {
                this.Rows.Add(row);
            }

            public HOJACALCULOS_CELDARow FindByid_calculoidx(int id_calculo, int idx) {
                return ((HOJACALCULOS_CELDARow)(this.Rows.Find(new object[] {
                            id_calculo,
                            idx})));
            }

            public override global::System.Data.DataTable Clone() {
                HOJACALCULOS_CELDADataTable cln = ((HOJACALCULOS_CELDADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HOJACALCULOS_CELDADataTable();
            }

            internal void InitVars() {
                this.columnid_calculo = base.Columns["id_calculo"];
                this.columnidx = base.Columns["idx"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnconcepto = base.Columns["concepto"];
                this.columnoperador = base.Columns["operador"];
            }

            private void InitClass() {
                this.columnid_calculo = new global::System.Data.DataColumn("id_calculo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_calculo);
                this.columnidx = new global::System.Data.DataColumn("idx", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidx);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnconcepto = new global::System.Data.DataColumn("concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto);
                this.columnoperador = new global::System.Data.DataColumn("operador", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_calculo,
                                this.columnidx}, true));
                this.columnid_calculo.AllowDBNull = false;
                this.columnidx.AllowDBNull = false;
            }

            public HOJACALCULOS_CELDARow NewHOJACALCULOS_CELDARow() {
                return ((HOJACALCULOS_CELDARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HOJACALCULOS_CELDARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HOJACALCULOS_CELDARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HOJACALCULOS_CELDARowChanged != null)) {
                    this.HOJACALCULOS_CELDARowChanged(this, new HOJACALCULOS_CELDARowChangeEvent(((HOJACALCULOS_CELDARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HOJACALCULOS_CELDARowChanging != null)) {
                    this.HOJACALCULOS_CELDARowChanging(this, new HOJACALCULOS_CELDARowChangeEvent(((HOJACALCULOS_CELDARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HOJACALCULOS_CELDARowDeleted != null)) {
                    this.HOJACALCULOS_CELDARowDeleted(this, new HOJACALCULOS_CELDARowChangeEvent(((HOJACALCULOS_CELDARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HOJACALCULOS_CELDARowDeleting != null)) {
                    this.HOJACALCULOS_CELDARowDeleting(this, new HOJACALCULOS_CELDARowChangeEvent(((HOJACALCULOS_CELDARow)(e.Row)), e.Action));
                }
            }

            public HOJACALCULOS_CELDARow AddHOJACALCULOS_CELDARow(HOJACALCULOSRow parentHOJACALCULOSRowByFK_HOJACALCULOS_HOJACALCULO_CELDA, int idx, double cantidad, string concepto, byte operador) {
                HOJACALCULOS_CELDARow rowHOJACALCULOS_CELDARow = ((HOJACALCULOS_CELDARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        idx,
                        cantidad,
                        concepto,
                        operador};
                if ((parentHOJACALCULOSRowByFK_HOJACALCULOS_HOJACALCULO_CELDA != null)) {
                    columnValuesArray[0] = parentHOJACALCULOSRowByFK_HOJACALCULOS_HOJACALCULO_CELDA[0];
                }
                rowHOJACALCULOS_CELDARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHOJACALCULOS_CELDARow);
                return rowHOJACALCULOS_CELDARow;
            }

            public void RemoveHOJACALCULOS_CELDARow(HOJACALCULOS_CELDARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class HOJACALCULOS_CELDARow : global::System.Data.DataRow {

            private HOJACALCULOS_CELDADataTable tableHOJACALCULOS_CELDA;

            internal HOJACALCULOS_CELDARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHOJACALCULOS_CELDA = ((HOJACALCULOS_CELDADataTable)(this.Table));
            }

            public int id_calculo {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS_CELDA.id_calculoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_calculo\' in table \'HOJACALCULOS_CELDA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS_CELDA.id_calculoColumn] = value;
                }
            }

            public int idx {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS_CELDA.idxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idx\' in table \'HOJACALCULOS_CELDA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS_CELDA.idxColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS_CELDA.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'HOJACALCULOS_CELDA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS_CELDA.cantidadColumn] = value;
                }
            }

            public string concepto {
                get {
                    if (this.IsconceptoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS_CELDA.conceptoColumn]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS_CELDA.conceptoColumn] = value;
                }
            }

            public byte operador {
                get {
                    try {
                        return ((byte)(this[this.tableHOJACALCULOS_CELDA.operadorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador\' in table \'HOJACALCULOS_CELDA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS_CELDA.operadorColumn] = value;
                }
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableHOJACALCULOS_CELDA.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableHOJACALCULOS_CELDA.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsconceptoNull() {
                return this.IsNull(this.tableHOJACALCULOS_CELDA.conceptoColumn);
            }

            public void SetconceptoNull() {
                this[this.tableHOJACALCULOS_CELDA.conceptoColumn] = global::System.Convert.DBNull;
            }

            public bool IsoperadorNull() {
                return this.IsNull(this.tableHOJACALCULOS_CELDA.operadorColumn);
            }

            public void SetoperadorNull() {
                this[this.tableHOJACALCULOS_CELDA.operadorColumn] = global::System.Convert.DBNull;
            }

        }

        public class HOJACALCULOS_CELDARowChangeEvent : global::System.EventArgs {

            private HOJACALCULOS_CELDARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HOJACALCULOS_CELDARowChangeEvent(HOJACALCULOS_CELDARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HOJACALCULOS_CELDARow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class HOJACALCULOSDataTable : global::System.Data.TypedTableBase<HOJACALCULOSRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columntotal;
            public event HOJACALCULOSRowChangeEventHandler HOJACALCULOSRowChanging;
            public event HOJACALCULOSRowChangeEventHandler HOJACALCULOSRowChanged;
            public event HOJACALCULOSRowChangeEventHandler HOJACALCULOSRowDeleting;
            public event HOJACALCULOSRowChangeEventHandler HOJACALCULOSRowDeleted;

            public HOJACALCULOSDataTable() {
                this.TableName = "HOJACALCULOS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal HOJACALCULOSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn totalColumn {
                get {
                    return this.columntotal;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HOJACALCULOSRow this[int index] {
                get {
                    return ((HOJACALCULOSRow)(this.Rows[index]));
                }
            }

            public void AddHOJACALCULOSRow(HOJACALCULOSRow row) {
                this.Rows.Add(row);
            }

            public HOJACALCULOSRow FindByid(int id) {
                return ((HOJACALCULOSRow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                HOJACALCULOSDataTable cln = ((HOJACALCULOSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HOJACALCULOSDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columntotal = base.Columns["total"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public HOJACALCULOSRow NewHOJACALCULOSRow() {
                return ((HOJACALCULOSRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HOJACALCULOSRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HOJACALCULOSRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HOJACALCULOSRowChanged != null)) {
                    this.HOJACALCULOSRowChanged(this, new HOJACALCULOSRowChangeEvent(((HOJACALCULOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HOJACALCULOSRowChanging != null)) {
                    this.HOJACALCULOSRowChanging(this, new HOJACALCULOSRowChangeEvent(((HOJACALCULOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HOJACALCULOSRowDeleted != null)) {
                    this.HOJACALCULOSRowDeleted(this, new HOJACALCULOSRowChangeEvent(((HOJACALCULOSRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HOJACALCULOSRowDeleting != null)) {
                    this.HOJACALCULOSRowDeleting(this, new HOJACALCULOSRowChangeEvent(((HOJACALCULOSRow)(e.Row)), e.Action));
                }
            }

            public HOJACALCULOSRow AddHOJACALCULOSRow(string descripcion, double total) {
                HOJACALCULOSRow rowHOJACALCULOSRow = ((HOJACALCULOSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        descripcion,
                        total};
                rowHOJACALCULOSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHOJACALCULOSRow);
                return rowHOJACALCULOSRow;
            }

            public void RemoveHOJACALCULOSRow(HOJACALCULOSRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class HOJACALCULOSRow : global::System.Data.DataRow {

            private HOJACALCULOSDataTable tableHOJACALCULOS;

            internal HOJACALCULOSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHOJACALCULOS = ((HOJACALCULOSDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.idColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.descripcionColumn] = value;
                }
            }

            public double total {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.totalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'total\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.totalColumn] = value;
                }
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableHOJACALCULOS.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableHOJACALCULOS.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IstotalNull() {
                return this.IsNull(this.tableHOJACALCULOS.totalColumn);
            }

            public void SettotalNull() {
                this[this.tableHOJACALCULOS.totalColumn] = global::System.Convert.DBNull;
            }

        }

        public class HOJACALCULOSRowChangeEvent : global::System.EventArgs {

            private HOJACALCULOSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public HOJACALCULOSRowChangeEvent(HOJACALCULOSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HOJACALCULOSRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}
