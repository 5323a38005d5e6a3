#pragma warning disable 1591

namespace ConversionesDatosV3.AireV3031
{
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    internal partial class DataSetAire : global::System.Data.DataSet
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass()
        {
			this.DataSetName = "DataSetAire";
			this.Prefix = "";
			this.Namespace = "http://tempuri.org/DataSetAire.xsd";
			this.EnforceConstraints = true;
			this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			tableMATERIAPRIMA = new MATERIAPRIMADataTable();
			base.Tables.Add(tableMATERIAPRIMA);
			tableDIBUJOS = new DIBUJOSDataTable();
			base.Tables.Add(tableDIBUJOS);
			tableCOMBUSTIBLE = new COMBUSTIBLEDataTable();
			base.Tables.Add(tableCOMBUSTIBLE);
			tableRELACION = new RELACIONDataTable();
			base.Tables.Add(tableRELACION);
			tableSUBENTORNO = new SUBENTORNODataTable();
			base.Tables.Add(tableSUBENTORNO);
			tableVEHICULO = new VEHICULODataTable();
			base.Tables.Add(tableVEHICULO);
			tableEQUIVALENCIAUNIDADES = new EQUIVALENCIAUNIDADESDataTable();
			base.Tables.Add(tableEQUIVALENCIAUNIDADES);
			tableDOCUMENTOSADJUNTOS = new DOCUMENTOSADJUNTOSDataTable();
			base.Tables.Add(tableDOCUMENTOSADJUNTOS);
			tableUNIDADUSUARIO = new UNIDADUSUARIODataTable();
			base.Tables.Add(tableUNIDADUSUARIO);
			tableENERGIA = new ENERGIADataTable();
			base.Tables.Add(tableENERGIA);
			tableUSOTERRENO = new USOTERRENODataTable();
			base.Tables.Add(tableUSOTERRENO);
			tableSERVICIO = new SERVICIODataTable();
			base.Tables.Add(tableSERVICIO);
			tableVERSION = new VERSIONDataTable();
			base.Tables.Add(tableVERSION);
			tableELEMENTO = new ELEMENTODataTable();
			base.Tables.Add(tableELEMENTO);
			tableENTORNO = new ENTORNODataTable();
			base.Tables.Add(tableENTORNO);
			tableHOJACALCULOS = new HOJACALCULOSDataTable();
			base.Tables.Add(tableHOJACALCULOS);
			tableALMACEN = new ALMACENDataTable();
			base.Tables.Add(tableALMACEN);
			tableCOMBUSTIBLE_CLIMA = new COMBUSTIBLE_CLIMADataTable();
			base.Tables.Add(tableCOMBUSTIBLE_CLIMA);
			tableRESIDUO = new RESIDUODataTable();
			base.Tables.Add(tableRESIDUO);
			tableALMACEN_CLIMA = new ALMACEN_CLIMADataTable();
			base.Tables.Add(tableALMACEN_CLIMA);
			tableFLUJOELEMENTAL = new FLUJOELEMENTALDataTable();
			base.Tables.Add(tableFLUJOELEMENTAL);
			tableENTORNO_NORMATIVA = new ENTORNO_NORMATIVADataTable();
			base.Tables.Add(tableENTORNO_NORMATIVA);
			tableENTORNO_ETAPAS = new ENTORNO_ETAPASDataTable();
			base.Tables.Add(tableENTORNO_ETAPAS);
			tableENTORNO_PONDERACION = new ENTORNO_PONDERACIONDataTable();
			base.Tables.Add(tableENTORNO_PONDERACION);
			tableENTORNO_NORMALIZACION = new ENTORNO_NORMALIZACIONDataTable();
			base.Tables.Add(tableENTORNO_NORMALIZACION);
			tableECOINVENT = new ECOINVENTDataTable();
			base.Tables.Add(tableECOINVENT);
			tableCOPRODUCTO = new COPRODUCTODataTable();
			base.Tables.Add(tableCOPRODUCTO);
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
						this.tableCOMBUSTIBLE.idt_cantidadColumn});
			this.tableCOMBUSTIBLE.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.None;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE7", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_coste_duracionColumn});
			this.tableCOMBUSTIBLE.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.None;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_coste_cantidadColumn});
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
						this.tableVEHICULO.idt_cantidadColumn});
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
						this.tableVEHICULO.idt_coste_cantidadColumn});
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
						this.tableENERGIA.idt_cantidadColumn});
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
						this.tableENERGIA.idt_coste_cantidadColumn});
			this.tableENERGIA.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.None;
			fkc.UpdateRule = global::System.Data.Rule.None;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA7", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_coste_duracionColumn});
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
						this.tableUSOTERRENO.idt_cantidadColumn});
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
						this.tableUSOTERRENO.idt_coste_cantidadColumn});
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
			relationELEMENTO_MATERIAPRIMA = new global::System.Data.DataRelation("ELEMENTO_MATERIAPRIMA", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableMATERIAPRIMA.id_elementoColumn}, false);
			this.Relations.Add(relationELEMENTO_MATERIAPRIMA);
			relationFK_HOJACALCULOS_MATERIAPRIMA3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableMATERIAPRIMA.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_MATERIAPRIMA3);
			relationFK_HOJACALCULOS_MATERIAPRIMA2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableMATERIAPRIMA.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_MATERIAPRIMA2);
			relationFK_HOJACALCULOS_MATERIAPRIMA1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableMATERIAPRIMA.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_MATERIAPRIMA1);
			relationFK_HOJACALCULOS_MATERIAPRIMA = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableMATERIAPRIMA.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_MATERIAPRIMA);
			relationFK_ELEMENTO_COMBUSTIBLE = new global::System.Data.DataRelation("FK_ELEMENTO_COMBUSTIBLE", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_COMBUSTIBLE);
			relationFK_HOJACALCULOS_COMBUSTIBLE1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE1);
			relationFK_HOJACALCULOS_COMBUSTIBLE = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE);
			relationFK_HOJACALCULOS_COMBUSTIBLE7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE7", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE7);
			relationFK_HOJACALCULOS_COMBUSTIBLE6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE6);
			relationFK_HOJACALCULOS_COMBUSTIBLE5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE5);
			relationFK_HOJACALCULOS_COMBUSTIBLE2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE2);
			relationFK_HOJACALCULOS_COMBUSTIBLE3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE3);
			relationFK_HOJACALCULOS_COMBUSTIBLE4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idt_repeticionesColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_COMBUSTIBLE4);
			relationFK_ELEMENTO_RELACION = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRELACION.id_origColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_RELACION);
			relationFK_ELEMENTO_RELACION1 = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION1", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRELACION.id_destColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_RELACION1);
			relationFK_ELEMENTO_SUBENTORNO = new global::System.Data.DataRelation("FK_ELEMENTO_SUBENTORNO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSUBENTORNO.idColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_SUBENTORNO);
			relationFK_HOJACALCULOS_SUBENTORNO = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSUBENTORNO.idt_uf_entornoColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SUBENTORNO);
			relationFK_HOJACALCULOS_SUBENTORNO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSUBENTORNO.idt_uf_subentornoColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SUBENTORNO1);
			relationELEMENTO_VEHICULO = new global::System.Data.DataRelation("ELEMENTO_VEHICULO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.id_elementoColumn}, false);
			this.Relations.Add(relationELEMENTO_VEHICULO);
			relationFK_HOJACALCULOS_VEHICULO = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO);
			relationFK_HOJACALCULOS_VEHICULO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO1);
			relationFK_HOJACALCULOS_VEHICULO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_distanciaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO2);
			relationFK_HOJACALCULOS_VEHICULO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_distancia_vueltaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO3);
			relationFK_HOJACALCULOS_VEHICULO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_viajesColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO4);
			relationFK_HOJACALCULOS_VEHICULO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO5);
			relationFK_HOJACALCULOS_VEHICULO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO6);
			relationFK_HOJACALCULOS_VEHICULO7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO7", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO7);
			relationFK_HOJACALCULOS_VEHICULO8 = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO8", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableVEHICULO.idt_coste_distanciaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_VEHICULO8);
			relationFK_ELEMENTO_DOCUMENTOSADJUNTOS = new global::System.Data.DataRelation("FK_ELEMENTO_DOCUMENTOSADJUNTOS", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableDOCUMENTOSADJUNTOS.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_DOCUMENTOSADJUNTOS);
			relationFK_ELEMENTO_CONSUMOENERGIA = new global::System.Data.DataRelation("FK_ELEMENTO_CONSUMOENERGIA", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_CONSUMOENERGIA);
			relationFK_HOJACALCULOS_ENERGIA = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA);
			relationFK_HOJACALCULOS_ENERGIA1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA1);
			relationFK_HOJACALCULOS_ENERGIA2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA2);
			relationFK_HOJACALCULOS_ENERGIA3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA3);
			relationFK_HOJACALCULOS_ENERGIA4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_repeticionesColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA4);
			relationFK_HOJACALCULOS_ENERGIA5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA5);
			relationFK_HOJACALCULOS_ENERGIA6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA6);
			relationFK_HOJACALCULOS_ENERGIA7 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA7", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENERGIA.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENERGIA7);
			relationELEMENTO_USOTERRENO = new global::System.Data.DataRelation("ELEMENTO_USOTERRENO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.id_elementoColumn}, false);
			this.Relations.Add(relationELEMENTO_USOTERRENO);
			relationFK_HOJACALCULOS_USOTERRENO = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO);
			relationFK_HOJACALCULOS_USOTERRENO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO1);
			relationFK_HOJACALCULOS_USOTERRENO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO2);
			relationFK_HOJACALCULOS_USOTERRENO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO3);
			relationFK_HOJACALCULOS_USOTERRENO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO4);
			relationFK_HOJACALCULOS_USOTERRENO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO5);
			relationFK_HOJACALCULOS_USOTERRENO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableUSOTERRENO.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_USOTERRENO6);
			relationFK_ELEMENTO_SERVICIO = new global::System.Data.DataRelation("FK_ELEMENTO_SERVICIO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_SERVICIO);
			relationFK_HOJACALCULOS_SERVICIO = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO);
			relationFK_HOJACALCULOS_SERVICIO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO1);
			relationFK_HOJACALCULOS_SERVICIO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO2);
			relationFK_HOJACALCULOS_SERVICIO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO4);
			relationFK_HOJACALCULOS_SERVICIO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO6);
			relationFK_HOJACALCULOS_SERVICIO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO5);
			relationFK_HOJACALCULOS_SERVICIO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableSERVICIO.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_SERVICIO3);
			relationFK_ENTORNO_ETAPAS_ELEMENTO = new global::System.Data.DataRelation("FK_ENTORNO_ETAPAS_ELEMENTO", new global::System.Data.DataColumn[] {
						this.tableENTORNO_ETAPAS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableELEMENTO.id_etapaColumn}, false);
			this.Relations.Add(relationFK_ENTORNO_ETAPAS_ELEMENTO);
			relationFK_HOJACALCULOS_ELEMENTO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idt_repeticionesColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ELEMENTO1);
			relationFK_HOJACALCULOS_ELEMENTO = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ELEMENTO);
			relationFK_ELEMENTO_ALMACEN = new global::System.Data.DataRelation("FK_ELEMENTO_ALMACEN", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_ALMACEN);
			relationFK_HOJACALCULOS_ALMACEN6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN6);
			relationFK_HOJACALCULOS_ALMACEN5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN5);
			relationFK_HOJACALCULOS_ALMACEN4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN4);
			relationFK_HOJACALCULOS_ALMACEN3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN3);
			relationFK_HOJACALCULOS_ALMACEN2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN2);
			relationFK_HOJACALCULOS_ALMACEN1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN1);
			relationFK_HOJACALCULOS_ALMACEN = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ALMACEN);
			relationFK_COMBUSTIBLE_COMBUSTIBLE_14067 = new global::System.Data.DataRelation("FK_COMBUSTIBLE_COMBUSTIBLE_14067", new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOMBUSTIBLE_CLIMA.idColumn}, false);
			this.Relations.Add(relationFK_COMBUSTIBLE_COMBUSTIBLE_14067);
			relationFK_ELEMENTO_RESIDUO = new global::System.Data.DataRelation("FK_ELEMENTO_RESIDUO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_RESIDUO);
			relationFK_HOJACALCULOS_RESIDUO = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO);
			relationFK_HOJACALCULOS_RESIDUO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO1);
			relationFK_HOJACALCULOS_RESIDUO2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO2);
			relationFK_HOJACALCULOS_RESIDUO3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO3);
			relationFK_HOJACALCULOS_RESIDUO4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO4);
			relationFK_HOJACALCULOS_RESIDUO5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO5);
			relationFK_HOJACALCULOS_RESIDUO6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableRESIDUO.idt_coste_duracionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_RESIDUO6);
			relationFK_ALMACEN_ALMACEN_CLIMA = new global::System.Data.DataRelation("FK_ALMACEN_ALMACEN_CLIMA", new global::System.Data.DataColumn[] {
						this.tableALMACEN.idColumn}, new global::System.Data.DataColumn[] {
						this.tableALMACEN_CLIMA.idColumn}, false);
			this.Relations.Add(relationFK_ALMACEN_ALMACEN_CLIMA);
			relationELEMENTO_FLUJOELEMENTAL = new global::System.Data.DataRelation("ELEMENTO_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableFLUJOELEMENTAL.id_elementoColumn}, false);
			this.Relations.Add(relationELEMENTO_FLUJOELEMENTAL);
			relationFK_HOJACALCULOS_FLUJOELEMENTAL2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_FLUJOELEMENTAL2);
			relationFK_HOJACALCULOS_FLUJOELEMENTAL1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableFLUJOELEMENTAL.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_FLUJOELEMENTAL1);
			relationFK_HOJACALCULOS_FLUJOELEMENTAL = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableFLUJOELEMENTAL.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_FLUJOELEMENTAL);
			relationFK_HOJACALCULOS_FLUJOELEMENTAL3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableFLUJOELEMENTAL.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_FLUJOELEMENTAL3);
			relationFK_HOJACALCULOS_ENTORNO_PONDERACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_PONDERACION", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENTORNO_PONDERACION.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENTORNO_PONDERACION);
			relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_NORMALIZACION", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableENTORNO_NORMALIZACION.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION);
			relationFK_ELEMENTO_ECOINVENT = new global::System.Data.DataRelation("FK_ELEMENTO_ECOINVENT", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.id_elementoColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_ECOINVENT);
			relationFK_HOJACALCULOS_ECOINVENT6 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT6", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_costeColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT6);
			relationFK_HOJACALCULOS_ECOINVENT5 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT5", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_coste_cantidad2Column}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT5);
			relationFK_HOJACALCULOS_ECOINVENT4 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT4", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_coste_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT4);
			relationFK_HOJACALCULOS_ECOINVENT3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT3", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_cantidad_uaColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT3);
			relationFK_HOJACALCULOS_ECOINVENT2 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT2", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_asignacionColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT2);
			relationFK_HOJACALCULOS_ECOINVENT1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT1", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_cantidad2Column}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT1);
			relationFK_HOJACALCULOS_ECOINVENT = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT", new global::System.Data.DataColumn[] {
						this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
						this.tableECOINVENT.idt_cantidadColumn}, false);
			this.Relations.Add(relationFK_HOJACALCULOS_ECOINVENT);
			relationFK_ELEMENTO_COPRODUCTO = new global::System.Data.DataRelation("FK_ELEMENTO_COPRODUCTO", new global::System.Data.DataColumn[] {
						this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
						this.tableCOPRODUCTO.idColumn}, false);
			this.Relations.Add(relationFK_ELEMENTO_COPRODUCTO);
		}
    }
}

#pragma warning restore 1591
