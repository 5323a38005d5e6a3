/*
 * Builds the in-memory schema of the DataSetAire set. InitClass names the set and sets its XML
 * options, creates each typed table and registers it, adds foreign-key constraints to the child
 * tables, and then adds navigation relations over the same column pairs. ELEMENTO.id is the parent
 * key for most tables through id_elemento, and HOJACALCULOS.id is the parent of many idt_ columns
 * across the tables. Every constraint cascades deletes and key updates from parent to child, so
 * removing one ELEMENTO or HOJACALCULOS row can remove rows in several tables. The table and
 * relation fields stay null until InitClass has run.
 */
namespace V3 {
    public partial class DataSetAire : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            // DataSetName is the root element name used when the set is written as XML.
            this.DataSetName = "DataSetAire";
            // An empty prefix means XML written from this set puts its namespace on elements
            // without a prefix.
            this.Prefix = "";
            // Elements written by WriteXml are qualified with this namespace.
            this.Namespace = "http://tempuri.org/DataSetAire.xsd";
            // With EnforceConstraints on, each row change is checked against the constraints as it
            // happens. Code that turns it off for a bulk load gets a full recheck when it is set
            // back to true, and that recheck throws a ConstraintException if any row breaks a key.
            // It is set before any constraint exists, and every table below is still empty, so
            // nothing is checked yet.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialization carry the full table and relation schema with the
            // data, so the receiving side can rebuild these tables from the stream alone.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The typed field keeps a direct reference so later steps can reach columns such as
            // id_elementoColumn without looking them up by name, while base.Tables is what makes
            // the table part of this set. The Add order also sets each table's index in Tables,
            // which matters to any code that reads Tables by position.
            this.tableMATERIAPRIMA = new MATERIAPRIMADataTable();
            base.Tables.Add(this.tableMATERIAPRIMA);
            // No constraint or relation below names DIBUJOS, so its rows are never removed or
            // renumbered by a cascade from another table.
            this.tableDIBUJOS = new DIBUJOSDataTable();
            base.Tables.Add(this.tableDIBUJOS);
            // COMBUSTIBLE is both a child, of ELEMENTO and HOJACALCULOS, and a parent, of
            // COMBUSTIBLE_CLIMA, so deletes can pass through it.
            this.tableCOMBUSTIBLE = new COMBUSTIBLEDataTable();
            base.Tables.Add(this.tableCOMBUSTIBLE);
            // RELACION is the one table that points at ELEMENTO twice, through id_orig and
            // id_dest.
            this.tableRELACION = new RELACIONDataTable();
            base.Tables.Add(this.tableRELACION);
            // SUBENTORNO is tied to ELEMENTO through its own id column, not through an id_elemento
            // column.
            this.tableSUBENTORNO = new SUBENTORNODataTable();
            base.Tables.Add(this.tableSUBENTORNO);
            this.tableVEHICULO = new VEHICULODataTable();
            base.Tables.Add(this.tableVEHICULO);
            // EQUIVALENCIAUNIDADES takes part in no constraint or relation here and is untouched
            // by any cascade.
            this.tableEQUIVALENCIAUNIDADES = new EQUIVALENCIAUNIDADESDataTable();
            base.Tables.Add(this.tableEQUIVALENCIAUNIDADES);
            this.tableDOCUMENTOSADJUNTOS = new DOCUMENTOSADJUNTOSDataTable();
            base.Tables.Add(this.tableDOCUMENTOSADJUNTOS);
            // UNIDADUSUARIO has no links below, so its rows change only when code edits them
            // directly.
            this.tableUNIDADUSUARIO = new UNIDADUSUARIODataTable();
            base.Tables.Add(this.tableUNIDADUSUARIO);
            this.tableENERGIA = new ENERGIADataTable();
            base.Tables.Add(this.tableENERGIA);
            // USOTERRENO follows the common pattern of one id_elemento link plus several idt_
            // links to HOJACALCULOS.
            this.tableUSOTERRENO = new USOTERRENODataTable();
            base.Tables.Add(this.tableUSOTERRENO);
            this.tableSERVICIO = new SERVICIODataTable();
            base.Tables.Add(this.tableSERVICIO);
            // VERSION is registered with no constraints or relations.
            this.tableVERSION = new VERSIONDataTable();
            base.Tables.Add(this.tableVERSION);
            // ELEMENTO is registered after several of its child tables. That is harmless, because
            // no table is linked to another until the constraint phase, when all tables are
            // already in the set.
            this.tableELEMENTO = new ELEMENTODataTable();
            base.Tables.Add(this.tableELEMENTO);
            // ENTORNO itself has no constraint or relation here; only ENTORNO_ETAPAS,
            // ENTORNO_PONDERACION and ENTORNO_NORMALIZACION are linked.
            this.tableENTORNO = new ENTORNODataTable();
            base.Tables.Add(this.tableENTORNO);
            // HOJACALCULOS.id is the parent column of every idt_ link below, so this table is the
            // second hub of the schema next to ELEMENTO.
            this.tableHOJACALCULOS = new HOJACALCULOSDataTable();
            base.Tables.Add(this.tableHOJACALCULOS);
            this.tableALMACEN = new ALMACENDataTable();
            base.Tables.Add(this.tableALMACEN);
            // COMBUSTIBLE_CLIMA is linked only to COMBUSTIBLE, by sharing its id value.
            this.tableCOMBUSTIBLE_CLIMA = new COMBUSTIBLE_CLIMADataTable();
            base.Tables.Add(this.tableCOMBUSTIBLE_CLIMA);
            // RESIDUO gets one ELEMENTO link and five HOJACALCULOS links below.
            this.tableRESIDUO = new RESIDUODataTable();
            base.Tables.Add(this.tableRESIDUO);
            // ALMACEN_CLIMA is linked only to ALMACEN, by sharing its id value, in the same way
            // COMBUSTIBLE_CLIMA is linked to COMBUSTIBLE.
            this.tableALMACEN_CLIMA = new ALMACEN_CLIMADataTable();
            base.Tables.Add(this.tableALMACEN_CLIMA);
            // FLUJOELEMENTAL gets one ELEMENTO link and four HOJACALCULOS links below.
            this.tableFLUJOELEMENTAL = new FLUJOELEMENTALDataTable();
            base.Tables.Add(this.tableFLUJOELEMENTAL);
            // ENTORNO_NORMATIVA has no constraints or relations here.
            this.tableENTORNO_NORMATIVA = new ENTORNO_NORMATIVADataTable();
            base.Tables.Add(this.tableENTORNO_NORMATIVA);
            // ENTORNO_ETAPAS sits at the top of the longest cascade chain, since ELEMENTO rows
            // hang from it through id_etapa.
            this.tableENTORNO_ETAPAS = new ENTORNO_ETAPASDataTable();
            base.Tables.Add(this.tableENTORNO_ETAPAS);
            // ENTORNO_PONDERACION is linked only to HOJACALCULOS, through idt_cantidad.
            this.tableENTORNO_PONDERACION = new ENTORNO_PONDERACIONDataTable();
            base.Tables.Add(this.tableENTORNO_PONDERACION);
            // ENTORNO_NORMALIZACION is likewise linked only to HOJACALCULOS, through idt_cantidad.
            this.tableENTORNO_NORMALIZACION = new ENTORNO_NORMALIZACIONDataTable();
            base.Tables.Add(this.tableENTORNO_NORMALIZACION);
            // ECOINVENT is the one table with two quantity columns linked to HOJACALCULOS,
            // idt_cantidad and idt_cantidad2.
            this.tableECOINVENT = new ECOINVENTDataTable();
            base.Tables.Add(this.tableECOINVENT);
            // COPRODUCTO, the last table registered, is tied to ELEMENTO through its own id
            // column.
            this.tableCOPRODUCTO = new COPRODUCTODataTable();
            base.Tables.Add(this.tableCOPRODUCTO);
            // One variable is reused for every constraint. Reassigning it does not drop the
            // previous constraint, which lives on in its child table's Constraints collection. The
            // rules set after each Add change that same object, so it does not matter that they
            // are set after the constraint joins the collection.
            global::System.Data.ForeignKeyConstraint fkc;
            // The constructor takes the parent columns first and the child columns second: here
            // ELEMENTO.id is the parent key and MATERIAPRIMA.id_elemento is the reference. When it
            // is added, ADO.NET also puts a unique constraint on the parent columns if they do not
            // already have one, so ELEMENTO.id values must be distinct.
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.id_elementoColumn});
            // The constraint is owned by the child table. Adding it checks the rows already
            // present, and since every table is empty at this point, the check cannot fail.
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            // With AcceptRejectRule.None, calling AcceptChanges or RejectChanges on an ELEMENTO
            // row does not carry over to its MATERIAPRIMA rows; each table's pending changes are
            // settled on their own.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade delete: deleting ELEMENTO row 7 also deletes every MATERIAPRIMA row whose
            // id_elemento is 7. With three such rows, all three end up Deleted after one call.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Cascade update: changing ELEMENTO.id from 7 to 12 rewrites id_elemento from 7 to 12
            // in each matching MATERIAPRIMA row, so the link survives the renumbering.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Links MATERIAPRIMA.idt_cantidad to a HOJACALCULOS row. A child row whose
            // idt_cantidad is DBNull is not checked, so the link is optional per row. Deleting the
            // referenced HOJACALCULOS row deletes every MATERIAPRIMA row that points at it through
            // this column.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidadColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Each idt_ column gets its own constraint, and any one of them can delete the row.
            // For example, a MATERIAPRIMA row with idt_cantidad 3 and idt_cantidad_ua 9 is deleted
            // when HOJACALCULOS row 9 is deleted, even though row 3 still exists.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidad_uaColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Same rules for idt_coste. Renumbering a HOJACALCULOS id updates idt_coste only in
            // rows whose idt_coste held the old value.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_costeColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // This is the last of the four MATERIAPRIMA links to HOJACALCULOS, for the
            // idt_asignacion column.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_asignacionColumn});
            this.tableMATERIAPRIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Because COMBUSTIBLE is also the parent of COMBUSTIBLE_CLIMA, deleting an ELEMENTO
            // row removes its COMBUSTIBLE rows and, through them, the COMBUSTIBLE_CLIMA rows with
            // the same ids: two levels from one delete.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.id_elementoColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The COMBUSTIBLE links to HOJACALCULOS start here, one constraint per idt_ column.
            // The set is idt_asignacion, idt_cantidad_ua, idt_coste, idt_cantidad and
            // idt_duracion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_asignacionColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // A HOJACALCULOS row referenced from several COMBUSTIBLE columns is handled by each
            // constraint separately, and any of them alone is enough to delete the COMBUSTIBLE
            // row.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidad_uaColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link for COMBUSTIBLE. Deleting this sheet row cascades on to COMBUSTIBLE_CLIMA
            // through FK_COMBUSTIBLE_COMBUSTIBLE_CLIMA.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_costeColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link for COMBUSTIBLE. DBNull in idt_cantidad leaves the row unchecked by
            // this constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidadColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Duration link. COMBUSTIBLE has it, while MATERIAPRIMA has no idt_duracion link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_COMBUSTIBLE_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_duracionColumn});
            this.tableCOMBUSTIBLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FK_ELEMENTO_RELACION covers id_orig and FK_ELEMENTO_RELACION1 covers id_dest. For
            // example, a RELACION row with id_orig 4 and id_dest 5 is deleted when ELEMENTO 4 is
            // deleted through this constraint, or when ELEMENTO 5 is deleted through the next one.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RELACION", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_origColumn});
            this.tableRELACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The second ELEMENTO link on RELACION, on the destination side. Renumbering an
            // ELEMENTO updates whichever of id_orig and id_dest held the old id.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RELACION1", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_destColumn});
            this.tableRELACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The child column is SUBENTORNO.id itself, so a SUBENTORNO row must share its key
            // with an existing ELEMENTO row. Deleting that ELEMENTO deletes it, and renumbering
            // the ELEMENTO renumbers the SUBENTORNO id too.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // SUBENTORNO's links to HOJACALCULOS go through its idt_uf_ columns, not the
            // idt_cantidad or idt_coste columns most other tables use.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_subentornoColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Second SUBENTORNO link, through idt_uf_entorno. Either link alone deletes the row
            // when its sheet row is deleted.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_entornoColumn});
            this.tableSUBENTORNO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // VEHICULO hangs from ELEMENTO through id_elemento and has the most HOJACALCULOS links
            // of any table, seven in all.
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.id_elementoColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The seven VEHICULO links cover idt_coste, idt_cantidad_ua, idt_viajes,
            // idt_distancia_vuelta, idt_distancia, idt_cantidad and idt_asignacion, each with
            // cascade rules.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_costeColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Same rules, for the idt_cantidad_ua column.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidad_uaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Trips link, found only on VEHICULO.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_viajes", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_viajesColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link for the return-distance column, kept apart from the plain distance link that
            // follows.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distancia_vueltaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Distance link. A VEHICULO row referencing the same sheet row in both idt_distancia
            // and idt_distancia_vuelta is covered by two constraints.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_distancia", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distanciaColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link for VEHICULO.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidadColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Last VEHICULO link, through idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_VEHICULO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_asignacionColumn});
            this.tableVEHICULO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // DOCUMENTOSADJUNTOS has this single link, so its rows go away only through deletion
            // of their ELEMENTO or directly.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_DOCUMENTOSADJUNTOS", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENTOSADJUNTOS.id_elementoColumn});
            this.tableDOCUMENTOSADJUNTOS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The constraint name says CONSUMOENERGIA, but it sits on the ENERGIA table; code that
            // looks the constraint up by name must use this name as it stands.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_CONSUMOENERGIA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.id_elementoColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ENERGIA links to HOJACALCULOS through idt_cantidad, idt_duracion, idt_cantidad_ua,
            // idt_asignacion and idt_coste, each added in turn.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidadColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Duration link for ENERGIA.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_duracionColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidad_uaColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_asignacionColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link, the last ENERGIA constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENERGIA_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_costeColumn});
            this.tableENERGIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // USOTERRENO hangs from ELEMENTO and links to HOJACALCULOS through idt_cantidad,
            // idt_cantidad_ua, idt_coste, idt_asignacion and idt_duracion.
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.id_elementoColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link for USOTERRENO.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidadColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidad_uaColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_costeColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_asignacionColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Duration link, the last USOTERRENO constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_USOTERRENO_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_duracionColumn});
            this.tableUSOTERRENO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // SERVICIO follows the same layout: one ELEMENTO link, then five HOJACALCULOS links.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.id_elementoColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FK_HOJACALCULOS_SERVICIO1 covers idt_duracion; the column arrays, not the name
            // suffix, tell which column a constraint covers.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_duracionColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_asignacionColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidad_uaColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_costeColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link, the last SERVICIO constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_SERVICIO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidadColumn});
            this.tableSERVICIO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ELEMENTO is the child here. Deleting one ENTORNO_ETAPAS row deletes each ELEMENTO
            // whose id_etapa matches, and each of those deletes then cascades on to the ELEMENTO's
            // MATERIAPRIMA, COMBUSTIBLE, COMBUSTIBLE_CLIMA, RELACION, SUBENTORNO, VEHICULO,
            // ALMACEN, ALMACEN_CLIMA and other child rows.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ENTORNO_ETAPAS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableENTORNO_ETAPAS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.id_etapaColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FK_HOJACALCULOS_ELEMENTO1 covers idt_repeticiones. Deleting a sheet row referenced
            // here deletes the ELEMENTO, and the delete then spreads further: HOJACALCULOS, then
            // ELEMENTO, then ALMACEN, then ALMACEN_CLIMA is one chain a single delete can follow.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ELEMENTO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_repeticionesColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FK_HOJACALCULOS_ELEMENTO, with no suffix, covers idt_asignacion on ELEMENTO. Like
            // the other sheet links, it can delete a whole ELEMENTO and everything hanging from
            // it.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_asignacionColumn});
            this.tableELEMENTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ALMACEN hangs from ELEMENTO and is also the parent of ALMACEN_CLIMA, so it passes
            // deletes on one more level.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.id_elementoColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ALMACEN links to HOJACALCULOS through idt_coste, idt_cantidad, idt_duracion,
            // idt_cantidad_ua and idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_costeColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link for ALMACEN.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidadColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Duration link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_duracionColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidad_uaColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion, the last ALMACEN constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ALMACEN_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_asignacionColumn});
            this.tableALMACEN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // COMBUSTIBLE_CLIMA.id is both its key and its reference, so each of its rows shares
            // its id with one COMBUSTIBLE row and follows that row through deletes and
            // renumbering.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_COMBUSTIBLE_COMBUSTIBLE_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE_CLIMA.idColumn});
            this.tableCOMBUSTIBLE_CLIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // RESIDUO hangs from ELEMENTO and links to HOJACALCULOS through idt_cantidad,
            // idt_duracion, idt_cantidad_ua, idt_coste and idt_asignacion.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.id_elementoColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link for RESIDUO.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidadColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Duration link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_duracionColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidad_uaColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_costeColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion, the last RESIDUO constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_RESIDUO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_asignacionColumn});
            this.tableRESIDUO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ALMACEN_CLIMA shares its id with an ALMACEN row, in the same way COMBUSTIBLE_CLIMA
            // shares its id with COMBUSTIBLE.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ALMACEN_ALMACEN_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN_CLIMA.idColumn});
            this.tableALMACEN_CLIMA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // FLUJOELEMENTAL hangs from ELEMENTO and has four HOJACALCULOS links, with no duration
            // link.
            fkc = new global::System.Data.ForeignKeyConstraint("ELEMENTO_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.id_elementoColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_cantidad_ua.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_costeColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Quantity link.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidadColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link through idt_asignacion, the last FLUJOELEMENTAL constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_asignacionColumn});
            this.tableFLUJOELEMENTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ENTORNO_PONDERACION has no ELEMENTO or ENTORNO link here. Deleting the referenced
            // HOJACALCULOS row is the only cascade that removes its rows.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENTORNO_PONDERACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_PONDERACION.idt_cantidadColumn});
            this.tableENTORNO_PONDERACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ENTORNO_NORMALIZACION has the same single link to HOJACALCULOS, through
            // idt_cantidad.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ENTORNO_NORMALIZACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_NORMALIZACION.idt_cantidadColumn});
            this.tableENTORNO_NORMALIZACION.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // ECOINVENT hangs from ELEMENTO like the other detail tables.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.id_elementoColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The name suffixes do not follow the columns: ECOINVENT3 covers idt_cantidad_ua,
            // ECOINVENT1 covers idt_cantidad2, and the unsuffixed name covers idt_cantidad.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad_uaColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link for ECOINVENT's second quantity column, idt_cantidad2.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad2Column});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Link for ECOINVENT's first quantity column, idt_cantidad.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidadColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Cost link, the last ECOINVENT constraint.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HOJACALCULOS_ECOINVENT_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_costeColumn});
            this.tableECOINVENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // COPRODUCTO.id shares its key with ELEMENTO.id in the same way SUBENTORNO.id does.
            // This is the last constraint before the relations.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ELEMENTO_COPRODUCTO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOPRODUCTO.idColumn});
            this.tableCOPRODUCTO.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The relations start here. Each uses the same name and columns as the constraint
            // added above. Passing false for createConstraints keeps Relations.Add from creating a
            // second constraint, so the rules set above stay the only ones in force. The relation
            // lets code move between rows, for example with GetChildRows on an ELEMENTO row to
            // reach its MATERIAPRIMA rows.
            this.relationELEMENTO_MATERIAPRIMA = new global::System.Data.DataRelation("ELEMENTO_MATERIAPRIMA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_MATERIAPRIMA);
            // Four relations join HOJACALCULOS to MATERIAPRIMA, so a navigation call has to name
            // the one it means. GetParentRow with the idt_coste relation returns the cost sheet
            // row, while the idt_cantidad relation can return a different row for the same
            // MATERIAPRIMA row.
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_coste);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableMATERIAPRIMA.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_MATERIAPRIMA_idt_asignacion);
            // From an ELEMENTO row this relation reaches its COMBUSTIBLE rows, and from each of
            // those, FK_COMBUSTIBLE_COMBUSTIBLE_CLIMA reaches the matching COMBUSTIBLE_CLIMA row.
            this.relationFK_ELEMENTO_COMBUSTIBLE = new global::System.Data.DataRelation("FK_ELEMENTO_COMBUSTIBLE", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_COMBUSTIBLE);
            // The five COMBUSTIBLE-to-HOJACALCULOS relations start here, each matching one
            // constraint.
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_asignacion);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_coste);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_cantidad);
            // Navigation for idt_duracion.
            this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_duracion = new global::System.Data.DataRelation("FK_HOJACALCULOS_COMBUSTIBLE_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_COMBUSTIBLE_idt_duracion);
            // From an ELEMENTO row, GetChildRows with this relation gives the RELACION rows where
            // it is the origin; the next relation gives those where it is the destination.
            this.relationFK_ELEMENTO_RELACION = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_origColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RELACION);
            // Navigation from an ELEMENTO row to the RELACION rows where it is the destination.
            this.relationFK_ELEMENTO_RELACION1 = new global::System.Data.DataRelation("FK_ELEMENTO_RELACION1", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRELACION.id_destColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RELACION1);
            // The child side is SUBENTORNO.id, so from an ELEMENTO row this relation returns the
            // SUBENTORNO rows whose id equals the element's id.
            this.relationFK_ELEMENTO_SUBENTORNO = new global::System.Data.DataRelation("FK_ELEMENTO_SUBENTORNO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_SUBENTORNO);
            // Navigation for idt_uf_subentorno.
            this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_subentornoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_subentorno);
            // Navigation for idt_uf_entorno.
            this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno = new global::System.Data.DataRelation("FK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSUBENTORNO.idt_uf_entornoColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SUBENTORNO_idt_uf_entorno);
            // Navigation from an ELEMENTO row to its VEHICULO rows.
            this.relationELEMENTO_VEHICULO = new global::System.Data.DataRelation("ELEMENTO_VEHICULO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_VEHICULO);
            // The seven VEHICULO-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_coste);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad_ua);
            // Navigation for idt_viajes.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_viajes = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_viajes", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_viajesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_viajes);
            // Navigation for idt_distancia_vuelta.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distancia_vueltaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia_vuelta);
            // Navigation for idt_distancia.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_distancia", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_distanciaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_distancia);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_cantidad);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_VEHICULO_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_VEHICULO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableVEHICULO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_VEHICULO_idt_asignacion);
            // Navigation from an ELEMENTO row to its attached document rows.
            this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS = new global::System.Data.DataRelation("FK_ELEMENTO_DOCUMENTOSADJUNTOS", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableDOCUMENTOSADJUNTOS.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_DOCUMENTOSADJUNTOS);
            // Navigation to ENERGIA rows, under the CONSUMOENERGIA name its constraint also uses.
            this.relationFK_ELEMENTO_CONSUMOENERGIA = new global::System.Data.DataRelation("FK_ELEMENTO_CONSUMOENERGIA", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_CONSUMOENERGIA);
            // The ENERGIA-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad);
            // Navigation for idt_duracion.
            this.relationFK_HOJACALCULOS_ENERGIA_idt_duracion = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA_idt_duracion);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA_idt_cantidad_ua);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_ENERGIA_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA_idt_asignacion);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_ENERGIA_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENERGIA_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENERGIA.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENERGIA_idt_coste);
            // Navigation from an ELEMENTO row to its USOTERRENO rows.
            this.relationELEMENTO_USOTERRENO = new global::System.Data.DataRelation("ELEMENTO_USOTERRENO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_USOTERRENO);
            // The USOTERRENO-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO_idt_coste);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO_idt_asignacion);
            // Navigation for idt_duracion.
            this.relationFK_HOJACALCULOS_USOTERRENO_idt_duracion = new global::System.Data.DataRelation("FK_HOJACALCULOS_USOTERRENO_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableUSOTERRENO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_USOTERRENO_idt_duracion);
            // Navigation from an ELEMENTO row to its SERVICIO rows.
            this.relationFK_ELEMENTO_SERVICIO = new global::System.Data.DataRelation("FK_ELEMENTO_SERVICIO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_SERVICIO);
            // Navigation for SERVICIO's idt_duracion, under the suffixed name.
            this.relationFK_HOJACALCULOS_SERVICIO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO1);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_SERVICIO_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO_idt_asignacion);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_SERVICIO_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO_idt_coste);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_SERVICIO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableSERVICIO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_SERVICIO_idt_cantidad);
            // From an ELEMENTO row, GetParentRow with this relation returns its stage row; from a
            // stage row, GetChildRows returns its elements.
            this.relationFK_ENTORNO_ETAPAS_ELEMENTO = new global::System.Data.DataRelation("FK_ENTORNO_ETAPAS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableENTORNO_ETAPAS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.id_etapaColumn}, false);
            this.Relations.Add(this.relationFK_ENTORNO_ETAPAS_ELEMENTO);
            // Navigation from an ELEMENTO row to the sheet row named by idt_repeticiones.
            this.relationFK_HOJACALCULOS_ELEMENTO1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_repeticionesColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ELEMENTO1);
            // Navigation from an ELEMENTO row to the sheet row named by idt_asignacion.
            this.relationFK_HOJACALCULOS_ELEMENTO = new global::System.Data.DataRelation("FK_HOJACALCULOS_ELEMENTO", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ELEMENTO);
            // Navigation from an ELEMENTO row to its ALMACEN rows.
            this.relationFK_ELEMENTO_ALMACEN = new global::System.Data.DataRelation("FK_ELEMENTO_ALMACEN", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_ALMACEN);
            // The ALMACEN-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_ALMACEN_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN_idt_coste);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad);
            // Navigation for idt_duracion.
            this.relationFK_HOJACALCULOS_ALMACEN_idt_duracion = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN_idt_duracion);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN_idt_cantidad_ua);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_ALMACEN_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_ALMACEN_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ALMACEN_idt_asignacion);
            // Since the two rows share an id, this relation matches a COMBUSTIBLE row to the
            // COMBUSTIBLE_CLIMA row with the same id.
            this.relationFK_COMBUSTIBLE_COMBUSTIBLE_CLIMA = new global::System.Data.DataRelation("FK_COMBUSTIBLE_COMBUSTIBLE_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOMBUSTIBLE_CLIMA.idColumn}, false);
            this.Relations.Add(this.relationFK_COMBUSTIBLE_COMBUSTIBLE_CLIMA);
            // Navigation from an ELEMENTO row to its RESIDUO rows.
            this.relationFK_ELEMENTO_RESIDUO = new global::System.Data.DataRelation("FK_ELEMENTO_RESIDUO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_RESIDUO);
            // The RESIDUO-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad);
            // Navigation for idt_duracion.
            this.relationFK_HOJACALCULOS_RESIDUO_idt_duracion = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO_idt_duracion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_duracionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO_idt_duracion);
            // Navigation for idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_RESIDUO_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO_idt_coste);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_RESIDUO_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_RESIDUO_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRESIDUO.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_RESIDUO_idt_asignacion);
            // Matches an ALMACEN row to the ALMACEN_CLIMA row with the same id.
            this.relationFK_ALMACEN_ALMACEN_CLIMA = new global::System.Data.DataRelation("FK_ALMACEN_ALMACEN_CLIMA", new global::System.Data.DataColumn[] {
                        this.tableALMACEN.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableALMACEN_CLIMA.idColumn}, false);
            this.Relations.Add(this.relationFK_ALMACEN_ALMACEN_CLIMA);
            // Navigation from an ELEMENTO row to its FLUJOELEMENTAL rows.
            this.relationELEMENTO_FLUJOELEMENTAL = new global::System.Data.DataRelation("ELEMENTO_FLUJOELEMENTAL", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.id_elementoColumn}, false);
            this.Relations.Add(this.relationELEMENTO_FLUJOELEMENTAL);
            // The FLUJOELEMENTAL-to-HOJACALCULOS relations start here.
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad_ua);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_coste);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_cantidad);
            // Navigation for idt_asignacion.
            this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion = new global::System.Data.DataRelation("FK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFLUJOELEMENTAL.idt_asignacionColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_FLUJOELEMENTAL_idt_asignacion);
            // The only relation touching ENTORNO_PONDERACION, through idt_cantidad.
            this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_PONDERACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_PONDERACION.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENTORNO_PONDERACION);
            // The only relation touching ENTORNO_NORMALIZACION, through idt_cantidad.
            this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION = new global::System.Data.DataRelation("FK_HOJACALCULOS_ENTORNO_NORMALIZACION", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableENTORNO_NORMALIZACION.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ENTORNO_NORMALIZACION);
            // Navigation from an ELEMENTO row to its ECOINVENT rows.
            this.relationFK_ELEMENTO_ECOINVENT = new global::System.Data.DataRelation("FK_ELEMENTO_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.id_elementoColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_ECOINVENT);
            // As with the constraints, the suffix does not name the column: this relation covers
            // idt_cantidad_ua.
            this.relationFK_HOJACALCULOS_ECOINVENT3 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT3", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad_uaColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT3);
            // Navigation for idt_cantidad2.
            this.relationFK_HOJACALCULOS_ECOINVENT1 = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT1", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidad2Column}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT1);
            // Navigation for idt_cantidad.
            this.relationFK_HOJACALCULOS_ECOINVENT = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_cantidadColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT);
            // Navigation for idt_coste.
            this.relationFK_HOJACALCULOS_ECOINVENT_idt_coste = new global::System.Data.DataRelation("FK_HOJACALCULOS_ECOINVENT_idt_coste", new global::System.Data.DataColumn[] {
                        this.tableHOJACALCULOS.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableECOINVENT.idt_costeColumn}, false);
            this.Relations.Add(this.relationFK_HOJACALCULOS_ECOINVENT_idt_coste);
            // Last relation: from an ELEMENTO row it returns the COPRODUCTO rows whose id equals
            // the element's id. With it added, every constraint created above has a matching
            // relation under the same name.
            this.relationFK_ELEMENTO_COPRODUCTO = new global::System.Data.DataRelation("FK_ELEMENTO_COPRODUCTO", new global::System.Data.DataColumn[] {
                        this.tableELEMENTO.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOPRODUCTO.idColumn}, false);
            this.Relations.Add(this.relationFK_ELEMENTO_COPRODUCTO);
        }
    }
}
