namespace ConversionesDatosV3.AireV3001 {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetAire")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    internal partial class DataSetAire : global::System.Data.DataSet
    {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetAire";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetAire.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableMATERIAPRIMA = new MATERIAPRIMADataTable();
            base.Tables.Add(this.tableMATERIAPRIMA);
            this.tableDIBUJOS = new DIBUJOSDataTable();
            base.Tables.Add(this.tableDIBUJOS);
            this.tableCOMBUSTIBLE = new COMBUSTIBLEDataTable();
            base.Tables.Add(this.tableCOMBUSTIBLE);
            this.tableRELACION = new RELACIONDataTable();
            base.Tables.Add(this.tableRELACION);
            this.tableSUBENTORNO = new SUBENTORNODataTable();
            base.Tables.Add(this.tableSUBENTORNO);
            this.tableVEHICULO = new VEHICULODataTable();
            base.Tables.Add(this.tableVEHICULO);
            this.tableEQUIVALENCIAUNIDADES = new EQUIVALENCIAUNIDADESDataTable();
            base.Tables.Add(this.tableEQUIVALENCIAUNIDADES);
            this.tableDOCUMENTOSADJUNTOS = new DOCUMENTOSADJUNTOSDataTable();
            base.Tables.Add(this.tableDOCUMENTOSADJUNTOS);
            this.tableUNIDADUSUARIO = new UNIDADUSUARIODataTable();
            base.Tables.Add(this.tableUNIDADUSUARIO);
            this.tableENERGIA = new ENERGIADataTable();
            base.Tables.Add(this.tableENERGIA);
            this.tableUSOTERRENO = new USOTERRENODataTable();
            base.Tables.Add(this.tableUSOTERRENO);
            this.tableSERVICIO = new SERVICIODataTable();
            base.Tables.Add(this.tableSERVICIO);
            this.tableVERSION = new VERSIONDataTable();
            base.Tables.Add(this.tableVERSION);
            this.tableELEMENTO = new ELEMENTODataTable();
            base.Tables.Add(this.tableELEMENTO);
            this.tableENTORNO = new ENTORNODataTable();
            base.Tables.Add(this.tableENTORNO);
            this.tableHOJACALCULOS = new HOJACALCULOSDataTable();
            base.Tables.Add(this.tableHOJACALCULOS);
            this.tableALMACEN = new ALMACENDataTable();
            base.Tables.Add(this.tableALMACEN);
            this.tableCOMBUSTIBLE_CLIMA = new COMBUSTIBLE_CLIMADataTable();
            base.Tables.Add(this.tableCOMBUSTIBLE_CLIMA);
            this.tableRESIDUO = new RESIDUODataTable();
            base.Tables.Add(this.tableRESIDUO);
            this.tableALMACEN_CLIMA = new ALMACEN_CLIMADataTable();
            base.Tables.Add(this.tableALMACEN_CLIMA);
            this.tableFLUJOELEMENTAL = new FLUJOELEMENTALDataTable();
            base.Tables.Add(this.tableFLUJOELEMENTAL);
            this.tableENTORNO_NORMATIVA = new ENTORNO_NORMATIVADataTable();
            base.Tables.Add(this.tableENTORNO_NORMATIVA);
            this.tableENTORNO_ETAPAS = new ENTORNO_ETAPASDataTable();
            base.Tables.Add(this.tableENTORNO_ETAPAS);
            this.tableENTORNO_PONDERACION = new ENTORNO_PONDERACIONDataTable();
            base.Tables.Add(this.tableENTORNO_PONDERACION);
            this.tableENTORNO_NORMALIZACION = new ENTORNO_NORMALIZACIONDataTable();
            base.Tables.Add(this.tableENTORNO_NORMALIZACION);
            this.tableECOINVENT = new ECOINVENTDataTable();
            base.Tables.Add(this.tableECOINVENT);
            this.tableCOPRODUCTO = new COPRODUCTODataTable();
            base.Tables.Add(this.tableCOPRODUCTO);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.id_elementoColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_costeColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidad_uaColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_asignacionColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidadColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.id_elementoColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_duracionColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_consumoColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_coste_periodoColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_coste_consumoColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_costeColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidad_uaColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_asignacionColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_repeticionesColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RELACION", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_origColumn});
            this.tableRELACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RELACION1", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_destColumn});
            this.tableRELACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_entornoColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SUBENTORNO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_subentornoColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.id_elementoColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_consumoColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_asignacionColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distanciaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distancia_vueltaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_viajesColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidad_uaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_costeColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_coste_consumoColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO8", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_coste_distanciaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_DOCUMENTOSADJUNTOS", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENTOSADJUNTOS.id_elementoColumn});
            this.tableDOCUMENTOSADJUNTOS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_CONSUMOENERGIA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.id_elementoColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_consumoColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_duracionColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidad_uaColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_asignacionColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_repeticionesColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_costeColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_coste_consumoColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_coste_periodoColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.id_elementoColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_duracionColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_superficieColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_asignacionColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidad_uaColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_coste_duracionColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_coste_superficieColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_costeColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.id_elementoColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidadColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_duracionColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_asignacionColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_costeColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_coste_duracionColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_coste_cantidadColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidad_uaColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ENTORNO_ETAPAS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableENTORNO_ETAPAS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.id_etapaColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ELEMENTO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_repeticionesColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_asignacionColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.id_elementoColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_coste_duracionColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_coste_cantidadColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_costeColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidad_uaColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_asignacionColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_duracionColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidadColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_COMBUSTIBLE_COMBUSTIBLE_14067", new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE_CLIMA.idColumn});
            this.tableCOMBUSTIBLE_CLIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.id_elementoColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidadColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_duracionColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_asignacionColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidad_uaColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_costeColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_coste_cantidadColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_coste_duracionColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ALMACEN_ALMACEN_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN_CLIMA.idColumn});
            this.tableALMACEN_CLIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.id_elementoColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_asignacionColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidadColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_costeColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENTORNO_PONDERACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_PONDERACION.idt_cantidadColumn});
            this.tableENTORNO_PONDERACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENTORNO_NORMALIZACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_NORMALIZACION.idt_cantidadColumn});
            this.tableENTORNO_NORMALIZACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.id_elementoColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_costeColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_coste_cantidad2Column});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_coste_cantidadColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad_uaColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_asignacionColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad2Column});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidadColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_COPRODUCTO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOPRODUCTO.idColumn});
            this.tableCOPRODUCTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationELEMENTO_MATERIAPRIMA = new global::System.Data.DataRelation("ELEMENTO_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_MATERIAPRIMA);
            this.relationFK_HOJACALCULOS_MATERIAPRIMA3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA3);
            this.relationFK_HOJACALCULOS_MATERIAPRIMA2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA2);
            this.relationFK_HOJACALCULOS_MATERIAPRIMA1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA1);
            this.relationFK_HOJACALCULOS_MATERIAPRIMA = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA);
            this.relationFK_ELEMENTO_COMBUSTIBLE = new global::System.Data.DataRelation("FK_ELEMENTO_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_COMBUSTIBLE);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE1);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_coste_periodoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE7);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_coste_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE6);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE5);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE2);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE3);
            this.relationFK_HOJACALCULOS_COMBUSTIBLE4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_repeticionesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE4);
            this.relationFK_ELEMENTO_RELACION = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_origColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RELACION);
            this.relationFK_ELEMENTO_RELACION1 = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION1", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_destColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RELACION1);
            this.relationFK_ELEMENTO_SUBENTORNO = new global::System.Data.DataRelation("FK_ELEMENTO_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_SUBENTORNO);
            this.relationFK_HOJACALCULOS_SUBENTORNO = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_entornoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SUBENTORNO);
            this.relationFK_HOJACALCULOS_SUBENTORNO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_subentornoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SUBENTORNO1);
            this.relationELEMENTO_VEHICULO = new global::System.Data.DataRelation("ELEMENTO_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_VEHICULO);
            this.relationFK_HOJACALCULOS_VEHICULO = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO);
            this.relationFK_HOJACALCULOS_VEHICULO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO1);
            this.relationFK_HOJACALCULOS_VEHICULO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distanciaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO2);
            this.relationFK_HOJACALCULOS_VEHICULO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distancia_vueltaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO3);
            this.relationFK_HOJACALCULOS_VEHICULO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_viajesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO4);
            this.relationFK_HOJACALCULOS_VEHICULO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO5);
            this.relationFK_HOJACALCULOS_VEHICULO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO6);
            this.relationFK_HOJACALCULOS_VEHICULO7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_coste_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO7);
            this.relationFK_HOJACALCULOS_VEHICULO8 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO8", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_coste_distanciaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO8);
            this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS = new global::System.Data.DataRelation("FK_ELEMENTO_DOCUMENTOSADJUNTOS", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENTOSADJUNTOS.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS);
            this.relationFK_ELEMENTO_CONSUMOENERGIA = new global::System.Data.DataRelation("FK_ELEMENTO_CONSUMOENERGIA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_CONSUMOENERGIA);
            this.relationFK_HOJACALCULOS_ENERGIA = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA);
            this.relationFK_HOJACALCULOS_ENERGIA1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA1);
            this.relationFK_HOJACALCULOS_ENERGIA2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA2);
            this.relationFK_HOJACALCULOS_ENERGIA3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA3);
            this.relationFK_HOJACALCULOS_ENERGIA4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_repeticionesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA4);
            this.relationFK_HOJACALCULOS_ENERGIA5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA5);
            this.relationFK_HOJACALCULOS_ENERGIA6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_coste_consumoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA6);
            this.relationFK_HOJACALCULOS_ENERGIA7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA7", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_coste_periodoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA7);
            this.relationELEMENTO_USOTERRENO = new global::System.Data.DataRelation("ELEMENTO_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_USOTERRENO);
            this.relationFK_HOJACALCULOS_USOTERRENO = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO);
            this.relationFK_HOJACALCULOS_USOTERRENO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_superficieColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO1);
            this.relationFK_HOJACALCULOS_USOTERRENO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO2);
            this.relationFK_HOJACALCULOS_USOTERRENO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO3);
            this.relationFK_HOJACALCULOS_USOTERRENO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_coste_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO4);
            this.relationFK_HOJACALCULOS_USOTERRENO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_coste_superficieColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO5);
            this.relationFK_HOJACALCULOS_USOTERRENO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO6);
            this.relationFK_ELEMENTO_SERVICIO = new global::System.Data.DataRelation("FK_ELEMENTO_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_SERVICIO);
            this.relationFK_HOJACALCULOS_SERVICIO = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO);
            this.relationFK_HOJACALCULOS_SERVICIO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO1);
            this.relationFK_HOJACALCULOS_SERVICIO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO2);
            this.relationFK_HOJACALCULOS_SERVICIO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO4);
            this.relationFK_HOJACALCULOS_SERVICIO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_coste_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO6);
            this.relationFK_HOJACALCULOS_SERVICIO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_coste_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO5);
            this.relationFK_HOJACALCULOS_SERVICIO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO3);
            this.relationFK_ENTORNO_ETAPAS_ELEMENTO = new global::System.Data.DataRelation("FK_ENTORNO_ETAPAS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableENTORNO_ETAPAS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.id_etapaColumn}, false);
            this.Relations.Add(this.relationFK_ENTORNO_ETAPAS_ELEMENTO);
            this.relationFK_HOJACALCULOS_ELEMENTO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_repeticionesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ELEMENTO1);
            this.relationFK_HOJACALCULOS_ELEMENTO = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ELEMENTO);
            this.relationFK_ELEMENTO_ALMACEN = new global::System.Data.DataRelation("FK_ELEMENTO_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_ALMACEN);
            this.relationFK_HOJACALCULOS_ALMACEN6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_coste_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN6);
            this.relationFK_HOJACALCULOS_ALMACEN5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_coste_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN5);
            this.relationFK_HOJACALCULOS_ALMACEN4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN4);
            this.relationFK_HOJACALCULOS_ALMACEN3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN3);
            this.relationFK_HOJACALCULOS_ALMACEN2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN2);
            this.relationFK_HOJACALCULOS_ALMACEN1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN1);
            this.relationFK_HOJACALCULOS_ALMACEN = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN);
            this.relationFK_COMBUSTIBLE_COMBUSTIBLE_14067 = new global::System.Data.DataRelation("FK_COMBUSTIBLE_COMBUSTIBLE_14067", new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE_CLIMA.idColumn}, false);
            this.Relations.Add(this.relationFK_COMBUSTIBLE_COMBUSTIBLE_14067);
            this.relationFK_ELEMENTO_RESIDUO = new global::System.Data.DataRelation("FK_ELEMENTO_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RESIDUO);
            this.relationFK_HOJACALCULOS_RESIDUO = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO);
            this.relationFK_HOJACALCULOS_RESIDUO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO1);
            this.relationFK_HOJACALCULOS_RESIDUO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO2);
            this.relationFK_HOJACALCULOS_RESIDUO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO3);
            this.relationFK_HOJACALCULOS_RESIDUO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO4);
            this.relationFK_HOJACALCULOS_RESIDUO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_coste_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO5);
            this.relationFK_HOJACALCULOS_RESIDUO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_coste_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO6);
            this.relationFK_ALMACEN_ALMACEN_CLIMA = new global::System.Data.DataRelation("FK_ALMACEN_ALMACEN_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN_CLIMA.idColumn}, false);
            this.Relations.Add(this.relationFK_ALMACEN_ALMACEN_CLIMA);
            this.relationELEMENTO_FLUJOELEMENTAL = new global::System.Data.DataRelation("ELEMENTO_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_FLUJOELEMENTAL);
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL2);
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL1);
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL);
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL3);
            this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_PONDERACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_PONDERACION.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION);
            this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_NORMALIZACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_NORMALIZACION.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION);
            this.relationFK_ELEMENTO_ECOINVENT = new global::System.Data.DataRelation("FK_ELEMENTO_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_ECOINVENT);
            this.relationFK_HOJACALCULOS_ECOINVENT6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT6", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT6);
            this.relationFK_HOJACALCULOS_ECOINVENT5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT5", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_coste_cantidad2Column}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT5);
            this.relationFK_HOJACALCULOS_ECOINVENT4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT4", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_coste_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT4);
            this.relationFK_HOJACALCULOS_ECOINVENT3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT3);
            this.relationFK_HOJACALCULOS_ECOINVENT2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT2", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT2);
            this.relationFK_HOJACALCULOS_ECOINVENT1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad2Column}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT1);
            this.relationFK_HOJACALCULOS_ECOINVENT = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT);
            this.relationFK_ELEMENTO_COPRODUCTO = new global::System.Data.DataRelation("FK_ELEMENTO_COPRODUCTO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOPRODUCTO.idColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_COPRODUCTO);
        }
    }
}
