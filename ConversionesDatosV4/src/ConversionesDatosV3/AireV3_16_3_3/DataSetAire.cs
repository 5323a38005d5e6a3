/*
 * Defines a strongly typed DataSet with a fixed set of named tables and the DataRelation objects
 * that link them, each kept in a private field, with read-only properties for most of the tables.
 * A new instance builds its schema through InitClass inside a BeginInit/EndInit pair, then watches
 * both the Tables and Relations collections. When rebuilt from formatter serialization, it takes
 * one of three routes. A binary payload only calls InitVars(false). A payload that includes the
 * schema recreates each known table as its typed class and merges the rest in. Any other payload
 * reads the schema text directly into the instance. Removing a table or a relation from either
 * collection runs InitVars again.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace V3aV4 {

    [Serializable]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("DataSetAire")]
    [HelpKeyword("vs.data.DataSet")]
    public partial class DataSetAire : DataSet {
        /// <summary>
        /// Typed table fields, one per known table name; the getters below return these fields
        /// directly, with no lazy creation, so a caller gets whatever the field holds at the time
        /// of the call, null included.
        /// </summary>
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
        private HOJACALCULOSDataTable tableHOJACALCULOS;
        private ALMACENDataTable tableALMACEN;
        private COMBUSTIBLE_CLIMADataTable tableCOMBUSTIBLE_CLIMA;
        private RESIDUODataTable tableRESIDUO;
        private ALMACEN_CLIMADataTable tableALMACEN_CLIMA;
        private FLUJOELEMENTALDataTable tableFLUJOELEMENTAL;
        private ENTORNO_ETAPASDataTable tableENTORNO_ETAPAS;
        private ENTORNO_PONDERACIONDataTable tableENTORNO_PONDERACION;
        private ENTORNO_NORMALIZACIONDataTable tableENTORNO_NORMALIZACION;
        private ECOINVENTDataTable tableECOINVENT;
        private COPRODUCTODataTable tableCOPRODUCTO;
        private HOJACALCULOS_CELDADataTable tableHOJACALCULOS_CELDA;
        private ECOINVENT_AGREGADODataTable tableECOINVENT_AGREGADO;
        /// <summary>
        /// Relation fields; in this part of the class they are only declared. Where several names
        /// share a table pair, each is still a separate DataRelation that has to be found or
        /// created on its own.
        /// </summary>
        private DataRelation relationFK_ELEMENTO_MATERIAPRIMA;
        private DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion;
        private DataRelation relationFK_ELEMENTO_COMBUSTIBLE;
        private DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion;
        private DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_COMBUSTIBLE_idt_duracion;
        private DataRelation relationFK_ELEMENTO_RELACION;
        private DataRelation relationFK_ELEMENTO_RELACION1;
        private DataRelation relationFK_ELEMENTO_SUBENTORNO;
        private DataRelation relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno;
        private DataRelation relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno;
        private DataRelation relationFK_ELEMENTO_VEHICULO;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_viajes;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_distancia;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_VEHICULO_idt_asignacion;
        private DataRelation relationFK_ELEMENTO_DOCUMENTOSADJUNTOS;
        private DataRelation relationFK_ELEMENTO_CONSUMOENERGIA;
        private DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_duracion;
        private DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_asignacion;
        private DataRelation relationFK_HOJACALCULOS_ENERGIA_idt_coste;
        private DataRelation relationFK_ELEMENTO_USOTERRENO;
        private DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_asignacion;
        private DataRelation relationFK_HOJACALCULOS_USOTERRENO_idt_duracion;
        private DataRelation relationFK_ELEMENTO_SERVICIO;
        private DataRelation relationFK_HOJACALCULOS_SERVICIO1;
        private DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_asignacion;
        private DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_SERVICIO_idt_cantidad;
        private DataRelation relationFK_ENTORNO_ETAPAS_ELEMENTO;
        private DataRelation relationFK_HOJACALCULOS_ELEMENTO1;
        private DataRelation relationFK_HOJACALCULOS_ELEMENTO;
        private DataRelation relationFK_ELEMENTO_ALMACEN;
        private DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_duracion;
        private DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_ALMACEN_idt_asignacion;
        private DataRelation relationFK_COMBUSTIBLE_COMBUSTIBLE_CLIMA;
        private DataRelation relationFK_ELEMENTO_RESIDUO;
        private DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_duracion;
        private DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_RESIDUO_idt_asignacion;
        private DataRelation relationFK_ALMACEN_ALMACEN_CLIMA;
        private DataRelation relationFK_ELEMENTO_FLUJOELEMENTAL;
        private DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua;
        private DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste;
        private DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad;
        private DataRelation relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion;
        private DataRelation relationFK_HOJACALCULOS_ENTORNO_PONDERACION;
        private DataRelation relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION;
        private DataRelation relationFK_ELEMENTO_ECOINVENT;
        private DataRelation relationFK_HOJACALCULOS_ECOINVENT3;
        private DataRelation relationFK_HOJACALCULOS_ECOINVENT1;
        private DataRelation relationFK_HOJACALCULOS_ECOINVENT;
        private DataRelation relationFK_HOJACALCULOS_ECOINVENT_idt_coste;
        private DataRelation relationFK_ELEMENTO_COPRODUCTO;
        private DataRelation relationFK_HOJACALCULOS_HOJACALCULO_CELDA;
        private DataRelation relationFK_ELEMENTO_ECOINVENT_AGREGADO2;
        private DataRelation relationFK_ELEMENTO_ECOINVENT_AGREGADO;

        /// <summary>
        /// Starts as IncludeSchema; the deserializing constructor does not read this field and asks
        /// DetermineSchemaSerializationMode for the mode found in the payload instead.
        /// </summary>
        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Parameterless constructor used for a fresh, empty instance; the schema comes from
        /// InitClass rather than from any serialized text.
        /// </summary>
        public DataSetAire() {
            // BeginInit and EndInit bracket the schema setup so the DataSet treats the tables and
            // relations added by InitClass as one initialization step.
            BeginInit();
            InitClass();
            // One handler instance is shared by both collections; it is attached after InitClass
            // has built the schema and before EndInit closes the initialization.
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            EndInit();
        }

        /// <summary>
        /// Formatter-based deserialization constructor; passing false to the base constructor means
        /// the base class does not build a schema itself, so every branch below must provide one.
        /// </summary>
        [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
        protected DataSetAire(SerializationInfo info, StreamingContext context) : base(info, context, false) {
            // Binary payloads take a short path: InitVars(false) is called, the handler is
            // attached, and the method returns early, so neither the schema text nor
            // GetSerializationData is read in this case.
            if (IsBinarySerialized(info, context)) {
                InitVars(false);
                CollectionChangeEventHandler binaryHandler = new CollectionChangeEventHandler(SchemaChanged);
                Tables.CollectionChanged += binaryHandler;
                Relations.CollectionChanged += binaryHandler;
                return;
            }
            // The schema travels as an XML string under the "XmlSchema" key; both remaining
            // branches parse it, so a payload without this entry cannot be restored here.
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            // IncludeSchema means the payload's schema is the authority, so the typed tables are
            // rebuilt from it; any other mode reads the schema straight into this instance in the
            // else branch.
            if (DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema) {
                // A throwaway DataSet parses the schema first, so each table can be looked up by
                // name and wrapped in its typed class before anything touches this instance.
                DataSet ds = new DataSet();
                // DtdProcessing.Prohibit makes the reader throw an XmlException if the schema text
                // contains a DTD, instead of processing it.
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)) { DtdProcessing = DtdProcessing.Prohibit });
                DataTable source;
                // Each known name is checked for null before it is wrapped, so a schema without a
                // given table simply skips it. For example, a schema holding only ELEMENTO and
                // HOJACALCULOS adds just those two typed tables here.
                if ((source = ds.Tables["MATERIAPRIMA"]) != null) base.Tables.Add(new MATERIAPRIMADataTable(source));
                if ((source = ds.Tables["DIBUJOS"]) != null) base.Tables.Add(new DIBUJOSDataTable(source));
                if ((source = ds.Tables["COMBUSTIBLE"]) != null) base.Tables.Add(new COMBUSTIBLEDataTable(source));
                if ((source = ds.Tables["RELACION"]) != null) base.Tables.Add(new RELACIONDataTable(source));
                if ((source = ds.Tables["SUBENTORNO"]) != null) base.Tables.Add(new SUBENTORNODataTable(source));
                if ((source = ds.Tables["VEHICULO"]) != null) base.Tables.Add(new VEHICULODataTable(source));
                if ((source = ds.Tables["EQUIVALENCIAUNIDADES"]) != null) base.Tables.Add(new EQUIVALENCIAUNIDADESDataTable(source));
                if ((source = ds.Tables["DOCUMENTOSADJUNTOS"]) != null) base.Tables.Add(new DOCUMENTOSADJUNTOSDataTable(source));
                if ((source = ds.Tables["UNIDADUSUARIO"]) != null) base.Tables.Add(new UNIDADUSUARIODataTable(source));
                if ((source = ds.Tables["ENERGIA"]) != null) base.Tables.Add(new ENERGIADataTable(source));
                if ((source = ds.Tables["USOTERRENO"]) != null) base.Tables.Add(new USOTERRENODataTable(source));
                if ((source = ds.Tables["SERVICIO"]) != null) base.Tables.Add(new SERVICIODataTable(source));
                if ((source = ds.Tables["VERSION"]) != null) base.Tables.Add(new VERSIONDataTable(source));
                if ((source = ds.Tables["ELEMENTO"]) != null) base.Tables.Add(new ELEMENTODataTable(source));
                if ((source = ds.Tables["ENTORNO"]) != null) base.Tables.Add(new ENTORNODataTable(source));
                if ((source = ds.Tables["HOJACALCULOS"]) != null) base.Tables.Add(new HOJACALCULOSDataTable(source));
                if ((source = ds.Tables["ALMACEN"]) != null) base.Tables.Add(new ALMACENDataTable(source));
                if ((source = ds.Tables["COMBUSTIBLE_CLIMA"]) != null) base.Tables.Add(new COMBUSTIBLE_CLIMADataTable(source));
                if ((source = ds.Tables["RESIDUO"]) != null) base.Tables.Add(new RESIDUODataTable(source));
                if ((source = ds.Tables["ALMACEN_CLIMA"]) != null) base.Tables.Add(new ALMACEN_CLIMADataTable(source));
                if ((source = ds.Tables["FLUJOELEMENTAL"]) != null) base.Tables.Add(new FLUJOELEMENTALDataTable(source));
                if ((source = ds.Tables["ENTORNO_ETAPAS"]) != null) base.Tables.Add(new ENTORNO_ETAPASDataTable(source));
                if ((source = ds.Tables["ENTORNO_PONDERACION"]) != null) base.Tables.Add(new ENTORNO_PONDERACIONDataTable(source));
                if ((source = ds.Tables["ENTORNO_NORMALIZACION"]) != null) base.Tables.Add(new ENTORNO_NORMALIZACIONDataTable(source));
                if ((source = ds.Tables["ECOINVENT"]) != null) base.Tables.Add(new ECOINVENTDataTable(source));
                if ((source = ds.Tables["COPRODUCTO"]) != null) base.Tables.Add(new COPRODUCTODataTable(source));
                if ((source = ds.Tables["HOJACALCULOS_CELDA"]) != null) base.Tables.Add(new HOJACALCULOS_CELDADataTable(source));
                if ((source = ds.Tables["ECOINVENT_AGREGADO"]) != null) base.Tables.Add(new ECOINVENT_AGREGADODataTable(source));
                // Dataset-level settings are copied from the parsed schema before Merge, so the
                // merge runs with the payload's case sensitivity, locale and constraint
                // enforcement.
                DataSetName = ds.DataSetName;
                Prefix = ds.Prefix;
                Namespace = ds.Namespace;
                Locale = ds.Locale;
                CaseSensitive = ds.CaseSensitive;
                EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add brings in whatever
                // the typed tables above did not cover, such as tables under other names, extra
                // columns and relations, and adds them to this instance's schema.
                Merge(ds, false, MissingSchemaAction.Add);
                // InitVars runs only after Merge has completed the schema, so it sees the final
                // set of tables and relations.
                InitVars();
            } else {
                // In the other mode, the schema text is read directly into this instance with the
                // same DTD prohibition, and no typed table objects are created here.
                ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)) { DtdProcessing = DtdProcessing.Prohibit });
            }
            // Row data is loaded from the payload only after the schema exists, whichever of the
            // two non-binary branches ran.
            GetSerializationData(info, context);
            // The handler is attached last, so the tables and relations added during
            // deserialization do not pass through SchemaChanged.
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Shared handler for Tables.CollectionChanged and Relations.CollectionChanged.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            // Only removals matter: adding or refreshing a table or relation leaves the fields as
            // they are, while removing one from either collection calls InitVars again.
            if ((e.Action == CollectionChangeAction.Remove)) {
                InitVars();
            }
        }

        /// <summary>
        /// Browsable(false) hides the table from property grids;
        /// DesignerSerializationVisibility.Content makes a designer serialize the table's contents
        /// rather than assign the property, which has no setter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MATERIAPRIMADataTable MATERIAPRIMA { get { return tableMATERIAPRIMA; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DIBUJOSDataTable DIBUJOS { get { return tableDIBUJOS; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public COMBUSTIBLEDataTable COMBUSTIBLE { get { return tableCOMBUSTIBLE; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RELACIONDataTable RELACION { get { return tableRELACION; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SUBENTORNODataTable SUBENTORNO { get { return tableSUBENTORNO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VEHICULODataTable VEHICULO { get { return tableVEHICULO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EQUIVALENCIAUNIDADESDataTable EQUIVALENCIAUNIDADES { get { return tableEQUIVALENCIAUNIDADES; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DOCUMENTOSADJUNTOSDataTable DOCUMENTOSADJUNTOS { get { return tableDOCUMENTOSADJUNTOS; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UNIDADUSUARIODataTable UNIDADUSUARIO { get { return tableUNIDADUSUARIO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ENERGIADataTable ENERGIA { get { return tableENERGIA; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public USOTERRENODataTable USOTERRENO { get { return tableUSOTERRENO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SERVICIODataTable SERVICIO { get { return tableSERVICIO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VERSIONDataTable VERSION { get { return tableVERSION; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ELEMENTODataTable ELEMENTO { get { return tableELEMENTO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ENTORNODataTable ENTORNO { get { return tableENTORNO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HOJACALCULOSDataTable HOJACALCULOS { get { return tableHOJACALCULOS; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ALMACENDataTable ALMACEN { get { return tableALMACEN; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public COMBUSTIBLE_CLIMADataTable COMBUSTIBLE_CLIMA { get { return tableCOMBUSTIBLE_CLIMA; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RESIDUODataTable RESIDUO { get { return tableRESIDUO; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ALMACEN_CLIMADataTable ALMACEN_CLIMA { get { return tableALMACEN_CLIMA; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FLUJOELEMENTALDataTable FLUJOELEMENTAL { get { return tableFLUJOELEMENTAL; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ENTORNO_ETAPASDataTable ENTORNO_ETAPAS { get { return tableENTORNO_ETAPAS; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ENTORNO_PONDERACIONDataTable ENTORNO_PONDERACION { get { return tableENTORNO_PONDERACION; } }

        /// <summary>
        /// Same pattern as the other table getters: a direct read of the cached field with no null
        /// check or lookup in Tables by name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ENTORNO_NORMALIZACIONDataTable ENTORNO_NORMALIZACION { get { return tableENTORNO_NORMALIZACION; } }
    }
}
