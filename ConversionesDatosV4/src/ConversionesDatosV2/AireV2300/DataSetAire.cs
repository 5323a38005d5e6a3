namespace ConversionesDatosV2.AireV2300 {
    internal partial class DataSetAire : global::System.Data.DataSet {
        private VERSIONDataTable tableVERSION;
        private ENTORNODataTable tableENTORNO;
        private ENTORNODIBUJODataTable tableENTORNODIBUJO;
        private DIBUJOSDataTable tableDIBUJOS;
        private HOJACALCULOSDataTable tableHOJACALCULOS;
        private COMPONENTEDataTable tableCOMPONENTE;
        private COMPONENTEMATERIADataTable tableCOMPONENTEMATERIA;
        private COMPONENTEUSOTERRENODataTable tableCOMPONENTEUSOTERRENO;
        private CAMBIOSSUELODataTable tableCAMBIOSSUELO;
        private COPRODUCTODataTable tableCOPRODUCTO;
        private PROCESODataTable tablePROCESO;
        private PROCESOSERVICIODataTable tablePROCESOSERVICIO;
        private SERVICIODataTable tableSERVICIO;
        private CONSUMOENERGIADataTable tableCONSUMOENERGIA;
        private EMISIONDataTable tableEMISION;
        private RESIDUODataTable tableRESIDUO;
        private SUBENTORNODataTable tableSUBENTORNO;
        private SUMIDERODataTable tableSUMIDERO;
        private TRANSPORTEDataTable tableTRANSPORTE;
        private TRANSPORTADORDataTable tableTRANSPORTADOR;
        private TRANSPORTADORCONTENIDODataTable tableTRANSPORTADORCONTENIDO;
        private UNIDADUSUARIODataTable tableUNIDADUSUARIO;
        private EQUIVALENCIAUNIDADESDataTable tableEQUIVALENCIAUNIDADES;
        private DOCUMENTOSADJUNTOSDataTable tableDOCUMENTOSADJUNTOS;
        public DataSetAire() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        private void InitClass() {
            this.DataSetName = "DataSetAire";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetAire.xsd";
            this.EnforceConstraints = true;
            this.tableVERSION = new VERSIONDataTable();
            base.Tables.Add(this.tableVERSION);
            this.tableENTORNO = new ENTORNODataTable();
            base.Tables.Add(this.tableENTORNO);
            this.tableENTORNODIBUJO = new ENTORNODIBUJODataTable();
            base.Tables.Add(this.tableENTORNODIBUJO);
            this.tableDIBUJOS = new DIBUJOSDataTable();
            base.Tables.Add(this.tableDIBUJOS);
            this.tableHOJACALCULOS = new HOJACALCULOSDataTable();
            base.Tables.Add(this.tableHOJACALCULOS);
            this.tableCOMPONENTE = new COMPONENTEDataTable();
            base.Tables.Add(this.tableCOMPONENTE);
            this.tableCOMPONENTEMATERIA = new COMPONENTEMATERIADataTable();
            base.Tables.Add(this.tableCOMPONENTEMATERIA);
            this.tableCOMPONENTEUSOTERRENO = new COMPONENTEUSOTERRENODataTable();
            base.Tables.Add(this.tableCOMPONENTEUSOTERRENO);
            this.tableCAMBIOSSUELO = new CAMBIOSSUELODataTable();
            base.Tables.Add(this.tableCAMBIOSSUELO);
            this.tableCOPRODUCTO = new COPRODUCTODataTable();
            base.Tables.Add(this.tableCOPRODUCTO);
            this.tablePROCESO = new PROCESODataTable();
            base.Tables.Add(this.tablePROCESO);
            this.tablePROCESOSERVICIO = new PROCESOSERVICIODataTable();
            base.Tables.Add(this.tablePROCESOSERVICIO);
            this.tableSERVICIO = new SERVICIODataTable();
            base.Tables.Add(this.tableSERVICIO);
            this.tableCONSUMOENERGIA = new CONSUMOENERGIADataTable();
            base.Tables.Add(this.tableCONSUMOENERGIA);
            this.tableEMISION = new EMISIONDataTable();
            base.Tables.Add(this.tableEMISION);
            this.tableRESIDUO = new RESIDUODataTable();
            base.Tables.Add(this.tableRESIDUO);
            this.tableSUBENTORNO = new SUBENTORNODataTable();
            base.Tables.Add(this.tableSUBENTORNO);
            this.tableSUMIDERO = new SUMIDERODataTable();
            base.Tables.Add(this.tableSUMIDERO);
            this.tableTRANSPORTE = new TRANSPORTEDataTable();
            base.Tables.Add(this.tableTRANSPORTE);
            this.tableTRANSPORTADOR = new TRANSPORTADORDataTable();
            base.Tables.Add(this.tableTRANSPORTADOR);
            this.tableTRANSPORTADORCONTENIDO = new TRANSPORTADORCONTENIDODataTable();
            base.Tables.Add(this.tableTRANSPORTADORCONTENIDO);
            this.tableUNIDADUSUARIO = new UNIDADUSUARIODataTable();
            base.Tables.Add(this.tableUNIDADUSUARIO);
            this.tableEQUIVALENCIAUNIDADES = new EQUIVALENCIAUNIDADESDataTable();
            base.Tables.Add(this.tableEQUIVALENCIAUNIDADES);
            this.tableDOCUMENTOSADJUNTOS = new DOCUMENTOSADJUNTOSDataTable();
            base.Tables.Add(this.tableDOCUMENTOSADJUNTOS);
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
        public ENTORNODataTable ENTORNO {
            get {
                return this.tableENTORNO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ENTORNODIBUJODataTable ENTORNODIBUJO {
            get {
                return this.tableENTORNODIBUJO;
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
        public HOJACALCULOSDataTable HOJACALCULOS {
            get {
                return this.tableHOJACALCULOS;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMPONENTEDataTable COMPONENTE {
            get {
                return this.tableCOMPONENTE;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMPONENTEMATERIADataTable COMPONENTEMATERIA {
            get {
                return this.tableCOMPONENTEMATERIA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public COMPONENTEUSOTERRENODataTable COMPONENTEUSOTERRENO {
            get {
                return this.tableCOMPONENTEUSOTERRENO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CAMBIOSSUELODataTable CAMBIOSSUELO {
            get {
                return this.tableCAMBIOSSUELO;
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
        public PROCESODataTable PROCESO {
            get {
                return this.tablePROCESO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PROCESOSERVICIODataTable PROCESOSERVICIO {
            get {
                return this.tablePROCESOSERVICIO;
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
        public CONSUMOENERGIADataTable CONSUMOENERGIA {
            get {
                return this.tableCONSUMOENERGIA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMISIONDataTable EMISION {
            get {
                return this.tableEMISION;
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
        public SUBENTORNODataTable SUBENTORNO {
            get {
                return this.tableSUBENTORNO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SUMIDERODataTable SUMIDERO {
            get {
                return this.tableSUMIDERO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRANSPORTEDataTable TRANSPORTE {
            get {
                return this.tableTRANSPORTE;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRANSPORTADORDataTable TRANSPORTADOR {
            get {
                return this.tableTRANSPORTADOR;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRANSPORTADORCONTENIDODataTable TRANSPORTADORCONTENIDO {
            get {
                return this.tableTRANSPORTADORCONTENIDO;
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

        public delegate void VERSIONRowChangeEventHandler(object sender, VERSIONRowChangeEvent e);

        public delegate void ENTORNORowChangeEventHandler(object sender, ENTORNORowChangeEvent e);

        public delegate void ENTORNODIBUJORowChangeEventHandler(object sender, ENTORNODIBUJORowChangeEvent e);

        public delegate void DIBUJOSRowChangeEventHandler(object sender, DIBUJOSRowChangeEvent e);

        public delegate void HOJACALCULOSRowChangeEventHandler(object sender, HOJACALCULOSRowChangeEvent e);

        public delegate void COMPONENTERowChangeEventHandler(object sender, COMPONENTERowChangeEvent e);

        public delegate void COMPONENTEMATERIARowChangeEventHandler(object sender, COMPONENTEMATERIARowChangeEvent e);

        public delegate void COMPONENTEUSOTERRENORowChangeEventHandler(object sender, COMPONENTEUSOTERRENORowChangeEvent e);

        public delegate void CAMBIOSSUELORowChangeEventHandler(object sender, CAMBIOSSUELORowChangeEvent e);

        public delegate void COPRODUCTORowChangeEventHandler(object sender, COPRODUCTORowChangeEvent e);

        public delegate void PROCESORowChangeEventHandler(object sender, PROCESORowChangeEvent e);

        public delegate void PROCESOSERVICIORowChangeEventHandler(object sender, PROCESOSERVICIORowChangeEvent e);

        public delegate void SERVICIORowChangeEventHandler(object sender, SERVICIORowChangeEvent e);

        public delegate void CONSUMOENERGIARowChangeEventHandler(object sender, CONSUMOENERGIARowChangeEvent e);

        public delegate void EMISIONRowChangeEventHandler(object sender, EMISIONRowChangeEvent e);

        public delegate void RESIDUORowChangeEventHandler(object sender, RESIDUORowChangeEvent e);

        public delegate void SUBENTORNORowChangeEventHandler(object sender, SUBENTORNORowChangeEvent e);

        public delegate void SUMIDERORowChangeEventHandler(object sender, SUMIDERORowChangeEvent e);

        public delegate void TRANSPORTERowChangeEventHandler(object sender, TRANSPORTERowChangeEvent e);

        public delegate void TRANSPORTADORRowChangeEventHandler(object sender, TRANSPORTADORRowChangeEvent e);

        public delegate void TRANSPORTADORCONTENIDORowChangeEventHandler(object sender, TRANSPORTADORCONTENIDORowChangeEvent e);

        public delegate void UNIDADUSUARIORowChangeEventHandler(object sender, UNIDADUSUARIORowChangeEvent e);

        public delegate void EQUIVALENCIAUNIDADESRowChangeEventHandler(object sender, EQUIVALENCIAUNIDADESRowChangeEvent e);

        public delegate void DOCUMENTOSADJUNTOSRowChangeEventHandler(object sender, DOCUMENTOSADJUNTOSRowChangeEvent e);

        public partial class VERSIONDataTable : global::System.Data.TypedTableBase<VERSIONRow> {

            private global::System.Data.DataColumn columnid;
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

            public VERSIONRow AddVERSIONRow(string id) {
                VERSIONRow rowVERSIONRow = ((VERSIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        id};
                rowVERSIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVERSIONRow);
                return rowVERSIONRow;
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
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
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

            public bool IsidNull() {
                return this.IsNull(this.tableVERSION.idColumn);
            }

            public void SetidNull() {
                this[this.tableVERSION.idColumn] = global::System.Convert.DBNull;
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

        public partial class ENTORNODataTable : global::System.Data.TypedTableBase<ENTORNORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnversion;
            private global::System.Data.DataColumn columnfecha;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columnid_ubicacion;
            private global::System.Data.DataColumn columnautor;
            private global::System.Data.DataColumn columncontacto;
            private global::System.Data.DataColumn columnadicional_masa_co2e;
            private global::System.Data.DataColumn columnidu_adicional_masa_co2e;
            private global::System.Data.DataColumn columnadicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnadicional_directa;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnid_producto;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columnid_normativa;
            private global::System.Data.DataColumn columnperiodo;
            private global::System.Data.DataColumn columnidu_periodo;
            private global::System.Data.DataColumn columnunidad_funcional;
            private global::System.Data.DataColumn columnobjetivos;
            private global::System.Data.DataColumn columnalcance;
            private global::System.Data.DataColumn columnlimites;
            private global::System.Data.DataColumn columnasignacion;
            private global::System.Data.DataColumn columnpcr;
            private global::System.Data.DataColumn columnincertidumbre;
            private global::System.Data.DataColumn columncertificacion;
            private global::System.Data.DataColumn columnnotas_version;
            private global::System.Data.DataColumn columnidt_adicional_masa_co2e;
            private global::System.Data.DataColumn columnidt_adicional_cantidad_ua;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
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

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
                }
            }

            public global::System.Data.DataColumn id_ubicacionColumn {
                get {
                    return this.columnid_ubicacion;
                }
            }

            public global::System.Data.DataColumn autorColumn {
                get {
                    return this.columnautor;
                }
            }

            public global::System.Data.DataColumn contactoColumn {
                get {
                    return this.columncontacto;
                }
            }

            public global::System.Data.DataColumn adicional_masa_co2eColumn {
                get {
                    return this.columnadicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idu_adicional_masa_co2eColumn {
                get {
                    return this.columnidu_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn adicional_cantidad_uaColumn {
                get {
                    return this.columnadicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_cantidad_uaColumn {
                get {
                    return this.columnidu_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn adicional_directaColumn {
                get {
                    return this.columnadicional_directa;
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

            public global::System.Data.DataColumn id_productoColumn {
                get {
                    return this.columnid_producto;
                }
            }

            public global::System.Data.DataColumn id_servicioColumn {
                get {
                    return this.columnid_servicio;
                }
            }

            public global::System.Data.DataColumn id_normativaColumn {
                get {
                    return this.columnid_normativa;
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

            public global::System.Data.DataColumn unidad_funcionalColumn {
                get {
                    return this.columnunidad_funcional;
                }
            }

            public global::System.Data.DataColumn objetivosColumn {
                get {
                    return this.columnobjetivos;
                }
            }

            public global::System.Data.DataColumn alcanceColumn {
                get {
                    return this.columnalcance;
                }
            }

            public global::System.Data.DataColumn limitesColumn {
                get {
                    return this.columnlimites;
                }
            }

            public global::System.Data.DataColumn asignacionColumn {
                get {
                    return this.columnasignacion;
                }
            }

            public global::System.Data.DataColumn pcrColumn {
                get {
                    return this.columnpcr;
                }
            }

            public global::System.Data.DataColumn incertidumbreColumn {
                get {
                    return this.columnincertidumbre;
                }
            }

            public global::System.Data.DataColumn certificacionColumn {
                get {
                    return this.columncertificacion;
                }
            }

            public global::System.Data.DataColumn notas_versionColumn {
                get {
                    return this.columnnotas_version;
                }
            }

            public global::System.Data.DataColumn idt_adicional_masa_co2eColumn {
                get {
                    return this.columnidt_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_adicional_cantidad_uaColumn {
                get {
                    return this.columnidt_adicional_cantidad_ua;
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
                this.columnnombre = base.Columns["nombre"];
                this.columnversion = base.Columns["version"];
                this.columnfecha = base.Columns["fecha"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columnid_ubicacion = base.Columns["id_ubicacion"];
                this.columnautor = base.Columns["autor"];
                this.columncontacto = base.Columns["contacto"];
                this.columnadicional_masa_co2e = base.Columns["adicional_masa_co2e"];
                this.columnidu_adicional_masa_co2e = base.Columns["idu_adicional_masa_co2e"];
                this.columnadicional_cantidad_ua = base.Columns["adicional_cantidad_ua"];
                this.columnidu_adicional_cantidad_ua = base.Columns["idu_adicional_cantidad_ua"];
                this.columnadicional_directa = base.Columns["adicional_directa"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnid_producto = base.Columns["id_producto"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columnid_normativa = base.Columns["id_normativa"];
                this.columnperiodo = base.Columns["periodo"];
                this.columnidu_periodo = base.Columns["idu_periodo"];
                this.columnunidad_funcional = base.Columns["unidad_funcional"];
                this.columnobjetivos = base.Columns["objetivos"];
                this.columnalcance = base.Columns["alcance"];
                this.columnlimites = base.Columns["limites"];
                this.columnasignacion = base.Columns["asignacion"];
                this.columnpcr = base.Columns["pcr"];
                this.columnincertidumbre = base.Columns["incertidumbre"];
                this.columncertificacion = base.Columns["certificacion"];
                this.columnnotas_version = base.Columns["notas_version"];
                this.columnidt_adicional_masa_co2e = base.Columns["idt_adicional_masa_co2e"];
                this.columnidt_adicional_cantidad_ua = base.Columns["idt_adicional_cantidad_ua"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnversion = new global::System.Data.DataColumn("version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnversion);
                this.columnfecha = new global::System.Data.DataColumn("fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfecha);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columnid_ubicacion = new global::System.Data.DataColumn("id_ubicacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_ubicacion);
                this.columnautor = new global::System.Data.DataColumn("autor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautor);
                this.columncontacto = new global::System.Data.DataColumn("contacto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontacto);
                this.columnadicional_masa_co2e = new global::System.Data.DataColumn("adicional_masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_masa_co2e);
                this.columnidu_adicional_masa_co2e = new global::System.Data.DataColumn("idu_adicional_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columnadicional_cantidad_ua = new global::System.Data.DataColumn("adicional_cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnidu_adicional_cantidad_ua = new global::System.Data.DataColumn("idu_adicional_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnadicional_directa = new global::System.Data.DataColumn("adicional_directa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_directa);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnid_producto = new global::System.Data.DataColumn("id_producto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_producto);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columnid_normativa = new global::System.Data.DataColumn("id_normativa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_normativa);
                this.columnperiodo = new global::System.Data.DataColumn("periodo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnperiodo);
                this.columnidu_periodo = new global::System.Data.DataColumn("idu_periodo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_periodo);
                this.columnunidad_funcional = new global::System.Data.DataColumn("unidad_funcional", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidad_funcional);
                this.columnobjetivos = new global::System.Data.DataColumn("objetivos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnobjetivos);
                this.columnalcance = new global::System.Data.DataColumn("alcance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnalcance);
                this.columnlimites = new global::System.Data.DataColumn("limites", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlimites);
                this.columnasignacion = new global::System.Data.DataColumn("asignacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnasignacion);
                this.columnpcr = new global::System.Data.DataColumn("pcr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpcr);
                this.columnincertidumbre = new global::System.Data.DataColumn("incertidumbre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnincertidumbre);
                this.columncertificacion = new global::System.Data.DataColumn("certificacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncertificacion);
                this.columnnotas_version = new global::System.Data.DataColumn("notas_version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnotas_version);
                this.columnidt_adicional_masa_co2e = new global::System.Data.DataColumn("idt_adicional_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_masa_co2e);
                this.columnidt_adicional_cantidad_ua = new global::System.Data.DataColumn("idt_adicional_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_cantidad_ua);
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

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.nombreColumn] = value;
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

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.descripcionColumn] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_paisColumn] = value;
                }
            }

            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_ubicacionColumn] = value;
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

            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.contactoColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.contactoColumn] = value;
                }
            }

            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_masa_co2eColumn] = value;
                }
            }

            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableENTORNO.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_adicional_masa_co2eColumn] = value;
                }
            }

            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableENTORNO.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_cantidad_uaColumn] = value;
                }
            }

            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableENTORNO.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.adicional_directaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableENTORNO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableENTORNO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.yColumn] = value;
                }
            }

            public int id_producto {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_productoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_producto\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_productoColumn] = value;
                }
            }

            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tableENTORNO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_servicioColumn] = value;
                }
            }

            public byte id_normativa {
                get {
                    try {
                        return ((byte)(this[this.tableENTORNO.id_normativaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_normativa\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.id_normativaColumn] = value;
                }
            }

            public string periodo {
                get {
                    if (this.IsperiodoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.periodoColumn]));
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

            public string objetivos {
                get {
                    if (this.IsobjetivosNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.objetivosColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.objetivosColumn] = value;
                }
            }

            public string alcance {
                get {
                    if (this.IsalcanceNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.alcanceColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.alcanceColumn] = value;
                }
            }

            public string limites {
                get {
                    if (this.IslimitesNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.limitesColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.limitesColumn] = value;
                }
            }

            public string asignacion {
                get {
                    if (this.IsasignacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.asignacionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.asignacionColumn] = value;
                }
            }

            public string pcr {
                get {
                    if (this.IspcrNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.pcrColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.pcrColumn] = value;
                }
            }

            public string incertidumbre {
                get {
                    if (this.IsincertidumbreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.incertidumbreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.incertidumbreColumn] = value;
                }
            }

            public string certificacion {
                get {
                    if (this.IscertificacionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.certificacionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.certificacionColumn] = value;
                }
            }

            public string notas_version {
                get {
                    if (this.Isnotas_versionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNO.notas_versionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNO.notas_versionColumn] = value;
                }
            }

            public byte idt_adicional_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tableENTORNO.idt_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_masa_co2e\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idt_adicional_masa_co2eColumn] = value;
                }
            }

            public byte idt_adicional_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableENTORNO.idt_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_cantidad_ua\' in table \'ENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNO.idt_adicional_cantidad_uaColumn] = value;
                }
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableENTORNO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENTORNO.nombreColumn] = global::System.Convert.DBNull;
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

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableENTORNO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableENTORNO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableENTORNO.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableENTORNO.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableENTORNO.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableENTORNO.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool IsautorNull() {
                return this.IsNull(this.tableENTORNO.autorColumn);
            }

            public void SetautorNull() {
                this[this.tableENTORNO.autorColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableENTORNO.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableENTORNO.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableENTORNO.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableENTORNO.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableENTORNO.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableENTORNO.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableENTORNO.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableENTORNO.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableENTORNO.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableENTORNO.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableENTORNO.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableENTORNO.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableENTORNO.xColumn);
            }

            public void SetxNull() {
                this[this.tableENTORNO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableENTORNO.yColumn);
            }

            public void SetyNull() {
                this[this.tableENTORNO.yColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_productoNull() {
                return this.IsNull(this.tableENTORNO.id_productoColumn);
            }

            public void Setid_productoNull() {
                this[this.tableENTORNO.id_productoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tableENTORNO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tableENTORNO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_normativaNull() {
                return this.IsNull(this.tableENTORNO.id_normativaColumn);
            }

            public void Setid_normativaNull() {
                this[this.tableENTORNO.id_normativaColumn] = global::System.Convert.DBNull;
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

            public bool Isunidad_funcionalNull() {
                return this.IsNull(this.tableENTORNO.unidad_funcionalColumn);
            }

            public void Setunidad_funcionalNull() {
                this[this.tableENTORNO.unidad_funcionalColumn] = global::System.Convert.DBNull;
            }

            public bool IsobjetivosNull() {
                return this.IsNull(this.tableENTORNO.objetivosColumn);
            }

            public void SetobjetivosNull() {
                this[this.tableENTORNO.objetivosColumn] = global::System.Convert.DBNull;
            }

            public bool IsalcanceNull() {
                return this.IsNull(this.tableENTORNO.alcanceColumn);
            }

            public void SetalcanceNull() {
                this[this.tableENTORNO.alcanceColumn] = global::System.Convert.DBNull;
            }

            public bool IslimitesNull() {
                return this.IsNull(this.tableENTORNO.limitesColumn);
            }

            public void SetlimitesNull() {
                this[this.tableENTORNO.limitesColumn] = global::System.Convert.DBNull;
            }

            public bool IsasignacionNull() {
                return this.IsNull(this.tableENTORNO.asignacionColumn);
            }

            public void SetasignacionNull() {
                this[this.tableENTORNO.asignacionColumn] = global::System.Convert.DBNull;
            }

            public bool IspcrNull() {
                return this.IsNull(this.tableENTORNO.pcrColumn);
            }

            public void SetpcrNull() {
                this[this.tableENTORNO.pcrColumn] = global::System.Convert.DBNull;
            }

            public bool IsincertidumbreNull() {
                return this.IsNull(this.tableENTORNO.incertidumbreColumn);
            }

            public void SetincertidumbreNull() {
                this[this.tableENTORNO.incertidumbreColumn] = global::System.Convert.DBNull;
            }

            public bool IscertificacionNull() {
                return this.IsNull(this.tableENTORNO.certificacionColumn);
            }

            public void SetcertificacionNull() {
                this[this.tableENTORNO.certificacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isnotas_versionNull() {
                return this.IsNull(this.tableENTORNO.notas_versionColumn);
            }

            public void Setnotas_versionNull() {
                this[this.tableENTORNO.notas_versionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_masa_co2eNull() {
                return this.IsNull(this.tableENTORNO.idt_adicional_masa_co2eColumn);
            }

            public void Setidt_adicional_masa_co2eNull() {
                this[this.tableENTORNO.idt_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableENTORNO.idt_adicional_cantidad_uaColumn);
            }

            public void Setidt_adicional_cantidad_uaNull() {
                this[this.tableENTORNO.idt_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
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

        public partial class ENTORNODIBUJODataTable : global::System.Data.TypedTableBase<ENTORNODIBUJORow> {

            private global::System.Data.DataColumn columnid_orig;
            private global::System.Data.DataColumn columntipo_orig;
            private global::System.Data.DataColumn columnid_dest;
            private global::System.Data.DataColumn columntipo_dest;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnnombre;
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowChanging;
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowChanged;
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowDeleting;
            public event ENTORNODIBUJORowChangeEventHandler ENTORNODIBUJORowDeleted;

            public ENTORNODIBUJODataTable() {
                this.TableName = "ENTORNODIBUJO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ENTORNODIBUJODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_origColumn {
                get {
                    return this.columnid_orig;
                }
            }

            public global::System.Data.DataColumn tipo_origColumn {
                get {
                    return this.columntipo_orig;
                }
            }

            public global::System.Data.DataColumn id_destColumn {
                get {
                    return this.columnid_dest;
                }
            }

            public global::System.Data.DataColumn tipo_destColumn {
                get {
                    return this.columntipo_dest;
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

            public ENTORNODIBUJORow this[int index] {
                get {
                    return ((ENTORNODIBUJORow)(this.Rows[index]));
                }
            }

            public void AddENTORNODIBUJORow(ENTORNODIBUJORow row) {
                this.Rows.Add(row);
            }

            public ENTORNODIBUJORow FindByid_origtipo_origid_desttipo_dest(int id_orig, string tipo_orig, int id_dest, string tipo_dest) {
                return ((ENTORNODIBUJORow)(this.Rows.Find(new object[] {
                            id_orig,
                            tipo_orig,
                            id_dest,
                            tipo_dest})));
            }

            public override global::System.Data.DataTable Clone() {
                ENTORNODIBUJODataTable cln = ((ENTORNODIBUJODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ENTORNODIBUJODataTable();
            }

            internal void InitVars() {
                this.columnid_orig = base.Columns["id_orig"];
                this.columntipo_orig = base.Columns["tipo_orig"];
                this.columnid_dest = base.Columns["id_dest"];
                this.columntipo_dest = base.Columns["tipo_dest"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnnombre = base.Columns["nombre"];
            }

            private void InitClass() {
                this.columnid_orig = new global::System.Data.DataColumn("id_orig", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_orig);
                this.columntipo_orig = new global::System.Data.DataColumn("tipo_orig", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo_orig);
                this.columnid_dest = new global::System.Data.DataColumn("id_dest", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_dest);
                this.columntipo_dest = new global::System.Data.DataColumn("tipo_dest", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo_dest);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid_orig,
                                this.columntipo_orig,
                                this.columnid_dest,
                                this.columntipo_dest}, true));
                this.columnid_orig.AllowDBNull = false;
                this.columntipo_orig.AllowDBNull = false;
                this.columnid_dest.AllowDBNull = false;
                this.columntipo_dest.AllowDBNull = false;
            }

            public ENTORNODIBUJORow NewENTORNODIBUJORow() {
                return ((ENTORNODIBUJORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ENTORNODIBUJORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ENTORNODIBUJORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ENTORNODIBUJORowChanged != null)) {
                    this.ENTORNODIBUJORowChanged(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ENTORNODIBUJORowChanging != null)) {
                    this.ENTORNODIBUJORowChanging(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ENTORNODIBUJORowDeleted != null)) {
                    this.ENTORNODIBUJORowDeleted(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ENTORNODIBUJORowDeleting != null)) {
                    this.ENTORNODIBUJORowDeleting(this, new ENTORNODIBUJORowChangeEvent(((ENTORNODIBUJORow)(e.Row)), e.Action));
                }
            }

            public void RemoveENTORNODIBUJORow(ENTORNODIBUJORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ENTORNODIBUJORow : global::System.Data.DataRow {

            private ENTORNODIBUJODataTable tableENTORNODIBUJO;

            internal ENTORNODIBUJORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTORNODIBUJO = ((ENTORNODIBUJODataTable)(this.Table));
            }

            public int id_orig {
                get {
                    try {
                        return ((int)(this[this.tableENTORNODIBUJO.id_origColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_orig\' in table \'ENTORNODIBUJO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.id_origColumn] = value;
                }
            }

            public string tipo_orig {
                get {
                    if (this.Istipo_origNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.tipo_origColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.tipo_origColumn] = value;
                }
            }

            public int id_dest {
                get {
                    try {
                        return ((int)(this[this.tableENTORNODIBUJO.id_destColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_dest\' in table \'ENTORNODIBUJO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.id_destColumn] = value;
                }
            }

            public string tipo_dest {
                get {
                    if (this.Istipo_destNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.tipo_destColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.tipo_destColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.descripcionColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableENTORNODIBUJO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableENTORNODIBUJO.nombreColumn] = value;
                }
            }

            public bool Istipo_origNull() {
                return this.IsNull(this.tableENTORNODIBUJO.tipo_origColumn);
            }

            public void Settipo_origNull() {
                this[this.tableENTORNODIBUJO.tipo_origColumn] = global::System.Convert.DBNull;
            }

            public bool Istipo_destNull() {
                return this.IsNull(this.tableENTORNODIBUJO.tipo_destColumn);
            }

            public void Settipo_destNull() {
                this[this.tableENTORNODIBUJO.tipo_destColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableENTORNODIBUJO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableENTORNODIBUJO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableENTORNODIBUJO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableENTORNODIBUJO.nombreColumn] = global::System.Convert.DBNull;
            }

        }

        public class ENTORNODIBUJORowChangeEvent : global::System.EventArgs {

            private ENTORNODIBUJORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public ENTORNODIBUJORowChangeEvent(ENTORNODIBUJORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ENTORNODIBUJORow Row {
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

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columncolor;
            private global::System.Data.DataColumn columntexto;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnancho;
            private global::System.Data.DataColumn columnalto;
            private global::System.Data.DataColumn columnfuente;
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

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn colorColumn {
                get {
                    return this.columncolor;
                }
            }

            public global::System.Data.DataColumn textoColumn {
                get {
                    return this.columntexto;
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

            public global::System.Data.DataColumn fuenteColumn {
                get {
                    return this.columnfuente;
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

            public DIBUJOSRow FindByid(int id) {
                return ((DIBUJOSRow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnid = base.Columns["id"];
                this.columncolor = base.Columns["color"];
                this.columntexto = base.Columns["texto"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnancho = base.Columns["ancho"];
                this.columnalto = base.Columns["alto"];
                this.columnfuente = base.Columns["fuente"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncolor = new global::System.Data.DataColumn("color", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncolor);
                this.columntexto = new global::System.Data.DataColumn("texto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntexto);
                this.columnx = new global::System.Data.DataColumn("x", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnancho = new global::System.Data.DataColumn("ancho", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnancho);
                this.columnalto = new global::System.Data.DataColumn("alto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnalto);
                this.columnfuente = new global::System.Data.DataColumn("fuente", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuente);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public bool IscolorNull() {
                return this.IsNull(this.tableDIBUJOS.colorColumn);
            }

            public void SetcolorNull() {
                this[this.tableDIBUJOS.colorColumn] = global::System.Convert.DBNull;
            }

            public bool IstextoNull() {
                return this.IsNull(this.tableDIBUJOS.textoColumn);
            }

            public void SettextoNull() {
                this[this.tableDIBUJOS.textoColumn] = global::System.Convert.DBNull;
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

            public bool IsfuenteNull() {
                return this.IsNull(this.tableDIBUJOS.fuenteColumn);
            }

            public void SetfuenteNull() {
                this[this.tableDIBUJOS.fuenteColumn] = global::System.Convert.DBNull;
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

        public partial class HOJACALCULOSDataTable : global::System.Data.TypedTableBase<HOJACALCULOSRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntotal;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columncantidad1;
            private global::System.Data.DataColumn columnconcepto1;
            private global::System.Data.DataColumn columnoperador1;
            private global::System.Data.DataColumn columncantidad2;
            private global::System.Data.DataColumn columnconcepto2;
            private global::System.Data.DataColumn columnoperador2;
            private global::System.Data.DataColumn columncantidad3;
            private global::System.Data.DataColumn columnconcepto3;
            private global::System.Data.DataColumn columnoperador3;
            private global::System.Data.DataColumn columncantidad4;
            private global::System.Data.DataColumn columnconcepto4;
            private global::System.Data.DataColumn columnoperador4;
            private global::System.Data.DataColumn columncantidad5;
            private global::System.Data.DataColumn columnconcepto5;
            private global::System.Data.DataColumn columnoperador5;
            private global::System.Data.DataColumn columncantidad6;
            private global::System.Data.DataColumn columnconcepto6;
            private global::System.Data.DataColumn columnoperador6;
            private global::System.Data.DataColumn columncantidad7;
            private global::System.Data.DataColumn columnconcepto7;
            private global::System.Data.DataColumn columnoperador7;
            private global::System.Data.DataColumn columncantidad8;
            private global::System.Data.DataColumn columnconcepto8;
            private global::System.Data.DataColumn columnoperador8;
            private global::System.Data.DataColumn columncantidad9;
            private global::System.Data.DataColumn columnconcepto9;
            private global::System.Data.DataColumn columnoperador9;
            private global::System.Data.DataColumn columnconcepto10;
            private global::System.Data.DataColumn columnoperador10;
            private global::System.Data.DataColumn columncantidad10;
            private global::System.Data.DataColumn columnconcepto11;
            private global::System.Data.DataColumn columnoperador11;
            private global::System.Data.DataColumn columncantidad11;
            private global::System.Data.DataColumn columnconcepto12;
            private global::System.Data.DataColumn columncantidad12;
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

            public global::System.Data.DataColumn totalColumn {
                get {
                    return this.columntotal;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn cantidad1Column {
                get {
                    return this.columncantidad1;
                }
            }

            public global::System.Data.DataColumn concepto1Column {
                get {
                    return this.columnconcepto1;
                }
            }

            public global::System.Data.DataColumn operador1Column {
                get {
                    return this.columnoperador1;
                }
            }

            public global::System.Data.DataColumn cantidad2Column {
                get {
                    return this.columncantidad2;
                }
            }

            public global::System.Data.DataColumn concepto2Column {
                get {
                    return this.columnconcepto2;
                }
            }

            public global::System.Data.DataColumn operador2Column {
                get {
                    return this.columnoperador2;
                }
            }

            public global::System.Data.DataColumn cantidad3Column {
                get {
                    return this.columncantidad3;
                }
            }

            public global::System.Data.DataColumn concepto3Column {
                get {
                    return this.columnconcepto3;
                }
            }

            public global::System.Data.DataColumn operador3Column {
                get {
                    return this.columnoperador3;
                }
            }

            public global::System.Data.DataColumn cantidad4Column {
                get {
                    return this.columncantidad4;
                }
            }

            public global::System.Data.DataColumn concepto4Column {
                get {
                    return this.columnconcepto4;
                }
            }

            public global::System.Data.DataColumn operador4Column {
                get {
                    return this.columnoperador4;
                }
            }

            public global::System.Data.DataColumn cantidad5Column {
                get {
                    return this.columncantidad5;
                }
            }

            public global::System.Data.DataColumn concepto5Column {
                get {
                    return this.columnconcepto5;
                }
            }

            public global::System.Data.DataColumn operador5Column {
                get {
                    return this.columnoperador5;
                }
            }

            public global::System.Data.DataColumn cantidad6Column {
                get {
                    return this.columncantidad6;
                }
            }

            public global::System.Data.DataColumn concepto6Column {
                get {
                    return this.columnconcepto6;
                }
            }

            public global::System.Data.DataColumn operador6Column {
                get {
                    return this.columnoperador6;
                }
            }

            public global::System.Data.DataColumn cantidad7Column {
                get {
                    return this.columncantidad7;
                }
            }

            public global::System.Data.DataColumn concepto7Column {
                get {
                    return this.columnconcepto7;
                }
            }

            public global::System.Data.DataColumn operador7Column {
                get {
                    return this.columnoperador7;
                }
            }

            public global::System.Data.DataColumn cantidad8Column {
                get {
                    return this.columncantidad8;
                }
            }

            public global::System.Data.DataColumn concepto8Column {
                get {
                    return this.columnconcepto8;
                }
            }

            public global::System.Data.DataColumn operador8Column {
                get {
                    return this.columnoperador8;
                }
            }

            public global::System.Data.DataColumn cantidad9Column {
                get {
                    return this.columncantidad9;
                }
            }

            public global::System.Data.DataColumn concepto9Column {
                get {
                    return this.columnconcepto9;
                }
            }

            public global::System.Data.DataColumn operador9Column {
                get {
                    return this.columnoperador9;
                }
            }

            public global::System.Data.DataColumn concepto10Column {
                get {
                    return this.columnconcepto10;
                }
            }

            public global::System.Data.DataColumn operador10Column {
                get {
                    return this.columnoperador10;
                }
            }

            public global::System.Data.DataColumn cantidad10Column {
                get {
                    return this.columncantidad10;
                }
            }

            public global::System.Data.DataColumn concepto11Column {
                get {
                    return this.columnconcepto11;
                }
            }

            public global::System.Data.DataColumn operador11Column {
                get {
                    return this.columnoperador11;
                }
            }

            public global::System.Data.DataColumn cantidad11Column {
                get {
                    return this.columncantidad11;
                }
            }

            public global::System.Data.DataColumn concepto12Column {
                get {
                    return this.columnconcepto12;
                }
            }

            public global::System.Data.DataColumn cantidad12Column {
                get {
                    return this.columncantidad12;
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
                this.columntotal = base.Columns["total"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columncantidad1 = base.Columns["cantidad1"];
                this.columnconcepto1 = base.Columns["concepto1"];
                this.columnoperador1 = base.Columns["operador1"];
                this.columncantidad2 = base.Columns["cantidad2"];
                this.columnconcepto2 = base.Columns["concepto2"];
                this.columnoperador2 = base.Columns["operador2"];
                this.columncantidad3 = base.Columns["cantidad3"];
                this.columnconcepto3 = base.Columns["concepto3"];
                this.columnoperador3 = base.Columns["operador3"];
                this.columncantidad4 = base.Columns["cantidad4"];
                this.columnconcepto4 = base.Columns["concepto4"];
                this.columnoperador4 = base.Columns["operador4"];
                this.columncantidad5 = base.Columns["cantidad5"];
                this.columnconcepto5 = base.Columns["concepto5"];
                this.columnoperador5 = base.Columns["operador5"];
                this.columncantidad6 = base.Columns["cantidad6"];
                this.columnconcepto6 = base.Columns["concepto6"];
                this.columnoperador6 = base.Columns["operador6"];
                this.columncantidad7 = base.Columns["cantidad7"];
                this.columnconcepto7 = base.Columns["concepto7"];
                this.columnoperador7 = base.Columns["operador7"];
                this.columncantidad8 = base.Columns["cantidad8"];
                this.columnconcepto8 = base.Columns["concepto8"];
                this.columnoperador8 = base.Columns["operador8"];
                this.columncantidad9 = base.Columns["cantidad9"];
                this.columnconcepto9 = base.Columns["concepto9"];
                this.columnoperador9 = base.Columns["operador9"];
                this.columnconcepto10 = base.Columns["concepto10"];
                this.columnoperador10 = base.Columns["operador10"];
                this.columncantidad10 = base.Columns["cantidad10"];
                this.columnconcepto11 = base.Columns["concepto11"];
                this.columnoperador11 = base.Columns["operador11"];
                this.columncantidad11 = base.Columns["cantidad11"];
                this.columnconcepto12 = base.Columns["concepto12"];
                this.columncantidad12 = base.Columns["cantidad12"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columncantidad1 = new global::System.Data.DataColumn("cantidad1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad1);
                this.columnconcepto1 = new global::System.Data.DataColumn("concepto1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto1);
                this.columnoperador1 = new global::System.Data.DataColumn("operador1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador1);
                this.columncantidad2 = new global::System.Data.DataColumn("cantidad2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad2);
                this.columnconcepto2 = new global::System.Data.DataColumn("concepto2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto2);
                this.columnoperador2 = new global::System.Data.DataColumn("operador2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador2);
                this.columncantidad3 = new global::System.Data.DataColumn("cantidad3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad3);
                this.columnconcepto3 = new global::System.Data.DataColumn("concepto3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto3);
                this.columnoperador3 = new global::System.Data.DataColumn("operador3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador3);
                this.columncantidad4 = new global::System.Data.DataColumn("cantidad4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad4);
                this.columnconcepto4 = new global::System.Data.DataColumn("concepto4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto4);
                this.columnoperador4 = new global::System.Data.DataColumn("operador4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador4);
                this.columncantidad5 = new global::System.Data.DataColumn("cantidad5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad5);
                this.columnconcepto5 = new global::System.Data.DataColumn("concepto5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto5);
                this.columnoperador5 = new global::System.Data.DataColumn("operador5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador5);
                this.columncantidad6 = new global::System.Data.DataColumn("cantidad6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad6);
                this.columnconcepto6 = new global::System.Data.DataColumn("concepto6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto6);
                this.columnoperador6 = new global::System.Data.DataColumn("operador6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador6);
                this.columncantidad7 = new global::System.Data.DataColumn("cantidad7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad7);
                this.columnconcepto7 = new global::System.Data.DataColumn("concepto7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto7);
                this.columnoperador7 = new global::System.Data.DataColumn("operador7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador7);
                this.columncantidad8 = new global::System.Data.DataColumn("cantidad8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad8);
                this.columnconcepto8 = new global::System.Data.DataColumn("concepto8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto8);
                this.columnoperador8 = new global::System.Data.DataColumn("operador8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador8);
                this.columncantidad9 = new global::System.Data.DataColumn("cantidad9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad9);
                this.columnconcepto9 = new global::System.Data.DataColumn("concepto9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto9);
                this.columnoperador9 = new global::System.Data.DataColumn("operador9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador9);
                this.columnconcepto10 = new global::System.Data.DataColumn("concepto10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto10);
                this.columnoperador10 = new global::System.Data.DataColumn("operador10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador10);
                this.columncantidad10 = new global::System.Data.DataColumn("cantidad10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad10);
                this.columnconcepto11 = new global::System.Data.DataColumn("concepto11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto11);
                this.columnoperador11 = new global::System.Data.DataColumn("operador11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnoperador11);
                this.columncantidad11 = new global::System.Data.DataColumn("cantidad11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad11);
                this.columnconcepto12 = new global::System.Data.DataColumn("concepto12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconcepto12);
                this.columncantidad12 = new global::System.Data.DataColumn("cantidad12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad12);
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

            public double cantidad1 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad1\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad1Column] = value;
                }
            }

            public string concepto1 {
                get {
                    if (this.Isconcepto1Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto1Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto1Column] = value;
                }
            }

            public int operador1 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador1\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador1Column] = value;
                }
            }

            public double cantidad2 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad2\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad2Column] = value;
                }
            }

            public string concepto2 {
                get {
                    if (this.Isconcepto2Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto2Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto2Column] = value;
                }
            }

            public int operador2 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador2\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador2Column] = value;
                }
            }

            public double cantidad3 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad3\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad3Column] = value;
                }
            }

            public string concepto3 {
                get {
                    if (this.Isconcepto3Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto3Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto3Column] = value;
                }
            }

            public int operador3 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador3\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador3Column] = value;
                }
            }

            public double cantidad4 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad4\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad4Column] = value;
                }
            }

            public string concepto4 {
                get {
                    if (this.Isconcepto4Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto4Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto4Column] = value;
                }
            }

            public int operador4 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador4\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador4Column] = value;
                }
            }

            public double cantidad5 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad5\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad5Column] = value;
                }
            }

            public string concepto5 {
                get {
                    if (this.Isconcepto5Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto5Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto5Column] = value;
                }
            }

            public int operador5 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador5\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador5Column] = value;
                }
            }

            public double cantidad6 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad6\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad6Column] = value;
                }
            }

            public string concepto6 {
                get {
                    if (this.Isconcepto6Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto6Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto6Column] = value;
                }
            }

            public int operador6 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador6\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador6Column] = value;
                }
            }

            public double cantidad7 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad7\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad7Column] = value;
                }
            }

            public string concepto7 {
                get {
                    if (this.Isconcepto7Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto7Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto7Column] = value;
                }
            }

            public int operador7 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador7\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador7Column] = value;
                }
            }

            public double cantidad8 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad8\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad8Column] = value;
                }
            }

            public string concepto8 {
                get {
                    if (this.Isconcepto8Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto8Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto8Column] = value;
                }
            }

            public int operador8 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador8\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador8Column] = value;
                }
            }

            public double cantidad9 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad9\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad9Column] = value;
                }
            }

            public string concepto9 {
                get {
                    if (this.Isconcepto9Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto9Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto9Column] = value;
                }
            }

            public int operador9 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador9\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador9Column] = value;
                }
            }

            public string concepto10 {
                get {
                    if (this.Isconcepto10Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto10Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto10Column] = value;
                }
            }

            public int operador10 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador10\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador10Column] = value;
                }
            }

            public double cantidad10 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad10\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad10Column] = value;
                }
            }

            public string concepto11 {
                get {
                    if (this.Isconcepto11Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto11Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto11Column] = value;
                }
            }

            public int operador11 {
                get {
                    try {
                        return ((int)(this[this.tableHOJACALCULOS.operador11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'operador11\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.operador11Column] = value;
                }
            }

            public double cantidad11 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad11\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad11Column] = value;
                }
            }

            public string concepto12 {
                get {
                    if (this.Isconcepto12Null()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableHOJACALCULOS.concepto12Column]));
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.concepto12Column] = value;
                }
            }

            public double cantidad12 {
                get {
                    try {
                        return ((double)(this[this.tableHOJACALCULOS.cantidad12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad12\' in table \'HOJACALCULOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHOJACALCULOS.cantidad12Column] = value;
                }
            }

            public bool IstotalNull() {
                return this.IsNull(this.tableHOJACALCULOS.totalColumn);
            }

            public void SettotalNull() {
                this[this.tableHOJACALCULOS.totalColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableHOJACALCULOS.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableHOJACALCULOS.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad1Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad1Column);
            }

            public void Setcantidad1Null() {
                this[this.tableHOJACALCULOS.cantidad1Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto1Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto1Column);
            }

            public void Setconcepto1Null() {
                this[this.tableHOJACALCULOS.concepto1Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador1Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador1Column);
            }

            public void Setoperador1Null() {
                this[this.tableHOJACALCULOS.operador1Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad2Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad2Column);
            }

            public void Setcantidad2Null() {
                this[this.tableHOJACALCULOS.cantidad2Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto2Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto2Column);
            }

            public void Setconcepto2Null() {
                this[this.tableHOJACALCULOS.concepto2Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador2Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador2Column);
            }

            public void Setoperador2Null() {
                this[this.tableHOJACALCULOS.operador2Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad3Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad3Column);
            }

            public void Setcantidad3Null() {
                this[this.tableHOJACALCULOS.cantidad3Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto3Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto3Column);
            }

            public void Setconcepto3Null() {
                this[this.tableHOJACALCULOS.concepto3Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador3Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador3Column);
            }

            public void Setoperador3Null() {
                this[this.tableHOJACALCULOS.operador3Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad4Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad4Column);
            }

            public void Setcantidad4Null() {
                this[this.tableHOJACALCULOS.cantidad4Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto4Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto4Column);
            }

            public void Setconcepto4Null() {
                this[this.tableHOJACALCULOS.concepto4Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador4Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador4Column);
            }

            public void Setoperador4Null() {
                this[this.tableHOJACALCULOS.operador4Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad5Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad5Column);
            }

            public void Setcantidad5Null() {
                this[this.tableHOJACALCULOS.cantidad5Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto5Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto5Column);
            }

            public void Setconcepto5Null() {
                this[this.tableHOJACALCULOS.concepto5Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador5Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador5Column);
            }

            public void Setoperador5Null() {
                this[this.tableHOJACALCULOS.operador5Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad6Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad6Column);
            }

            public void Setcantidad6Null() {
                this[this.tableHOJACALCULOS.cantidad6Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto6Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto6Column);
            }

            public void Setconcepto6Null() {
                this[this.tableHOJACALCULOS.concepto6Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador6Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador6Column);
            }

            public void Setoperador6Null() {
                this[this.tableHOJACALCULOS.operador6Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad7Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad7Column);
            }

            public void Setcantidad7Null() {
                this[this.tableHOJACALCULOS.cantidad7Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto7Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto7Column);
            }

            public void Setconcepto7Null() {
                this[this.tableHOJACALCULOS.concepto7Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador7Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador7Column);
            }

            public void Setoperador7Null() {
                this[this.tableHOJACALCULOS.operador7Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad8Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad8Column);
            }

            public void Setcantidad8Null() {
                this[this.tableHOJACALCULOS.cantidad8Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto8Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto8Column);
            }

            public void Setconcepto8Null() {
                this[this.tableHOJACALCULOS.concepto8Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador8Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador8Column);
            }

            public void Setoperador8Null() {
                this[this.tableHOJACALCULOS.operador8Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad9Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad9Column);
            }

            public void Setcantidad9Null() {
                this[this.tableHOJACALCULOS.cantidad9Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto9Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto9Column);
            }

            public void Setconcepto9Null() {
                this[this.tableHOJACALCULOS.concepto9Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador9Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador9Column);
            }

            public void Setoperador9Null() {
                this[this.tableHOJACALCULOS.operador9Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto10Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto10Column);
            }

            public void Setconcepto10Null() {
                this[this.tableHOJACALCULOS.concepto10Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador10Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador10Column);
            }

            public void Setoperador10Null() {
                this[this.tableHOJACALCULOS.operador10Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad10Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad10Column);
            }

            public void Setcantidad10Null() {
                this[this.tableHOJACALCULOS.cantidad10Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto11Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto11Column);
            }

            public void Setconcepto11Null() {
                this[this.tableHOJACALCULOS.concepto11Column] = global::System.Convert.DBNull;
            }

            public bool Isoperador11Null() {
                return this.IsNull(this.tableHOJACALCULOS.operador11Column);
            }

            public void Setoperador11Null() {
                this[this.tableHOJACALCULOS.operador11Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad11Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad11Column);
            }

            public void Setcantidad11Null() {
                this[this.tableHOJACALCULOS.cantidad11Column] = global::System.Convert.DBNull;
            }

            public bool Isconcepto12Null() {
                return this.IsNull(this.tableHOJACALCULOS.concepto12Column);
            }

            public void Setconcepto12Null() {
                this[this.tableHOJACALCULOS.concepto12Column] = global::System.Convert.DBNull;
            }

            public bool Iscantidad12Null() {
                return this.IsNull(this.tableHOJACALCULOS.cantidad12Column);
            }

            public void Setcantidad12Null() {
                this[this.tableHOJACALCULOS.cantidad12Column] = global::System.Convert.DBNull;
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

        public partial class COMPONENTEDataTable : global::System.Data.TypedTableBase<COMPONENTERow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columnadicional_masa_co2e;
            private global::System.Data.DataColumn columnidt_adicional_masa_co2e;
            private global::System.Data.DataColumn columnagua_azul;
            private global::System.Data.DataColumn columnidt_agua_azul;
            private global::System.Data.DataColumn columnagua_gris;
            private global::System.Data.DataColumn columnidt_agua_gris;
            private global::System.Data.DataColumn columnagua_verde;
            private global::System.Data.DataColumn columnidt_agua_verde;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columncontacto;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnidt_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnadicional_directa;
            private global::System.Data.DataColumn columnadicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_masa_co2e;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            public event COMPONENTERowChangeEventHandler COMPONENTERowChanging;
            public event COMPONENTERowChangeEventHandler COMPONENTERowChanged;
            public event COMPONENTERowChangeEventHandler COMPONENTERowDeleting;
            public event COMPONENTERowChangeEventHandler COMPONENTERowDeleted;

            public COMPONENTEDataTable() {
                this.TableName = "COMPONENTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COMPONENTEDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn adicional_masa_co2eColumn {
                get {
                    return this.columnadicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_adicional_masa_co2eColumn {
                get {
                    return this.columnidt_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn agua_azulColumn {
                get {
                    return this.columnagua_azul;
                }
            }

            public global::System.Data.DataColumn idt_agua_azulColumn {
                get {
                    return this.columnidt_agua_azul;
                }
            }

            public global::System.Data.DataColumn agua_grisColumn {
                get {
                    return this.columnagua_gris;
                }
            }

            public global::System.Data.DataColumn idt_agua_grisColumn {
                get {
                    return this.columnidt_agua_gris;
                }
            }

            public global::System.Data.DataColumn agua_verdeColumn {
                get {
                    return this.columnagua_verde;
                }
            }

            public global::System.Data.DataColumn idt_agua_verdeColumn {
                get {
                    return this.columnidt_agua_verde;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
                }
            }

            public global::System.Data.DataColumn contactoColumn {
                get {
                    return this.columncontacto;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn idt_adicional_cantidad_uaColumn {
                get {
                    return this.columnidt_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_cantidad_uaColumn {
                get {
                    return this.columnidu_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn adicional_directaColumn {
                get {
                    return this.columnadicional_directa;
                }
            }

            public global::System.Data.DataColumn adicional_cantidad_uaColumn {
                get {
                    return this.columnadicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_masa_co2eColumn {
                get {
                    return this.columnidu_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMPONENTERow this[int index] {
                get {
                    return ((COMPONENTERow)(this.Rows[index]));
                }
            }

            public void AddCOMPONENTERow(COMPONENTERow row) {
                this.Rows.Add(row);
            }

            public COMPONENTERow FindByid(int id) {
                return ((COMPONENTERow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                COMPONENTEDataTable cln = ((COMPONENTEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMPONENTEDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columnadicional_masa_co2e = base.Columns["adicional_masa_co2e"];
                this.columnidt_adicional_masa_co2e = base.Columns["idt_adicional_masa_co2e"];
                this.columnagua_azul = base.Columns["agua_azul"];
                this.columnidt_agua_azul = base.Columns["idt_agua_azul"];
                this.columnagua_gris = base.Columns["agua_gris"];
                this.columnidt_agua_gris = base.Columns["idt_agua_gris"];
                this.columnagua_verde = base.Columns["agua_verde"];
                this.columnidt_agua_verde = base.Columns["idt_agua_verde"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columncontacto = base.Columns["contacto"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnnombre = base.Columns["nombre"];
                this.columnidt_adicional_cantidad_ua = base.Columns["idt_adicional_cantidad_ua"];
                this.columnidu_adicional_cantidad_ua = base.Columns["idu_adicional_cantidad_ua"];
                this.columnadicional_directa = base.Columns["adicional_directa"];
                this.columnadicional_cantidad_ua = base.Columns["adicional_cantidad_ua"];
                this.columnidu_adicional_masa_co2e = base.Columns["idu_adicional_masa_co2e"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columnadicional_masa_co2e = new global::System.Data.DataColumn("adicional_masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_masa_co2e);
                this.columnidt_adicional_masa_co2e = new global::System.Data.DataColumn("idt_adicional_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_masa_co2e);
                this.columnagua_azul = new global::System.Data.DataColumn("agua_azul", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_azul);
                this.columnidt_agua_azul = new global::System.Data.DataColumn("idt_agua_azul", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_azul);
                this.columnagua_gris = new global::System.Data.DataColumn("agua_gris", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_gris);
                this.columnidt_agua_gris = new global::System.Data.DataColumn("idt_agua_gris", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_gris);
                this.columnagua_verde = new global::System.Data.DataColumn("agua_verde", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_verde);
                this.columnidt_agua_verde = new global::System.Data.DataColumn("idt_agua_verde", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_verde);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columncontacto = new global::System.Data.DataColumn("contacto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontacto);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnidt_adicional_cantidad_ua = new global::System.Data.DataColumn("idt_adicional_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_cantidad_ua);
                this.columnidu_adicional_cantidad_ua = new global::System.Data.DataColumn("idu_adicional_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnadicional_directa = new global::System.Data.DataColumn("adicional_directa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_directa);
                this.columnadicional_cantidad_ua = new global::System.Data.DataColumn("adicional_cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnidu_adicional_masa_co2e = new global::System.Data.DataColumn("idu_adicional_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public COMPONENTERow NewCOMPONENTERow() {
                return ((COMPONENTERow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMPONENTERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMPONENTERow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMPONENTERowChanged != null)) {
                    this.COMPONENTERowChanged(this, new COMPONENTERowChangeEvent(((COMPONENTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMPONENTERowChanging != null)) {
                    this.COMPONENTERowChanging(this, new COMPONENTERowChangeEvent(((COMPONENTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMPONENTERowDeleted != null)) {
                    this.COMPONENTERowDeleted(this, new COMPONENTERowChangeEvent(((COMPONENTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMPONENTERowDeleting != null)) {
                    this.COMPONENTERowDeleting(this, new COMPONENTERowChangeEvent(((COMPONENTERow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOMPONENTERow(COMPONENTERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMPONENTERow : global::System.Data.DataRow {

            private COMPONENTEDataTable tableCOMPONENTE;

            internal COMPONENTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMPONENTE = ((COMPONENTEDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.repeticionesColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_repeticionesColumn] = value;
                }
            }

            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.adicional_masa_co2eColumn] = value;
                }
            }

            public byte idt_adicional_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_masa_co2e\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_adicional_masa_co2eColumn] = value;
                }
            }

            public double agua_azul {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_azul\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.agua_azulColumn] = value;
                }
            }

            public byte idt_agua_azul {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_azul\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_agua_azulColumn] = value;
                }
            }

            public double agua_gris {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_gris\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.agua_grisColumn] = value;
                }
            }

            public byte idt_agua_gris {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_gris\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_agua_grisColumn] = value;
                }
            }

            public double agua_verde {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_verde\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.agua_verdeColumn] = value;
                }
            }

            public byte idt_agua_verde {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_verde\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_agua_verdeColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_costeColumn] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTE.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.id_paisColumn] = value;
                }
            }

            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMPONENTE.contactoColumn]));
                    }
                }
                set {
                    this[this.tableCOMPONENTE.contactoColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMPONENTE.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCOMPONENTE.descripcionColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.id_etapaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableCOMPONENTE.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableCOMPONENTE.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.yColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMPONENTE.nombreColumn]));
                    }
                }
                set {
                    this[this.tableCOMPONENTE.nombreColumn] = value;
                }
            }

            public byte idt_adicional_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_adicional_cantidad_uaColumn] = value;
                }
            }

            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTE.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableCOMPONENTE.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.adicional_directaColumn] = value;
                }
            }

            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.adicional_cantidad_uaColumn] = value;
                }
            }

            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableCOMPONENTE.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idu_adicional_masa_co2eColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idu_costeColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.cantidad_uaColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_cantidad_uaColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTE.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idu_cantidad_uaColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTE.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTE.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'COMPONENTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTE.idt_factor_proporcionColumn] = value;
                }
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableCOMPONENTE.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableCOMPONENTE.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableCOMPONENTE.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableCOMPONENTE.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableCOMPONENTE.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_masa_co2eNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_adicional_masa_co2eColumn);
            }

            public void Setidt_adicional_masa_co2eNull() {
                this[this.tableCOMPONENTE.idt_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_azulNull() {
                return this.IsNull(this.tableCOMPONENTE.agua_azulColumn);
            }

            public void Setagua_azulNull() {
                this[this.tableCOMPONENTE.agua_azulColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_azulNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_agua_azulColumn);
            }

            public void Setidt_agua_azulNull() {
                this[this.tableCOMPONENTE.idt_agua_azulColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_grisNull() {
                return this.IsNull(this.tableCOMPONENTE.agua_grisColumn);
            }

            public void Setagua_grisNull() {
                this[this.tableCOMPONENTE.agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_grisNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_agua_grisColumn);
            }

            public void Setidt_agua_grisNull() {
                this[this.tableCOMPONENTE.idt_agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_verdeNull() {
                return this.IsNull(this.tableCOMPONENTE.agua_verdeColumn);
            }

            public void Setagua_verdeNull() {
                this[this.tableCOMPONENTE.agua_verdeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_verdeNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_agua_verdeColumn);
            }

            public void Setidt_agua_verdeNull() {
                this[this.tableCOMPONENTE.idt_agua_verdeColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableCOMPONENTE.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableCOMPONENTE.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableCOMPONENTE.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableCOMPONENTE.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableCOMPONENTE.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableCOMPONENTE.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableCOMPONENTE.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCOMPONENTE.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCOMPONENTE.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableCOMPONENTE.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableCOMPONENTE.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableCOMPONENTE.xColumn);
            }

            public void SetxNull() {
                this[this.tableCOMPONENTE.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableCOMPONENTE.yColumn);
            }

            public void SetyNull() {
                this[this.tableCOMPONENTE.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableCOMPONENTE.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableCOMPONENTE.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_adicional_cantidad_uaColumn);
            }

            public void Setidt_adicional_cantidad_uaNull() {
                this[this.tableCOMPONENTE.idt_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableCOMPONENTE.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableCOMPONENTE.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableCOMPONENTE.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableCOMPONENTE.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableCOMPONENTE.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableCOMPONENTE.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableCOMPONENTE.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableCOMPONENTE.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableCOMPONENTE.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableCOMPONENTE.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableCOMPONENTE.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableCOMPONENTE.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableCOMPONENTE.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableCOMPONENTE.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableCOMPONENTE.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableCOMPONENTE.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

        }

        public class COMPONENTERowChangeEvent : global::System.EventArgs {

            private COMPONENTERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMPONENTERowChangeEvent(COMPONENTERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMPONENTERow Row {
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

        public partial class COMPONENTEMATERIADataTable : global::System.Data.TypedTableBase<COMPONENTEMATERIARow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnid_materia_prima;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnid_componente;
            private global::System.Data.DataColumn columnaños_reduccion;
            private global::System.Data.DataColumn columnidt_años_reduccion;
            private global::System.Data.DataColumn columnporcentajes;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columninterno;
            public event COMPONENTEMATERIARowChangeEventHandler COMPONENTEMATERIARowChanging;
            public event COMPONENTEMATERIARowChangeEventHandler COMPONENTEMATERIARowChanged;
            public event COMPONENTEMATERIARowChangeEventHandler COMPONENTEMATERIARowDeleting;
            public event COMPONENTEMATERIARowChangeEventHandler COMPONENTEMATERIARowDeleted;

            public COMPONENTEMATERIADataTable() {
                this.TableName = "COMPONENTEMATERIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COMPONENTEMATERIADataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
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

            public global::System.Data.DataColumn id_componenteColumn {
                get {
                    return this.columnid_componente;
                }
            }

            public global::System.Data.DataColumn años_reduccionColumn {
                get {
                    return this.columnaños_reduccion;
                }
            }

            public global::System.Data.DataColumn idt_años_reduccionColumn {
                get {
                    return this.columnidt_años_reduccion;
                }
            }

            public global::System.Data.DataColumn porcentajesColumn {
                get {
                    return this.columnporcentajes;
                }
            }

            public global::System.Data.DataColumn idt_cantidadColumn {
                get {
                    return this.columnidt_cantidad;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMPONENTEMATERIARow this[int index] {
                get {
                    return ((COMPONENTEMATERIARow)(this.Rows[index]));
                }
            }

            public void AddCOMPONENTEMATERIARow(COMPONENTEMATERIARow row) {
                this.Rows.Add(row);
            }

            public COMPONENTEMATERIARow FindByid(int id) {
                return ((COMPONENTEMATERIARow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                COMPONENTEMATERIADataTable cln = ((COMPONENTEMATERIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMPONENTEMATERIADataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columncoste = base.Columns["coste"];
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnid_componente = base.Columns["id_componente"];
                this.columnaños_reduccion = base.Columns["años_reduccion"];
                this.columnidt_años_reduccion = base.Columns["idt_años_reduccion"];
                this.columnporcentajes = base.Columns["porcentajes"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columninterno = base.Columns["interno"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnid_materia_prima = new global::System.Data.DataColumn("id_materia_prima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materia_prima);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnid_componente = new global::System.Data.DataColumn("id_componente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_componente);
                this.columnaños_reduccion = new global::System.Data.DataColumn("años_reduccion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaños_reduccion);
                this.columnidt_años_reduccion = new global::System.Data.DataColumn("idt_años_reduccion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_años_reduccion);
                this.columnporcentajes = new global::System.Data.DataColumn("porcentajes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnporcentajes);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public COMPONENTEMATERIARow NewCOMPONENTEMATERIARow() {
                return ((COMPONENTEMATERIARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMPONENTEMATERIARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMPONENTEMATERIARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMPONENTEMATERIARowChanged != null)) {
                    this.COMPONENTEMATERIARowChanged(this, new COMPONENTEMATERIARowChangeEvent(((COMPONENTEMATERIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMPONENTEMATERIARowChanging != null)) {
                    this.COMPONENTEMATERIARowChanging(this, new COMPONENTEMATERIARowChangeEvent(((COMPONENTEMATERIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMPONENTEMATERIARowDeleted != null)) {
                    this.COMPONENTEMATERIARowDeleted(this, new COMPONENTEMATERIARowChangeEvent(((COMPONENTEMATERIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMPONENTEMATERIARowDeleting != null)) {
                    this.COMPONENTEMATERIARowDeleting(this, new COMPONENTEMATERIARowChangeEvent(((COMPONENTEMATERIARow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOMPONENTEMATERIARow(COMPONENTEMATERIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMPONENTEMATERIARow : global::System.Data.DataRow {

            private COMPONENTEMATERIADataTable tableCOMPONENTEMATERIA;

            internal COMPONENTEMATERIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMPONENTEMATERIA = ((COMPONENTEMATERIADataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEMATERIA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEMATERIA.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idu_costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEMATERIA.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idt_costeColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTEMATERIA.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.costeColumn] = value;
                }
            }

            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEMATERIA.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.id_materia_primaColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tableCOMPONENTEMATERIA.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idu_cantidadColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTEMATERIA.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.cantidadColumn] = value;
                }
            }

            public int id_componente {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEMATERIA.id_componenteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_componente\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.id_componenteColumn] = value;
                }
            }

            public int años_reduccion {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEMATERIA.años_reduccionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'años_reduccion\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.años_reduccionColumn] = value;
                }
            }

            public byte idt_años_reduccion {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEMATERIA.idt_años_reduccionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_años_reduccion\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idt_años_reduccionColumn] = value;
                }
            }

            public string porcentajes {
                get {
                    if (this.IsporcentajesNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMPONENTEMATERIA.porcentajesColumn]));
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.porcentajesColumn] = value;
                }
            }

            public byte idt_cantidad {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEMATERIA.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idt_cantidadColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTEMATERIA.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEMATERIA.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.idt_factor_proporcionColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOMPONENTEMATERIA.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.descripcionColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableCOMPONENTEMATERIA.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'COMPONENTEMATERIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEMATERIA.internoColumn] = value;
                }
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableCOMPONENTEMATERIA.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableCOMPONENTEMATERIA.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableCOMPONENTEMATERIA.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materia_primaNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.id_materia_primaColumn);
            }

            public void Setid_materia_primaNull() {
                this[this.tableCOMPONENTEMATERIA.id_materia_primaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tableCOMPONENTEMATERIA.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tableCOMPONENTEMATERIA.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_componenteNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.id_componenteColumn);
            }

            public void Setid_componenteNull() {
                this[this.tableCOMPONENTEMATERIA.id_componenteColumn] = global::System.Convert.DBNull;
            }

            public bool Isaños_reduccionNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.años_reduccionColumn);
            }

            public void Setaños_reduccionNull() {
                this[this.tableCOMPONENTEMATERIA.años_reduccionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_años_reduccionNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idt_años_reduccionColumn);
            }

            public void Setidt_años_reduccionNull() {
                this[this.tableCOMPONENTEMATERIA.idt_años_reduccionColumn] = global::System.Convert.DBNull;
            }

            public bool IsporcentajesNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.porcentajesColumn);
            }

            public void SetporcentajesNull() {
                this[this.tableCOMPONENTEMATERIA.porcentajesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidadNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idt_cantidadColumn);
            }

            public void Setidt_cantidadNull() {
                this[this.tableCOMPONENTEMATERIA.idt_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableCOMPONENTEMATERIA.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableCOMPONENTEMATERIA.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCOMPONENTEMATERIA.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableCOMPONENTEMATERIA.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableCOMPONENTEMATERIA.internoColumn] = global::System.Convert.DBNull;
            }

        }

        public class COMPONENTEMATERIARowChangeEvent : global::System.EventArgs {

            private COMPONENTEMATERIARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMPONENTEMATERIARowChangeEvent(COMPONENTEMATERIARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMPONENTEMATERIARow Row {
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

        public partial class COMPONENTEUSOTERRENODataTable : global::System.Data.TypedTableBase<COMPONENTEUSOTERRENORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_componente;
            private global::System.Data.DataColumn columnaños_uso;
            private global::System.Data.DataColumn columnsuperficie;
            private global::System.Data.DataColumn columnidt_superficie;
            private global::System.Data.DataColumn columnidu_superficie;
            private global::System.Data.DataColumn columnid_landusechange;
            private global::System.Data.DataColumn columninterno;
            public event COMPONENTEUSOTERRENORowChangeEventHandler COMPONENTEUSOTERRENORowChanging;
            public event COMPONENTEUSOTERRENORowChangeEventHandler COMPONENTEUSOTERRENORowChanged;
            public event COMPONENTEUSOTERRENORowChangeEventHandler COMPONENTEUSOTERRENORowDeleting;
            public event COMPONENTEUSOTERRENORowChangeEventHandler COMPONENTEUSOTERRENORowDeleted;

            public COMPONENTEUSOTERRENODataTable() {
                this.TableName = "COMPONENTEUSOTERRENO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal COMPONENTEUSOTERRENODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_componenteColumn {
                get {
                    return this.columnid_componente;
                }
            }

            public global::System.Data.DataColumn años_usoColumn {
                get {
                    return this.columnaños_uso;
                }
            }

            public global::System.Data.DataColumn superficieColumn {
                get {
                    return this.columnsuperficie;
                }
            }

            public global::System.Data.DataColumn idt_superficieColumn {
                get {
                    return this.columnidt_superficie;
                }
            }

            public global::System.Data.DataColumn idu_superficieColumn {
                get {
                    return this.columnidu_superficie;
                }
            }

            public global::System.Data.DataColumn id_landusechangeColumn {
                get {
                    return this.columnid_landusechange;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public COMPONENTEUSOTERRENORow this[int index] {
                get {
                    return ((COMPONENTEUSOTERRENORow)(this.Rows[index]));
                }
            }

            public void AddCOMPONENTEUSOTERRENORow(COMPONENTEUSOTERRENORow row) {
                this.Rows.Add(row);
            }

            public COMPONENTEUSOTERRENORow FindByid(int id) {
                return ((COMPONENTEUSOTERRENORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                COMPONENTEUSOTERRENODataTable cln = ((COMPONENTEUSOTERRENODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new COMPONENTEUSOTERRENODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_componente = base.Columns["id_componente"];
                this.columnaños_uso = base.Columns["años_uso"];
                this.columnsuperficie = base.Columns["superficie"];
                this.columnidt_superficie = base.Columns["idt_superficie"];
                this.columnidu_superficie = base.Columns["idu_superficie"];
                this.columnid_landusechange = base.Columns["id_landusechange"];
                this.columninterno = base.Columns["interno"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_componente = new global::System.Data.DataColumn("id_componente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_componente);
                this.columnaños_uso = new global::System.Data.DataColumn("años_uso", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaños_uso);
                this.columnsuperficie = new global::System.Data.DataColumn("superficie", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsuperficie);
                this.columnidt_superficie = new global::System.Data.DataColumn("idt_superficie", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_superficie);
                this.columnidu_superficie = new global::System.Data.DataColumn("idu_superficie", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_superficie);
                this.columnid_landusechange = new global::System.Data.DataColumn("id_landusechange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_landusechange);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public COMPONENTEUSOTERRENORow NewCOMPONENTEUSOTERRENORow() {
                return ((COMPONENTEUSOTERRENORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new COMPONENTEUSOTERRENORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(COMPONENTEUSOTERRENORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.COMPONENTEUSOTERRENORowChanged != null)) {
                    this.COMPONENTEUSOTERRENORowChanged(this, new COMPONENTEUSOTERRENORowChangeEvent(((COMPONENTEUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.COMPONENTEUSOTERRENORowChanging != null)) {
                    this.COMPONENTEUSOTERRENORowChanging(this, new COMPONENTEUSOTERRENORowChangeEvent(((COMPONENTEUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.COMPONENTEUSOTERRENORowDeleted != null)) {
                    this.COMPONENTEUSOTERRENORowDeleted(this, new COMPONENTEUSOTERRENORowChangeEvent(((COMPONENTEUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.COMPONENTEUSOTERRENORowDeleting != null)) {
                    this.COMPONENTEUSOTERRENORowDeleting(this, new COMPONENTEUSOTERRENORowChangeEvent(((COMPONENTEUSOTERRENORow)(e.Row)), e.Action));
                }
            }

            public void RemoveCOMPONENTEUSOTERRENORow(COMPONENTEUSOTERRENORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class COMPONENTEUSOTERRENORow : global::System.Data.DataRow {

            private COMPONENTEUSOTERRENODataTable tableCOMPONENTEUSOTERRENO;

            internal COMPONENTEUSOTERRENORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCOMPONENTEUSOTERRENO = ((COMPONENTEUSOTERRENODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEUSOTERRENO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.idColumn] = value;
                }
            }

            public int id_componente {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEUSOTERRENO.id_componenteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_componente\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.id_componenteColumn] = value;
                }
            }

            public int años_uso {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEUSOTERRENO.años_usoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'años_uso\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.años_usoColumn] = value;
                }
            }

            public double superficie {
                get {
                    try {
                        return ((double)(this[this.tableCOMPONENTEUSOTERRENO.superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'superficie\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.superficieColumn] = value;
                }
            }

            public byte idt_superficie {
                get {
                    try {
                        return ((byte)(this[this.tableCOMPONENTEUSOTERRENO.idt_superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_superficie\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.idt_superficieColumn] = value;
                }
            }

            public short idu_superficie {
                get {
                    try {
                        return ((short)(this[this.tableCOMPONENTEUSOTERRENO.idu_superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_superficie\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.idu_superficieColumn] = value;
                }
            }

            public int id_landusechange {
                get {
                    try {
                        return ((int)(this[this.tableCOMPONENTEUSOTERRENO.id_landusechangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_landusechange\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.id_landusechangeColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableCOMPONENTEUSOTERRENO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'COMPONENTEUSOTERRENO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOMPONENTEUSOTERRENO.internoColumn] = value;
                }
            }

            public bool Isid_componenteNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.id_componenteColumn);
            }

            public void Setid_componenteNull() {
                this[this.tableCOMPONENTEUSOTERRENO.id_componenteColumn] = global::System.Convert.DBNull;
            }

            public bool Isaños_usoNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.años_usoColumn);
            }

            public void Setaños_usoNull() {
                this[this.tableCOMPONENTEUSOTERRENO.años_usoColumn] = global::System.Convert.DBNull;
            }

            public bool IssuperficieNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.superficieColumn);
            }

            public void SetsuperficieNull() {
                this[this.tableCOMPONENTEUSOTERRENO.superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_superficieNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.idt_superficieColumn);
            }

            public void Setidt_superficieNull() {
                this[this.tableCOMPONENTEUSOTERRENO.idt_superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_superficieNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.idu_superficieColumn);
            }

            public void Setidu_superficieNull() {
                this[this.tableCOMPONENTEUSOTERRENO.idu_superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_landusechangeNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.id_landusechangeColumn);
            }

            public void Setid_landusechangeNull() {
                this[this.tableCOMPONENTEUSOTERRENO.id_landusechangeColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableCOMPONENTEUSOTERRENO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableCOMPONENTEUSOTERRENO.internoColumn] = global::System.Convert.DBNull;
            }

        }

        public class COMPONENTEUSOTERRENORowChangeEvent : global::System.EventArgs {

            private COMPONENTEUSOTERRENORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public COMPONENTEUSOTERRENORowChangeEvent(COMPONENTEUSOTERRENORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public COMPONENTEUSOTERRENORow Row {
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

        public partial class CAMBIOSSUELODataTable : global::System.Data.TypedTableBase<CAMBIOSSUELORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnsuperficie;
            private global::System.Data.DataColumn columnidt_superficie;
            private global::System.Data.DataColumn columnidu_superficie;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columnid_landusechange;
            private global::System.Data.DataColumn columninterno;
            public event CAMBIOSSUELORowChangeEventHandler CAMBIOSSUELORowChanging;
            public event CAMBIOSSUELORowChangeEventHandler CAMBIOSSUELORowChanged;
            public event CAMBIOSSUELORowChangeEventHandler CAMBIOSSUELORowDeleting;
            public event CAMBIOSSUELORowChangeEventHandler CAMBIOSSUELORowDeleted;

            public CAMBIOSSUELODataTable() {
                this.TableName = "CAMBIOSSUELO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CAMBIOSSUELODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn superficieColumn {
                get {
                    return this.columnsuperficie;
                }
            }

            public global::System.Data.DataColumn idt_superficieColumn {
                get {
                    return this.columnidt_superficie;
                }
            }

            public global::System.Data.DataColumn idu_superficieColumn {
                get {
                    return this.columnidu_superficie;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn id_landusechangeColumn {
                get {
                    return this.columnid_landusechange;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CAMBIOSSUELORow this[int index] {
                get {
                    return ((CAMBIOSSUELORow)(this.Rows[index]));
                }
            }

            public void AddCAMBIOSSUELORow(CAMBIOSSUELORow row) {
                this.Rows.Add(row);
            }

            public CAMBIOSSUELORow FindByid(int id) {
                return ((CAMBIOSSUELORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                CAMBIOSSUELODataTable cln = ((CAMBIOSSUELODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CAMBIOSSUELODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columntipo = base.Columns["tipo"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnduracion = base.Columns["duracion"];
                this.columnsuperficie = base.Columns["superficie"];
                this.columnidt_superficie = base.Columns["idt_superficie"];
                this.columnidu_superficie = base.Columns["idu_superficie"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columnid_landusechange = base.Columns["id_landusechange"];
                this.columninterno = base.Columns["interno"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnsuperficie = new global::System.Data.DataColumn("superficie", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsuperficie);
                this.columnidt_superficie = new global::System.Data.DataColumn("idt_superficie", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_superficie);
                this.columnidu_superficie = new global::System.Data.DataColumn("idu_superficie", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_superficie);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columnid_landusechange = new global::System.Data.DataColumn("id_landusechange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_landusechange);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public CAMBIOSSUELORow NewCAMBIOSSUELORow() {
                return ((CAMBIOSSUELORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CAMBIOSSUELORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CAMBIOSSUELORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CAMBIOSSUELORowChanged != null)) {
                    this.CAMBIOSSUELORowChanged(this, new CAMBIOSSUELORowChangeEvent(((CAMBIOSSUELORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CAMBIOSSUELORowChanging != null)) {
                    this.CAMBIOSSUELORowChanging(this, new CAMBIOSSUELORowChangeEvent(((CAMBIOSSUELORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CAMBIOSSUELORowDeleted != null)) {
                    this.CAMBIOSSUELORowDeleted(this, new CAMBIOSSUELORowChangeEvent(((CAMBIOSSUELORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CAMBIOSSUELORowDeleting != null)) {
                    this.CAMBIOSSUELORowDeleting(this, new CAMBIOSSUELORowChangeEvent(((CAMBIOSSUELORow)(e.Row)), e.Action));
                }
            }

            public void RemoveCAMBIOSSUELORow(CAMBIOSSUELORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CAMBIOSSUELORow : global::System.Data.DataRow {

            private CAMBIOSSUELODataTable tableCAMBIOSSUELO;

            internal CAMBIOSSUELORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCAMBIOSSUELO = ((CAMBIOSSUELODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCAMBIOSSUELO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.idColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableCAMBIOSSUELO.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.id_elementoColumn] = value;
                }
            }

            public string tipo {
                get {
                    if (this.IstipoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCAMBIOSSUELO.tipoColumn]));
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.tipoColumn] = value;
                }
            }

            public byte idt_duracion {
                get {
                    try {
                        return ((byte)(this[this.tableCAMBIOSSUELO.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.idt_duracionColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableCAMBIOSSUELO.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.duracionColumn] = value;
                }
            }

            public double superficie {
                get {
                    try {
                        return ((double)(this[this.tableCAMBIOSSUELO.superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'superficie\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.superficieColumn] = value;
                }
            }

            public byte idt_superficie {
                get {
                    try {
                        return ((byte)(this[this.tableCAMBIOSSUELO.idt_superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_superficie\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.idt_superficieColumn] = value;
                }
            }

            public short idu_superficie {
                get {
                    try {
                        return ((short)(this[this.tableCAMBIOSSUELO.idu_superficieColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_superficie\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.idu_superficieColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableCAMBIOSSUELO.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.idu_duracionColumn] = value;
                }
            }

            public int id_landusechange {
                get {
                    try {
                        return ((int)(this[this.tableCAMBIOSSUELO.id_landusechangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_landusechange\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.id_landusechangeColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableCAMBIOSSUELO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'CAMBIOSSUELO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMBIOSSUELO.internoColumn] = value;
                }
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableCAMBIOSSUELO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IstipoNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableCAMBIOSSUELO.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableCAMBIOSSUELO.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableCAMBIOSSUELO.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IssuperficieNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.superficieColumn);
            }

            public void SetsuperficieNull() {
                this[this.tableCAMBIOSSUELO.superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_superficieNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.idt_superficieColumn);
            }

            public void Setidt_superficieNull() {
                this[this.tableCAMBIOSSUELO.idt_superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_superficieNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.idu_superficieColumn);
            }

            public void Setidu_superficieNull() {
                this[this.tableCAMBIOSSUELO.idu_superficieColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableCAMBIOSSUELO.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_landusechangeNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.id_landusechangeColumn);
            }

            public void Setid_landusechangeNull() {
                this[this.tableCAMBIOSSUELO.id_landusechangeColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableCAMBIOSSUELO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableCAMBIOSSUELO.internoColumn] = global::System.Convert.DBNull;
            }

        }

        public class CAMBIOSSUELORowChangeEvent : global::System.EventArgs {

            private CAMBIOSSUELORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CAMBIOSSUELORowChangeEvent(CAMBIOSSUELORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CAMBIOSSUELORow Row {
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
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnproporcion;
            private global::System.Data.DataColumn columnidt_proporcion;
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

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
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

            public global::System.Data.DataColumn proporcionColumn {
                get {
                    return this.columnproporcion;
                }
            }

            public global::System.Data.DataColumn idt_proporcionColumn {
                get {
                    return this.columnidt_proporcion;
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

            public COPRODUCTORow FindByid(int id) {
                return ((COPRODUCTORow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnproporcion = base.Columns["proporcion"];
                this.columnidt_proporcion = base.Columns["idt_proporcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnproporcion = new global::System.Data.DataColumn("proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnproporcion);
                this.columnidt_proporcion = new global::System.Data.DataColumn("idt_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_proporcion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOPRODUCTO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCOPRODUCTO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.descripcionColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableCOPRODUCTO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.id_etapaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableCOPRODUCTO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableCOPRODUCTO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.yColumn] = value;
                }
            }

            public double proporcion {
                get {
                    try {
                        return ((double)(this[this.tableCOPRODUCTO.proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'proporcion\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.proporcionColumn] = value;
                }
            }

            public byte idt_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableCOPRODUCTO.idt_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_proporcion\' in table \'COPRODUCTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCOPRODUCTO.idt_proporcionColumn] = value;
                }
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableCOPRODUCTO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableCOPRODUCTO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCOPRODUCTO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCOPRODUCTO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableCOPRODUCTO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableCOPRODUCTO.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableCOPRODUCTO.xColumn);
            }

            public void SetxNull() {
                this[this.tableCOPRODUCTO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableCOPRODUCTO.yColumn);
            }

            public void SetyNull() {
                this[this.tableCOPRODUCTO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsproporcionNull() {
                return this.IsNull(this.tableCOPRODUCTO.proporcionColumn);
            }

            public void SetproporcionNull() {
                this[this.tableCOPRODUCTO.proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_proporcionNull() {
                return this.IsNull(this.tableCOPRODUCTO.idt_proporcionColumn);
            }

            public void Setidt_proporcionNull() {
                this[this.tableCOPRODUCTO.idt_proporcionColumn] = global::System.Convert.DBNull;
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

        public partial class PROCESODataTable : global::System.Data.TypedTableBase<PROCESORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columncontacto;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnadicional_directa;
            private global::System.Data.DataColumn columnadicional_cantidad_ua;
            private global::System.Data.DataColumn columnidt_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnadicional_masa_co2e;
            private global::System.Data.DataColumn columnidt_adicional_masa_co2e;
            private global::System.Data.DataColumn columnidu_adicional_masa_co2e;
            private global::System.Data.DataColumn columnagua_azul;
            private global::System.Data.DataColumn columnidt_agua_azul;
            private global::System.Data.DataColumn columnagua_gris;
            private global::System.Data.DataColumn columnidt_agua_gris;
            private global::System.Data.DataColumn columnagua_verde;
            private global::System.Data.DataColumn columnidt_agua_verde;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columnidt_repeticiones;
            public event PROCESORowChangeEventHandler PROCESORowChanging;
            public event PROCESORowChangeEventHandler PROCESORowChanged;
            public event PROCESORowChangeEventHandler PROCESORowDeleting;
            public event PROCESORowChangeEventHandler PROCESORowDeleted;

            public PROCESODataTable() {
                this.TableName = "PROCESO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PROCESODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
                }
            }

            public global::System.Data.DataColumn contactoColumn {
                get {
                    return this.columncontacto;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn adicional_directaColumn {
                get {
                    return this.columnadicional_directa;
                }
            }

            public global::System.Data.DataColumn adicional_cantidad_uaColumn {
                get {
                    return this.columnadicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_adicional_cantidad_uaColumn {
                get {
                    return this.columnidt_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_cantidad_uaColumn {
                get {
                    return this.columnidu_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn adicional_masa_co2eColumn {
                get {
                    return this.columnadicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_adicional_masa_co2eColumn {
                get {
                    return this.columnidt_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idu_adicional_masa_co2eColumn {
                get {
                    return this.columnidu_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn agua_azulColumn {
                get {
                    return this.columnagua_azul;
                }
            }

            public global::System.Data.DataColumn idt_agua_azulColumn {
                get {
                    return this.columnidt_agua_azul;
                }
            }

            public global::System.Data.DataColumn agua_grisColumn {
                get {
                    return this.columnagua_gris;
                }
            }

            public global::System.Data.DataColumn idt_agua_grisColumn {
                get {
                    return this.columnidt_agua_gris;
                }
            }

            public global::System.Data.DataColumn agua_verdeColumn {
                get {
                    return this.columnagua_verde;
                }
            }

            public global::System.Data.DataColumn idt_agua_verdeColumn {
                get {
                    return this.columnidt_agua_verde;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PROCESORow this[int index] {
                get {
                    return ((PROCESORow)(this.Rows[index]));
                }
            }

            public void AddPROCESORow(PROCESORow row) {
                this.Rows.Add(row);
            }

            public PROCESORow FindByid(int id) {
                return ((PROCESORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                PROCESODataTable cln = ((PROCESODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PROCESODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columncontacto = base.Columns["contacto"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnnombre = base.Columns["nombre"];
                this.columnadicional_directa = base.Columns["adicional_directa"];
                this.columnadicional_cantidad_ua = base.Columns["adicional_cantidad_ua"];
                this.columnidt_adicional_cantidad_ua = base.Columns["idt_adicional_cantidad_ua"];
                this.columnidu_adicional_cantidad_ua = base.Columns["idu_adicional_cantidad_ua"];
                this.columnadicional_masa_co2e = base.Columns["adicional_masa_co2e"];
                this.columnidt_adicional_masa_co2e = base.Columns["idt_adicional_masa_co2e"];
                this.columnidu_adicional_masa_co2e = base.Columns["idu_adicional_masa_co2e"];
                this.columnagua_azul = base.Columns["agua_azul"];
                this.columnidt_agua_azul = base.Columns["idt_agua_azul"];
                this.columnagua_gris = base.Columns["agua_gris"];
                this.columnidt_agua_gris = base.Columns["idt_agua_gris"];
                this.columnagua_verde = base.Columns["agua_verde"];
                this.columnidt_agua_verde = base.Columns["idt_agua_verde"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columncontacto = new global::System.Data.DataColumn("contacto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontacto);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnadicional_directa = new global::System.Data.DataColumn("adicional_directa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_directa);
                this.columnadicional_cantidad_ua = new global::System.Data.DataColumn("adicional_cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnidt_adicional_cantidad_ua = new global::System.Data.DataColumn("idt_adicional_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_cantidad_ua);
                this.columnidu_adicional_cantidad_ua = new global::System.Data.DataColumn("idu_adicional_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnadicional_masa_co2e = new global::System.Data.DataColumn("adicional_masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_masa_co2e);
                this.columnidt_adicional_masa_co2e = new global::System.Data.DataColumn("idt_adicional_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_masa_co2e);
                this.columnidu_adicional_masa_co2e = new global::System.Data.DataColumn("idu_adicional_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columnagua_azul = new global::System.Data.DataColumn("agua_azul", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_azul);
                this.columnidt_agua_azul = new global::System.Data.DataColumn("idt_agua_azul", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_azul);
                this.columnagua_gris = new global::System.Data.DataColumn("agua_gris", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_gris);
                this.columnidt_agua_gris = new global::System.Data.DataColumn("idt_agua_gris", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_gris);
                this.columnagua_verde = new global::System.Data.DataColumn("agua_verde", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagua_verde);
                this.columnidt_agua_verde = new global::System.Data.DataColumn("idt_agua_verde", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_agua_verde);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public PROCESORow NewPROCESORow() {
                return ((PROCESORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PROCESORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PROCESORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PROCESORowChanged != null)) {
                    this.PROCESORowChanged(this, new PROCESORowChangeEvent(((PROCESORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PROCESORowChanging != null)) {
                    this.PROCESORowChanging(this, new PROCESORowChangeEvent(((PROCESORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PROCESORowDeleted != null)) {
                    this.PROCESORowDeleted(this, new PROCESORowChangeEvent(((PROCESORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PROCESORowDeleting != null)) {
                    this.PROCESORowDeleting(this, new PROCESORowChangeEvent(((PROCESORow)(e.Row)), e.Action));
                }
            }

            public void RemovePROCESORow(PROCESORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PROCESORow : global::System.Data.DataRow {

            private PROCESODataTable tablePROCESO;

            internal PROCESORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePROCESO = ((PROCESODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tablePROCESO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idColumn] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tablePROCESO.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.id_paisColumn] = value;
                }
            }

            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePROCESO.contactoColumn]));
                    }
                }
                set {
                    this[this.tablePROCESO.contactoColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePROCESO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tablePROCESO.descripcionColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.id_etapaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tablePROCESO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tablePROCESO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.yColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePROCESO.nombreColumn]));
                    }
                }
                set {
                    this[this.tablePROCESO.nombreColumn] = value;
                }
            }

            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tablePROCESO.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.adicional_directaColumn] = value;
                }
            }

            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.adicional_cantidad_uaColumn] = value;
                }
            }

            public byte idt_adicional_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_cantidad_ua\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_adicional_cantidad_uaColumn] = value;
                }
            }

            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tablePROCESO.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.adicional_masa_co2eColumn] = value;
                }
            }

            public byte idt_adicional_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_masa_co2e\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_adicional_masa_co2eColumn] = value;
                }
            }

            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tablePROCESO.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idu_adicional_masa_co2eColumn] = value;
                }
            }

            public double agua_azul {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_azul\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.agua_azulColumn] = value;
                }
            }

            public byte idt_agua_azul {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_agua_azulColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_azul\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_agua_azulColumn] = value;
                }
            }

            public double agua_gris {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_gris\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.agua_grisColumn] = value;
                }
            }

            public byte idt_agua_gris {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_agua_grisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_gris\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_agua_grisColumn] = value;
                }
            }

            public double agua_verde {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'agua_verde\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.agua_verdeColumn] = value;
                }
            }

            public byte idt_agua_verde {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_agua_verdeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_agua_verde\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_agua_verdeColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_costeColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idu_costeColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_factor_proporcionColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tablePROCESO.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.repeticionesColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESO.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'PROCESO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESO.idt_repeticionesColumn] = value;
                }
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tablePROCESO.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tablePROCESO.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tablePROCESO.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tablePROCESO.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tablePROCESO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tablePROCESO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tablePROCESO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tablePROCESO.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tablePROCESO.xColumn);
            }

            public void SetxNull() {
                this[this.tablePROCESO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tablePROCESO.yColumn);
            }

            public void SetyNull() {
                this[this.tablePROCESO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tablePROCESO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tablePROCESO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tablePROCESO.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tablePROCESO.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tablePROCESO.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tablePROCESO.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_cantidad_uaNull() {
                return this.IsNull(this.tablePROCESO.idt_adicional_cantidad_uaColumn);
            }

            public void Setidt_adicional_cantidad_uaNull() {
                this[this.tablePROCESO.idt_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tablePROCESO.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tablePROCESO.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tablePROCESO.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tablePROCESO.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_masa_co2eNull() {
                return this.IsNull(this.tablePROCESO.idt_adicional_masa_co2eColumn);
            }

            public void Setidt_adicional_masa_co2eNull() {
                this[this.tablePROCESO.idt_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tablePROCESO.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tablePROCESO.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_azulNull() {
                return this.IsNull(this.tablePROCESO.agua_azulColumn);
            }

            public void Setagua_azulNull() {
                this[this.tablePROCESO.agua_azulColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_azulNull() {
                return this.IsNull(this.tablePROCESO.idt_agua_azulColumn);
            }

            public void Setidt_agua_azulNull() {
                this[this.tablePROCESO.idt_agua_azulColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_grisNull() {
                return this.IsNull(this.tablePROCESO.agua_grisColumn);
            }

            public void Setagua_grisNull() {
                this[this.tablePROCESO.agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_grisNull() {
                return this.IsNull(this.tablePROCESO.idt_agua_grisColumn);
            }

            public void Setidt_agua_grisNull() {
                this[this.tablePROCESO.idt_agua_grisColumn] = global::System.Convert.DBNull;
            }

            public bool Isagua_verdeNull() {
                return this.IsNull(this.tablePROCESO.agua_verdeColumn);
            }

            public void Setagua_verdeNull() {
                this[this.tablePROCESO.agua_verdeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_agua_verdeNull() {
                return this.IsNull(this.tablePROCESO.idt_agua_verdeColumn);
            }

            public void Setidt_agua_verdeNull() {
                this[this.tablePROCESO.idt_agua_verdeColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tablePROCESO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tablePROCESO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tablePROCESO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tablePROCESO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tablePROCESO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tablePROCESO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tablePROCESO.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tablePROCESO.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tablePROCESO.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tablePROCESO.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tablePROCESO.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tablePROCESO.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tablePROCESO.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tablePROCESO.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

        }

        public class PROCESORowChangeEvent : global::System.EventArgs {

            private PROCESORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public PROCESORowChangeEvent(PROCESORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PROCESORow Row {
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

        public partial class PROCESOSERVICIODataTable : global::System.Data.TypedTableBase<PROCESOSERVICIORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_proceso;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowChanging;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowChanged;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowDeleting;
            public event PROCESOSERVICIORowChangeEventHandler PROCESOSERVICIORowDeleted;

            public PROCESOSERVICIODataTable() {
                this.TableName = "PROCESOSERVICIO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PROCESOSERVICIODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_procesoColumn {
                get {
                    return this.columnid_proceso;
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

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PROCESOSERVICIORow this[int index] {
                get {
                    return ((PROCESOSERVICIORow)(this.Rows[index]));
                }
            }

            public void AddPROCESOSERVICIORow(PROCESOSERVICIORow row) {
                this.Rows.Add(row);
            }

            public PROCESOSERVICIORow FindByid(int id) {
                return ((PROCESOSERVICIORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                PROCESOSERVICIODataTable cln = ((PROCESOSERVICIODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PROCESOSERVICIODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_proceso = base.Columns["id_proceso"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_proceso = new global::System.Data.DataColumn("id_proceso", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_proceso);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public PROCESOSERVICIORow NewPROCESOSERVICIORow() {
                return ((PROCESOSERVICIORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PROCESOSERVICIORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PROCESOSERVICIORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PROCESOSERVICIORowChanged != null)) {
                    this.PROCESOSERVICIORowChanged(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PROCESOSERVICIORowChanging != null)) {
                    this.PROCESOSERVICIORowChanging(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PROCESOSERVICIORowDeleted != null)) {
                    this.PROCESOSERVICIORowDeleted(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PROCESOSERVICIORowDeleting != null)) {
                    this.PROCESOSERVICIORowDeleting(this, new PROCESOSERVICIORowChangeEvent(((PROCESOSERVICIORow)(e.Row)), e.Action));
                }
            }

            public void RemovePROCESOSERVICIORow(PROCESOSERVICIORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class PROCESOSERVICIORow : global::System.Data.DataRow {

            private PROCESOSERVICIODataTable tablePROCESOSERVICIO;

            internal PROCESOSERVICIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePROCESOSERVICIO = ((PROCESOSERVICIODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idColumn] = value;
                }
            }

            public int id_proceso {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.id_procesoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_proceso\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.id_procesoColumn] = value;
                }
            }

            public int id_servicio {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.id_servicioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_servicio\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.id_servicioColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tablePROCESOSERVICIO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.internoColumn] = value;
                }
            }

            public double cantidad {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.cantidadColumn] = value;
                }
            }

            public short idu_cantidad {
                get {
                    try {
                        return ((short)(this[this.tablePROCESOSERVICIO.idu_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_cantidadColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tablePROCESOSERVICIO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.descripcionColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.cantidad_uaColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tablePROCESOSERVICIO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.costeColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tablePROCESOSERVICIO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'PROCESOSERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROCESOSERVICIO.idu_costeColumn] = value;
                }
            }

            public bool Isid_procesoNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.id_procesoColumn);
            }

            public void Setid_procesoNull() {
                this[this.tablePROCESOSERVICIO.id_procesoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_servicioNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.id_servicioColumn);
            }

            public void Setid_servicioNull() {
                this[this.tablePROCESOSERVICIO.id_servicioColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tablePROCESOSERVICIO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool IscantidadNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.cantidadColumn);
            }

            public void SetcantidadNull() {
                this[this.tablePROCESOSERVICIO.cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidadNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_cantidadColumn);
            }

            public void Setidu_cantidadNull() {
                this[this.tablePROCESOSERVICIO.idu_cantidadColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tablePROCESOSERVICIO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tablePROCESOSERVICIO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tablePROCESOSERVICIO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tablePROCESOSERVICIO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tablePROCESOSERVICIO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tablePROCESOSERVICIO.idu_costeColumn] = global::System.Convert.DBNull;
            }

        }

        public class PROCESOSERVICIORowChangeEvent : global::System.EventArgs {

            private PROCESOSERVICIORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public PROCESOSERVICIORowChangeEvent(PROCESOSERVICIORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PROCESOSERVICIORow Row {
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

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columnid_servicio;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columnidu_cantidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_cantidad;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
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

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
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

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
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

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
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

            public SERVICIORow FindByid(int id) {
                return ((SERVICIORow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columntipo = base.Columns["tipo"];
                this.columnid_servicio = base.Columns["id_servicio"];
                this.columninterno = base.Columns["interno"];
                this.columncantidad = base.Columns["cantidad"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_cantidad = base.Columns["idt_cantidad"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columnid_servicio = new global::System.Data.DataColumn("id_servicio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_servicio);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_cantidad = new global::System.Data.DataColumn("idt_cantidad", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idColumn] = value;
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

            public string tipo {
                get {
                    if (this.IstipoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSERVICIO.tipoColumn]));
                    }
                }
                set {
                    this[this.tableSERVICIO.tipoColumn] = value;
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

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableSERVICIO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_cantidad_uaColumn] = value;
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

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idu_costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_costeColumn] = value;
                }
            }

            public byte idt_cantidad {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idt_cantidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_cantidadColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableSERVICIO.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_factor_proporcionColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableSERVICIO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSERVICIO.idt_cantidad_uaColumn] = value;
                }
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableSERVICIO.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableSERVICIO.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IstipoNull() {
                return this.IsNull(this.tableSERVICIO.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableSERVICIO.tipoColumn] = global::System.Convert.DBNull;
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

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableSERVICIO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableSERVICIO.descripcionColumn] = global::System.Convert.DBNull;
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

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableSERVICIO.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableSERVICIO.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableSERVICIO.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableSERVICIO.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableSERVICIO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableSERVICIO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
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

        public partial class CONSUMOENERGIADataTable : global::System.Data.TypedTableBase<CONSUMOENERGIARow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnidt_coste_consumo;
            private global::System.Data.DataColumn columncoste_consumo;
            private global::System.Data.DataColumn columnidu_coste_consumo;
            private global::System.Data.DataColumn columnidt_coste_periodo;
            private global::System.Data.DataColumn columncoste_periodo;
            private global::System.Data.DataColumn columnidu_coste_periodo;
            private global::System.Data.DataColumn columnid_tipo_energia;
            private global::System.Data.DataColumn columnid_proceso;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidu_consumo_dividendo;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columnconsumo;
            private global::System.Data.DataColumn columnidt_consumo;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidu_consumo_divisor;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columngenerada_on_site;
            public event CONSUMOENERGIARowChangeEventHandler CONSUMOENERGIARowChanging;
            public event CONSUMOENERGIARowChangeEventHandler CONSUMOENERGIARowChanged;
            public event CONSUMOENERGIARowChangeEventHandler CONSUMOENERGIARowDeleting;
            public event CONSUMOENERGIARowChangeEventHandler CONSUMOENERGIARowDeleted;

            public CONSUMOENERGIADataTable() {
                this.TableName = "CONSUMOENERGIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CONSUMOENERGIADataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn idt_coste_consumoColumn {
                get {
                    return this.columnidt_coste_consumo;
                }
            }

            public global::System.Data.DataColumn coste_consumoColumn {
                get {
                    return this.columncoste_consumo;
                }
            }

            public global::System.Data.DataColumn idu_coste_consumoColumn {
                get {
                    return this.columnidu_coste_consumo;
                }
            }

            public global::System.Data.DataColumn idt_coste_periodoColumn {
                get {
                    return this.columnidt_coste_periodo;
                }
            }

            public global::System.Data.DataColumn coste_periodoColumn {
                get {
                    return this.columncoste_periodo;
                }
            }

            public global::System.Data.DataColumn idu_coste_periodoColumn {
                get {
                    return this.columnidu_coste_periodo;
                }
            }

            public global::System.Data.DataColumn id_tipo_energiaColumn {
                get {
                    return this.columnid_tipo_energia;
                }
            }

            public global::System.Data.DataColumn id_procesoColumn {
                get {
                    return this.columnid_proceso;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idu_consumo_dividendoColumn {
                get {
                    return this.columnidu_consumo_dividendo;
                }
            }

            public global::System.Data.DataColumn idu_duracionColumn {
                get {
                    return this.columnidu_duracion;
                }
            }

            public global::System.Data.DataColumn consumoColumn {
                get {
                    return this.columnconsumo;
                }
            }

            public global::System.Data.DataColumn idt_consumoColumn {
                get {
                    return this.columnidt_consumo;
                }
            }

            public global::System.Data.DataColumn duracionColumn {
                get {
                    return this.columnduracion;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_consumo_divisorColumn {
                get {
                    return this.columnidu_consumo_divisor;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn generada_on_siteColumn {
                get {
                    return this.columngenerada_on_site;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CONSUMOENERGIARow this[int index] {
                get {
                    return ((CONSUMOENERGIARow)(this.Rows[index]));
                }
            }

            public void AddCONSUMOENERGIARow(CONSUMOENERGIARow row) {
                this.Rows.Add(row);
            }

            public CONSUMOENERGIARow FindByid(int id) {
                return ((CONSUMOENERGIARow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                CONSUMOENERGIADataTable cln = ((CONSUMOENERGIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new CONSUMOENERGIADataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnidt_coste_consumo = base.Columns["idt_coste_consumo"];
                this.columncoste_consumo = base.Columns["coste_consumo"];
                this.columnidu_coste_consumo = base.Columns["idu_coste_consumo"];
                this.columnidt_coste_periodo = base.Columns["idt_coste_periodo"];
                this.columncoste_periodo = base.Columns["coste_periodo"];
                this.columnidu_coste_periodo = base.Columns["idu_coste_periodo"];
                this.columnid_tipo_energia = base.Columns["id_tipo_energia"];
                this.columnid_proceso = base.Columns["id_proceso"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidu_consumo_dividendo = base.Columns["idu_consumo_dividendo"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columnconsumo = base.Columns["consumo"];
                this.columnidt_consumo = base.Columns["idt_consumo"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidu_consumo_divisor = base.Columns["idu_consumo_divisor"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columngenerada_on_site = base.Columns["generada_on_site"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnidt_coste_consumo = new global::System.Data.DataColumn("idt_coste_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_consumo);
                this.columncoste_consumo = new global::System.Data.DataColumn("coste_consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_consumo);
                this.columnidu_coste_consumo = new global::System.Data.DataColumn("idu_coste_consumo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_consumo);
                this.columnidt_coste_periodo = new global::System.Data.DataColumn("idt_coste_periodo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_periodo);
                this.columncoste_periodo = new global::System.Data.DataColumn("coste_periodo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_periodo);
                this.columnidu_coste_periodo = new global::System.Data.DataColumn("idu_coste_periodo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_periodo);
                this.columnid_tipo_energia = new global::System.Data.DataColumn("id_tipo_energia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_energia);
                this.columnid_proceso = new global::System.Data.DataColumn("id_proceso", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_proceso);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidu_consumo_dividendo = new global::System.Data.DataColumn("idu_consumo_dividendo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_dividendo);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columnconsumo = new global::System.Data.DataColumn("consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconsumo);
                this.columnidt_consumo = new global::System.Data.DataColumn("idt_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_consumo);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidu_consumo_divisor = new global::System.Data.DataColumn("idu_consumo_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_divisor);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columngenerada_on_site = new global::System.Data.DataColumn("generada_on_site", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngenerada_on_site);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public CONSUMOENERGIARow NewCONSUMOENERGIARow() {
                return ((CONSUMOENERGIARow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CONSUMOENERGIARow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(CONSUMOENERGIARow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CONSUMOENERGIARowChanged != null)) {
                    this.CONSUMOENERGIARowChanged(this, new CONSUMOENERGIARowChangeEvent(((CONSUMOENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CONSUMOENERGIARowChanging != null)) {
                    this.CONSUMOENERGIARowChanging(this, new CONSUMOENERGIARowChangeEvent(((CONSUMOENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CONSUMOENERGIARowDeleted != null)) {
                    this.CONSUMOENERGIARowDeleted(this, new CONSUMOENERGIARowChangeEvent(((CONSUMOENERGIARow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CONSUMOENERGIARowDeleting != null)) {
                    this.CONSUMOENERGIARowDeleting(this, new CONSUMOENERGIARowChangeEvent(((CONSUMOENERGIARow)(e.Row)), e.Action));
                }
            }

            public void RemoveCONSUMOENERGIARow(CONSUMOENERGIARow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CONSUMOENERGIARow : global::System.Data.DataRow {

            private CONSUMOENERGIADataTable tableCONSUMOENERGIA;

            internal CONSUMOENERGIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCONSUMOENERGIA = ((CONSUMOENERGIADataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCONSUMOENERGIA.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_costeColumn] = value;
                }
            }

            public byte idt_coste_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_consumo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_coste_consumoColumn] = value;
                }
            }

            public double coste_consumo {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_consumo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.coste_consumoColumn] = value;
                }
            }

            public short idu_coste_consumo {
                get {
                    try {
                        return ((short)(this[this.tableCONSUMOENERGIA.idu_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_consumo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_coste_consumoColumn] = value;
                }
            }

            public byte idt_coste_periodo {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_periodo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_coste_periodoColumn] = value;
                }
            }

            public double coste_periodo {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_periodo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.coste_periodoColumn] = value;
                }
            }

            public short idu_coste_periodo {
                get {
                    try {
                        return ((short)(this[this.tableCONSUMOENERGIA.idu_coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_periodo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_coste_periodoColumn] = value;
                }
            }

            public int id_tipo_energia {
                get {
                    try {
                        return ((int)(this[this.tableCONSUMOENERGIA.id_tipo_energiaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_energia\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.id_tipo_energiaColumn] = value;
                }
            }

            public int id_proceso {
                get {
                    try {
                        return ((int)(this[this.tableCONSUMOENERGIA.id_procesoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_proceso\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.id_procesoColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_costeColumn] = value;
                }
            }

            public short idu_consumo_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableCONSUMOENERGIA.idu_consumo_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_dividendo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_consumo_dividendoColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableCONSUMOENERGIA.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_duracionColumn] = value;
                }
            }

            public double consumo {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'consumo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.consumoColumn] = value;
                }
            }

            public byte idt_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_consumo\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_consumoColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.duracionColumn] = value;
                }
            }

            public byte idt_duracion {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_duracionColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_factor_proporcionColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.repeticionesColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_repeticionesColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableCONSUMOENERGIA.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.cantidad_uaColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableCONSUMOENERGIA.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idt_cantidad_uaColumn] = value;
                }
            }

            public short idu_consumo_divisor {
                get {
                    try {
                        return ((short)(this[this.tableCONSUMOENERGIA.idu_consumo_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_divisor\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_consumo_divisorColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableCONSUMOENERGIA.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.idu_cantidad_uaColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableCONSUMOENERGIA.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.descripcionColumn] = value;
                }
            }

            public bool generada_on_site {
                get {
                    try {
                        return ((bool)(this[this.tableCONSUMOENERGIA.generada_on_siteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'generada_on_site\' in table \'CONSUMOENERGIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCONSUMOENERGIA.generada_on_siteColumn] = value;
                }
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableCONSUMOENERGIA.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_consumoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_coste_consumoColumn);
            }

            public void Setidt_coste_consumoNull() {
                this[this.tableCONSUMOENERGIA.idt_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_consumoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.coste_consumoColumn);
            }

            public void Setcoste_consumoNull() {
                this[this.tableCONSUMOENERGIA.coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_consumoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_coste_consumoColumn);
            }

            public void Setidu_coste_consumoNull() {
                this[this.tableCONSUMOENERGIA.idu_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_periodoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_coste_periodoColumn);
            }

            public void Setidt_coste_periodoNull() {
                this[this.tableCONSUMOENERGIA.idt_coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_periodoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.coste_periodoColumn);
            }

            public void Setcoste_periodoNull() {
                this[this.tableCONSUMOENERGIA.coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_periodoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_coste_periodoColumn);
            }

            public void Setidu_coste_periodoNull() {
                this[this.tableCONSUMOENERGIA.idu_coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipo_energiaNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.id_tipo_energiaColumn);
            }

            public void Setid_tipo_energiaNull() {
                this[this.tableCONSUMOENERGIA.id_tipo_energiaColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_procesoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.id_procesoColumn);
            }

            public void Setid_procesoNull() {
                this[this.tableCONSUMOENERGIA.id_procesoColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableCONSUMOENERGIA.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableCONSUMOENERGIA.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_dividendoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_consumo_dividendoColumn);
            }

            public void Setidu_consumo_dividendoNull() {
                this[this.tableCONSUMOENERGIA.idu_consumo_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableCONSUMOENERGIA.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IsconsumoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.consumoColumn);
            }

            public void SetconsumoNull() {
                this[this.tableCONSUMOENERGIA.consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_consumoNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_consumoColumn);
            }

            public void Setidt_consumoNull() {
                this[this.tableCONSUMOENERGIA.idt_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableCONSUMOENERGIA.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableCONSUMOENERGIA.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableCONSUMOENERGIA.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableCONSUMOENERGIA.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableCONSUMOENERGIA.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableCONSUMOENERGIA.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableCONSUMOENERGIA.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableCONSUMOENERGIA.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_divisorNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_consumo_divisorColumn);
            }

            public void Setidu_consumo_divisorNull() {
                this[this.tableCONSUMOENERGIA.idu_consumo_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableCONSUMOENERGIA.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableCONSUMOENERGIA.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isgenerada_on_siteNull() {
                return this.IsNull(this.tableCONSUMOENERGIA.generada_on_siteColumn);
            }

            public void Setgenerada_on_siteNull() {
                this[this.tableCONSUMOENERGIA.generada_on_siteColumn] = global::System.Convert.DBNull;
            }

        }

        public class CONSUMOENERGIARowChangeEvent : global::System.EventArgs {

            private CONSUMOENERGIARow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public CONSUMOENERGIARowChangeEvent(CONSUMOENERGIARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CONSUMOENERGIARow Row {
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

        public partial class EMISIONDataTable : global::System.Data.TypedTableBase<EMISIONRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columntipo;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnfecha;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnid_ubicacion;
            private global::System.Data.DataColumn columnid_materia_prima;
            private global::System.Data.DataColumn columnconsumo;
            private global::System.Data.DataColumn columnidu_consumo_dividendo;
            private global::System.Data.DataColumn columnidu_consumo_divisor;
            private global::System.Data.DataColumn columnduracion;
            private global::System.Data.DataColumn columnidu_duracion;
            private global::System.Data.DataColumn columnporcentajes;
            private global::System.Data.DataColumn columncombustion_biomasa;
            private global::System.Data.DataColumn columncombustion_metano;
            private global::System.Data.DataColumn columnidu_masa_co2e;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columncoste_consumo;
            private global::System.Data.DataColumn columnidu_coste_consumo;
            private global::System.Data.DataColumn columncoste_periodo;
            private global::System.Data.DataColumn columnidu_coste_periodo;
            private global::System.Data.DataColumn columnidt_coste_consumo;
            private global::System.Data.DataColumn columnidt_coste_periodo;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_consumo;
            private global::System.Data.DataColumn columnidt_duracion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            public event EMISIONRowChangeEventHandler EMISIONRowChanging;
            public event EMISIONRowChangeEventHandler EMISIONRowChanged;
            public event EMISIONRowChangeEventHandler EMISIONRowDeleting;
            public event EMISIONRowChangeEventHandler EMISIONRowDeleted;

            public EMISIONDataTable() {
                this.TableName = "EMISION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal EMISIONDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn tipoColumn {
                get {
                    return this.columntipo;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn fechaColumn {
                get {
                    return this.columnfecha;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn id_ubicacionColumn {
                get {
                    return this.columnid_ubicacion;
                }
            }

            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
                }
            }

            public global::System.Data.DataColumn consumoColumn {
                get {
                    return this.columnconsumo;
                }
            }

            public global::System.Data.DataColumn idu_consumo_dividendoColumn {
                get {
                    return this.columnidu_consumo_dividendo;
                }
            }

            public global::System.Data.DataColumn idu_consumo_divisorColumn {
                get {
                    return this.columnidu_consumo_divisor;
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

            public global::System.Data.DataColumn porcentajesColumn {
                get {
                    return this.columnporcentajes;
                }
            }

            public global::System.Data.DataColumn combustion_biomasaColumn {
                get {
                    return this.columncombustion_biomasa;
                }
            }

            public global::System.Data.DataColumn combustion_metanoColumn {
                get {
                    return this.columncombustion_metano;
                }
            }

            public global::System.Data.DataColumn idu_masa_co2eColumn {
                get {
                    return this.columnidu_masa_co2e;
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

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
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

            public global::System.Data.DataColumn coste_consumoColumn {
                get {
                    return this.columncoste_consumo;
                }
            }

            public global::System.Data.DataColumn idu_coste_consumoColumn {
                get {
                    return this.columnidu_coste_consumo;
                }
            }

            public global::System.Data.DataColumn coste_periodoColumn {
                get {
                    return this.columncoste_periodo;
                }
            }

            public global::System.Data.DataColumn idu_coste_periodoColumn {
                get {
                    return this.columnidu_coste_periodo;
                }
            }

            public global::System.Data.DataColumn idt_coste_consumoColumn {
                get {
                    return this.columnidt_coste_consumo;
                }
            }

            public global::System.Data.DataColumn idt_coste_periodoColumn {
                get {
                    return this.columnidt_coste_periodo;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_consumoColumn {
                get {
                    return this.columnidt_consumo;
                }
            }

            public global::System.Data.DataColumn idt_duracionColumn {
                get {
                    return this.columnidt_duracion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public EMISIONRow this[int index] {
                get {
                    return ((EMISIONRow)(this.Rows[index]));
                }
            }

            public void AddEMISIONRow(EMISIONRow row) {
                this.Rows.Add(row);
            }

            public EMISIONRow FindByid(int id) {
                return ((EMISIONRow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                EMISIONDataTable cln = ((EMISIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new EMISIONDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columntipo = base.Columns["tipo"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnfecha = base.Columns["fecha"];
                this.columninterno = base.Columns["interno"];
                this.columnid_ubicacion = base.Columns["id_ubicacion"];
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columnconsumo = base.Columns["consumo"];
                this.columnidu_consumo_dividendo = base.Columns["idu_consumo_dividendo"];
                this.columnidu_consumo_divisor = base.Columns["idu_consumo_divisor"];
                this.columnduracion = base.Columns["duracion"];
                this.columnidu_duracion = base.Columns["idu_duracion"];
                this.columnporcentajes = base.Columns["porcentajes"];
                this.columncombustion_biomasa = base.Columns["combustion_biomasa"];
                this.columncombustion_metano = base.Columns["combustion_metano"];
                this.columnidu_masa_co2e = base.Columns["idu_masa_co2e"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columncoste_consumo = base.Columns["coste_consumo"];
                this.columnidu_coste_consumo = base.Columns["idu_coste_consumo"];
                this.columncoste_periodo = base.Columns["coste_periodo"];
                this.columnidu_coste_periodo = base.Columns["idu_coste_periodo"];
                this.columnidt_coste_consumo = base.Columns["idt_coste_consumo"];
                this.columnidt_coste_periodo = base.Columns["idt_coste_periodo"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_consumo = base.Columns["idt_consumo"];
                this.columnidt_duracion = base.Columns["idt_duracion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columntipo = new global::System.Data.DataColumn("tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntipo);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnfecha = new global::System.Data.DataColumn("fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfecha);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnid_ubicacion = new global::System.Data.DataColumn("id_ubicacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_ubicacion);
                this.columnid_materia_prima = new global::System.Data.DataColumn("id_materia_prima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materia_prima);
                this.columnconsumo = new global::System.Data.DataColumn("consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconsumo);
                this.columnidu_consumo_dividendo = new global::System.Data.DataColumn("idu_consumo_dividendo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_dividendo);
                this.columnidu_consumo_divisor = new global::System.Data.DataColumn("idu_consumo_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_divisor);
                this.columnduracion = new global::System.Data.DataColumn("duracion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduracion);
                this.columnidu_duracion = new global::System.Data.DataColumn("idu_duracion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_duracion);
                this.columnporcentajes = new global::System.Data.DataColumn("porcentajes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnporcentajes);
                this.columncombustion_biomasa = new global::System.Data.DataColumn("combustion_biomasa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncombustion_biomasa);
                this.columncombustion_metano = new global::System.Data.DataColumn("combustion_metano", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncombustion_metano);
                this.columnidu_masa_co2e = new global::System.Data.DataColumn("idu_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_masa_co2e);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columncoste_consumo = new global::System.Data.DataColumn("coste_consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_consumo);
                this.columnidu_coste_consumo = new global::System.Data.DataColumn("idu_coste_consumo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_consumo);
                this.columncoste_periodo = new global::System.Data.DataColumn("coste_periodo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_periodo);
                this.columnidu_coste_periodo = new global::System.Data.DataColumn("idu_coste_periodo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_periodo);
                this.columnidt_coste_consumo = new global::System.Data.DataColumn("idt_coste_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_consumo);
                this.columnidt_coste_periodo = new global::System.Data.DataColumn("idt_coste_periodo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_periodo);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_consumo = new global::System.Data.DataColumn("idt_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_consumo);
                this.columnidt_duracion = new global::System.Data.DataColumn("idt_duracion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_duracion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public EMISIONRow NewEMISIONRow() {
                return ((EMISIONRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EMISIONRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(EMISIONRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EMISIONRowChanged != null)) {
                    this.EMISIONRowChanged(this, new EMISIONRowChangeEvent(((EMISIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EMISIONRowChanging != null)) {
                    this.EMISIONRowChanging(this, new EMISIONRowChangeEvent(((EMISIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EMISIONRowDeleted != null)) {
                    this.EMISIONRowDeleted(this, new EMISIONRowChangeEvent(((EMISIONRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EMISIONRowDeleting != null)) {
                    this.EMISIONRowDeleting(this, new EMISIONRowChangeEvent(((EMISIONRow)(e.Row)), e.Action));
                }
            }

            public void RemoveEMISIONRow(EMISIONRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class EMISIONRow : global::System.Data.DataRow {

            private EMISIONDataTable tableEMISION;

            internal EMISIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEMISION = ((EMISIONDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idColumn] = value;
                }
            }

            public int id_elemento {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_elemento\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_elementoColumn] = value;
                }
            }

            public string tipo {
                get {
                    if (this.IstipoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.tipoColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.tipoColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.descripcionColumn] = value;
                }
            }

            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEMISION.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.fechaColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.internoColumn] = value;
                }
            }

            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_ubicacionColumn] = value;
                }
            }

            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.id_materia_primaColumn] = value;
                }
            }

            public double consumo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.consumoColumn] = value;
                }
            }

            public short idu_consumo_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_consumo_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_dividendo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_consumo_dividendoColumn] = value;
                }
            }

            public short idu_consumo_divisor {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_consumo_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_divisor\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_consumo_divisorColumn] = value;
                }
            }

            public double duracion {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duracion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.duracionColumn] = value;
                }
            }

            public short idu_duracion {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_duracionColumn] = value;
                }
            }

            public string porcentajes {
                get {
                    if (this.IsporcentajesNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableEMISION.porcentajesColumn]));
                    }
                }
                set {
                    this[this.tableEMISION.porcentajesColumn] = value;
                }
            }

            public bool combustion_biomasa {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.combustion_biomasaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_biomasa\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.combustion_biomasaColumn] = value;
                }
            }

            public bool combustion_metano {
                get {
                    try {
                        return ((bool)(this[this.tableEMISION.combustion_metanoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'combustion_metano\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.combustion_metanoColumn] = value;
                }
            }

            public short idu_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_masa_co2e\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_masa_co2eColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.cantidad_uaColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableEMISION.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_cantidad_uaColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.factor_proporcionColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.repeticionesColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.costeColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_costeColumn] = value;
                }
            }

            public double coste_consumo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.coste_consumoColumn] = value;
                }
            }

            public short idu_coste_consumo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_coste_consumoColumn] = value;
                }
            }

            public double coste_periodo {
                get {
                    try {
                        return ((double)(this[this.tableEMISION.coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_periodo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.coste_periodoColumn] = value;
                }
            }

            public short idu_coste_periodo {
                get {
                    try {
                        return ((short)(this[this.tableEMISION.idu_coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_periodo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idu_coste_periodoColumn] = value;
                }
            }

            public byte idt_coste_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_coste_consumoColumn] = value;
                }
            }

            public byte idt_coste_periodo {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_coste_periodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_periodo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_coste_periodoColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_repeticionesColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_costeColumn] = value;
                }
            }

            public byte idt_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_consumo\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_consumoColumn] = value;
                }
            }

            public byte idt_duracion {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_duracionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_duracion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_duracionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_factor_proporcionColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableEMISION.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'EMISION\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMISION.idt_cantidad_uaColumn] = value;
                }
            }

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableEMISION.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableEMISION.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool IstipoNull() {
                return this.IsNull(this.tableEMISION.tipoColumn);
            }

            public void SettipoNull() {
                this[this.tableEMISION.tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableEMISION.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableEMISION.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsfechaNull() {
                return this.IsNull(this.tableEMISION.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableEMISION.fechaColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableEMISION.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableEMISION.internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableEMISION.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableEMISION.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materia_primaNull() {
                return this.IsNull(this.tableEMISION.id_materia_primaColumn);
            }

            public void Setid_materia_primaNull() {
                this[this.tableEMISION.id_materia_primaColumn] = global::System.Convert.DBNull;
            }

            public bool IsconsumoNull() {
                return this.IsNull(this.tableEMISION.consumoColumn);
            }

            public void SetconsumoNull() {
                this[this.tableEMISION.consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_dividendoNull() {
                return this.IsNull(this.tableEMISION.idu_consumo_dividendoColumn);
            }

            public void Setidu_consumo_dividendoNull() {
                this[this.tableEMISION.idu_consumo_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_divisorNull() {
                return this.IsNull(this.tableEMISION.idu_consumo_divisorColumn);
            }

            public void Setidu_consumo_divisorNull() {
                this[this.tableEMISION.idu_consumo_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsduracionNull() {
                return this.IsNull(this.tableEMISION.duracionColumn);
            }

            public void SetduracionNull() {
                this[this.tableEMISION.duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_duracionNull() {
                return this.IsNull(this.tableEMISION.idu_duracionColumn);
            }

            public void Setidu_duracionNull() {
                this[this.tableEMISION.idu_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool IsporcentajesNull() {
                return this.IsNull(this.tableEMISION.porcentajesColumn);
            }

            public void SetporcentajesNull() {
                this[this.tableEMISION.porcentajesColumn] = global::System.Convert.DBNull;
            }

            public bool Iscombustion_biomasaNull() {
                return this.IsNull(this.tableEMISION.combustion_biomasaColumn);
            }

            public void Setcombustion_biomasaNull() {
                this[this.tableEMISION.combustion_biomasaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscombustion_metanoNull() {
                return this.IsNull(this.tableEMISION.combustion_metanoColumn);
            }

            public void Setcombustion_metanoNull() {
                this[this.tableEMISION.combustion_metanoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_masa_co2eNull() {
                return this.IsNull(this.tableEMISION.idu_masa_co2eColumn);
            }

            public void Setidu_masa_co2eNull() {
                this[this.tableEMISION.idu_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableEMISION.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableEMISION.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableEMISION.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableEMISION.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableEMISION.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableEMISION.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableEMISION.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableEMISION.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableEMISION.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableEMISION.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableEMISION.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableEMISION.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_consumoNull() {
                return this.IsNull(this.tableEMISION.coste_consumoColumn);
            }

            public void Setcoste_consumoNull() {
                this[this.tableEMISION.coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_consumoNull() {
                return this.IsNull(this.tableEMISION.idu_coste_consumoColumn);
            }

            public void Setidu_coste_consumoNull() {
                this[this.tableEMISION.idu_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_periodoNull() {
                return this.IsNull(this.tableEMISION.coste_periodoColumn);
            }

            public void Setcoste_periodoNull() {
                this[this.tableEMISION.coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_periodoNull() {
                return this.IsNull(this.tableEMISION.idu_coste_periodoColumn);
            }

            public void Setidu_coste_periodoNull() {
                this[this.tableEMISION.idu_coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_consumoNull() {
                return this.IsNull(this.tableEMISION.idt_coste_consumoColumn);
            }

            public void Setidt_coste_consumoNull() {
                this[this.tableEMISION.idt_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_periodoNull() {
                return this.IsNull(this.tableEMISION.idt_coste_periodoColumn);
            }

            public void Setidt_coste_periodoNull() {
                this[this.tableEMISION.idt_coste_periodoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableEMISION.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableEMISION.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableEMISION.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableEMISION.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_consumoNull() {
                return this.IsNull(this.tableEMISION.idt_consumoColumn);
            }

            public void Setidt_consumoNull() {
                this[this.tableEMISION.idt_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_duracionNull() {
                return this.IsNull(this.tableEMISION.idt_duracionColumn);
            }

            public void Setidt_duracionNull() {
                this[this.tableEMISION.idt_duracionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableEMISION.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableEMISION.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableEMISION.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableEMISION.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

        }

        public class EMISIONRowChangeEvent : global::System.EventArgs {

            private EMISIONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public EMISIONRowChangeEvent(EMISIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EMISIONRow Row {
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

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_tipo_eliminacion;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columncontacto;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnidt_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnadicional_masa_co2e;
            private global::System.Data.DataColumn columnidt_adicional_masa_co2e;
            private global::System.Data.DataColumn columnidu_adicional_masa_co2e;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnadicional_directa;
            private global::System.Data.DataColumn columnadicional_cantidad_ua;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columnidt_co2_reciclado;
            private global::System.Data.DataColumn columnco2_reciclado;
            private global::System.Data.DataColumn columnporcentaje_reciclado;
            private global::System.Data.DataColumn columnidt_porcentaje_reciclado;
            private global::System.Data.DataColumn columnreciclado_interno;
            private global::System.Data.DataColumn columnidu_co2reciclado;
            private global::System.Data.DataColumn columnid_materia_prima;
            private global::System.Data.DataColumn columncantidad_retenido;
            private global::System.Data.DataColumn columnidt_cantidad_retenido;
            private global::System.Data.DataColumn columnretenido_interno;
            private global::System.Data.DataColumn columnidu_cantidad_retenido;
            private global::System.Data.DataColumn columnaños_retenido;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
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

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_tipo_eliminacionColumn {
                get {
                    return this.columnid_tipo_eliminacion;
                }
            }

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
                }
            }

            public global::System.Data.DataColumn contactoColumn {
                get {
                    return this.columncontacto;
                }
            }

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn idt_adicional_cantidad_uaColumn {
                get {
                    return this.columnidt_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_cantidad_uaColumn {
                get {
                    return this.columnidu_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn adicional_masa_co2eColumn {
                get {
                    return this.columnadicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_adicional_masa_co2eColumn {
                get {
                    return this.columnidt_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idu_adicional_masa_co2eColumn {
                get {
                    return this.columnidu_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn adicional_directaColumn {
                get {
                    return this.columnadicional_directa;
                }
            }

            public global::System.Data.DataColumn adicional_cantidad_uaColumn {
                get {
                    return this.columnadicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn idt_co2_recicladoColumn {
                get {
                    return this.columnidt_co2_reciclado;
                }
            }

            public global::System.Data.DataColumn co2_recicladoColumn {
                get {
                    return this.columnco2_reciclado;
                }
            }

            public global::System.Data.DataColumn porcentaje_recicladoColumn {
                get {
                    return this.columnporcentaje_reciclado;
                }
            }

            public global::System.Data.DataColumn idt_porcentaje_recicladoColumn {
                get {
                    return this.columnidt_porcentaje_reciclado;
                }
            }

            public global::System.Data.DataColumn reciclado_internoColumn {
                get {
                    return this.columnreciclado_interno;
                }
            }

            public global::System.Data.DataColumn idu_co2recicladoColumn {
                get {
                    return this.columnidu_co2reciclado;
                }
            }

            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
                }
            }

            public global::System.Data.DataColumn cantidad_retenidoColumn {
                get {
                    return this.columncantidad_retenido;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_retenidoColumn {
                get {
                    return this.columnidt_cantidad_retenido;
                }
            }

            public global::System.Data.DataColumn retenido_internoColumn {
                get {
                    return this.columnretenido_interno;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_retenidoColumn {
                get {
                    return this.columnidu_cantidad_retenido;
                }
            }

            public global::System.Data.DataColumn años_retenidoColumn {
                get {
                    return this.columnaños_retenido;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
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

            public RESIDUORow FindByid(int id) {
                return ((RESIDUORow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnid = base.Columns["id"];
                this.columnid_tipo_eliminacion = base.Columns["id_tipo_eliminacion"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columncontacto = base.Columns["contacto"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnnombre = base.Columns["nombre"];
                this.columnidt_adicional_cantidad_ua = base.Columns["idt_adicional_cantidad_ua"];
                this.columnidu_adicional_cantidad_ua = base.Columns["idu_adicional_cantidad_ua"];
                this.columnadicional_masa_co2e = base.Columns["adicional_masa_co2e"];
                this.columnidt_adicional_masa_co2e = base.Columns["idt_adicional_masa_co2e"];
                this.columnidu_adicional_masa_co2e = base.Columns["idu_adicional_masa_co2e"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnadicional_directa = base.Columns["adicional_directa"];
                this.columnadicional_cantidad_ua = base.Columns["adicional_cantidad_ua"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columnidt_co2_reciclado = base.Columns["idt_co2_reciclado"];
                this.columnco2_reciclado = base.Columns["co2_reciclado"];
                this.columnporcentaje_reciclado = base.Columns["porcentaje_reciclado"];
                this.columnidt_porcentaje_reciclado = base.Columns["idt_porcentaje_reciclado"];
                this.columnreciclado_interno = base.Columns["reciclado_interno"];
                this.columnidu_co2reciclado = base.Columns["idu_co2reciclado"];
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columncantidad_retenido = base.Columns["cantidad_retenido"];
                this.columnidt_cantidad_retenido = base.Columns["idt_cantidad_retenido"];
                this.columnretenido_interno = base.Columns["retenido_interno"];
                this.columnidu_cantidad_retenido = base.Columns["idu_cantidad_retenido"];
                this.columnaños_retenido = base.Columns["años_retenido"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_tipo_eliminacion = new global::System.Data.DataColumn("id_tipo_eliminacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_eliminacion);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columncontacto = new global::System.Data.DataColumn("contacto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontacto);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnidt_adicional_cantidad_ua = new global::System.Data.DataColumn("idt_adicional_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_cantidad_ua);
                this.columnidu_adicional_cantidad_ua = new global::System.Data.DataColumn("idu_adicional_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnadicional_masa_co2e = new global::System.Data.DataColumn("adicional_masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_masa_co2e);
                this.columnidt_adicional_masa_co2e = new global::System.Data.DataColumn("idt_adicional_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_masa_co2e);
                this.columnidu_adicional_masa_co2e = new global::System.Data.DataColumn("idu_adicional_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnadicional_directa = new global::System.Data.DataColumn("adicional_directa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_directa);
                this.columnadicional_cantidad_ua = new global::System.Data.DataColumn("adicional_cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columnidt_co2_reciclado = new global::System.Data.DataColumn("idt_co2_reciclado", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_co2_reciclado);
                this.columnco2_reciclado = new global::System.Data.DataColumn("co2_reciclado", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnco2_reciclado);
                this.columnporcentaje_reciclado = new global::System.Data.DataColumn("porcentaje_reciclado", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnporcentaje_reciclado);
                this.columnidt_porcentaje_reciclado = new global::System.Data.DataColumn("idt_porcentaje_reciclado", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_porcentaje_reciclado);
                this.columnreciclado_interno = new global::System.Data.DataColumn("reciclado_interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreciclado_interno);
                this.columnidu_co2reciclado = new global::System.Data.DataColumn("idu_co2reciclado", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_co2reciclado);
                this.columnid_materia_prima = new global::System.Data.DataColumn("id_materia_prima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materia_prima);
                this.columncantidad_retenido = new global::System.Data.DataColumn("cantidad_retenido", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_retenido);
                this.columnidt_cantidad_retenido = new global::System.Data.DataColumn("idt_cantidad_retenido", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_retenido);
                this.columnretenido_interno = new global::System.Data.DataColumn("retenido_interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnretenido_interno);
                this.columnidu_cantidad_retenido = new global::System.Data.DataColumn("idu_cantidad_retenido", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_retenido);
                this.columnaños_retenido = new global::System.Data.DataColumn("años_retenido", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaños_retenido);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idColumn] = value;
                }
            }

            public int id_tipo_eliminacion {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.id_tipo_eliminacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_eliminacion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_tipo_eliminacionColumn] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_paisColumn] = value;
                }
            }

            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRESIDUO.contactoColumn]));
                    }
                }
                set {
                    this[this.tableRESIDUO.contactoColumn] = value;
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

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_etapaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableRESIDUO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableRESIDUO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.yColumn] = value;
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

            public byte idt_adicional_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_adicional_cantidad_uaColumn] = value;
                }
            }

            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.adicional_masa_co2eColumn] = value;
                }
            }

            public byte idt_adicional_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_masa_co2e\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_adicional_masa_co2eColumn] = value;
                }
            }

            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_adicional_masa_co2eColumn] = value;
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

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_costeColumn] = value;
                }
            }

            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableRESIDUO.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.adicional_directaColumn] = value;
                }
            }

            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.adicional_cantidad_uaColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.repeticionesColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_repeticionesColumn] = value;
                }
            }

            public byte idt_co2_reciclado {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_co2_recicladoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_co2_reciclado\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_co2_recicladoColumn] = value;
                }
            }

            public double co2_reciclado {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.co2_recicladoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'co2_reciclado\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.co2_recicladoColumn] = value;
                }
            }

            public double porcentaje_reciclado {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.porcentaje_recicladoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'porcentaje_reciclado\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.porcentaje_recicladoColumn] = value;
                }
            }

            public byte idt_porcentaje_reciclado {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_porcentaje_recicladoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_porcentaje_reciclado\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_porcentaje_recicladoColumn] = value;
                }
            }

            public bool reciclado_interno {
                get {
                    try {
                        return ((bool)(this[this.tableRESIDUO.reciclado_internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'reciclado_interno\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.reciclado_internoColumn] = value;
                }
            }

            public short idu_co2reciclado {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_co2recicladoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_co2reciclado\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_co2recicladoColumn] = value;
                }
            }

            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableRESIDUO.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.id_materia_primaColumn] = value;
                }
            }

            public double cantidad_retenido {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.cantidad_retenidoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_retenido\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.cantidad_retenidoColumn] = value;
                }
            }

            public byte idt_cantidad_retenido {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_cantidad_retenidoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_retenido\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_cantidad_retenidoColumn] = value;
                }
            }

            public bool retenido_interno {
                get {
                    try {
                        return ((bool)(this[this.tableRESIDUO.retenido_internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'retenido_interno\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.retenido_internoColumn] = value;
                }
            }

            public short idu_cantidad_retenido {
                get {
                    try {
                        return ((short)(this[this.tableRESIDUO.idu_cantidad_retenidoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_retenido\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_cantidad_retenidoColumn] = value;
                }
            }

            public double años_retenido {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.años_retenidoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'años_retenido\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.años_retenidoColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idu_costeColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableRESIDUO.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableRESIDUO.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'RESIDUO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESIDUO.idt_factor_proporcionColumn] = value;
                }
            }

            public bool Isid_tipo_eliminacionNull() {
                return this.IsNull(this.tableRESIDUO.id_tipo_eliminacionColumn);
            }

            public void Setid_tipo_eliminacionNull() {
                this[this.tableRESIDUO.id_tipo_eliminacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableRESIDUO.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableRESIDUO.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableRESIDUO.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableRESIDUO.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableRESIDUO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableRESIDUO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableRESIDUO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableRESIDUO.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableRESIDUO.xColumn);
            }

            public void SetxNull() {
                this[this.tableRESIDUO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableRESIDUO.yColumn);
            }

            public void SetyNull() {
                this[this.tableRESIDUO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableRESIDUO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableRESIDUO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.idt_adicional_cantidad_uaColumn);
            }

            public void Setidt_adicional_cantidad_uaNull() {
                this[this.tableRESIDUO.idt_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableRESIDUO.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableRESIDUO.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableRESIDUO.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_masa_co2eNull() {
                return this.IsNull(this.tableRESIDUO.idt_adicional_masa_co2eColumn);
            }

            public void Setidt_adicional_masa_co2eNull() {
                this[this.tableRESIDUO.idt_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableRESIDUO.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableRESIDUO.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableRESIDUO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableRESIDUO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableRESIDUO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableRESIDUO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableRESIDUO.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableRESIDUO.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableRESIDUO.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableRESIDUO.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableRESIDUO.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableRESIDUO.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableRESIDUO.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableRESIDUO.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_co2_recicladoNull() {
                return this.IsNull(this.tableRESIDUO.idt_co2_recicladoColumn);
            }

            public void Setidt_co2_recicladoNull() {
                this[this.tableRESIDUO.idt_co2_recicladoColumn] = global::System.Convert.DBNull;
            }

            public bool Isco2_recicladoNull() {
                return this.IsNull(this.tableRESIDUO.co2_recicladoColumn);
            }

            public void Setco2_recicladoNull() {
                this[this.tableRESIDUO.co2_recicladoColumn] = global::System.Convert.DBNull;
            }

            public bool Isporcentaje_recicladoNull() {
                return this.IsNull(this.tableRESIDUO.porcentaje_recicladoColumn);
            }

            public void Setporcentaje_recicladoNull() {
                this[this.tableRESIDUO.porcentaje_recicladoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_porcentaje_recicladoNull() {
                return this.IsNull(this.tableRESIDUO.idt_porcentaje_recicladoColumn);
            }

            public void Setidt_porcentaje_recicladoNull() {
                this[this.tableRESIDUO.idt_porcentaje_recicladoColumn] = global::System.Convert.DBNull;
            }

            public bool Isreciclado_internoNull() {
                return this.IsNull(this.tableRESIDUO.reciclado_internoColumn);
            }

            public void Setreciclado_internoNull() {
                this[this.tableRESIDUO.reciclado_internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_co2recicladoNull() {
                return this.IsNull(this.tableRESIDUO.idu_co2recicladoColumn);
            }

            public void Setidu_co2recicladoNull() {
                this[this.tableRESIDUO.idu_co2recicladoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materia_primaNull() {
                return this.IsNull(this.tableRESIDUO.id_materia_primaColumn);
            }

            public void Setid_materia_primaNull() {
                this[this.tableRESIDUO.id_materia_primaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_retenidoNull() {
                return this.IsNull(this.tableRESIDUO.cantidad_retenidoColumn);
            }

            public void Setcantidad_retenidoNull() {
                this[this.tableRESIDUO.cantidad_retenidoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_retenidoNull() {
                return this.IsNull(this.tableRESIDUO.idt_cantidad_retenidoColumn);
            }

            public void Setidt_cantidad_retenidoNull() {
                this[this.tableRESIDUO.idt_cantidad_retenidoColumn] = global::System.Convert.DBNull;
            }

            public bool Isretenido_internoNull() {
                return this.IsNull(this.tableRESIDUO.retenido_internoColumn);
            }

            public void Setretenido_internoNull() {
                this[this.tableRESIDUO.retenido_internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_retenidoNull() {
                return this.IsNull(this.tableRESIDUO.idu_cantidad_retenidoColumn);
            }

            public void Setidu_cantidad_retenidoNull() {
                this[this.tableRESIDUO.idu_cantidad_retenidoColumn] = global::System.Convert.DBNull;
            }

            public bool Isaños_retenidoNull() {
                return this.IsNull(this.tableRESIDUO.años_retenidoColumn);
            }

            public void Setaños_retenidoNull() {
                this[this.tableRESIDUO.años_retenidoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableRESIDUO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableRESIDUO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableRESIDUO.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableRESIDUO.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableRESIDUO.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableRESIDUO.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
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

        public partial class SUBENTORNODataTable : global::System.Data.TypedTableBase<SUBENTORNORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columnid_entorno_apuntado;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            private global::System.Data.DataColumn columnrepeticiones;
            private global::System.Data.DataColumn columnidt_repeticiones;
            private global::System.Data.DataColumn columnuf_entorno;
            private global::System.Data.DataColumn columnidt_uf_entorno;
            private global::System.Data.DataColumn columnuf_subentorno;
            private global::System.Data.DataColumn columnidt_uf_subentorno;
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

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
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

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            public global::System.Data.DataColumn repeticionesColumn {
                get {
                    return this.columnrepeticiones;
                }
            }

            public global::System.Data.DataColumn idt_repeticionesColumn {
                get {
                    return this.columnidt_repeticiones;
                }
            }

            public global::System.Data.DataColumn uf_entornoColumn {
                get {
                    return this.columnuf_entorno;
                }
            }

            public global::System.Data.DataColumn idt_uf_entornoColumn {
                get {
                    return this.columnidt_uf_entorno;
                }
            }

            public global::System.Data.DataColumn uf_subentornoColumn {
                get {
                    return this.columnuf_subentorno;
                }
            }

            public global::System.Data.DataColumn idt_uf_subentornoColumn {
                get {
                    return this.columnidt_uf_subentorno;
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

            public SUBENTORNORow FindByid(int id) {
                return ((SUBENTORNORow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnid = base.Columns["id"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnnombre = base.Columns["nombre"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columnid_entorno_apuntado = base.Columns["id_entorno_apuntado"];
                this.columninterno = base.Columns["interno"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
                this.columnrepeticiones = base.Columns["repeticiones"];
                this.columnidt_repeticiones = base.Columns["idt_repeticiones"];
                this.columnuf_entorno = base.Columns["uf_entorno"];
                this.columnidt_uf_entorno = base.Columns["idt_uf_entorno"];
                this.columnuf_subentorno = base.Columns["uf_subentorno"];
                this.columnidt_uf_subentorno = base.Columns["idt_uf_subentorno"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columnid_entorno_apuntado = new global::System.Data.DataColumn("id_entorno_apuntado", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_entorno_apuntado);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.columnrepeticiones = new global::System.Data.DataColumn("repeticiones", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrepeticiones);
                this.columnidt_repeticiones = new global::System.Data.DataColumn("idt_repeticiones", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_repeticiones);
                this.columnuf_entorno = new global::System.Data.DataColumn("uf_entorno", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuf_entorno);
                this.columnidt_uf_entorno = new global::System.Data.DataColumn("idt_uf_entorno", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_uf_entorno);
                this.columnuf_subentorno = new global::System.Data.DataColumn("uf_subentorno", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuf_subentorno);
                this.columnidt_uf_subentorno = new global::System.Data.DataColumn("idt_uf_subentorno", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_uf_subentorno);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableSUBENTORNO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableSUBENTORNO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.yColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSUBENTORNO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableSUBENTORNO.nombreColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableSUBENTORNO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.id_etapaColumn] = value;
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

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableSUBENTORNO.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.factor_proporcionColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableSUBENTORNO.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_factor_proporcionColumn] = value;
                }
            }

            public double repeticiones {
                get {
                    try {
                        return ((double)(this[this.tableSUBENTORNO.repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'repeticiones\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.repeticionesColumn] = value;
                }
            }

            public byte idt_repeticiones {
                get {
                    try {
                        return ((byte)(this[this.tableSUBENTORNO.idt_repeticionesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_repeticionesColumn] = value;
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

            public byte idt_uf_entorno {
                get {
                    try {
                        return ((byte)(this[this.tableSUBENTORNO.idt_uf_entornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_uf_entorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_uf_entornoColumn] = value;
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

            public byte idt_uf_subentorno {
                get {
                    try {
                        return ((byte)(this[this.tableSUBENTORNO.idt_uf_subentornoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_uf_subentorno\' in table \'SUBENTORNO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUBENTORNO.idt_uf_subentornoColumn] = value;
                }
            }

            public bool IsxNull() {
                return this.IsNull(this.tableSUBENTORNO.xColumn);
            }

            public void SetxNull() {
                this[this.tableSUBENTORNO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableSUBENTORNO.yColumn);
            }

            public void SetyNull() {
                this[this.tableSUBENTORNO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableSUBENTORNO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableSUBENTORNO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableSUBENTORNO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableSUBENTORNO.id_etapaColumn] = global::System.Convert.DBNull;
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

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableSUBENTORNO.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableSUBENTORNO.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableSUBENTORNO.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IsrepeticionesNull() {
                return this.IsNull(this.tableSUBENTORNO.repeticionesColumn);
            }

            public void SetrepeticionesNull() {
                this[this.tableSUBENTORNO.repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_repeticionesNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_repeticionesColumn);
            }

            public void Setidt_repeticionesNull() {
                this[this.tableSUBENTORNO.idt_repeticionesColumn] = global::System.Convert.DBNull;
            }

            public bool Isuf_entornoNull() {
                return this.IsNull(this.tableSUBENTORNO.uf_entornoColumn);
            }

            public void Setuf_entornoNull() {
                this[this.tableSUBENTORNO.uf_entornoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_uf_entornoNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_uf_entornoColumn);
            }

            public void Setidt_uf_entornoNull() {
                this[this.tableSUBENTORNO.idt_uf_entornoColumn] = global::System.Convert.DBNull;
            }

            public bool Isuf_subentornoNull() {
                return this.IsNull(this.tableSUBENTORNO.uf_subentornoColumn);
            }

            public void Setuf_subentornoNull() {
                this[this.tableSUBENTORNO.uf_subentornoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_uf_subentornoNull() {
                return this.IsNull(this.tableSUBENTORNO.idt_uf_subentornoColumn);
            }

            public void Setidt_uf_subentornoNull() {
                this[this.tableSUBENTORNO.idt_uf_subentornoColumn] = global::System.Convert.DBNull;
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

        public partial class SUMIDERODataTable : global::System.Data.TypedTableBase<SUMIDERORow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidu_coste_co2;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnid_tipo_sumidero;
            private global::System.Data.DataColumn columnmasa_co2e;
            private global::System.Data.DataColumn columnidt_masa_co2e;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columncoste_co2;
            private global::System.Data.DataColumn columnidt_coste_co2;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnidu_masa_co2e;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            public event SUMIDERORowChangeEventHandler SUMIDERORowChanging;
            public event SUMIDERORowChangeEventHandler SUMIDERORowChanged;
            public event SUMIDERORowChangeEventHandler SUMIDERORowDeleting;
            public event SUMIDERORowChangeEventHandler SUMIDERORowDeleted;

            public SUMIDERODataTable() {
                this.TableName = "SUMIDERO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SUMIDERODataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn idu_coste_co2Column {
                get {
                    return this.columnidu_coste_co2;
                }
            }

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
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

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn id_tipo_sumideroColumn {
                get {
                    return this.columnid_tipo_sumidero;
                }
            }

            public global::System.Data.DataColumn masa_co2eColumn {
                get {
                    return this.columnmasa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_masa_co2eColumn {
                get {
                    return this.columnidt_masa_co2e;
                }
            }

            public global::System.Data.DataColumn cantidad_uaColumn {
                get {
                    return this.columncantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn coste_co2Column {
                get {
                    return this.columncoste_co2;
                }
            }

            public global::System.Data.DataColumn idt_coste_co2Column {
                get {
                    return this.columnidt_coste_co2;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn idu_masa_co2eColumn {
                get {
                    return this.columnidu_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idu_cantidad_uaColumn {
                get {
                    return this.columnidu_cantidad_ua;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SUMIDERORow this[int index] {
                get {
                    return ((SUMIDERORow)(this.Rows[index]));
                }
            }

            public void AddSUMIDERORow(SUMIDERORow row) {
                this.Rows.Add(row);
            }

            public SUMIDERORow FindByid(int id) {
                return ((SUMIDERORow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                SUMIDERODataTable cln = ((SUMIDERODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SUMIDERODataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidu_coste_co2 = base.Columns["idu_coste_co2"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columnnombre = base.Columns["nombre"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnid_tipo_sumidero = base.Columns["id_tipo_sumidero"];
                this.columnmasa_co2e = base.Columns["masa_co2e"];
                this.columnidt_masa_co2e = base.Columns["idt_masa_co2e"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columncoste_co2 = base.Columns["coste_co2"];
                this.columnidt_coste_co2 = base.Columns["idt_coste_co2"];
                this.columninterno = base.Columns["interno"];
                this.columnidu_masa_co2e = base.Columns["idu_masa_co2e"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidu_coste_co2 = new global::System.Data.DataColumn("idu_coste_co2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_co2);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnid_tipo_sumidero = new global::System.Data.DataColumn("id_tipo_sumidero", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_sumidero);
                this.columnmasa_co2e = new global::System.Data.DataColumn("masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmasa_co2e);
                this.columnidt_masa_co2e = new global::System.Data.DataColumn("idt_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_masa_co2e);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columncoste_co2 = new global::System.Data.DataColumn("coste_co2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_co2);
                this.columnidt_coste_co2 = new global::System.Data.DataColumn("idt_coste_co2", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_co2);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnidu_masa_co2e = new global::System.Data.DataColumn("idu_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_masa_co2e);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public SUMIDERORow NewSUMIDERORow() {
                return ((SUMIDERORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SUMIDERORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SUMIDERORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SUMIDERORowChanged != null)) {
                    this.SUMIDERORowChanged(this, new SUMIDERORowChangeEvent(((SUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SUMIDERORowChanging != null)) {
                    this.SUMIDERORowChanging(this, new SUMIDERORowChangeEvent(((SUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SUMIDERORowDeleted != null)) {
                    this.SUMIDERORowDeleted(this, new SUMIDERORowChangeEvent(((SUMIDERORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SUMIDERORowDeleting != null)) {
                    this.SUMIDERORowDeleting(this, new SUMIDERORowChangeEvent(((SUMIDERORow)(e.Row)), e.Action));
                }
            }

            public void RemoveSUMIDERORow(SUMIDERORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class SUMIDERORow : global::System.Data.DataRow {

            private SUMIDERODataTable tableSUMIDERO;

            internal SUMIDERORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSUMIDERO = ((SUMIDERODataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableSUMIDERO.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idColumn] = value;
                }
            }

            public short idu_coste_co2 {
                get {
                    try {
                        return ((short)(this[this.tableSUMIDERO.idu_coste_co2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_co2\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idu_coste_co2Column] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableSUMIDERO.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.id_paisColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableSUMIDERO.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableSUMIDERO.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.yColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSUMIDERO.nombreColumn]));
                    }
                }
                set {
                    this[this.tableSUMIDERO.nombreColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSUMIDERO.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableSUMIDERO.descripcionColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.id_etapaColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableSUMIDERO.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idt_costeColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idu_costeColumn] = value;
                }
            }

            public int id_tipo_sumidero {
                get {
                    try {
                        return ((int)(this[this.tableSUMIDERO.id_tipo_sumideroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_sumidero\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.id_tipo_sumideroColumn] = value;
                }
            }

            public double masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableSUMIDERO.masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'masa_co2e\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.masa_co2eColumn] = value;
                }
            }

            public byte idt_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.idt_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_masa_co2e\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idt_masa_co2eColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableSUMIDERO.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.cantidad_uaColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idt_cantidad_uaColumn] = value;
                }
            }

            public double coste_co2 {
                get {
                    try {
                        return ((double)(this[this.tableSUMIDERO.coste_co2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_co2\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.coste_co2Column] = value;
                }
            }

            public byte idt_coste_co2 {
                get {
                    try {
                        return ((byte)(this[this.tableSUMIDERO.idt_coste_co2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_co2\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idt_coste_co2Column] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableSUMIDERO.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.internoColumn] = value;
                }
            }

            public short idu_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableSUMIDERO.idu_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_masa_co2e\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idu_masa_co2eColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableSUMIDERO.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'SUMIDERO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSUMIDERO.idu_cantidad_uaColumn] = value;
                }
            }

            public bool Isidu_coste_co2Null() {
                return this.IsNull(this.tableSUMIDERO.idu_coste_co2Column);
            }

            public void Setidu_coste_co2Null() {
                this[this.tableSUMIDERO.idu_coste_co2Column] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableSUMIDERO.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableSUMIDERO.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableSUMIDERO.xColumn);
            }

            public void SetxNull() {
                this[this.tableSUMIDERO.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableSUMIDERO.yColumn);
            }

            public void SetyNull() {
                this[this.tableSUMIDERO.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableSUMIDERO.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableSUMIDERO.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableSUMIDERO.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableSUMIDERO.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableSUMIDERO.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableSUMIDERO.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableSUMIDERO.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableSUMIDERO.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableSUMIDERO.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableSUMIDERO.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableSUMIDERO.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableSUMIDERO.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipo_sumideroNull() {
                return this.IsNull(this.tableSUMIDERO.id_tipo_sumideroColumn);
            }

            public void Setid_tipo_sumideroNull() {
                this[this.tableSUMIDERO.id_tipo_sumideroColumn] = global::System.Convert.DBNull;
            }

            public bool Ismasa_co2eNull() {
                return this.IsNull(this.tableSUMIDERO.masa_co2eColumn);
            }

            public void Setmasa_co2eNull() {
                this[this.tableSUMIDERO.masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_masa_co2eNull() {
                return this.IsNull(this.tableSUMIDERO.idt_masa_co2eColumn);
            }

            public void Setidt_masa_co2eNull() {
                this[this.tableSUMIDERO.idt_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableSUMIDERO.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableSUMIDERO.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableSUMIDERO.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableSUMIDERO.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_co2Null() {
                return this.IsNull(this.tableSUMIDERO.coste_co2Column);
            }

            public void Setcoste_co2Null() {
                this[this.tableSUMIDERO.coste_co2Column] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_co2Null() {
                return this.IsNull(this.tableSUMIDERO.idt_coste_co2Column);
            }

            public void Setidt_coste_co2Null() {
                this[this.tableSUMIDERO.idt_coste_co2Column] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableSUMIDERO.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableSUMIDERO.internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_masa_co2eNull() {
                return this.IsNull(this.tableSUMIDERO.idu_masa_co2eColumn);
            }

            public void Setidu_masa_co2eNull() {
                this[this.tableSUMIDERO.idu_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableSUMIDERO.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableSUMIDERO.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

        }

        public class SUMIDERORowChangeEvent : global::System.EventArgs {

            private SUMIDERORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public SUMIDERORowChangeEvent(SUMIDERORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SUMIDERORow Row {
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

        public partial class TRANSPORTEDataTable : global::System.Data.TypedTableBase<TRANSPORTERow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columnfecha;
            private global::System.Data.DataColumn columnx;
            private global::System.Data.DataColumn columny;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnid_etapa;
            private global::System.Data.DataColumn columncontacto;
            private global::System.Data.DataColumn columnid_pais;
            private global::System.Data.DataColumn columnid_ubicacion;
            private global::System.Data.DataColumn columnidu_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnidu_adicional_masa_co2e;
            private global::System.Data.DataColumn columnadicional_cantidad_ua;
            private global::System.Data.DataColumn columnadicional_masa_co2e;
            private global::System.Data.DataColumn columnadicional_directa;
            private global::System.Data.DataColumn columncantidad_ua;
            private global::System.Data.DataColumn columnidu_cantidad_ua;
            private global::System.Data.DataColumn columnidu_masa_co2e;
            private global::System.Data.DataColumn columnfactor_proporcion;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnidt_cantidad_ua;
            private global::System.Data.DataColumn columnidt_adicional_cantidad_ua;
            private global::System.Data.DataColumn columnidt_adicional_masa_co2e;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columnidt_factor_proporcion;
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowChanging;
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowChanged;
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowDeleting;
            public event TRANSPORTERowChangeEventHandler TRANSPORTERowDeleted;

            public TRANSPORTEDataTable() {
                this.TableName = "TRANSPORTE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TRANSPORTEDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn fechaColumn {
                get {
                    return this.columnfecha;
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

            public global::System.Data.DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }

            public global::System.Data.DataColumn id_etapaColumn {
                get {
                    return this.columnid_etapa;
                }
            }

            public global::System.Data.DataColumn contactoColumn {
                get {
                    return this.columncontacto;
                }
            }

            public global::System.Data.DataColumn id_paisColumn {
                get {
                    return this.columnid_pais;
                }
            }

            public global::System.Data.DataColumn id_ubicacionColumn {
                get {
                    return this.columnid_ubicacion;
                }
            }

            public global::System.Data.DataColumn idu_adicional_cantidad_uaColumn {
                get {
                    return this.columnidu_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idu_adicional_masa_co2eColumn {
                get {
                    return this.columnidu_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn adicional_cantidad_uaColumn {
                get {
                    return this.columnadicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn adicional_masa_co2eColumn {
                get {
                    return this.columnadicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn adicional_directaColumn {
                get {
                    return this.columnadicional_directa;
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

            public global::System.Data.DataColumn idu_masa_co2eColumn {
                get {
                    return this.columnidu_masa_co2e;
                }
            }

            public global::System.Data.DataColumn factor_proporcionColumn {
                get {
                    return this.columnfactor_proporcion;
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

            public global::System.Data.DataColumn idt_cantidad_uaColumn {
                get {
                    return this.columnidt_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_adicional_cantidad_uaColumn {
                get {
                    return this.columnidt_adicional_cantidad_ua;
                }
            }

            public global::System.Data.DataColumn idt_adicional_masa_co2eColumn {
                get {
                    return this.columnidt_adicional_masa_co2e;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn idt_factor_proporcionColumn {
                get {
                    return this.columnidt_factor_proporcion;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TRANSPORTERow this[int index] {
                get {
                    return ((TRANSPORTERow)(this.Rows[index]));
                }
            }

            public void AddTRANSPORTERow(TRANSPORTERow row) {
                this.Rows.Add(row);
            }

            public TRANSPORTERow FindByid(int id) {
                return ((TRANSPORTERow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                TRANSPORTEDataTable cln = ((TRANSPORTEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TRANSPORTEDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnnombre = base.Columns["nombre"];
                this.columnfecha = base.Columns["fecha"];
                this.columnx = base.Columns["x"];
                this.columny = base.Columns["y"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnid_etapa = base.Columns["id_etapa"];
                this.columncontacto = base.Columns["contacto"];
                this.columnid_pais = base.Columns["id_pais"];
                this.columnid_ubicacion = base.Columns["id_ubicacion"];
                this.columnidu_adicional_cantidad_ua = base.Columns["idu_adicional_cantidad_ua"];
                this.columnidu_adicional_masa_co2e = base.Columns["idu_adicional_masa_co2e"];
                this.columnadicional_cantidad_ua = base.Columns["adicional_cantidad_ua"];
                this.columnadicional_masa_co2e = base.Columns["adicional_masa_co2e"];
                this.columnadicional_directa = base.Columns["adicional_directa"];
                this.columncantidad_ua = base.Columns["cantidad_ua"];
                this.columnidu_cantidad_ua = base.Columns["idu_cantidad_ua"];
                this.columnidu_masa_co2e = base.Columns["idu_masa_co2e"];
                this.columnfactor_proporcion = base.Columns["factor_proporcion"];
                this.columncoste = base.Columns["coste"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnidt_cantidad_ua = base.Columns["idt_cantidad_ua"];
                this.columnidt_adicional_cantidad_ua = base.Columns["idt_adicional_cantidad_ua"];
                this.columnidt_adicional_masa_co2e = base.Columns["idt_adicional_masa_co2e"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columnidt_factor_proporcion = base.Columns["idt_factor_proporcion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columnfecha = new global::System.Data.DataColumn("fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfecha);
                this.columnx = new global::System.Data.DataColumn("x", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx);
                this.columny = new global::System.Data.DataColumn("y", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columny);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnid_etapa = new global::System.Data.DataColumn("id_etapa", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_etapa);
                this.columncontacto = new global::System.Data.DataColumn("contacto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontacto);
                this.columnid_pais = new global::System.Data.DataColumn("id_pais", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_pais);
                this.columnid_ubicacion = new global::System.Data.DataColumn("id_ubicacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_ubicacion);
                this.columnidu_adicional_cantidad_ua = new global::System.Data.DataColumn("idu_adicional_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_cantidad_ua);
                this.columnidu_adicional_masa_co2e = new global::System.Data.DataColumn("idu_adicional_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_adicional_masa_co2e);
                this.columnadicional_cantidad_ua = new global::System.Data.DataColumn("adicional_cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_cantidad_ua);
                this.columnadicional_masa_co2e = new global::System.Data.DataColumn("adicional_masa_co2e", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_masa_co2e);
                this.columnadicional_directa = new global::System.Data.DataColumn("adicional_directa", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadicional_directa);
                this.columncantidad_ua = new global::System.Data.DataColumn("cantidad_ua", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad_ua);
                this.columnidu_cantidad_ua = new global::System.Data.DataColumn("idu_cantidad_ua", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad_ua);
                this.columnidu_masa_co2e = new global::System.Data.DataColumn("idu_masa_co2e", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_masa_co2e);
                this.columnfactor_proporcion = new global::System.Data.DataColumn("factor_proporcion", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfactor_proporcion);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnidt_cantidad_ua = new global::System.Data.DataColumn("idt_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_cantidad_ua);
                this.columnidt_adicional_cantidad_ua = new global::System.Data.DataColumn("idt_adicional_cantidad_ua", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_cantidad_ua);
                this.columnidt_adicional_masa_co2e = new global::System.Data.DataColumn("idt_adicional_masa_co2e", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_adicional_masa_co2e);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columnidt_factor_proporcion = new global::System.Data.DataColumn("idt_factor_proporcion", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_factor_proporcion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public TRANSPORTERow NewTRANSPORTERow() {
                return ((TRANSPORTERow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TRANSPORTERow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TRANSPORTERow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TRANSPORTERowChanged != null)) {
                    this.TRANSPORTERowChanged(this, new TRANSPORTERowChangeEvent(((TRANSPORTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TRANSPORTERowChanging != null)) {
                    this.TRANSPORTERowChanging(this, new TRANSPORTERowChangeEvent(((TRANSPORTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TRANSPORTERowDeleted != null)) {
                    this.TRANSPORTERowDeleted(this, new TRANSPORTERowChangeEvent(((TRANSPORTERow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TRANSPORTERowDeleting != null)) {
                    this.TRANSPORTERowDeleting(this, new TRANSPORTERowChangeEvent(((TRANSPORTERow)(e.Row)), e.Action));
                }
            }

            public void RemoveTRANSPORTERow(TRANSPORTERow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TRANSPORTERow : global::System.Data.DataRow {

            private TRANSPORTEDataTable tableTRANSPORTE;

            internal TRANSPORTERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTRANSPORTE = ((TRANSPORTEDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.nombreColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.nombreColumn] = value;
                }
            }

            public global::System.DateTime fecha {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTRANSPORTE.fechaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fecha\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.fechaColumn] = value;
                }
            }

            public uint x {
                get {
                    try {
                        return ((uint)(this[this.tableTRANSPORTE.xColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'x\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.xColumn] = value;
                }
            }

            public uint y {
                get {
                    try {
                        return ((uint)(this[this.tableTRANSPORTE.yColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'y\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.yColumn] = value;
                }
            }

            public string descripcion {
                get {
                    if (this.IsdescripcionNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.descripcionColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.descripcionColumn] = value;
                }
            }

            public byte id_etapa {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.id_etapaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_etapaColumn] = value;
                }
            }

            public string contacto {
                get {
                    if (this.IscontactoNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTE.contactoColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTE.contactoColumn] = value;
                }
            }

            public int id_pais {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.id_paisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_pais\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_paisColumn] = value;
                }
            }

            public int id_ubicacion {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.id_ubicacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_ubicacion\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.id_ubicacionColumn] = value;
                }
            }

            public int idu_adicional_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn] = value;
                }
            }

            public short idu_adicional_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_adicional_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn] = value;
                }
            }

            public double adicional_cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_cantidad_uaColumn] = value;
                }
            }

            public double adicional_masa_co2e {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_masa_co2eColumn] = value;
                }
            }

            public bool adicional_directa {
                get {
                    try {
                        return ((bool)(this[this.tableTRANSPORTE.adicional_directaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adicional_directa\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.adicional_directaColumn] = value;
                }
            }

            public double cantidad_ua {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.cantidad_uaColumn] = value;
                }
            }

            public int idu_cantidad_ua {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTE.idu_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_cantidad_uaColumn] = value;
                }
            }

            public short idu_masa_co2e {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTE.idu_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_masa_co2eColumn] = value;
                }
            }

            public double factor_proporcion {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'factor_proporcion\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.factor_proporcionColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTE.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.costeColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idu_costeColumn] = value;
                }
            }

            public byte idt_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idt_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idt_cantidad_uaColumn] = value;
                }
            }

            public byte idt_adicional_cantidad_ua {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idt_adicional_cantidad_uaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_cantidad_ua\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idt_adicional_cantidad_uaColumn] = value;
                }
            }

            public byte idt_adicional_masa_co2e {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idt_adicional_masa_co2eColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_adicional_masa_co2e\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idt_adicional_masa_co2eColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idt_costeColumn] = value;
                }
            }

            public byte idt_factor_proporcion {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTE.idt_factor_proporcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_factor_proporcion\' in table \'TRANSPORTE\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTE.idt_factor_proporcionColumn] = value;
                }
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableTRANSPORTE.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableTRANSPORTE.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsfechaNull() {
                return this.IsNull(this.tableTRANSPORTE.fechaColumn);
            }

            public void SetfechaNull() {
                this[this.tableTRANSPORTE.fechaColumn] = global::System.Convert.DBNull;
            }

            public bool IsxNull() {
                return this.IsNull(this.tableTRANSPORTE.xColumn);
            }

            public void SetxNull() {
                this[this.tableTRANSPORTE.xColumn] = global::System.Convert.DBNull;
            }

            public bool IsyNull() {
                return this.IsNull(this.tableTRANSPORTE.yColumn);
            }

            public void SetyNull() {
                this[this.tableTRANSPORTE.yColumn] = global::System.Convert.DBNull;
            }

            public bool IsdescripcionNull() {
                return this.IsNull(this.tableTRANSPORTE.descripcionColumn);
            }

            public void SetdescripcionNull() {
                this[this.tableTRANSPORTE.descripcionColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_etapaNull() {
                return this.IsNull(this.tableTRANSPORTE.id_etapaColumn);
            }

            public void Setid_etapaNull() {
                this[this.tableTRANSPORTE.id_etapaColumn] = global::System.Convert.DBNull;
            }

            public bool IscontactoNull() {
                return this.IsNull(this.tableTRANSPORTE.contactoColumn);
            }

            public void SetcontactoNull() {
                this[this.tableTRANSPORTE.contactoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_paisNull() {
                return this.IsNull(this.tableTRANSPORTE.id_paisColumn);
            }

            public void Setid_paisNull() {
                this[this.tableTRANSPORTE.id_paisColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_ubicacionNull() {
                return this.IsNull(this.tableTRANSPORTE.id_ubicacionColumn);
            }

            public void Setid_ubicacionNull() {
                this[this.tableTRANSPORTE.id_ubicacionColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn);
            }

            public void Setidu_adicional_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idu_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_adicional_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_adicional_masa_co2eColumn);
            }

            public void Setidu_adicional_masa_co2eNull() {
                this[this.tableTRANSPORTE.idu_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_cantidad_uaColumn);
            }

            public void Setadicional_cantidad_uaNull() {
                this[this.tableTRANSPORTE.adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_masa_co2eColumn);
            }

            public void Setadicional_masa_co2eNull() {
                this[this.tableTRANSPORTE.adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isadicional_directaNull() {
                return this.IsNull(this.tableTRANSPORTE.adicional_directaColumn);
            }

            public void Setadicional_directaNull() {
                this[this.tableTRANSPORTE.adicional_directaColumn] = global::System.Convert.DBNull;
            }

            public bool Iscantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.cantidad_uaColumn);
            }

            public void Setcantidad_uaNull() {
                this[this.tableTRANSPORTE.cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_cantidad_uaColumn);
            }

            public void Setidu_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idu_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_masa_co2eColumn);
            }

            public void Setidu_masa_co2eNull() {
                this[this.tableTRANSPORTE.idu_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isfactor_proporcionNull() {
                return this.IsNull(this.tableTRANSPORTE.factor_proporcionColumn);
            }

            public void Setfactor_proporcionNull() {
                this[this.tableTRANSPORTE.factor_proporcionColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableTRANSPORTE.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableTRANSPORTE.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableTRANSPORTE.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableTRANSPORTE.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idt_cantidad_uaColumn);
            }

            public void Setidt_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idt_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_cantidad_uaNull() {
                return this.IsNull(this.tableTRANSPORTE.idt_adicional_cantidad_uaColumn);
            }

            public void Setidt_adicional_cantidad_uaNull() {
                this[this.tableTRANSPORTE.idt_adicional_cantidad_uaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_adicional_masa_co2eNull() {
                return this.IsNull(this.tableTRANSPORTE.idt_adicional_masa_co2eColumn);
            }

            public void Setidt_adicional_masa_co2eNull() {
                this[this.tableTRANSPORTE.idt_adicional_masa_co2eColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableTRANSPORTE.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableTRANSPORTE.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_factor_proporcionNull() {
                return this.IsNull(this.tableTRANSPORTE.idt_factor_proporcionColumn);
            }

            public void Setidt_factor_proporcionNull() {
                this[this.tableTRANSPORTE.idt_factor_proporcionColumn] = global::System.Convert.DBNull;
            }

        }

        public class TRANSPORTERowChangeEvent : global::System.EventArgs {

            private TRANSPORTERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TRANSPORTERowChangeEvent(TRANSPORTERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TRANSPORTERow Row {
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

        public partial class TRANSPORTADORDataTable : global::System.Data.TypedTableBase<TRANSPORTADORRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnidu_capacidad;
            private global::System.Data.DataColumn columnidu_capacidad_util;
            private global::System.Data.DataColumn columnidu_coste_capacidad;
            private global::System.Data.DataColumn columncapacidad;
            private global::System.Data.DataColumn columncapacidad_util;
            private global::System.Data.DataColumn columncapacidad_elemento;
            private global::System.Data.DataColumn columnid_materia_prima;
            private global::System.Data.DataColumn columnidu_coste;
            private global::System.Data.DataColumn columnid_tipo_transporte;
            private global::System.Data.DataColumn columnidt_coste_consumo;
            private global::System.Data.DataColumn columncoste_consumo;
            private global::System.Data.DataColumn columnidu_coste_consumo;
            private global::System.Data.DataColumn columnidt_coste_capacidad;
            private global::System.Data.DataColumn columncoste_capacidad;
            private global::System.Data.DataColumn columnidt_capacidad;
            private global::System.Data.DataColumn columncoste;
            private global::System.Data.DataColumn columnidt_coste;
            private global::System.Data.DataColumn columncoste_distancia;
            private global::System.Data.DataColumn columnidu_distancia_vuelta;
            private global::System.Data.DataColumn columndistancia_vuelta;
            private global::System.Data.DataColumn columnviajes;
            private global::System.Data.DataColumn columnidu_coste_distancia;
            private global::System.Data.DataColumn columnidu_distancia;
            private global::System.Data.DataColumn columndistancia;
            private global::System.Data.DataColumn columnidt_capacidad_util;
            private global::System.Data.DataColumn columnidt_distancia;
            private global::System.Data.DataColumn columnidt_distancia_vuelta;
            private global::System.Data.DataColumn columnidt_viajes;
            private global::System.Data.DataColumn columnnombre;
            private global::System.Data.DataColumn columninterno;
            private global::System.Data.DataColumn columnidu_consumo_divisor;
            private global::System.Data.DataColumn columnconsumo;
            private global::System.Data.DataColumn columnidt_consumo;
            private global::System.Data.DataColumn columnidu_consumo_dividendo;
            private global::System.Data.DataColumn columnid_transporte;
            private global::System.Data.DataColumn columnidt_coste_distancia;
            public event TRANSPORTADORRowChangeEventHandler TRANSPORTADORRowChanging;
            public event TRANSPORTADORRowChangeEventHandler TRANSPORTADORRowChanged;
            public event TRANSPORTADORRowChangeEventHandler TRANSPORTADORRowDeleting;
            public event TRANSPORTADORRowChangeEventHandler TRANSPORTADORRowDeleted;

            public TRANSPORTADORDataTable() {
                this.TableName = "TRANSPORTADOR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TRANSPORTADORDataTable(global::System.Data.DataTable table) {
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

            public global::System.Data.DataColumn idu_capacidadColumn {
                get {
                    return this.columnidu_capacidad;
                }
            }

            public global::System.Data.DataColumn idu_capacidad_utilColumn {
                get {
                    return this.columnidu_capacidad_util;
                }
            }

            public global::System.Data.DataColumn idu_coste_capacidadColumn {
                get {
                    return this.columnidu_coste_capacidad;
                }
            }

            public global::System.Data.DataColumn capacidadColumn {
                get {
                    return this.columncapacidad;
                }
            }

            public global::System.Data.DataColumn capacidad_utilColumn {
                get {
                    return this.columncapacidad_util;
                }
            }

            public global::System.Data.DataColumn capacidad_elementoColumn {
                get {
                    return this.columncapacidad_elemento;
                }
            }

            public global::System.Data.DataColumn id_materia_primaColumn {
                get {
                    return this.columnid_materia_prima;
                }
            }

            public global::System.Data.DataColumn idu_costeColumn {
                get {
                    return this.columnidu_coste;
                }
            }

            public global::System.Data.DataColumn id_tipo_transporteColumn {
                get {
                    return this.columnid_tipo_transporte;
                }
            }

            public global::System.Data.DataColumn idt_coste_consumoColumn {
                get {
                    return this.columnidt_coste_consumo;
                }
            }

            public global::System.Data.DataColumn coste_consumoColumn {
                get {
                    return this.columncoste_consumo;
                }
            }

            public global::System.Data.DataColumn idu_coste_consumoColumn {
                get {
                    return this.columnidu_coste_consumo;
                }
            }

            public global::System.Data.DataColumn idt_coste_capacidadColumn {
                get {
                    return this.columnidt_coste_capacidad;
                }
            }

            public global::System.Data.DataColumn coste_capacidadColumn {
                get {
                    return this.columncoste_capacidad;
                }
            }

            public global::System.Data.DataColumn idt_capacidadColumn {
                get {
                    return this.columnidt_capacidad;
                }
            }

            public global::System.Data.DataColumn costeColumn {
                get {
                    return this.columncoste;
                }
            }

            public global::System.Data.DataColumn idt_costeColumn {
                get {
                    return this.columnidt_coste;
                }
            }

            public global::System.Data.DataColumn coste_distanciaColumn {
                get {
                    return this.columncoste_distancia;
                }
            }

            public global::System.Data.DataColumn idu_distancia_vueltaColumn {
                get {
                    return this.columnidu_distancia_vuelta;
                }
            }

            public global::System.Data.DataColumn distancia_vueltaColumn {
                get {
                    return this.columndistancia_vuelta;
                }
            }

            public global::System.Data.DataColumn viajesColumn {
                get {
                    return this.columnviajes;
                }
            }

            public global::System.Data.DataColumn idu_coste_distanciaColumn {
                get {
                    return this.columnidu_coste_distancia;
                }
            }

            public global::System.Data.DataColumn idu_distanciaColumn {
                get {
                    return this.columnidu_distancia;
                }
            }

            public global::System.Data.DataColumn distanciaColumn {
                get {
                    return this.columndistancia;
                }
            }

            public global::System.Data.DataColumn idt_capacidad_utilColumn {
                get {
                    return this.columnidt_capacidad_util;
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

            public global::System.Data.DataColumn nombreColumn {
                get {
                    return this.columnnombre;
                }
            }

            public global::System.Data.DataColumn internoColumn {
                get {
                    return this.columninterno;
                }
            }

            public global::System.Data.DataColumn idu_consumo_divisorColumn {
                get {
                    return this.columnidu_consumo_divisor;
                }
            }

            public global::System.Data.DataColumn consumoColumn {
                get {
                    return this.columnconsumo;
                }
            }

            public global::System.Data.DataColumn idt_consumoColumn {
                get {
                    return this.columnidt_consumo;
                }
            }

            public global::System.Data.DataColumn idu_consumo_dividendoColumn {
                get {
                    return this.columnidu_consumo_dividendo;
                }
            }

            public global::System.Data.DataColumn id_transporteColumn {
                get {
                    return this.columnid_transporte;
                }
            }

            public global::System.Data.DataColumn idt_coste_distanciaColumn {
                get {
                    return this.columnidt_coste_distancia;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TRANSPORTADORRow this[int index] {
                get {
                    return ((TRANSPORTADORRow)(this.Rows[index]));
                }
            }

            public void AddTRANSPORTADORRow(TRANSPORTADORRow row) {
                this.Rows.Add(row);
            }

            public TRANSPORTADORRow FindByid(int id) {
                return ((TRANSPORTADORRow)(this.Rows.Find(new object[] {
                            id})));
            }

            public override global::System.Data.DataTable Clone() {
                TRANSPORTADORDataTable cln = ((TRANSPORTADORDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TRANSPORTADORDataTable();
            }

            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnidu_capacidad = base.Columns["idu_capacidad"];
                this.columnidu_capacidad_util = base.Columns["idu_capacidad_util"];
                this.columnidu_coste_capacidad = base.Columns["idu_coste_capacidad"];
                this.columncapacidad = base.Columns["capacidad"];
                this.columncapacidad_util = base.Columns["capacidad_util"];
                this.columncapacidad_elemento = base.Columns["capacidad_elemento"];
                this.columnid_materia_prima = base.Columns["id_materia_prima"];
                this.columnidu_coste = base.Columns["idu_coste"];
                this.columnid_tipo_transporte = base.Columns["id_tipo_transporte"];
                this.columnidt_coste_consumo = base.Columns["idt_coste_consumo"];
                this.columncoste_consumo = base.Columns["coste_consumo"];
                this.columnidu_coste_consumo = base.Columns["idu_coste_consumo"];
                this.columnidt_coste_capacidad = base.Columns["idt_coste_capacidad"];
                this.columncoste_capacidad = base.Columns["coste_capacidad"];
                this.columnidt_capacidad = base.Columns["idt_capacidad"];
                this.columncoste = base.Columns["coste"];
                this.columnidt_coste = base.Columns["idt_coste"];
                this.columncoste_distancia = base.Columns["coste_distancia"];
                this.columnidu_distancia_vuelta = base.Columns["idu_distancia_vuelta"];
                this.columndistancia_vuelta = base.Columns["distancia_vuelta"];
                this.columnviajes = base.Columns["viajes"];
                this.columnidu_coste_distancia = base.Columns["idu_coste_distancia"];
                this.columnidu_distancia = base.Columns["idu_distancia"];
                this.columndistancia = base.Columns["distancia"];
                this.columnidt_capacidad_util = base.Columns["idt_capacidad_util"];
                this.columnidt_distancia = base.Columns["idt_distancia"];
                this.columnidt_distancia_vuelta = base.Columns["idt_distancia_vuelta"];
                this.columnidt_viajes = base.Columns["idt_viajes"];
                this.columnnombre = base.Columns["nombre"];
                this.columninterno = base.Columns["interno"];
                this.columnidu_consumo_divisor = base.Columns["idu_consumo_divisor"];
                this.columnconsumo = base.Columns["consumo"];
                this.columnidt_consumo = base.Columns["idt_consumo"];
                this.columnidu_consumo_dividendo = base.Columns["idu_consumo_dividendo"];
                this.columnid_transporte = base.Columns["id_transporte"];
                this.columnidt_coste_distancia = base.Columns["idt_coste_distancia"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnidu_capacidad = new global::System.Data.DataColumn("idu_capacidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_capacidad);
                this.columnidu_capacidad_util = new global::System.Data.DataColumn("idu_capacidad_util", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_capacidad_util);
                this.columnidu_coste_capacidad = new global::System.Data.DataColumn("idu_coste_capacidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_capacidad);
                this.columncapacidad = new global::System.Data.DataColumn("capacidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncapacidad);
                this.columncapacidad_util = new global::System.Data.DataColumn("capacidad_util", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncapacidad_util);
                this.columncapacidad_elemento = new global::System.Data.DataColumn("capacidad_elemento", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncapacidad_elemento);
                this.columnid_materia_prima = new global::System.Data.DataColumn("id_materia_prima", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_materia_prima);
                this.columnidu_coste = new global::System.Data.DataColumn("idu_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste);
                this.columnid_tipo_transporte = new global::System.Data.DataColumn("id_tipo_transporte", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo_transporte);
                this.columnidt_coste_consumo = new global::System.Data.DataColumn("idt_coste_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_consumo);
                this.columncoste_consumo = new global::System.Data.DataColumn("coste_consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_consumo);
                this.columnidu_coste_consumo = new global::System.Data.DataColumn("idu_coste_consumo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_consumo);
                this.columnidt_coste_capacidad = new global::System.Data.DataColumn("idt_coste_capacidad", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_capacidad);
                this.columncoste_capacidad = new global::System.Data.DataColumn("coste_capacidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_capacidad);
                this.columnidt_capacidad = new global::System.Data.DataColumn("idt_capacidad", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_capacidad);
                this.columncoste = new global::System.Data.DataColumn("coste", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste);
                this.columnidt_coste = new global::System.Data.DataColumn("idt_coste", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste);
                this.columncoste_distancia = new global::System.Data.DataColumn("coste_distancia", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoste_distancia);
                this.columnidu_distancia_vuelta = new global::System.Data.DataColumn("idu_distancia_vuelta", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_distancia_vuelta);
                this.columndistancia_vuelta = new global::System.Data.DataColumn("distancia_vuelta", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistancia_vuelta);
                this.columnviajes = new global::System.Data.DataColumn("viajes", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnviajes);
                this.columnidu_coste_distancia = new global::System.Data.DataColumn("idu_coste_distancia", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_coste_distancia);
                this.columnidu_distancia = new global::System.Data.DataColumn("idu_distancia", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_distancia);
                this.columndistancia = new global::System.Data.DataColumn("distancia", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndistancia);
                this.columnidt_capacidad_util = new global::System.Data.DataColumn("idt_capacidad_util", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_capacidad_util);
                this.columnidt_distancia = new global::System.Data.DataColumn("idt_distancia", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_distancia);
                this.columnidt_distancia_vuelta = new global::System.Data.DataColumn("idt_distancia_vuelta", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_distancia_vuelta);
                this.columnidt_viajes = new global::System.Data.DataColumn("idt_viajes", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_viajes);
                this.columnnombre = new global::System.Data.DataColumn("nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombre);
                this.columninterno = new global::System.Data.DataColumn("interno", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninterno);
                this.columnidu_consumo_divisor = new global::System.Data.DataColumn("idu_consumo_divisor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_divisor);
                this.columnconsumo = new global::System.Data.DataColumn("consumo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnconsumo);
                this.columnidt_consumo = new global::System.Data.DataColumn("idt_consumo", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_consumo);
                this.columnidu_consumo_dividendo = new global::System.Data.DataColumn("idu_consumo_dividendo", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_consumo_dividendo);
                this.columnid_transporte = new global::System.Data.DataColumn("id_transporte", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_transporte);
                this.columnidt_coste_distancia = new global::System.Data.DataColumn("idt_coste_distancia", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidt_coste_distancia);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            public TRANSPORTADORRow NewTRANSPORTADORRow() {
                return ((TRANSPORTADORRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TRANSPORTADORRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TRANSPORTADORRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TRANSPORTADORRowChanged != null)) {
                    this.TRANSPORTADORRowChanged(this, new TRANSPORTADORRowChangeEvent(((TRANSPORTADORRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TRANSPORTADORRowChanging != null)) {
                    this.TRANSPORTADORRowChanging(this, new TRANSPORTADORRowChangeEvent(((TRANSPORTADORRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TRANSPORTADORRowDeleted != null)) {
                    this.TRANSPORTADORRowDeleted(this, new TRANSPORTADORRowChangeEvent(((TRANSPORTADORRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TRANSPORTADORRowDeleting != null)) {
                    this.TRANSPORTADORRowDeleting(this, new TRANSPORTADORRowChangeEvent(((TRANSPORTADORRow)(e.Row)), e.Action));
                }
            }

            public void RemoveTRANSPORTADORRow(TRANSPORTADORRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TRANSPORTADORRow : global::System.Data.DataRow {

            private TRANSPORTADORDataTable tableTRANSPORTADOR;

            internal TRANSPORTADORRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTRANSPORTADOR = ((TRANSPORTADORDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTADOR.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idColumn] = value;
                }
            }

            public short idu_capacidad {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_capacidadColumn] = value;
                }
            }

            public short idu_capacidad_util {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_capacidad_utilColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_capacidad_util\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_capacidad_utilColumn] = value;
                }
            }

            public short idu_coste_capacidad {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_coste_capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_coste_capacidadColumn] = value;
                }
            }

            public double capacidad {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.capacidadColumn] = value;
                }
            }

            public double capacidad_util {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.capacidad_utilColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'capacidad_util\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.capacidad_utilColumn] = value;
                }
            }

            public double capacidad_elemento {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.capacidad_elementoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'capacidad_elemento\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.capacidad_elementoColumn] = value;
                }
            }

            public int id_materia_prima {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTADOR.id_materia_primaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_materia_prima\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.id_materia_primaColumn] = value;
                }
            }

            public byte idu_coste {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idu_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_costeColumn] = value;
                }
            }

            public int id_tipo_transporte {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTADOR.id_tipo_transporteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo_transporte\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.id_tipo_transporteColumn] = value;
                }
            }

            public byte idt_coste_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_consumo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_coste_consumoColumn] = value;
                }
            }

            public double coste_consumo {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_consumo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.coste_consumoColumn] = value;
                }
            }

            public short idu_coste_consumo {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_coste_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_consumo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_coste_consumoColumn] = value;
                }
            }

            public byte idt_coste_capacidad {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_coste_capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_coste_capacidadColumn] = value;
                }
            }

            public double coste_capacidad {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.coste_capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.coste_capacidadColumn] = value;
                }
            }

            public byte idt_capacidad {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_capacidadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_capacidad\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_capacidadColumn] = value;
                }
            }

            public double coste {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.costeColumn] = value;
                }
            }

            public byte idt_coste {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_costeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_costeColumn] = value;
                }
            }

            public double coste_distancia {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.coste_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'coste_distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.coste_distanciaColumn] = value;
                }
            }

            public short idu_distancia_vuelta {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_distancia_vuelta\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_distancia_vueltaColumn] = value;
                }
            }

            public double distancia_vuelta {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancia_vuelta\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.distancia_vueltaColumn] = value;
                }
            }

            public double viajes {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.viajesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'viajes\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.viajesColumn] = value;
                }
            }

            public short idu_coste_distancia {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_coste_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_coste_distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_coste_distanciaColumn] = value;
                }
            }

            public short idu_distancia {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_distanciaColumn] = value;
                }
            }

            public double distancia {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.distanciaColumn] = value;
                }
            }

            public byte idt_capacidad_util {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_capacidad_utilColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_capacidad_util\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_capacidad_utilColumn] = value;
                }
            }

            public byte idt_distancia {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_distanciaColumn] = value;
                }
            }

            public byte idt_distancia_vuelta {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_distancia_vueltaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_distancia_vuelta\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_distancia_vueltaColumn] = value;
                }
            }

            public byte idt_viajes {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_viajesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_viajes\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_viajesColumn] = value;
                }
            }

            public string nombre {
                get {
                    if (this.IsnombreNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableTRANSPORTADOR.nombreColumn]));
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.nombreColumn] = value;
                }
            }

            public bool interno {
                get {
                    try {
                        return ((bool)(this[this.tableTRANSPORTADOR.internoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'interno\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.internoColumn] = value;
                }
            }

            public short idu_consumo_divisor {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_consumo_divisorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_divisor\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_consumo_divisorColumn] = value;
                }
            }

            public double consumo {
                get {
                    try {
                        return ((double)(this[this.tableTRANSPORTADOR.consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'consumo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.consumoColumn] = value;
                }
            }

            public byte idt_consumo {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_consumoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_consumo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_consumoColumn] = value;
                }
            }

            public short idu_consumo_dividendo {
                get {
                    try {
                        return ((short)(this[this.tableTRANSPORTADOR.idu_consumo_dividendoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idu_consumo_dividendo\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idu_consumo_dividendoColumn] = value;
                }
            }

            public int id_transporte {
                get {
                    try {
                        return ((int)(this[this.tableTRANSPORTADOR.id_transporteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_transporte\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.id_transporteColumn] = value;
                }
            }

            public byte idt_coste_distancia {
                get {
                    try {
                        return ((byte)(this[this.tableTRANSPORTADOR.idt_coste_distanciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idt_coste_distancia\' in table \'TRANSPORTADOR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTRANSPORTADOR.idt_coste_distanciaColumn] = value;
                }
            }

            public bool Isidu_capacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_capacidadColumn);
            }

            public void Setidu_capacidadNull() {
                this[this.tableTRANSPORTADOR.idu_capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_capacidad_utilNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_capacidad_utilColumn);
            }

            public void Setidu_capacidad_utilNull() {
                this[this.tableTRANSPORTADOR.idu_capacidad_utilColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_capacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_coste_capacidadColumn);
            }

            public void Setidu_coste_capacidadNull() {
                this[this.tableTRANSPORTADOR.idu_coste_capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscapacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.capacidadColumn);
            }

            public void SetcapacidadNull() {
                this[this.tableTRANSPORTADOR.capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool Iscapacidad_utilNull() {
                return this.IsNull(this.tableTRANSPORTADOR.capacidad_utilColumn);
            }

            public void Setcapacidad_utilNull() {
                this[this.tableTRANSPORTADOR.capacidad_utilColumn] = global::System.Convert.DBNull;
            }

            public bool Iscapacidad_elementoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.capacidad_elementoColumn);
            }

            public void Setcapacidad_elementoNull() {
                this[this.tableTRANSPORTADOR.capacidad_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_materia_primaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.id_materia_primaColumn);
            }

            public void Setid_materia_primaNull() {
                this[this.tableTRANSPORTADOR.id_materia_primaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_costeNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_costeColumn);
            }

            public void Setidu_costeNull() {
                this[this.tableTRANSPORTADOR.idu_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipo_transporteNull() {
                return this.IsNull(this.tableTRANSPORTADOR.id_tipo_transporteColumn);
            }

            public void Setid_tipo_transporteNull() {
                this[this.tableTRANSPORTADOR.id_tipo_transporteColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_consumoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_coste_consumoColumn);
            }

            public void Setidt_coste_consumoNull() {
                this[this.tableTRANSPORTADOR.idt_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_consumoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.coste_consumoColumn);
            }

            public void Setcoste_consumoNull() {
                this[this.tableTRANSPORTADOR.coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_consumoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_coste_consumoColumn);
            }

            public void Setidu_coste_consumoNull() {
                this[this.tableTRANSPORTADOR.idu_coste_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_capacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_coste_capacidadColumn);
            }

            public void Setidt_coste_capacidadNull() {
                this[this.tableTRANSPORTADOR.idt_coste_capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_capacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.coste_capacidadColumn);
            }

            public void Setcoste_capacidadNull() {
                this[this.tableTRANSPORTADOR.coste_capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_capacidadNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_capacidadColumn);
            }

            public void Setidt_capacidadNull() {
                this[this.tableTRANSPORTADOR.idt_capacidadColumn] = global::System.Convert.DBNull;
            }

            public bool IscosteNull() {
                return this.IsNull(this.tableTRANSPORTADOR.costeColumn);
            }

            public void SetcosteNull() {
                this[this.tableTRANSPORTADOR.costeColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_costeNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_costeColumn);
            }

            public void Setidt_costeNull() {
                this[this.tableTRANSPORTADOR.idt_costeColumn] = global::System.Convert.DBNull;
            }

            public bool Iscoste_distanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.coste_distanciaColumn);
            }

            public void Setcoste_distanciaNull() {
                this[this.tableTRANSPORTADOR.coste_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_distancia_vueltaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_distancia_vueltaColumn);
            }

            public void Setidu_distancia_vueltaNull() {
                this[this.tableTRANSPORTADOR.idu_distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool Isdistancia_vueltaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.distancia_vueltaColumn);
            }

            public void Setdistancia_vueltaNull() {
                this[this.tableTRANSPORTADOR.distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool IsviajesNull() {
                return this.IsNull(this.tableTRANSPORTADOR.viajesColumn);
            }

            public void SetviajesNull() {
                this[this.tableTRANSPORTADOR.viajesColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_coste_distanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_coste_distanciaColumn);
            }

            public void Setidu_coste_distanciaNull() {
                this[this.tableTRANSPORTADOR.idu_coste_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_distanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_distanciaColumn);
            }

            public void Setidu_distanciaNull() {
                this[this.tableTRANSPORTADOR.idu_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool IsdistanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.distanciaColumn);
            }

            public void SetdistanciaNull() {
                this[this.tableTRANSPORTADOR.distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_capacidad_utilNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_capacidad_utilColumn);
            }

            public void Setidt_capacidad_utilNull() {
                this[this.tableTRANSPORTADOR.idt_capacidad_utilColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_distanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_distanciaColumn);
            }

            public void Setidt_distanciaNull() {
                this[this.tableTRANSPORTADOR.idt_distanciaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_distancia_vueltaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_distancia_vueltaColumn);
            }

            public void Setidt_distancia_vueltaNull() {
                this[this.tableTRANSPORTADOR.idt_distancia_vueltaColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_viajesNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_viajesColumn);
            }

            public void Setidt_viajesNull() {
                this[this.tableTRANSPORTADOR.idt_viajesColumn] = global::System.Convert.DBNull;
            }

            public bool IsnombreNull() {
                return this.IsNull(this.tableTRANSPORTADOR.nombreColumn);
            }

            public void SetnombreNull() {
                this[this.tableTRANSPORTADOR.nombreColumn] = global::System.Convert.DBNull;
            }

            public bool IsinternoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.internoColumn);
            }

            public void SetinternoNull() {
                this[this.tableTRANSPORTADOR.internoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_divisorNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_consumo_divisorColumn);
            }

            public void Setidu_consumo_divisorNull() {
                this[this.tableTRANSPORTADOR.idu_consumo_divisorColumn] = global::System.Convert.DBNull;
            }

            public bool IsconsumoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.consumoColumn);
            }

            public void SetconsumoNull() {
                this[this.tableTRANSPORTADOR.consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_consumoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_consumoColumn);
            }

            public void Setidt_consumoNull() {
                this[this.tableTRANSPORTADOR.idt_consumoColumn] = global::System.Convert.DBNull;
            }

            public bool Isidu_consumo_dividendoNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idu_consumo_dividendoColumn);
            }

            public void Setidu_consumo_dividendoNull() {
                this[this.tableTRANSPORTADOR.idu_consumo_dividendoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_transporteNull() {
                return this.IsNull(this.tableTRANSPORTADOR.id_transporteColumn);
            }

            public void Setid_transporteNull() {
                this[this.tableTRANSPORTADOR.id_transporteColumn] = global::System.Convert.DBNull;
            }

            public bool Isidt_coste_distanciaNull() {
                return this.IsNull(this.tableTRANSPORTADOR.idt_coste_distanciaColumn);
            }

            public void Setidt_coste_distanciaNull() {
                this[this.tableTRANSPORTADOR.idt_coste_distanciaColumn] = global::System.Convert.DBNull;
            }

        }

        public class TRANSPORTADORRowChangeEvent : global::System.EventArgs {

            private TRANSPORTADORRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TRANSPORTADORRowChangeEvent(TRANSPORTADORRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TRANSPORTADORRow Row {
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

        public partial class TRANSPORTADORCONTENIDODataTable : global::System.Data.TypedTableBase<TRANSPORTADORCONTENIDORow> {

            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowChanging;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowChanged;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowDeleting;
            public event TRANSPORTADORCONTENIDORowChangeEventHandler TRANSPORTADORCONTENIDORowDeleted;

            public TRANSPORTADORCONTENIDODataTable() {
                this.TableName = "TRANSPORTADORCONTENIDO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TRANSPORTADORCONTENIDODataTable(global::System.Data.DataTable table) {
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TRANSPORTADORCONTENIDORow this[int index] {
                get {
                    return ((TRANSPORTADORCONTENIDORow)(this.Rows[index]));
                }
            }

            public void AddTRANSPORTADORCONTENIDORow(TRANSPORTADORCONTENIDORow row) {
                this.Rows.Add(row);
            }

            public override global::System.Data.DataTable Clone() {
                TRANSPORTADORCONTENIDODataTable cln = ((TRANSPORTADORCONTENIDODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TRANSPORTADORCONTENIDODataTable();
            }

            internal void InitVars() {
            }

            private void InitClass() {
            }

            public TRANSPORTADORCONTENIDORow NewTRANSPORTADORCONTENIDORow() {
                return ((TRANSPORTADORCONTENIDORow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TRANSPORTADORCONTENIDORow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TRANSPORTADORCONTENIDORow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TRANSPORTADORCONTENIDORowChanged != null)) {
                    this.TRANSPORTADORCONTENIDORowChanged(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TRANSPORTADORCONTENIDORowChanging != null)) {
                    this.TRANSPORTADORCONTENIDORowChanging(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TRANSPORTADORCONTENIDORowDeleted != null)) {
                    this.TRANSPORTADORCONTENIDORowDeleted(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TRANSPORTADORCONTENIDORowDeleting != null)) {
                    this.TRANSPORTADORCONTENIDORowDeleting(this, new TRANSPORTADORCONTENIDORowChangeEvent(((TRANSPORTADORCONTENIDORow)(e.Row)), e.Action));
                }
            }

            public void RemoveTRANSPORTADORCONTENIDORow(TRANSPORTADORCONTENIDORow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class TRANSPORTADORCONTENIDORow : global::System.Data.DataRow {

            private TRANSPORTADORCONTENIDODataTable tableTRANSPORTADORCONTENIDO;

            internal TRANSPORTADORCONTENIDORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTRANSPORTADORCONTENIDO = ((TRANSPORTADORCONTENIDODataTable)(this.Table));
            }

        }

        public class TRANSPORTADORCONTENIDORowChangeEvent : global::System.EventArgs {

            private TRANSPORTADORCONTENIDORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public TRANSPORTADORCONTENIDORowChangeEvent(TRANSPORTADORCONTENIDORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TRANSPORTADORCONTENIDORow Row {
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

            public UNIDADUSUARIORow FindByid(int id) {
                return ((UNIDADUSUARIORow)(this.Rows.Find(new object[] {
                            id})));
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

        public partial class EQUIVALENCIAUNIDADESDataTable : global::System.Data.TypedTableBase<EQUIVALENCIAUNIDADESRow> {

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columncantidad;
            private global::System.Data.DataColumn columndescripcion;
            private global::System.Data.DataColumn columnunidades_funcionales;
            private global::System.Data.DataColumn columnidu_cantidad;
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

            public EQUIVALENCIAUNIDADESRow FindByid(int id) {
                return ((EQUIVALENCIAUNIDADESRow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columncantidad = base.Columns["cantidad"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnunidades_funcionales = base.Columns["unidades_funcionales"];
                this.columnidu_cantidad = base.Columns["idu_cantidad"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncantidad = new global::System.Data.DataColumn("cantidad", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncantidad);
                this.columndescripcion = new global::System.Data.DataColumn("descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnunidades_funcionales = new global::System.Data.DataColumn("unidades_funcionales", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunidades_funcionales);
                this.columnidu_cantidad = new global::System.Data.DataColumn("idu_cantidad", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidu_cantidad);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableEQUIVALENCIAUNIDADES.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'EQUIVALENCIAUNIDADES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEQUIVALENCIAUNIDADES.idColumn] = value;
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

            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnid_elemento;
            private global::System.Data.DataColumn columnid_tipo;
            private global::System.Data.DataColumn columndireccion;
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

            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            public global::System.Data.DataColumn id_elementoColumn {
                get {
                    return this.columnid_elemento;
                }
            }

            public global::System.Data.DataColumn id_tipoColumn {
                get {
                    return this.columnid_tipo;
                }
            }

            public global::System.Data.DataColumn direccionColumn {
                get {
                    return this.columndireccion;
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

            public DOCUMENTOSADJUNTOSRow FindByid(int id) {
                return ((DOCUMENTOSADJUNTOSRow)(this.Rows.Find(new object[] {
                            id})));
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
                this.columnid = base.Columns["id"];
                this.columnid_elemento = base.Columns["id_elemento"];
                this.columnid_tipo = base.Columns["id_tipo"];
                this.columndireccion = base.Columns["direccion"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnid_elemento = new global::System.Data.DataColumn("id_elemento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_elemento);
                this.columnid_tipo = new global::System.Data.DataColumn("id_tipo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid_tipo);
                this.columndireccion = new global::System.Data.DataColumn("direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndireccion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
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

            public int id_tipo {
                get {
                    try {
                        return ((int)(this[this.tableDOCUMENTOSADJUNTOS.id_tipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id_tipo\' in table \'DOCUMENTOSADJUNTOS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCUMENTOSADJUNTOS.id_tipoColumn] = value;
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

            public bool Isid_elementoNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.id_elementoColumn);
            }

            public void Setid_elementoNull() {
                this[this.tableDOCUMENTOSADJUNTOS.id_elementoColumn] = global::System.Convert.DBNull;
            }

            public bool Isid_tipoNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.id_tipoColumn);
            }

            public void Setid_tipoNull() {
                this[this.tableDOCUMENTOSADJUNTOS.id_tipoColumn] = global::System.Convert.DBNull;
            }

            public bool IsdireccionNull() {
                return this.IsNull(this.tableDOCUMENTOSADJUNTOS.direccionColumn);
            }

            public void SetdireccionNull() {
                this[this.tableDOCUMENTOSADJUNTOS.direccionColumn] = global::System.Convert.DBNull;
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

    }
}
