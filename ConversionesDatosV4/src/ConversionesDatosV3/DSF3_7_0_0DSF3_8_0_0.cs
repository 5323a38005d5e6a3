/*
 * Rewrites an imported DataSet in place: for eight families of tables it changes element ids in
 * the _UPR tables, then removes listed rows from the _UPR and _COMPUESTO tables. ConvertirFuentes
 * is the only public member, and for each family it calls the three private passes in a fixed
 * order: CambiarIds, then CambiarTablasUPR, then CambiarTablaCompuestos. CambiarIds touches only
 * rows whose id_tipo reads "9" and swaps id_elemento through a fixed switch table.
 * CambiarTablasUPR deletes rows whose id_tipo reads "0" and whose id_elemento is on a fixed list,
 * and CambiarTablaCompuestos does the same on id_compuesto without looking at id_tipo. All state
 * lives in the caller's DataSet: there are no fields and no return values, and a table missing
 * from the DataSet is skipped without error.
 */
using System;
using System.Data;

namespace ConversionesDatosV3
{
    /// <summary>
    /// A holder for static methods only, with no fields and no instance members, so nothing carries
    /// over from one call to the next. Being internal, it can only be reached from code in the same
    /// assembly, and ConvertirFuentes is the single public way in.
    /// </summary>
    internal class DSF3_7_0_0DSF3_8_0_0
    {
        /// <summary>
        /// Cambia los id de las fuentes cuyos ids son "id_tipo"="9" de acuerdo a un mapeo determinado.
        /// Además elimina las fuentes que no están en la nueva base de datos, pues implican más complejidad.
        /// </summary>
        public static void ConvertirFuentes(ref DataSet importado)
        {
            // These are the base names of the table families. Each name yields two table names,
            // name + "_UPR" and name + "_COMPUESTO"; for example "VEHICULO" gives VEHICULO_UPR and
            // VEHICULO_COMPUESTO. Adding a name here sends that family through all three passes
            // with the same id tables. A family whose tables are absent costs only three name
            // lookups.
            string[] tablas = { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO"};

            // The families are processed one at a time, so all three passes finish for ALMACEN
            // before COMBUSTIBLE starts. No pass reads another family's tables, so the order of
            // the array does not change the result.
            foreach (string tabla in tablas)
            {
                // This call must run before the deletion pass on the same table. CambiarIds
                // enumerates every row and reads its columns, and reading a row that
                // CambiarTablasUPR has already marked Deleted throws
                // DeletedRowInaccessibleException. The remap never changes id_tipo, so a row it
                // edits still reads "9" and can never match the "0" filter of the next call,
                // whatever its new id.
                CambiarIds(ref importado, tabla + "_UPR");
                // Worked example on one table: a row (id_tipo "9", id_elemento 4168) becomes 888
                // in the previous call and survives this one, even though 888 is on the deletion
                // list, because only id_tipo "0" rows are deleted. A row (id_tipo "0", id_elemento
                // 888) is marked Deleted.
                CambiarTablasUPR(ref importado, tabla + "_UPR");
                // This pass works on the _COMPUESTO table of the same family and filters only on
                // id_compuesto. It therefore neither depends on nor sees the id_elemento changes
                // just made to the _UPR table.
                CambiarTablaCompuestos(ref importado, tabla + "_COMPUESTO");
            }
        }

        /// <summary>
        /// Changes id_elemento in place for rows of the given table whose id_tipo text is "9". Rows
        /// are edited but never added or removed, which is why a plain foreach over Rows is enough
        /// here while the deletion methods loop by index. An edited row that was Unchanged becomes
        /// Modified and keeps the old id as its Original version, so the caller can still read or
        /// reject the previous value.
        /// </summary>
        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            // A missing table is not an error: IndexOf returns -1 and the method changes nothing.
            // This lets the same list of families run against DataSets that carry only some of the
            // tables.
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;
            // The loop enumerates every row, including rows already in Deleted state. Reading the
            // columns of such a row throws, so the table must hold no pending deletions when this
            // runs; that is why ConvertirFuentes calls this method before CambiarTablasUPR.
            foreach (DataRow dr in dsnuevo.Tables[tabla].Rows)
            {
                // The test compares text, not numbers. A boxed 9 of any integer type passes, and
                // so does the string "9". DBNull gives "" and is skipped, and "09" or " 9" also
                // fail, so those rows keep their id. Rows of any other id_tipo, including "0", are
                // never changed here.
                if (dr["id_tipo"].ToString() != "9") continue;
                // The value is read once into a local. The case bodies write the new id back into
                // the same column, so afterwards dr["id_elemento"] holds the new value while id
                // still refers to the old boxed one.
                object id = dr["id_elemento"];
                // Only a value boxed as Int32 gets through. Unboxing needs the exact type, so a
                // long or decimal value would make the cast below throw; this check skips such
                // values instead, and it also skips DBNull. If the imported schema types
                // id_elemento as anything other than int, no row of the table is changed.
                if (!(id is int)) continue;
                int idint = (int)id;
                // A lookup table from old id to new id; any id that is not listed leaves the
                // switch with its value unchanged. Each row passes through the switch once, so a
                // new value is never looked up again in the same pass. The keys are in ascending
                // order. C# rejects two case labels with the same value, so to change the target
                // of an old id, edit its existing case rather than adding another.
                switch (idint)
                {
                    // This is the first of four keys that all end at 251: 375, 1375, 10240 and
                    // 10964. After the pass the old ids can no longer be told apart in
                    // id_elemento. Only rows that were Unchanged before the edit still hold the
                    // old id, as their Original version.
                    case 375: dr["id_elemento"] = 251; break; //PVC
                    // Trace: a COMBUSTIBLE_UPR row with id_tipo "9" and id_elemento 474 leaves
                    // this switch holding 34115. A row with id_tipo "0" and the same id is not
                    // touched here, and since 474 is not on the deletion list it survives the
                    // whole conversion.
                    case 474: dr["id_elemento"] = 34115; break;//ZINC ZN
                    // This is one of three keys that give 393; the others are 8646 and 9738.
                    case 758: dr["id_elemento"] = 393; break;// Ácido sulfúrico, en masa
                    case 1375: dr["id_elemento"] = 251; break;//PVC    0.078000000    2.4 El de fuentes coincide con los FQcultivo, chequeado
                    // Key 1749 has target 1183, and no other key in this switch uses that target.
                    case 1749: dr["id_elemento"] = 1183; break;// cosechado en estado verde - Caña de azúcar   Chequeado
                    // Keys 1828 and 2732 both give 2964, so two old ids fold into one.
                    case 1828: dr["id_elemento"] = 2964; break; // Gasóleo     0.007500000     0.63753   Chequeado
                    // This is the first of ten keys that all end at 888: 2085, 4168, 4813, 4814,
                    // 7101, 33157, 33558, 33590, 33696 and 33743. 888 is also on the id_tipo "0"
                    // deletion list. So after the conversion a table can hold kept id_tipo "9"
                    // rows with 888, while id_tipo "0" rows with 888 are marked Deleted.
                    case 2085: dr["id_elemento"] = 888; break;//GEI N2O
                    case 2296: dr["id_elemento"] = 101; break;//Aceite vegetal (3.7)
                    case 2330: dr["id_elemento"] = 798; break; //cosechado Pimiento (2.4)
                    // Key 2713 joins 8687, 8991 and 9674 on target 1045. The deletion pass removes
                    // 1045 only from id_tipo "0" rows, so these remapped rows stay.
                    case 2713: dr["id_elemento"] = 1045; break;// cosechado cereales grano  (2.4)
                    case 2732: dr["id_elemento"] = 2964; break;// Gasóleo (2.4)
                    // Trace: id_tipo "9" with id_elemento 2989 becomes 3673. A row with id_tipo
                    // "0" holding 2989 is touched by neither pass, because 2989 is not on the
                    // deletion list.
                    case 2989: dr["id_elemento"] = 3673; break;// Prop-2-enal (acroleína)
                    case 3059: dr["id_elemento"] = 2468; break;//Fibras de linoleno, cáñamo y ramio EN SERIE- Analisis 12/08/2021
                    // This is one of five keys sent to 118: 3275, 5989, 8720, 9702 and 9888.
                    case 3275: dr["id_elemento"] = 118; break;//GEI N2O
                    // Key 3376 opens the group that ends at 3075, together with 6643, 9379 and
                    // 10161.
                    case 3376: dr["id_elemento"] = 3075; break;// estiércol bovino (CH4)
                    case 3905: dr["id_elemento"] = 1232; break;// cosechado residuos madera (2.4)
                    case 4168: dr["id_elemento"] = 888; break;// GEI N2O
                    // Keys 4637 and 11238 both give 2922.
                    case 4637: dr["id_elemento"] = 2922; break;// cosechado papa (2.4)
                    case 4691: dr["id_elemento"] = 1948; break;//Hierba en pie (Kg MS) (Base legislación vieja), afecta categoria
                    case 4707: dr["id_elemento"] = 1898; break;// cosechado maíz forraje (2.4)
                    case 4813: dr["id_elemento"] = 888; break;//GEI N2O
                    // Keys 4813 and 4814 are next to each other and share one target. Each still
                    // needs its own case, because a case label here takes a single value, not a
                    // range.
                    case 4814: dr["id_elemento"] = 888; break;//GEI N2O
                    case 4979: dr["id_elemento"] = 2003; break;//Carbohidratos    0.024200000    2.7
                    // Keys 5106, 6317 and 7918 all give 543.
                    case 5106: dr["id_elemento"] = 543; break;//GEI CH4 sin uso
                    case 5410: dr["id_elemento"] = 1883; break;//Maíz cosechado grano 2.4
                    case 5495: dr["id_elemento"] = 3077; break;//Residuos de cultivos  no se usa
                    case 5545: dr["id_elemento"] = 2733; break;//GEI N2O sin uso
                    // Keys 5771, 9437 and 33177 all give 4719.
                    case 5771: dr["id_elemento"] = 4719; break;//GEI CH4
                    case 5989: dr["id_elemento"] = 118; break;//GEI N2O no uso
                    case 5996: dr["id_elemento"] = 4747; break;//GEI N2O
                    case 6317: dr["id_elemento"] = 543; break;//GEI CH4 no uso
                    // The adjacent keys 6561 and 6562 map to the adjacent targets 3085 and 3086,
                    // so the pair keeps its order. The same pattern recurs further down, for
                    // example with 7916/7917, 10280/10281 and 22106/22107.
                    case 6561: dr["id_elemento"] = 3085; break;//Triturados (8/3/21)
                    case 6562: dr["id_elemento"] = 3086; break;//Triturados (8/3/21)
                    case 6643: dr["id_elemento"] = 3075; break;//GEI CH4 no uso
                    case 6774: dr["id_elemento"] = 2923; break;//GEI N2O
                    case 7101: dr["id_elemento"] = 888; break;//GEI N2O
                    // Keys 7135 and 10333 both give 4308.
                    case 7135: dr["id_elemento"] = 4308; break;//GEI N2O   0.007000000
                    case 7270: dr["id_elemento"] = 4140; break;//GEI N2O
                    // Keys 7464 and 7465 move to 32977 and 32978, which shows that a target need
                    // not be lower than its key.
                    case 7464: dr["id_elemento"] = 32977; break;//GEI CH4  0.0012098411
                    case 7465: dr["id_elemento"] = 32978; break;//GEI N2O      0.0020099729
                    // Keys 5545 and 7673 both give 2733.
                    case 7673: dr["id_elemento"] = 2733; break;//GEI N2O
                    // Keys 7760 and 7850 both give 2643.
                    case 7760: dr["id_elemento"] = 2643; break;//GEI N2O
                    case 7850: dr["id_elemento"] = 2643; break;//GEI N2O
                    // This case has no trailing note but works like any other: 7916 becomes 6315,
                    // and the next key, 7917, becomes 6316.
                    case 7916: dr["id_elemento"] = 6315; break;
                    case 7917: dr["id_elemento"] = 6316; break;
                    case 7918: dr["id_elemento"] = 543; break;//GEI CH4
                    case 7919: dr["id_elemento"] = 6318; break;//N2O
                    // Trace: an ALMACEN_UPR row with id_tipo "9" and id_elemento 8262 holds 10401
                    // after this pass. If the same id were stored as Int64 8262, it would fail the
                    // int check above and keep 8262.
                    case 8262: dr["id_elemento"] = 10401; break;// (24-04-2019) Reemplazar el valor 8262 en id_elemento de ALMACEN_UPR por el nuevo 10401 (Equivale a Propan-2-ol. (Isopropanol). alcohol isopropílico) (opcional en la transicion)
                    // Keys 8443 and 8444 are next to each other, but their targets 6295 and 6297
                    // are not.
                    case 8443: dr["id_elemento"] = 6295; break;// 0.001120000  10.7  Binder/2001P (Aves)   Cenizas 4% (Aves) lisina 0,5% (Asumir 0,5%) (Opcional en esta transición)
                    case 8444: dr["id_elemento"] = 6297; break;// 0.007000000 67.3 Binder/Premezcla de vitaminas, (Opcional en esta transición) cambiar por otra fuente
                    case 8646: dr["id_elemento"] = 393; break;// acido sulfurico
                    case 8687: dr["id_elemento"] = 1045; break;// cebada (2.4)
                    case 8720: dr["id_elemento"] = 118; break;
                    case 8782: dr["id_elemento"] = 5781; break;
                    case 8991: dr["id_elemento"] = 1045; break;// Cereales en grano.No    2.4 Hasta aquí chequeado.
                    case 9074: dr["id_elemento"] = 3192; break;
                    case 9235: dr["id_elemento"] = 4028; break;
                    case 9236: dr["id_elemento"] = 7830; break;
                    // Keys 9235, 9236, 9238 and 9239 go to four different ids. 9237 is not a key,
                    // so a row holding it keeps its value.
                    case 9238: dr["id_elemento"] = 8938; break;
                    // Keys 9239 and 9749 both give 7703.
                    case 9239: dr["id_elemento"] = 7703; break;
                    case 9379: dr["id_elemento"] = 3075; break;
                    case 9437: dr["id_elemento"] = 4719; break;//GEI CH4
                    case 9565: dr["id_elemento"] = 9464; break;// 0,006  21,30
                    case 9593: dr["id_elemento"] = 1829; break;// Hierba de prado (Kg MS)    0.999600000   6.9 Esta no lleva N
                    case 9602: dr["id_elemento"] = 97; break;// 0.080000000  29.3% , Amoniaco anh C chequeado.
                    // Keys 9661 and 9702 sit close together but have different targets, 6545 and
                    // 118, so each must be read on its own.
                    case 9661: dr["id_elemento"] = 6545; break;//Gluten feed  Ya no se usa el 9661
                    case 9674: dr["id_elemento"] = 1045; break;//Cereales en grano (2.4)
                    case 9702: dr["id_elemento"] = 118; break; //Gluten feed Contiene el 9661, para sustituir en la 988
                    case 9738: dr["id_elemento"] = 393; break;// Ácido sulfúrico
                    case 9749: dr["id_elemento"] = 7703; break;//Proteina 12-am-15
                    case 9817: dr["id_elemento"] = 9432; break;//Heno de alfalfa 2.4
                    case 9888: dr["id_elemento"] = 118; break;//GEI N2O
                    case 9897: dr["id_elemento"] = 2659; break;//GEI N2O
                    case 10161: dr["id_elemento"] = 3075; break;//GEI CH4
                    case 10163: dr["id_elemento"] = 3538; break;//GEI N2O
                    // This is the third key sent to 251, after 375 and 1375.
                    case 10240: dr["id_elemento"] = 251; break;//PVC
                    case 10242: dr["id_elemento"] = 4238; break;// Nitrofosca PD; NP 8-24
                    // Keys 10280 and 10281 become 3428 and 3429, keeping their order.
                    case 10280: dr["id_elemento"] = 3428; break;//Nuevo: Analisis 10/08/21
                    case 10281: dr["id_elemento"] = 3429; break;//Nuevo
                    case 10333: dr["id_elemento"] = 4308; break;//GEI N2O
                    case 10422: dr["id_elemento"] = 9237; break;
                    case 10430: dr["id_elemento"] = 7696; break;
                    case 10453: dr["id_elemento"] = 7941; break;
                    // The switch does not check which table it is working on. So 10866 and 10937
                    // are replaced in every one of the eight _UPR tables that ConvertirFuentes
                    // passes in, whichever table a note names.
                    case 10866: dr["id_elemento"] = 5310; break;// 12-04-2019 Reemplazar el valor de 10866 por 5310 en la tabla  FQCULTIVO_UPR ya que esta no está en la nueva base de datos (opcional en esta transición).
                    case 10937: dr["id_elemento"] = 1371; break;// 12-04-2019 Reemplazar el valor de 10937 por 1371 en la tabla  COMBUSTIBLE_UPR ya que esta no está en la nueva base de datos (opcional en esta transición)
                    case 10964: dr["id_elemento"] = 251; break;//PVC (-7)
                    // Keys 10966 and 33589 both give 4630.
                    case 10966: dr["id_elemento"] = 4630; break;//Resinas (-7)
                    case 11043: dr["id_elemento"] = 10123; break; // Cama de cerdo (-7) GEI N2O
                    case 11142: dr["id_elemento"] = 5378; break;//Melazas de azúcar  (-7)
                    case 11237: dr["id_elemento"] = 5301; break;//cosechado (2.4)
                    case 11238: dr["id_elemento"] = 2922; break;
                    case 11246: dr["id_elemento"] = 7403; break;
                    case 11313: dr["id_elemento"] = 1374; break;//Etanol, no afecta a cat.
                    case 11540: dr["id_elemento"] = 11349; break;
                    case 12348: dr["id_elemento"] = 11566; break;
                    // Keys 12579 and 12597 both give 12488; 14776 and 18750 join them further
                    // down.
                    case 12579: dr["id_elemento"] = 12488; break;// Cereales Otros (R-70)
                    case 12597: dr["id_elemento"] = 12488; break;//Cereales Otros (R-70)
                    case 12617: dr["id_elemento"] = 11566; break;// Cereales otros no especificados (R-70) (Ver variedades de maiz R70 para ensilado)
                    case 12912: dr["id_elemento"] = 11597; break;//Chofer (R-70) 2.4
                    // This is the first of ten keys sent to 12634: 13013, 17359, 19159, 19169,
                    // 19569, 33629, 35185, 35434, 35466 and 36258.
                    case 13013: dr["id_elemento"] = 12634; break;// Dióxido de silicio (S/L)  Se emplea para mundo fertilización, ahora hay que usar la fuente a.
                    // Keys 13772 and 13778 are separate cases with different targets, 12474 and
                    // 18892.
                    case 13772: dr["id_elemento"] = 12474; break;//Kikuyu (DH 2.68)?? FQcultivo 32903
                    case 13778: dr["id_elemento"] = 18892; break;//Kikuyu (DH 3.54)?? FQcultivo 32910 (DM 40.78)
                    case 13981: dr["id_elemento"] = 20466; break;//Triticale, si hay
                    // 14499 also appears on the deletion list below. An id_tipo "9" row holding
                    // 14499 becomes 34948 here, while an id_tipo "0" row holding 14499 is marked
                    // Deleted by CambiarTablasUPR. The two passes never act on the same row.
                    case 14499: dr["id_elemento"] = 34948; break;//Avena Forrajera, ProteínaBruta 30.3, sin datos de conductividad ni de factor de transpiración, la buscamos en el FQCultivo.
                    // Keys 14670 and 15053 both give 12798.
                    case 14670: dr["id_elemento"] = 12798; break;//Pasto Estrella (DH 2.1), Sin datos
                    case 14776: dr["id_elemento"] = 12488; break;//Residuos Remolacha (DH 3.0)//sin datos
                    case 15053: dr["id_elemento"] = 12798; break;// Pasto Saboy (DH 2.1) Sin datos
                    // Keys 15455, 17654, 19912, 20916 and 21529 all give 14165.
                    case 15455: dr["id_elemento"] = 14165; break;//Cereales + Kikuyu (DH 3.08) Sin datos
                    case 15467: dr["id_elemento"] = 13918; break;//Ensilado Cereales (DH 3.08) Sin datos
                    // Four keys give 13084: 15531, 15977, 19156 and 21288.
                    case 15531: dr["id_elemento"] = 13084; break;//Flor de pensamiento (DH 2.87) Sin datos
                    case 15977: dr["id_elemento"] = 13084; break;//Flor de Caléndula (DH 2.87) Sin datos
                    case 15994: dr["id_elemento"] = 13194; break;// Flor de Girasol o Rudbeckia (DH 3.14)  Repetido
                    case 16045: dr["id_elemento"] = 15412; break;//Residuos de cultivos (DH 3.08)  Repetido
                    case 16050: dr["id_elemento"] = 11846; break;// Maiz Farmacéutico (DH 3.08) Repetido 
                    case 16107: dr["id_elemento"] = 14877; break;//Planta flor: Artemisia DH 8,59+-16,42 Repetido
                    // Keys 16136 and 17432 map to 13598, which is on the deletion list. The
                    // remapped rows are kept because they still read id_tipo "9".
                    case 16136: dr["id_elemento"] = 13598; break;//Planta flor (DH 8.59) Repetido
                    // Keys 16334, 18871, 20246, 20324 and 20734 all give 12502.
                    case 16334: dr["id_elemento"] = 12502; break;//Pasto Brachiaria (DH 2.61)Repetido 
                    // This is one of four keys for 11566, together with 12348, 12617 and 18932.
                    case 16371: dr["id_elemento"] = 11566; break;//Pasto Maralfalfa (DH 2.73) Repetido
                    case 16455: dr["id_elemento"] = 14969; break;// 13927 Repetido?
                    case 16461: dr["id_elemento"] = 14017; break;//Repetido
                    case 16610: dr["id_elemento"] = 11745; break;//Repetido?? FQcultivo 13780
                    case 16613: dr["id_elemento"] = 14736; break;//Maiz forraje (DH 1.497), Repetido??  FQcultivo 34950
                    case 16637: dr["id_elemento"] = 14458; break;//Maiz forraje (DH 1.497) Repetido
                    case 16797: dr["id_elemento"] = 14084; break;//Planta flor Anual: Caléndula (DH 8.59) Repetido
                    case 16949: dr["id_elemento"] = 36241; break;//Sorgo Granífero con proteína más elevada (19.3% PB) (Base DM, FQVariedad 34083) Repetido
                    case 17135: dr["id_elemento"] = 13164; break;//Pasto Transval: planta perenne cespitosa-estolonífera, MS (%): 33.1, PB: 13.9. Repetido
                    case 17359: dr["id_elemento"] = 12634; break;//Pasto Tobiatá: planta perenne rizomatosa/cespitosa, MS (%): 35.1, PB: 14.9, FDN: 47.5, FDA: 28.5 Repetido
                    case 17432: dr["id_elemento"] = 13598; break;//Pasto Xaraguá: planta perenne rizomatosa, MS (%): 30.3, PB: 12.9, FDN: 53.1, FDA: 27.3 Repetido
                    case 17496: dr["id_elemento"] = 13712; break;//Pasto Guinea Lisboa, FC 2.57+-0.79 Repetido
                    // Keys 17581 and 20137 both give 12167.
                    case 17581: dr["id_elemento"] = 12167; break;//Pasto Torpedo: planta perenne estolonífera, MS (%): 23.6, PB: 11.53, Repetido
                    case 17654: dr["id_elemento"] = 14165; break;//Alfalfa-kikuyu, MC Coe+VAM, PB: 21.3+-2.6, FDN: 34.4+-5.0, FDA: 25.6, . Repetido
                    case 17825: dr["id_elemento"] = 12932; break;//Brachiaria brizanta cv Marandú: planta perenne cespitosa, MS (%): 28.4 , PB: 11.8 Repetido
                    case 17920: dr["id_elemento"] = 14167; break;//Guinea cv Tanzania, Planta perenne cespitosa, MS (%): 28,58, PB: 12,17. Repetido
                    // Keys 18127 and 20703 both give 14669.
                    case 18127: dr["id_elemento"] = 14669; break;//Brachiaria brizanta Cv. Congoal: MS (%): 29,2,  PB: 15,0, FDN: 52.6, FDA: 34.7 Repetido
                    case 18174: dr["id_elemento"] = 18104; break;//Planta anual: Caléndula, 34.2+-4.8 Repetido
                    // Keys 11540 and 18293 both give 11349.
                    case 18293: dr["id_elemento"] = 11349; break;//Arroz en grano: 3.1+-0.13. Atomizado Repetido
                    case 18303: dr["id_elemento"] = 15553; break;//Pasto Colosso: planta perenne rizomatosa, MS (%): 25.65, PB: 10.1, FDN: 51.35. Repetido
                    case 18333: dr["id_elemento"] = 16242; break;//Bambú gigante: Alcohol Pajarete, Repetido 
                    case 18633: dr["id_elemento"] = 18410; break;//Pasto cv. Maralfalfa: Planta perenne cespitosa FC: 2,72+- 0,50 Repetido
                    // This is the last of the four keys that give 12488.
                    case 18750: dr["id_elemento"] = 12488; break;//Pasto Rhodes: planta perenne, rizomatosa/ cespitosa, MS (%): 16.8, PB: 9.1, FDN: 67.1,. Repetido
                    case 18871: dr["id_elemento"] = 12502; break;//Planta anual: Crotalaria: Alcohol:  MS (%): 24.75,  PB: 17.4, FDN: 47.8, FDA: 22.7  Repetido
                    // Keys 18876 and 19483 share the target 15872.
                    case 18876: dr["id_elemento"] = 15872; break;
                    case 18932: dr["id_elemento"] = 11566; break;//Arroz en grano: 13.3 % Arroz media agua II Repetido
                    case 19156: dr["id_elemento"] = 13084; break;//Planta anual: Pensamiento Repetido
                    case 19159: dr["id_elemento"] = 12634; break;//Pino cimarrón de 10 años de edad Repetido
                    case 19169: dr["id_elemento"] = 12634; break;//Arroz2.9mm - cáscara Repetido
                    case 19226: dr["id_elemento"] = 13745; break;//Pan Repetido 
                    case 19483: dr["id_elemento"] = 15872; break;//Arroz - cáscara w-x-y-z 2.1-2.6 Repetido
                    case 19569: dr["id_elemento"] = 12634; break;//Lira Repetido  13982
                    case 19832: dr["id_elemento"] = 17220; break;//Jatropha Repetido 
                    case 19912: dr["id_elemento"] = 14165; break;//Pasto Alfalfa, corte 3 Repetido 
                    case 19952: dr["id_elemento"] = 19524; break;//  Pasto Alfalfa FC 2.55+-0.32 Repetido
                    case 20137: dr["id_elemento"] = 12167; break;// Planta anual: Caléndula Repetido
                    case 20246: dr["id_elemento"] = 12502; break;//Pasto Penisetum Repetido 34305
                    case 20263: dr["id_elemento"] = 19901; break;//Pasto Brachiaria brizanta Repetido 34071
                    case 20324: dr["id_elemento"] = 12502; break;//Pasto Penisetum Repetido 
                    case 20525: dr["id_elemento"] = 14752; break;//Planta flor Anual: Caléndula Repetido 
                    case 20585: dr["id_elemento"] = 11642; break;//Pasto Brachiaria Repetido 
                    case 20703: dr["id_elemento"] = 14669; break;//Pasto Brachiaria
                    case 20734: dr["id_elemento"] = 12502; break;//Pasto Mombasa
                    case 20743: dr["id_elemento"] = 16477; break;//Plátano, Repetido
                    case 20889: dr["id_elemento"] = 13583; break;//Furura Repetido  13751
                    case 20916: dr["id_elemento"] = 14165; break;//Pasto Alfalfa, corte 1 Repetido
                    case 21008: dr["id_elemento"] = 11528; break;//Pasto Alfalfa, corte 3 Repetido  34009
                    case 21288: dr["id_elemento"] = 13084; break;//Planta anual: Pensamiento 
                    case 21468: dr["id_elemento"] = 19575; break;//Pasto Ovirano 34125 Repetido
                    case 21529: dr["id_elemento"] = 14165; break;//Pasto Alfalfa, primer corte
                    // This is the first of ten keys for 21834: 21977, 22130, 23151, 23448, 23535,
                    // 25295, 25406, 27967, 27994 and 30449.
                    case 21977: dr["id_elemento"] = 21834; break;//Pasto Grama Bahía
                    case 21985: dr["id_elemento"] = 21768; break;//  Caña fistula Repetido
                    // Keys 22106 and 22107 go to 21641 and 21642 as a pair.
                    case 22106: dr["id_elemento"] = 21641; break;//Pasto Saboya Repetido 34029
                    case 22107: dr["id_elemento"] = 21642; break;// Pasto Estrella Repetido 34030
                    case 22130: dr["id_elemento"] = 21834; break;// Repetido
                    case 22451: dr["id_elemento"] = 31258; break;// Repetido
                    // Keys 22542 and 22543 become 22077 and 22078. 22078 is on the deletion list,
                    // but these rows keep id_tipo "9" and survive.
                    case 22542: dr["id_elemento"] = 22077; break;// Repetido
                    case 22543: dr["id_elemento"] = 22078; break;// Repetido
                    case 22672: dr["id_elemento"] = 21947; break;// Repetido
                    case 23151: dr["id_elemento"] = 21834; break;// Repetido
                    // Key 23161 starts the group for 23130. The full group is ten keys: 23161,
                    // 23247, 23590, 29462, 32862, 33831, 36620, 36816, 37341 and 37843.
                    case 23161: dr["id_elemento"] = 23130; break;// Repetido 34041
                    case 23244: dr["id_elemento"] = 36749; break;// Repetido
                    case 23247: dr["id_elemento"] = 23130; break;// Repetido 34042
                    case 23448: dr["id_elemento"] = 21834; break;// Repetido
                    case 23457: dr["id_elemento"] = 22009; break;// Repetido 34018
                    case 23535: dr["id_elemento"] = 21834; break;// Repetido
                    case 23590: dr["id_elemento"] = 23130; break;// Repetido 34043
                    // Keys 23669 and 27014 both give 32850.
                    case 23669: dr["id_elemento"] = 32850; break;// Repetido
                    // Keys 23670 and 29186 both give 23626.
                    case 23670: dr["id_elemento"] = 23626; break;// Repetido 34046
                    case 23756: dr["id_elemento"] = 22007; break;// Repetido 34023
                    case 23758: dr["id_elemento"] = 31143; break;  // Repetido
                    // Keys 24080, 25094, 25862 and 30567 all give 21857.
                    case 24080: dr["id_elemento"] = 21857; break;// Repetido
                    // Keys 24424 and 28030 both give 23223.
                    case 24424: dr["id_elemento"] = 23223; break;// Repetido
                    case 24939: dr["id_elemento"] = 21767; break;// Repetido 34001
                    case 24991: dr["id_elemento"] = 22434; break;// Repetido
                    case 25094: dr["id_elemento"] = 21857; break;// Repetido 34016
                    case 25295: dr["id_elemento"] = 21834; break;// Repetido 34068
                    case 25309: dr["id_elemento"] = 23449; break;// Repetido 34021
                    case 25406: dr["id_elemento"] = 21834; break;// Repetido 34006
                    case 25643: dr["id_elemento"] = 22008; break;// Repetido 34019
                    case 25692: dr["id_elemento"] = 21815; break;// Repetido 34047
                    // Keys 25747 and 30881 share the target 31106.
                    case 25747: dr["id_elemento"] = 31106; break;// Repetido
                    case 25862: dr["id_elemento"] = 21857; break;// Repetido 34050
                    // Keys 25996, 28611, 29292 and 30540 all give 24144.
                    case 25996: dr["id_elemento"] = 24144; break;// Repetido 34082
                    case 26014: dr["id_elemento"] = 21680; break;// Repetido
                    case 26119: dr["id_elemento"] = 22011; break;// Repetido 34032
                    case 26121: dr["id_elemento"] = 24392; break;// Repetido 34078
                    case 26501: dr["id_elemento"] = 23152; break;// Repetido 34039
                    case 26503: dr["id_elemento"] = 25669; break;// Repetido //34038
                    case 27014: dr["id_elemento"] = 32850; break;// Repetido
                    // Keys 22672, 27221 and 32679 all give 21947.
                    case 27221: dr["id_elemento"] = 21947; break;// Repetido 34035
                    // Keys 27412, 30286, 32610 and 32772 all give 25465.
                    case 27412: dr["id_elemento"] = 25465; break;// Repetido 34064     REPETIDO 34148
                    case 27456: dr["id_elemento"] = 25356; break;// Repetido
                    case 27602: dr["id_elemento"] = 23608; break;// Repetido 34048
                    case 27967: dr["id_elemento"] = 21834; break;// Repetido 34005
                    case 27994: dr["id_elemento"] = 21834; break;// Repetido 34004
                    // Keys 28029 and 29643 give 24423. Key 29676, next to 29643, gives 24422
                    // instead, a target it shares with 47397.
                    case 28029: dr["id_elemento"] = 24423; break;// Repetido 34079
                    case 28030: dr["id_elemento"] = 23223; break;// Repetido 34022
                    case 28031: dr["id_elemento"] = 22714; break;// Repetido 34044
                    case 28611: dr["id_elemento"] = 24144; break;// Repetido 34080
                    case 28870: dr["id_elemento"] = 25407; break;// Repetido 34063 REPETIDO 34144
                    case 29186: dr["id_elemento"] = 23626; break;// Repetido 34046
                    case 29292: dr["id_elemento"] = 24144; break;// Repetido 34081
                    // 29314 is also on the deletion list. Trace: id_tipo "9" with 29314 becomes
                    // 23545 here, as 31612 does too; id_tipo "0" with 29314 is deleted by the next
                    // pass.
                    case 29314: dr["id_elemento"] = 23545; break;// Repetido 34015
                    case 29462: dr["id_elemento"] = 23130; break;// Repetido 34011
                    case 29643: dr["id_elemento"] = 24423; break;// Repetido 34076
                    case 29676: dr["id_elemento"] = 24422; break;// Repetido 34077
                    case 29861: dr["id_elemento"] = 23641; break;// Repetido 34046
                    case 30102: dr["id_elemento"] = 25766; break;// Repetido 34112
                    case 30286: dr["id_elemento"] = 25465; break;// Repetido 34062  REPETIDO 34146
                    case 30449: dr["id_elemento"] = 21834; break;// Repetido 34003
                    case 30528: dr["id_elemento"] = 27612; break;// Repetido
                    case 30540: dr["id_elemento"] = 24144; break;// Repetido 34083
                    case 30565: dr["id_elemento"] = 25538; break;// Repetido
                    case 30566: dr["id_elemento"] = 25539; break;// Repetido
                    case 30567: dr["id_elemento"] = 21857; break;// Repetido
                    // Keys 30615 and 37602 both give 22428.
                    case 30615: dr["id_elemento"] = 22428; break;// Repetido 34036
                    case 30881: dr["id_elemento"] = 31106; break;// Repetido
                    case 30898: dr["id_elemento"] = 27015; break;// Repetido
                    case 31120: dr["id_elemento"] = 24484; break;// Repetido 34109
                    case 31219: dr["id_elemento"] = 22477; break;// Repetido 34037
                    case 31502: dr["id_elemento"] = 30450; break;// Repetido
                    case 31565: dr["id_elemento"] = 25753; break;// Repetido
                    case 31596: dr["id_elemento"] = 27781; break;// Repetido 34110
                    // This is the second key for 23545. The first, 29314, also sits on the
                    // deletion list.
                    case 31612: dr["id_elemento"] = 23545; break;// Repetido 34014
                    case 31637: dr["id_elemento"] = 22010; break;// Repetido 34020
                    // Keys 31771 and 31772 become 36368 and 36369.
                    case 31771: dr["id_elemento"] = 36368; break;// Repetido
                    case 31772: dr["id_elemento"] = 36369; break;// Repetido 34139
                    // Keys 31871 and 31872 give 22044 and 22045, and so do 32705 and 32706 further
                    // down, so four old ids fold into two.
                    case 31871: dr["id_elemento"] = 22044; break;// Repetido 34101
                    case 31872: dr["id_elemento"] = 22045; break;// Repetido 34102
                    // Keys 32011 and 32012 become 26428 and 26429.
                    case 32011: dr["id_elemento"] = 26428; break;// Repetido 34031
                    case 32012: dr["id_elemento"] = 26429; break;// Repetido 34132
                    case 32074: dr["id_elemento"] = 25758; break;// Repetido
                    // The three adjacent keys 32257 to 32259 map onto the adjacent range 31072 to
                    // 31074, one for one.
                    case 32257: dr["id_elemento"] = 31072; break;// Repetido 34121
                    case 32258: dr["id_elemento"] = 31073; break;// Repetido 34122
                    case 32259: dr["id_elemento"] = 31074; break;// Repetido 34123
                    // Keys 32392 and 32393 become 21746 and 21747.
                    case 32392: dr["id_elemento"] = 21746; break;// Repetido 34072
                    case 32393: dr["id_elemento"] = 21747; break;// Repetido 34073
                    // Key 26119, earlier, and 32562 here both give 22011.
                    case 32562: dr["id_elemento"] = 22011; break;// Repetido 34074
                    case 32610: dr["id_elemento"] = 25465; break;// Repetido 34145
                    case 32634: dr["id_elemento"] = 23589; break;// Repetido
                    case 32679: dr["id_elemento"] = 21947; break;// Repetido
                    case 32705: dr["id_elemento"] = 22044; break;// Repetido
                    case 32706: dr["id_elemento"] = 22045; break;// Repetido
                    case 32772: dr["id_elemento"] = 25465; break;// Repetido 34147
                    case 32862: dr["id_elemento"] = 23130; break;// Repetido
                    case 32917: dr["id_elemento"] = 25296; break;// Repetido
                    // Keys 32956, 33566, 33583 and 41830 all give 1530.
                    case 32956: dr["id_elemento"] = 1530; break;// cosechado hierba (2.4)
                    case 33157: dr["id_elemento"] = 888; break;// N2O
                    case 33177: dr["id_elemento"] = 4719; break;// CH4
                    // This is the first of five keys sent to 14652: 33252, 33275, 33524, 33526 and
                    // 33724.
                    case 33252: dr["id_elemento"] = 14652; break; // Repetido
                    case 33275: dr["id_elemento"] = 14652; break; // Repetido CaNN PB=24,2,   PC=27,2   7/3/19 Act
                    case 33524: dr["id_elemento"] = 14652; break; // Repetido
                    case 33526: dr["id_elemento"] = 14652; break; // Repetido
                    case 33558: dr["id_elemento"] = 888; break;//N2O
                    case 33566: dr["id_elemento"] = 1530; break;//cosechado  C hierba heno altos requerimientos
                    case 33583: dr["id_elemento"] = 1530; break;//cosechado C hierba heno bajos esper
                    case 33589: dr["id_elemento"] = 4630; break;//Resinas (-7)
                    case 33590: dr["id_elemento"] = 888; break;//GEI  N2O
                    case 33629: dr["id_elemento"] = 12634; break;// Cascarilla, W-X-Y-Z 3,9        CR 0,  Varilla de silicio
                    case 33696: dr["id_elemento"] = 888; break;//GEI N2O
                    case 33724: dr["id_elemento"] = 14652; break; // Repetido
                    case 33743: dr["id_elemento"] = 888; break;//GEI N2O
                    // Keys 33804 and 41302 both give 33735.
                    case 33804: dr["id_elemento"] = 33735; break;// Repetido
                    case 33831: dr["id_elemento"] = 23130; break; // C Hierba heno altos requerimientos  , Repetido
                    // Keys 34770 and 34771 give 5579 and 5580, and the keys 34799 and 34800 just
                    // below give 33914 and 33915.
                    case 34770: dr["id_elemento"] = 5579; break;// GEI CH4
                    case 34771: dr["id_elemento"] = 5580; break;// GEI CH4
                    case 34799: dr["id_elemento"] = 33914; break;//N2O
                    case 34800: dr["id_elemento"] = 33915; break;//N2O
                    // Keys 35115, 35767, 36322 and 42602 all give 17272.
                    case 35115: dr["id_elemento"] = 17272; break;
                    case 35185: dr["id_elemento"] = 12634; break; // Repetido
                    // Keys 35255, 38298, 38530, 38968 and 39060 all give 34734.
                    case 35255: dr["id_elemento"] = 34734; break; // repetido
                    case 35271: dr["id_elemento"] = 14877; break; // Planta flor anual: Artemisiaashlaya. Repetido 13870
                    // This is the first of nine keys for 33996: 35324, 35951, 38140, 38249, 38524,
                    // 38563, 38743, 38814 and 38901.
                    case 35324: dr["id_elemento"] = 33996; break; // Repetido
                    case 35434: dr["id_elemento"] = 12634; break; // Bagazo (Ca 0,49%):  ¿Repetido? 13874  (casucar de caña y madera)
                    case 35466: dr["id_elemento"] = 12634; break;// Cascarilla, W-X-Y-Z 3,9 (cascarilla de arroz) 
                    case 35767: dr["id_elemento"] = 17272; break;// Aceites empleados en la alimentación. Aceite de soja 2014.12.01...12.31 graficas
                    case 35951: dr["id_elemento"] = 33996; break; // Repetido
                    // Keys 36101 and 42435 both give 35518.
                    case 36101: dr["id_elemento"] = 35518; break; // Palmiste grano de palma 
                    case 36212: dr["id_elemento"] = 14460; break;// Trigo o harina fortificada Repetido
                    case 36258: dr["id_elemento"] = 12634; break;//.. Cascarilla de Cacao generico repetido
                    case 36322: dr["id_elemento"] = 17272; break;// Aceites empleados en la alimentación. Aceite de soja 2014.12.01...12.31 graficas
                    // Keys 36376, 36512, 37822 and 43173 all give 28676.
                    case 36376: dr["id_elemento"] = 28676; break;
                    case 36512: dr["id_elemento"] = 28676; break;
                    case 36620: dr["id_elemento"] = 23130; break; // Repetido
                    // This starts nine keys for 33972: 36775, 38313, 38330, 38393, 38539, 38552,
                    // 38641, 38780 and 38965.
                    case 36775: dr["id_elemento"] = 33972; break;//2-0,15 Acido Citrico
                    case 36816: dr["id_elemento"] = 23130; break;// Cáscara V-X-Y-Z , repetido
                    // Keys 37010 and 37011 become 27796 and 27797.
                    case 37010: dr["id_elemento"] = 27796; break;//CH4
                    case 37011: dr["id_elemento"] = 27797; break;//CH4
                    // Keys 37104 and 43333 both give 36945.
                    case 37104: dr["id_elemento"] = 36945; break;// Repetido
                    // Keys 37203 and 37204 become 37044 and 37045.
                    case 37203: dr["id_elemento"] = 37044; break; // Repetido
                    case 37204: dr["id_elemento"] = 37045; break; // Repetido
                    case 37341: dr["id_elemento"] = 23130; break;// Repetido
                    case 37602: dr["id_elemento"] = 22428; break; // Repetido
                    case 37822: dr["id_elemento"] = 28676; break;// Repetido 6080 36376
                    case 37843: dr["id_elemento"] = 23130; break; // Repetido (AB=64,9,  W-X-Y-Z=2,8,   PB=18,5)
                    // Keys 38081 and 38082 become 25454 and 25455.
                    case 38081: dr["id_elemento"] = 25454; break; // Repetido Hierba dantoux 2º corte?
                    case 38082: dr["id_elemento"] = 25455; break; // Repetido
                    case 38140: dr["id_elemento"] = 33996; break; // Repetido
                    case 38249: dr["id_elemento"] = 33996; break; // Repetido
                    case 38298: dr["id_elemento"] = 34734; break; // Repetido
                    case 38313: dr["id_elemento"] = 33972; break;//2-0,15 Acido Citrico
                    case 38330: dr["id_elemento"] = 33972; break;
                    // This starts eleven keys for 38321: 38372, 38442, 38464, 38515, 38584, 38596,
                    // 38654, 38730, 38775, 38856 and 38909.
                    case 38372: dr["id_elemento"] = 38321; break; // Repetido
                    case 38393: dr["id_elemento"] = 33972; break;// P 6803 (29,8 solido) 6571
                    case 38442: dr["id_elemento"] = 38321; break; // Repetido Harinas de salvado de arroz. Pienso de fin de ceba
                    // Keys 38454 and 38455 become 6751 and 6752.
                    case 38454: dr["id_elemento"] = 6751; break;
                    case 38455: dr["id_elemento"] = 6752; break;
                    case 38464: dr["id_elemento"] = 38321; break; // Repetido corte 971
                    case 38499: dr["id_elemento"] = 37337; break; // Repetido
                    case 38515: dr["id_elemento"] = 38321; break;// repetido
                    case 38524: dr["id_elemento"] = 33996; break; // Repetido
                    case 38530: dr["id_elemento"] = 34734; break; // repetido
                    case 38534: dr["id_elemento"] = 38284; break; // Repetido
                    case 38539: dr["id_elemento"] = 33972; break; // Repetido
                    case 38552: dr["id_elemento"] = 33972; break; // Repetido
                    case 38563: dr["id_elemento"] = 33996; break; // Repetido
                    case 38584: dr["id_elemento"] = 38321; break; // Repetido
                    case 38596: dr["id_elemento"] = 38321; break;  // Repetido 1949 Afrechillo criollo de trigo 
                    case 38641: dr["id_elemento"] = 33972; break;//2-0,15 Acido Citrico
                    case 38654: dr["id_elemento"] = 38321; break; // Repetido
                    case 38730: dr["id_elemento"] = 38321; break; // Repetido
                    case 38743: dr["id_elemento"] = 33996; break; // Repetido
                    case 38775: dr["id_elemento"] = 38321; break; // repetido
                    case 38780: dr["id_elemento"] = 33972; break; // Repetido
                    case 38814: dr["id_elemento"] = 33996; break; // Repetido
                    case 38845: dr["id_elemento"] = 38674; break; // Repetido
                    case 38856: dr["id_elemento"] = 38321; break; // Repetido
                    case 38901: dr["id_elemento"] = 33996; break; // Repetido
                    case 38909: dr["id_elemento"] = 38321; break; // Repetido
                    case 38965: dr["id_elemento"] = 33972; break; // Repetido
                    case 38968: dr["id_elemento"] = 34734; break; // repetido
                    case 39060: dr["id_elemento"] = 34734; break; // Repetido
                    // This is the first of nine keys for 39087: 39092, 39183, 39273, 39409, 39627,
                    // 39688, 39698, 39804 and 39991.
                    case 39092: dr["id_elemento"] = 39087; break; // Repetido
                    case 39183: dr["id_elemento"] = 39087; break; // Repetido
                    // This begins nine keys for 39150: 39204, 39281, 39471, 39576, 39606, 39848,
                    // 39887, 39955 and 39995.
                    case 39204: dr["id_elemento"] = 39150; break; // Repetido
                    // Keys 39260, 39312, 39329, 39689 and 39718 all give 39165.
                    case 39260: dr["id_elemento"] = 39165; break; // Repetido
                    case 39273: dr["id_elemento"] = 39087; break; //Pellet Diestillers (Seco, Burden)
                    case 39281: dr["id_elemento"] = 39150; break; //Pellet Diestillers (Seco, Senat)
                    case 39312: dr["id_elemento"] = 39165; break; //Pdso de salvado de arroz
                    case 39329: dr["id_elemento"] = 39165; break; // Repetido
                    // This begins eleven keys for 39219: 39336, 39362, 39434, 39468, 39717, 39743,
                    // 39786, 39862, 39883, 39926 and 39936.
                    case 39336: dr["id_elemento"] = 39219; break; // Repetido
                    case 39362: dr["id_elemento"] = 39219; break; // Repetido
                    case 39409: dr["id_elemento"] = 39087; break; // Repetido
                    // Key 39413 goes to 14934, while its neighbouring keys 39409 and 39434 go to
                    // 39087 and 39219. Nearby keys do not imply a shared target.
                    case 39413: dr["id_elemento"] = 14934; break;
                    case 39434: dr["id_elemento"] = 39219; break; // Repetido
                    case 39443: dr["id_elemento"] = 20628; break; // Repetido
                    case 39468: dr["id_elemento"] = 39219; break; // Repetido
                    case 39471: dr["id_elemento"] = 39150; break; // Repetido
                    case 39576: dr["id_elemento"] = 39150; break; // Repetido
                    case 39606: dr["id_elemento"] = 39150; break; // Repetido
                    case 39627: dr["id_elemento"] = 39087; break; // Repetido
                    case 39688: dr["id_elemento"] = 39087; break; // Repetido
                    // Keys 39689 and 39698 are close together but go to 39165 and 39087, so each
                    // key has to be checked on its own.
                    case 39689: dr["id_elemento"] = 39165; break; // 974 repetido del Pellet Diestillers seco burden   <>  Pell D A (Seco). Burden; 
                    case 39698: dr["id_elemento"] = 39087; break; // Repetido 974
                    case 39717: dr["id_elemento"] = 39219; break; // Repetido 974 Pellet Diestillers (Seco)
                    case 39718: dr["id_elemento"] = 39165; break; // Repetido
                    case 39743: dr["id_elemento"] = 39219; break; // Repetido
                    case 39748: dr["id_elemento"] = 39512; break; // Repetido
                    case 39767: dr["id_elemento"] = 39459; break;
                    case 39786: dr["id_elemento"] = 39219; break;
                    case 39804: dr["id_elemento"] = 39087; break;
                    case 39848: dr["id_elemento"] = 39150; break;
                    case 39862: dr["id_elemento"] = 39219; break;
                    case 39883: dr["id_elemento"] = 39219; break;
                    case 39887: dr["id_elemento"] = 39150; break;
                    case 39926: dr["id_elemento"] = 39219; break;
                    case 39936: dr["id_elemento"] = 39219; break;
                    case 39955: dr["id_elemento"] = 39150; break; // PD A (Seco). Senat  Pellet Diestillers seco senat      Pd_seco_burden
                    // 39991 is on the deletion list as well. Id_tipo "9" rows holding it become
                    // 39087 here, and id_tipo "0" rows holding it are deleted by the next pass.
                    case 39991: dr["id_elemento"] = 39087; break;
                    case 39995: dr["id_elemento"] = 39150; break;
                    case 40003: dr["id_elemento"] = 39178; break;
                    // This starts nine keys for 40062: 40116, 40154, 40164, 40202, 40298, 40765,
                    // 40921, 40965 and 40968.
                    case 40116: dr["id_elemento"] = 40062; break;
                    case 40154: dr["id_elemento"] = 40062; break;
                    case 40164: dr["id_elemento"] = 40062; break; // Repetido
                    // This starts eleven keys for 40093: 40171, 40266, 40302, 40306, 40340, 40397,
                    // 40567, 40604, 40687, 40907 and 40963.
                    case 40171: dr["id_elemento"] = 40093; break;//pd corn syrup dried corn co products
                    case 40202: dr["id_elemento"] = 40062; break; // Repetido
                    case 40266: dr["id_elemento"] = 40093; break; // Repetido
                    // This starts nine keys for 40036: 40272, 40305, 40498, 40508, 40525, 40715,
                    // 40778, 40820 and 40908.
                    case 40272: dr["id_elemento"] = 40036; break;
                    case 40298: dr["id_elemento"] = 40062; break; // Repetido
                    case 40302: dr["id_elemento"] = 40093; break; // Repetido
                    case 40305: dr["id_elemento"] = 40036; break;
                    case 40306: dr["id_elemento"] = 40093; break;
                    case 40335: dr["id_elemento"] = 31807; break;
                    case 40340: dr["id_elemento"] = 40093; break;
                    // Keys 40373, 40452, 40502, 40569 and 40834 all give 40151.
                    case 40373: dr["id_elemento"] = 40151; break; //pellet wet distillers hominy feed
                    case 40397: dr["id_elemento"] = 40093; break; // Repetido
                    case 40452: dr["id_elemento"] = 40151; break; // Repetido
                    case 40498: dr["id_elemento"] = 40036; break;
                    case 40502: dr["id_elemento"] = 40151; break;
                    case 40508: dr["id_elemento"] = 40036; break;
                    case 40525: dr["id_elemento"] = 40036; break;
                    case 40567: dr["id_elemento"] = 40093; break;//Pellet distillers dried corn co-products missouri   Pdrgs-1
                    case 40569: dr["id_elemento"] = 40151; break;
                    case 40604: dr["id_elemento"] = 40093; break; // Repetido
                    case 40687: dr["id_elemento"] = 40093; break; // Repetido
                    case 40715: dr["id_elemento"] = 40036; break; // Repetido
                    case 40765: dr["id_elemento"] = 40062; break; // Repetido "pell dried brewers grains dek4 "  "Pd_bg_DEK"   > 40062  DEKALB   - 800 Kg/m3
                    case 40778: dr["id_elemento"] = 40036; break; // Repetido  "Pell Maize germ feed meal"   "Pg_pulver"   Pg_pulver=> 40036
                    case 40820: dr["id_elemento"] = 40036; break; // Repetido
                    case 40834: dr["id_elemento"] = 40151; break; // Repetido
                    // Key 40836 gives 40374, and no other key in this switch uses that target.
                    case 40836: dr["id_elemento"] = 40374; break;//PDs wet distillers sorghum grain co - product cookeville  DPs tennessee
                    case 40907: dr["id_elemento"] = 40093; break; // Repetido
                    case 40908: dr["id_elemento"] = 40036; break;// Pell Maize germ feed meal   Pg_zuid   
                    case 40921: dr["id_elemento"] = 40062; break; // Repetido
                    case 40963: dr["id_elemento"] = 40093; break; // Repetido
                    case 40965: dr["id_elemento"] = 40062; break; // Repetido
                    case 40968: dr["id_elemento"] = 40062; break; // Repetido  Pellet dried grains 860 kg/m3 "PDB_P+"  40062
                    case 40978: dr["id_elemento"] = 40561; break;
                    // 41170 is also on the deletion list. Id_tipo "9" rows get 1044 here, and
                    // id_tipo "0" rows are deleted by the next pass.
                    case 41170: dr["id_elemento"] = 1044; break;
                    case 41291: dr["id_elemento"] = 8385; break;
                    case 41302: dr["id_elemento"] = 33735; break;
                    case 41331: dr["id_elemento"] = 11251; break; //Mezcla Pellet de grano diestillers con aceite
                    // Keys 41394 and 41395 are next to each other but have unrelated targets,
                    // 41306 and 41225.
                    case 41394: dr["id_elemento"] = 41306; break;
                    case 41395: dr["id_elemento"] = 41225; break;
                    case 41419: dr["id_elemento"] = 41359; break;
                    case 41513: dr["id_elemento"] = 41365; break;
                    case 41620: dr["id_elemento"] = 41240; break;
                    // Keys 41689 and 41753 both give 41636.
                    case 41689: dr["id_elemento"] = 41636; break; // Repetido
                    case 41753: dr["id_elemento"] = 41636; break; // Repetido
                    case 41765: dr["id_elemento"] = 5821; break;//Mezcla Pellet de grano diestillers con aceite sin softener condesada de whisky
                    case 41830: dr["id_elemento"] = 1530; break;//cosechado Hierba heno
                    case 41866: dr["id_elemento"] = 1250; break;//Hierba, forrajes/ensilados...
                    case 41959: dr["id_elemento"] = 34075; break; // Trigo Tenerife
                    case 42222: dr["id_elemento"] = 13945; break;//Cereal ensilado al 35 % de MS
                    // Key 42347 gives 14366, an id on the deletion list. Rows changed here keep
                    // id_tipo "9", so they survive that pass.
                    case 42347: dr["id_elemento"] = 14366; break;//Maíz forrajero
                    case 42383: dr["id_elemento"] = 16274; break;//Rudbeckia
                    case 42435: dr["id_elemento"] = 35518; break;// Palmiste, grano de palma   W-X-Y-Z=5.8; Ca=0.26; P  0.21  60-65 MS   Por chequear en BASE
                    // Keys 42443 and 42539 both give 42288.
                    case 42443: dr["id_elemento"] = 42288; break;//Flor de cardo
                    case 42451: dr["id_elemento"] = 42358; break;//Almidón de maíz Pulvínar 
                    case 42539: dr["id_elemento"] = 42288; break;//Flor de cardo
                    case 42602: dr["id_elemento"] = 17272; break;//Jabones
                    case 42629: dr["id_elemento"] = 42278; break;//Flor de árnica cultivada. Inase
                    case 42742: dr["id_elemento"] = 42226; break;//Melote. Old Bell 1215
                    case 42856: dr["id_elemento"] = 42480; break;//Hierba del prado de corte
                    case 42897: dr["id_elemento"] = 15130; break;//Remolacha 1
                    // Key 42905 gives 14348, which the deletion pass removes only from id_tipo "0"
                    // rows. So after the conversion 14348 can still appear in rows whose id_tipo
                    // is not "0".
                    case 42905: dr["id_elemento"] = 14348; break;//Ensilado de Maíz 
                    // Keys 11237 and 42908 both give 5301.
                    case 42908: dr["id_elemento"] = 5301; break;//Resto de naranja
                    case 42952: dr["id_elemento"] = 42262; break;//Sorgo forrajero
                    case 42986: dr["id_elemento"] = 35168; break;
                    case 43173: dr["id_elemento"] = 28676; break;//Ensilado de ray-grass
                    case 43333: dr["id_elemento"] = 36945; break;//Ensilado de trigo 50 % de MS
                    case 43379: dr["id_elemento"] = 31627; break;//“Lucerna, ensilaje”
                    // Keys 43383 and 43402 both give 43281.
                    case 43383: dr["id_elemento"] = 43281; break;
                    case 43402: dr["id_elemento"] = 43281; break;//Cebada (ensilado M=55%)
                    case 43414: dr["id_elemento"] = 29878; break;//ENSILAJE DE Pasto
                    case 43482: dr["id_elemento"] = 43389; break;//Sorgo forrajero (Ensilado)
                    case 43593: dr["id_elemento"] = 43521; break;//Hierba de prado ensilada
                    case 43686: dr["id_elemento"] = 43315; break;
                    case 43987: dr["id_elemento"] = 30617; break;//Ensilado_Alfalfa
                    case 44053: dr["id_elemento"] = 31213; break;//ENSILAJE_MAIZ
                    case 44081: dr["id_elemento"] = 44073; break;//Trigo ensilado
                    case 44089: dr["id_elemento"] = 38105; break;//restos de cuero
                    case 44107: dr["id_elemento"] = 31449; break;//... Ensilado Civada
                    case 44124: dr["id_elemento"] = 43390; break;//Sorgo forrajero ... 43390
                    // Keys 18333 and 45570 both give 16242.
                    case 45570: dr["id_elemento"] = 16242; break;//Bambú gigante: Alcohol Pajarete        16242
                    // This is the last key. Ids above 47397, and every other id not listed, leave
                    // the switch unchanged. 47397 shares its target 24422 with 29676.
                    case 47397: dr["id_elemento"] = 24422; break;//Cama de mariposa: M (%): 36.44, PT (%)  9.3    Sustituida por proteina infantil segun analisis 22/7/21
                }
            }
        }

        /// <summary>
        /// Marks for deletion the rows of the given _UPR table whose id_tipo text is "0" and whose
        /// id_elemento is on the fixed list. Rows in Added state leave the table at once. Every
        /// other matched row stays with RowState Deleted until AcceptChanges or an update commits
        /// it, so Rows.Count does not drop for those. Nothing is returned; the caller sees the
        /// outcome only in the table's row states.
        /// </summary>
        private static void CambiarTablasUPR(ref DataSet dsnuevo, string tabla)
        {
            // As in CambiarIds, a table missing from the DataSet is skipped silently.
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;
            // The loop walks from the last row to the first. Delete on an Added row takes it out
            // of Rows at once and shifts later rows down one index, so going backwards means the
            // shift only touches rows already visited. Trace with three Added rows where index 1
            // matches: i=2 is kept, i=1 is removed and the old row 2 moves to index 1, then i=0 is
            // kept, and no row is skipped.
            for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
            {
                // The table is looked up by name on each step. Index i stays valid because a
                // deletion only moves rows at or above the deleted one, and those have already
                // been visited.
                DataRow dr = dsnuevo.Tables[tabla].Rows[i];
                // Only id_tipo "0" rows are candidates. Id_tipo "9" rows, including those
                // CambiarIds has just changed, always pass through, and DBNull reads as "" and is
                // skipped.
                if (dr["id_tipo"].ToString() != "0") continue;
                object id = dr["id_elemento"];
                // As in CambiarIds, an id_elemento that is not boxed as Int32, or is DBNull,
                // leaves the row in place.
                if (!(id is int)) continue;
                int idint = (int)id;
                // Every case does the same thing, so this switch works as a set of ids. Nothing
                // more is read from a row after Delete, which matters because reading a Deleted
                // row's current values throws. To add an id, add one more case line in ascending
                // order; C# does not allow a duplicate label.
                switch (idint)
                {
                    // Trace: a SERVICIO_UPR row with id_tipo "0" and id_elemento 860 is marked
                    // Deleted. The id 864, between 863 and 865, is not listed, so such a row is
                    // kept.
                    case 860: dr.Delete(); break;
                    case 861: dr.Delete(); break;
                    case 862: dr.Delete(); break;
                    case 863: dr.Delete(); break;
                    case 865: dr.Delete(); break;
                    case 868: dr.Delete(); break;
                    case 870: dr.Delete(); break;
                    case 872: dr.Delete(); break;
                    case 873: dr.Delete(); break;
                    case 875: dr.Delete(); break;
                    case 877: dr.Delete(); break;
                    case 879: dr.Delete(); break;
                    case 880: dr.Delete(); break;
                    // 888 is also the target of ten CambiarIds keys. Those changed rows read
                    // id_tipo "9" and are not touched here.
                    case 888: dr.Delete(); break;
                    case 895: dr.Delete(); break;
                    case 896: dr.Delete(); break;
                    case 897: dr.Delete(); break;
                    case 899: dr.Delete(); break;
                    case 900: dr.Delete(); break;
                    case 901: dr.Delete(); break;
                    case 904: dr.Delete(); break;
                    case 944: dr.Delete(); break;
                    case 945: dr.Delete(); break;
                    case 947: dr.Delete(); break;
                    case 949: dr.Delete(); break;
                    case 952: dr.Delete(); break;
                    case 968: dr.Delete(); break;
                    case 969: dr.Delete(); break;
                    case 971: dr.Delete(); break;
                    case 973: dr.Delete(); break;
                    case 975: dr.Delete(); break;
                    case 976: dr.Delete(); break;
                    case 978: dr.Delete(); break;
                    case 1009: dr.Delete(); break;
                    case 1040: dr.Delete(); break;
                    case 1041: dr.Delete(); break;
                    case 1043: dr.Delete(); break;
                    // 1045 is also a target in CambiarIds, but only id_tipo "0" rows holding it
                    // are deleted here.
                    case 1045: dr.Delete(); break;
                    case 1048: dr.Delete(); break;
                    case 1064: dr.Delete(); break;
                    case 1065: dr.Delete(); break;
                    case 1067: dr.Delete(); break;
                    case 1069: dr.Delete(); break;
                    case 1072: dr.Delete(); break;
                    case 1088: dr.Delete(); break;
                    case 1089: dr.Delete(); break;
                    case 1091: dr.Delete(); break;
                    case 1093: dr.Delete(); break;
                    case 1096: dr.Delete(); break;
                    case 1236: dr.Delete(); break;
                    case 1237: dr.Delete(); break;
                    case 1238: dr.Delete(); break;
                    case 1240: dr.Delete(); break;
                    case 1242: dr.Delete(); break;
                    case 1245: dr.Delete(); break;
                    case 1289: dr.Delete(); break;
                    case 1290: dr.Delete(); break;
                    case 1291: dr.Delete(); break;
                    case 1292: dr.Delete(); break;
                    case 1293: dr.Delete(); break;
                    case 1294: dr.Delete(); break;
                    case 1295: dr.Delete(); break;
                    case 1296: dr.Delete(); break;
                    case 1299: dr.Delete(); break;
                    case 1301: dr.Delete(); break;
                    case 1303: dr.Delete(); break;
                    case 1304: dr.Delete(); break;
                    case 1306: dr.Delete(); break;
                    case 1307: dr.Delete(); break;
                    case 1308: dr.Delete(); break;
                    case 1311: dr.Delete(); break;
                    case 1313: dr.Delete(); break;
                    case 1315: dr.Delete(); break;
                    case 1316: dr.Delete(); break;
                    case 1318: dr.Delete(); break;
                    case 1319: dr.Delete(); break;
                    // The ids 1428 to 1439 form a full run of twelve. The ids 1440 to 1451 are not
                    // listed, and then the next run, 1452 to 1463, follows.
                    case 1428: dr.Delete(); break;
                    case 1429: dr.Delete(); break;
                    case 1430: dr.Delete(); break;
                    case 1431: dr.Delete(); break;
                    case 1432: dr.Delete(); break;
                    case 1433: dr.Delete(); break;
                    case 1434: dr.Delete(); break;
                    case 1435: dr.Delete(); break;
                    case 1436: dr.Delete(); break;
                    case 1437: dr.Delete(); break;
                    case 1438: dr.Delete(); break;
                    case 1439: dr.Delete(); break;
                    case 1452: dr.Delete(); break;
                    case 1453: dr.Delete(); break;
                    case 1454: dr.Delete(); break;
                    case 1455: dr.Delete(); break;
                    case 1456: dr.Delete(); break;
                    case 1457: dr.Delete(); break;
                    case 1458: dr.Delete(); break;
                    case 1459: dr.Delete(); break;
                    case 1460: dr.Delete(); break;
                    case 1461: dr.Delete(); break;
                    case 1462: dr.Delete(); break;
                    case 1463: dr.Delete(); break;
                    case 1500: dr.Delete(); break;
                    case 1503: dr.Delete(); break;
                    case 1505: dr.Delete(); break;
                    case 1507: dr.Delete(); break;
                    case 1508: dr.Delete(); break;
                    case 1511: dr.Delete(); break;
                    case 1512: dr.Delete(); break;
                    case 1517: dr.Delete(); break;
                    case 1520: dr.Delete(); break;
                    case 1561: dr.Delete(); break;
                    case 1562: dr.Delete(); break;
                    case 1564: dr.Delete(); break;
                    case 1566: dr.Delete(); break;
                    case 1569: dr.Delete(); break;
                    // 1603 and 1604 are listed and 1605 is not; then 1606 to 1619 run without a
                    // gap.
                    case 1603: dr.Delete(); break;
                    case 1604: dr.Delete(); break;
                    case 1606: dr.Delete(); break;
                    case 1607: dr.Delete(); break;
                    case 1608: dr.Delete(); break;
                    case 1609: dr.Delete(); break;
                    case 1610: dr.Delete(); break;
                    case 1611: dr.Delete(); break;
                    case 1612: dr.Delete(); break;
                    case 1613: dr.Delete(); break;
                    case 1614: dr.Delete(); break;
                    case 1615: dr.Delete(); break;
                    case 1616: dr.Delete(); break;
                    case 1617: dr.Delete(); break;
                    case 1618: dr.Delete(); break;
                    case 1619: dr.Delete(); break;
                    case 1644: dr.Delete(); break;
                    case 1843: dr.Delete(); break;
                    case 1846: dr.Delete(); break;
                    case 1847: dr.Delete(); break;
                    case 1849: dr.Delete(); break;
                    case 1850: dr.Delete(); break;
                    case 1852: dr.Delete(); break;
                    case 1853: dr.Delete(); break;
                    case 2099: dr.Delete(); break;
                    case 2106: dr.Delete(); break;
                    case 2107: dr.Delete(); break;
                    case 2109: dr.Delete(); break;
                    case 2110: dr.Delete(); break;
                    case 2159: dr.Delete(); break;
                    case 2164: dr.Delete(); break;
                    case 2167: dr.Delete(); break;
                    case 2279: dr.Delete(); break;
                    case 2282: dr.Delete(); break;
                    case 2284: dr.Delete(); break;
                    case 2286: dr.Delete(); break;
                    case 2287: dr.Delete(); break;
                    case 2289: dr.Delete(); break;
                    case 2290: dr.Delete(); break;
                    case 2339: dr.Delete(); break;
                    case 2340: dr.Delete(); break;
                    case 2345: dr.Delete(); break;
                    case 2348: dr.Delete(); break;
                    // The ids 3366 to 3369 are consecutive, and each still needs its own label.
                    case 3366: dr.Delete(); break;
                    case 3367: dr.Delete(); break;
                    case 3368: dr.Delete(); break;
                    case 3369: dr.Delete(); break;
                    // There are two runs of twelve: 3586 to 3597 and 3610 to 3621. The ids 3598 to
                    // 3609 between them are kept.
                    case 3586: dr.Delete(); break;
                    case 3587: dr.Delete(); break;
                    case 3588: dr.Delete(); break;
                    case 3589: dr.Delete(); break;
                    case 3590: dr.Delete(); break;
                    case 3591: dr.Delete(); break;
                    case 3592: dr.Delete(); break;
                    case 3593: dr.Delete(); break;
                    case 3594: dr.Delete(); break;
                    case 3595: dr.Delete(); break;
                    case 3596: dr.Delete(); break;
                    case 3597: dr.Delete(); break;
                    case 3610: dr.Delete(); break;
                    case 3611: dr.Delete(); break;
                    case 3612: dr.Delete(); break;
                    case 3613: dr.Delete(); break;
                    case 3614: dr.Delete(); break;
                    case 3615: dr.Delete(); break;
                    case 3616: dr.Delete(); break;
                    case 3617: dr.Delete(); break;
                    case 3618: dr.Delete(); break;
                    case 3619: dr.Delete(); break;
                    case 3620: dr.Delete(); break;
                    case 3621: dr.Delete(); break;
                    case 3719: dr.Delete(); break;
                    case 3721: dr.Delete(); break;
                    // The ids 3978 to 3986 and 3994 to 4000 are listed, while 3987 to 3993 are
                    // not.
                    case 3978: dr.Delete(); break;
                    case 3979: dr.Delete(); break;
                    case 3980: dr.Delete(); break;
                    case 3981: dr.Delete(); break;
                    case 3982: dr.Delete(); break;
                    case 3983: dr.Delete(); break;
                    case 3984: dr.Delete(); break;
                    case 3985: dr.Delete(); break;
                    case 3986: dr.Delete(); break;
                    case 3994: dr.Delete(); break;
                    case 3995: dr.Delete(); break;
                    case 3996: dr.Delete(); break;
                    case 3997: dr.Delete(); break;
                    case 3998: dr.Delete(); break;
                    case 3999: dr.Delete(); break;
                    case 4000: dr.Delete(); break;
                    // The ids 4085 to 4093 form a run of nine.
                    case 4085: dr.Delete(); break;
                    case 4086: dr.Delete(); break;
                    case 4087: dr.Delete(); break;
                    case 4088: dr.Delete(); break;
                    case 4089: dr.Delete(); break;
                    case 4090: dr.Delete(); break;
                    case 4091: dr.Delete(); break;
                    case 4092: dr.Delete(); break;
                    case 4093: dr.Delete(); break;
                    case 4268: dr.Delete(); break;
                    case 4270: dr.Delete(); break;
                    case 4272: dr.Delete(); break;
                    case 4273: dr.Delete(); break;
                    case 4275: dr.Delete(); break;
                    case 4276: dr.Delete(); break;
                    case 4316: dr.Delete(); break;
                    case 4317: dr.Delete(); break;
                    case 4318: dr.Delete(); break;
                    // A pattern recurs from here on: many groups list five ids spaced like 5260,
                    // 5261, 5263, 5265 and 5268, with gaps of 1, 2, 2 and 3. The same spacing
                    // shows in 5272–5280, 5284–5292, 5344–5352 and others, and every id still
                    // needs its own line.
                    case 5260: dr.Delete(); break;
                    case 5261: dr.Delete(); break;
                    case 5263: dr.Delete(); break;
                    case 5265: dr.Delete(); break;
                    case 5268: dr.Delete(); break;
                    case 5272: dr.Delete(); break;
                    case 5273: dr.Delete(); break;
                    case 5275: dr.Delete(); break;
                    case 5277: dr.Delete(); break;
                    case 5280: dr.Delete(); break;
                    case 5284: dr.Delete(); break;
                    case 5285: dr.Delete(); break;
                    case 5287: dr.Delete(); break;
                    case 5289: dr.Delete(); break;
                    case 5292: dr.Delete(); break;
                    case 5344: dr.Delete(); break;
                    case 5345: dr.Delete(); break;
                    case 5347: dr.Delete(); break;
                    case 5349: dr.Delete(); break;
                    case 5352: dr.Delete(); break;
                    case 5380: dr.Delete(); break;
                    case 5381: dr.Delete(); break;
                    case 5383: dr.Delete(); break;
                    case 5385: dr.Delete(); break;
                    case 5388: dr.Delete(); break;
                    // 6359, 6360, 6363 and 6366 are listed, while 6361, 6362, 6364 and 6365 are
                    // not.
                    case 6359: dr.Delete(); break;
                    case 6360: dr.Delete(); break;
                    case 6363: dr.Delete(); break;
                    case 6366: dr.Delete(); break;
                    case 6818: dr.Delete(); break;
                    case 6819: dr.Delete(); break;
                    case 6821: dr.Delete(); break;
                    case 6823: dr.Delete(); break;
                    case 6826: dr.Delete(); break;
                    // 7453, 7698 and 7914 stand alone, outside any run.
                    case 7453: dr.Delete(); break;
                    case 7698: dr.Delete(); break;
                    case 7914: dr.Delete(); break;
                    case 8088: dr.Delete(); break;
                    case 8126: dr.Delete(); break;
                    case 8127: dr.Delete(); break;
                    case 8129: dr.Delete(); break;
                    case 8131: dr.Delete(); break;
                    case 8134: dr.Delete(); break;
                    case 8190: dr.Delete(); break;
                    case 8191: dr.Delete(); break;
                    case 8193: dr.Delete(); break;
                    case 8195: dr.Delete(); break;
                    case 8198: dr.Delete(); break;
                    case 8660: dr.Delete(); break;
                    case 8661: dr.Delete(); break;
                    case 8686: dr.Delete(); break;
                    case 8689: dr.Delete(); break;
                    case 8693: dr.Delete(); break;
                    case 8697: dr.Delete(); break;
                    case 8698: dr.Delete(); break;
                    case 8701: dr.Delete(); break;
                    case 8703: dr.Delete(); break;
                    case 8705: dr.Delete(); break;
                    case 8706: dr.Delete(); break;
                    case 8708: dr.Delete(); break;
                    case 8723: dr.Delete(); break;
                    case 8724: dr.Delete(); break;
                    case 8726: dr.Delete(); break;
                    case 8728: dr.Delete(); break;
                    case 8731: dr.Delete(); break;
                    case 8831: dr.Delete(); break;
                    case 8832: dr.Delete(); break;
                    case 8834: dr.Delete(); break;
                    case 8836: dr.Delete(); break;
                    case 8839: dr.Delete(); break;
                    case 8855: dr.Delete(); break;
                    case 8856: dr.Delete(); break;
                    case 8858: dr.Delete(); break;
                    case 8860: dr.Delete(); break;
                    case 8863: dr.Delete(); break;
                    case 8879: dr.Delete(); break;
                    case 8880: dr.Delete(); break;
                    case 8882: dr.Delete(); break;
                    case 8884: dr.Delete(); break;
                    case 8887: dr.Delete(); break;
                    case 8903: dr.Delete(); break;
                    case 8904: dr.Delete(); break;
                    case 8906: dr.Delete(); break;
                    case 8908: dr.Delete(); break;
                    case 8911: dr.Delete(); break;
                    // The ids 9907 to 9913 form a run of seven. The same seven-id run repeats
                    // every 36 ids: 9943–9949, 9979–9985 and 10015–10021.
                    case 9907: dr.Delete(); break;
                    case 9908: dr.Delete(); break;
                    case 9909: dr.Delete(); break;
                    case 9910: dr.Delete(); break;
                    case 9911: dr.Delete(); break;
                    case 9912: dr.Delete(); break;
                    case 9913: dr.Delete(); break;
                    case 9943: dr.Delete(); break;
                    case 9944: dr.Delete(); break;
                    case 9945: dr.Delete(); break;
                    case 9946: dr.Delete(); break;
                    case 9947: dr.Delete(); break;
                    case 9948: dr.Delete(); break;
                    case 9949: dr.Delete(); break;
                    case 9979: dr.Delete(); break;
                    case 9980: dr.Delete(); break;
                    case 9981: dr.Delete(); break;
                    case 9982: dr.Delete(); break;
                    case 9983: dr.Delete(); break;
                    case 9984: dr.Delete(); break;
                    case 9985: dr.Delete(); break;
                    case 10015: dr.Delete(); break;
                    case 10016: dr.Delete(); break;
                    case 10017: dr.Delete(); break;
                    case 10018: dr.Delete(); break;
                    case 10019: dr.Delete(); break;
                    case 10020: dr.Delete(); break;
                    case 10021: dr.Delete(); break;
                    case 11412: dr.Delete(); break;
                    case 11417: dr.Delete(); break;
                    case 11474: dr.Delete(); break;
                    case 11476: dr.Delete(); break;
                    case 11478: dr.Delete(); break;
                    case 12002: dr.Delete(); break;
                    case 12006: dr.Delete(); break;
                    case 12007: dr.Delete(); break;
                    case 12008: dr.Delete(); break;
                    case 12029: dr.Delete(); break;
                    case 13128: dr.Delete(); break;
                    case 13129: dr.Delete(); break;
                    case 13141: dr.Delete(); break;
                    case 13142: dr.Delete(); break;
                    case 13145: dr.Delete(); break;
                    case 13147: dr.Delete(); break;
                    case 13149: dr.Delete(); break;
                    case 13150: dr.Delete(); break;
                    case 13152: dr.Delete(); break;
                    case 13153: dr.Delete(); break;
                    case 13166: dr.Delete(); break;
                    case 13169: dr.Delete(); break;
                    case 13171: dr.Delete(); break;
                    case 13173: dr.Delete(); break;
                    case 13174: dr.Delete(); break;
                    case 13176: dr.Delete(); break;
                    case 13177: dr.Delete(); break;
                    // 13509 is listed, then 13512 to 13517; 13510 and 13511 are kept.
                    case 13509: dr.Delete(); break;
                    case 13512: dr.Delete(); break;
                    case 13513: dr.Delete(); break;
                    case 13514: dr.Delete(); break;
                    case 13515: dr.Delete(); break;
                    case 13516: dr.Delete(); break;
                    case 13517: dr.Delete(); break;
                    // The runs here are 13521–13524, then 13526–13534, then 13540–13551. 13525 and
                    // 13535 to 13539 are kept.
                    case 13521: dr.Delete(); break;
                    case 13522: dr.Delete(); break;
                    case 13523: dr.Delete(); break;
                    case 13524: dr.Delete(); break;
                    case 13526: dr.Delete(); break;
                    case 13527: dr.Delete(); break;
                    case 13528: dr.Delete(); break;
                    case 13529: dr.Delete(); break;
                    case 13530: dr.Delete(); break;
                    case 13531: dr.Delete(); break;
                    case 13532: dr.Delete(); break;
                    case 13533: dr.Delete(); break;
                    case 13534: dr.Delete(); break;
                    case 13540: dr.Delete(); break;
                    case 13541: dr.Delete(); break;
                    case 13542: dr.Delete(); break;
                    case 13543: dr.Delete(); break;
                    case 13544: dr.Delete(); break;
                    case 13545: dr.Delete(); break;
                    case 13546: dr.Delete(); break;
                    case 13547: dr.Delete(); break;
                    case 13548: dr.Delete(); break;
                    case 13549: dr.Delete(); break;
                    case 13550: dr.Delete(); break;
                    case 13551: dr.Delete(); break;
                    case 13588: dr.Delete(); break;
                    case 13591: dr.Delete(); break;
                    case 13593: dr.Delete(); break;
                    case 13595: dr.Delete(); break;
                    case 13596: dr.Delete(); break;
                    // 13598 is also a target in CambiarIds, from 16136 and 17432. Those rows are
                    // id_tipo "9" and survive this pass.
                    case 13598: dr.Delete(); break;
                    case 13599: dr.Delete(); break;
                    case 13613: dr.Delete(); break;
                    case 13616: dr.Delete(); break;
                    case 13618: dr.Delete(); break;
                    case 13620: dr.Delete(); break;
                    case 13621: dr.Delete(); break;
                    case 13623: dr.Delete(); break;
                    case 13624: dr.Delete(); break;
                    case 13639: dr.Delete(); break;
                    case 13683: dr.Delete(); break;
                    case 13687: dr.Delete(); break;
                    case 13736: dr.Delete(); break;
                    case 13737: dr.Delete(); break;
                    case 13738: dr.Delete(); break;
                    case 13786: dr.Delete(); break;
                    case 13787: dr.Delete(); break;
                    case 13790: dr.Delete(); break;
                    case 13791: dr.Delete(); break;
                    case 13792: dr.Delete(); break;
                    case 13817: dr.Delete(); break;
                    case 13818: dr.Delete(); break;
                    case 13819: dr.Delete(); break;
                    case 13828: dr.Delete(); break;
                    case 13829: dr.Delete(); break;
                    case 13843: dr.Delete(); break;
                    case 13848: dr.Delete(); break;
                    case 13851: dr.Delete(); break;
                    case 13855: dr.Delete(); break;
                    case 13860: dr.Delete(); break;
                    case 13863: dr.Delete(); break;
                    case 13927: dr.Delete(); break;
                    case 13932: dr.Delete(); break;
                    case 13939: dr.Delete(); break;
                    case 14195: dr.Delete(); break;
                    case 14198: dr.Delete(); break;
                    case 14200: dr.Delete(); break;
                    case 14202: dr.Delete(); break;
                    case 14203: dr.Delete(); break;
                    case 14205: dr.Delete(); break;
                    case 14206: dr.Delete(); break;
                    // The runs are 14219–14226 and 14228–14230, and 14227 is not listed.
                    case 14219: dr.Delete(); break;
                    case 14220: dr.Delete(); break;
                    case 14221: dr.Delete(); break;
                    case 14222: dr.Delete(); break;
                    case 14223: dr.Delete(); break;
                    case 14224: dr.Delete(); break;
                    case 14225: dr.Delete(); break;
                    case 14226: dr.Delete(); break;
                    case 14228: dr.Delete(); break;
                    case 14229: dr.Delete(); break;
                    case 14230: dr.Delete(); break;
                    case 14243: dr.Delete(); break;
                    case 14248: dr.Delete(); break;
                    case 14251: dr.Delete(); break;
                    // The ids 14255 to 14266 form a run of twelve.
                    case 14255: dr.Delete(); break;
                    case 14256: dr.Delete(); break;
                    case 14257: dr.Delete(); break;
                    case 14258: dr.Delete(); break;
                    case 14259: dr.Delete(); break;
                    case 14260: dr.Delete(); break;
                    case 14261: dr.Delete(); break;
                    case 14262: dr.Delete(); break;
                    case 14263: dr.Delete(); break;
                    case 14264: dr.Delete(); break;
                    case 14265: dr.Delete(); break;
                    case 14266: dr.Delete(); break;
                    // The ids 14339 to 14351 run without a gap, followed by 14354, 14356 and
                    // 14358, and then 14359 onward.
                    case 14339: dr.Delete(); break;
                    case 14340: dr.Delete(); break;
                    case 14341: dr.Delete(); break;
                    case 14342: dr.Delete(); break;
                    case 14343: dr.Delete(); break;
                    case 14344: dr.Delete(); break;
                    case 14345: dr.Delete(); break;
                    case 14346: dr.Delete(); break;
                    case 14347: dr.Delete(); break;
                    // 14348 is the target of CambiarIds key 42905. Only id_tipo "0" rows holding
                    // it are removed.
                    case 14348: dr.Delete(); break;
                    case 14349: dr.Delete(); break;
                    case 14350: dr.Delete(); break;
                    case 14351: dr.Delete(); break;
                    case 14354: dr.Delete(); break;
                    case 14356: dr.Delete(); break;
                    case 14358: dr.Delete(); break;
                    case 14359: dr.Delete(); break;
                    case 14361: dr.Delete(); break;
                    case 14362: dr.Delete(); break;
                    case 14363: dr.Delete(); break;
                    case 14364: dr.Delete(); break;
                    case 14365: dr.Delete(); break;
                    // 14366 is the target of CambiarIds key 42347, and the same split by id_tipo
                    // applies.
                    case 14366: dr.Delete(); break;
                    case 14367: dr.Delete(); break;
                    case 14368: dr.Delete(); break;
                    case 14369: dr.Delete(); break;
                    case 14370: dr.Delete(); break;
                    case 14371: dr.Delete(); break;
                    case 14372: dr.Delete(); break;
                    case 14373: dr.Delete(); break;
                    case 14374: dr.Delete(); break;
                    case 14375: dr.Delete(); break;
                    case 14376: dr.Delete(); break;
                    case 14377: dr.Delete(); break;
                    case 14378: dr.Delete(); break;
                    case 14379: dr.Delete(); break;
                    case 14381: dr.Delete(); break;
                    case 14384: dr.Delete(); break;
                    case 14496: dr.Delete(); break;
                    case 14497: dr.Delete(); break;
                    // 14499 is also a CambiarIds key. Remapping and deletion act on separate rows,
                    // because one needs id_tipo "9" and the other "0".
                    case 14499: dr.Delete(); break;
                    case 14501: dr.Delete(); break;
                    case 14503: dr.Delete(); break;
                    case 14504: dr.Delete(); break;
                    case 15916: dr.Delete(); break;
                    case 15917: dr.Delete(); break;
                    case 15919: dr.Delete(); break;
                    case 15921: dr.Delete(); break;
                    case 15924: dr.Delete(); break;
                    case 16000: dr.Delete(); break;
                    case 16002: dr.Delete(); break;
                    // 17286 and 17370 stand alone between the five-id groups.
                    case 17286: dr.Delete(); break;
                    case 17370: dr.Delete(); break;
                    case 17600: dr.Delete(); break;
                    case 17601: dr.Delete(); break;
                    case 17603: dr.Delete(); break;
                    case 17605: dr.Delete(); break;
                    case 17608: dr.Delete(); break;
                    case 17682: dr.Delete(); break;
                    case 17683: dr.Delete(); break;
                    case 17685: dr.Delete(); break;
                    case 17687: dr.Delete(); break;
                    case 17690: dr.Delete(); break;
                    case 17730: dr.Delete(); break;
                    case 17731: dr.Delete(); break;
                    case 17733: dr.Delete(); break;
                    case 17735: dr.Delete(); break;
                    case 17738: dr.Delete(); break;
                    case 17742: dr.Delete(); break;
                    case 17743: dr.Delete(); break;
                    case 17745: dr.Delete(); break;
                    case 17747: dr.Delete(); break;
                    case 17750: dr.Delete(); break;
                    case 17754: dr.Delete(); break;
                    case 17755: dr.Delete(); break;
                    case 17757: dr.Delete(); break;
                    case 17759: dr.Delete(); break;
                    case 17762: dr.Delete(); break;
                    case 17814: dr.Delete(); break;
                    case 17815: dr.Delete(); break;
                    case 17817: dr.Delete(); break;
                    case 17819: dr.Delete(); break;
                    case 17822: dr.Delete(); break;
                    case 17946: dr.Delete(); break;
                    case 17947: dr.Delete(); break;
                    case 17949: dr.Delete(); break;
                    case 17951: dr.Delete(); break;
                    case 17954: dr.Delete(); break;
                    case 18006: dr.Delete(); break;
                    case 18007: dr.Delete(); break;
                    case 18009: dr.Delete(); break;
                    case 18011: dr.Delete(); break;
                    case 18014: dr.Delete(); break;
                    case 18957: dr.Delete(); break;
                    case 20111: dr.Delete(); break;
                    case 20113: dr.Delete(); break;
                    case 20115: dr.Delete(); break;
                    case 20118: dr.Delete(); break;
                    case 20146: dr.Delete(); break;
                    case 20147: dr.Delete(); break;
                    case 20149: dr.Delete(); break;
                    case 20151: dr.Delete(); break;
                    case 20154: dr.Delete(); break;
                    case 20170: dr.Delete(); break;
                    case 20171: dr.Delete(); break;
                    case 20173: dr.Delete(); break;
                    case 20175: dr.Delete(); break;
                    case 20178: dr.Delete(); break;
                    // The ids 20397 to 20408 form a run of twelve.
                    case 20397: dr.Delete(); break;
                    case 20398: dr.Delete(); break;
                    case 20399: dr.Delete(); break;
                    case 20400: dr.Delete(); break;
                    case 20401: dr.Delete(); break;
                    case 20402: dr.Delete(); break;
                    case 20403: dr.Delete(); break;
                    case 20404: dr.Delete(); break;
                    case 20405: dr.Delete(); break;
                    case 20406: dr.Delete(); break;
                    case 20407: dr.Delete(); break;
                    case 20408: dr.Delete(); break;
                    case 20446: dr.Delete(); break;
                    case 20447: dr.Delete(); break;
                    case 20449: dr.Delete(); break;
                    case 20451: dr.Delete(); break;
                    case 20454: dr.Delete(); break;
                    case 21353: dr.Delete(); break;
                    case 21474: dr.Delete(); break;
                    case 21475: dr.Delete(); break;
                    case 21477: dr.Delete(); break;
                    case 21479: dr.Delete(); break;
                    case 21482: dr.Delete(); break;
                    case 21994: dr.Delete(); break;
                    case 21995: dr.Delete(); break;
                    case 21997: dr.Delete(); break;
                    case 21999: dr.Delete(); break;
                    case 22002: dr.Delete(); break;
                    // 22078 is also the CambiarIds target of 22543, and rows remapped to it keep
                    // id_tipo "9".
                    case 22078: dr.Delete(); break;
                    case 22079: dr.Delete(); break;
                    case 22081: dr.Delete(); break;
                    case 22083: dr.Delete(); break;
                    case 22086: dr.Delete(); break;
                    case 23671: dr.Delete(); break;
                    case 23711: dr.Delete(); break;
                    case 23716: dr.Delete(); break;
                    case 23719: dr.Delete(); break;
                    case 23723: dr.Delete(); break;
                    case 23743: dr.Delete(); break;
                    case 23747: dr.Delete(); break;
                    case 26185: dr.Delete(); break;
                    case 26675: dr.Delete(); break;
                    case 26676: dr.Delete(); break;
                    case 26678: dr.Delete(); break;
                    case 26680: dr.Delete(); break;
                    case 26683: dr.Delete(); break;
                    case 27250: dr.Delete(); break;
                    case 27252: dr.Delete(); break;
                    case 27254: dr.Delete(); break;
                    case 27297: dr.Delete(); break;
                    case 27368: dr.Delete(); break;
                    case 27369: dr.Delete(); break;
                    case 27371: dr.Delete(); break;
                    case 27373: dr.Delete(); break;
                    case 27376: dr.Delete(); break;
                    case 27478: dr.Delete(); break;
                    case 27479: dr.Delete(); break;
                    case 27481: dr.Delete(); break;
                    case 27483: dr.Delete(); break;
                    case 27486: dr.Delete(); break;
                    case 28755: dr.Delete(); break;
                    case 28756: dr.Delete(); break;
                    case 28758: dr.Delete(); break;
                    case 28760: dr.Delete(); break;
                    case 28763: dr.Delete(); break;
                    case 28887: dr.Delete(); break;
                    case 28888: dr.Delete(); break;
                    case 28890: dr.Delete(); break;
                    case 28892: dr.Delete(); break;
                    case 28895: dr.Delete(); break;
                    case 28899: dr.Delete(); break;
                    case 28900: dr.Delete(); break;
                    case 28902: dr.Delete(); break;
                    case 28904: dr.Delete(); break;
                    case 28907: dr.Delete(); break;
                    case 29176: dr.Delete(); break;
                    case 29177: dr.Delete(); break;
                    case 29179: dr.Delete(); break;
                    case 29181: dr.Delete(); break;
                    case 29184: dr.Delete(); break;
                    case 29210: dr.Delete(); break;
                    case 29307: dr.Delete(); break;
                    case 29310: dr.Delete(); break;
                    case 29312: dr.Delete(); break;
                    // 29314 is also a CambiarIds key. Id_tipo "9" rows become 23545 there, and
                    // id_tipo "0" rows are deleted here.
                    case 29314: dr.Delete(); break;
                    case 29315: dr.Delete(); break;
                    case 29317: dr.Delete(); break;
                    case 29318: dr.Delete(); break;
                    // Long runs follow: 29379–29390, 29403–29414, 29427–29450, 29487–29522,
                    // 29535–29552 and 29582–29593, each listed id by id. Ids in the gaps between
                    // them, such as 29391 or 29523, are kept.
                    case 29379: dr.Delete(); break;
                    case 29380: dr.Delete(); break;
                    case 29381: dr.Delete(); break;
                    case 29382: dr.Delete(); break;
                    case 29383: dr.Delete(); break;
                    case 29384: dr.Delete(); break;
                    case 29385: dr.Delete(); break;
                    case 29386: dr.Delete(); break;
                    case 29387: dr.Delete(); break;
                    case 29388: dr.Delete(); break;
                    case 29389: dr.Delete(); break;
                    case 29390: dr.Delete(); break;
                    case 29403: dr.Delete(); break;
                    case 29404: dr.Delete(); break;
                    case 29405: dr.Delete(); break;
                    case 29406: dr.Delete(); break;
                    case 29407: dr.Delete(); break;
                    case 29408: dr.Delete(); break;
                    case 29409: dr.Delete(); break;
                    case 29410: dr.Delete(); break;
                    case 29411: dr.Delete(); break;
                    case 29412: dr.Delete(); break;
                    case 29413: dr.Delete(); break;
                    case 29414: dr.Delete(); break;
                    case 29427: dr.Delete(); break;
                    case 29428: dr.Delete(); break;
                    case 29429: dr.Delete(); break;
                    case 29430: dr.Delete(); break;
                    case 29431: dr.Delete(); break;
                    case 29432: dr.Delete(); break;
                    case 29433: dr.Delete(); break;
                    case 29434: dr.Delete(); break;
                    case 29435: dr.Delete(); break;
                    case 29436: dr.Delete(); break;
                    case 29437: dr.Delete(); break;
                    case 29438: dr.Delete(); break;
                    case 29439: dr.Delete(); break;
                    case 29440: dr.Delete(); break;
                    case 29441: dr.Delete(); break;
                    case 29442: dr.Delete(); break;
                    case 29443: dr.Delete(); break;
                    case 29444: dr.Delete(); break;
                    case 29445: dr.Delete(); break;
                    case 29446: dr.Delete(); break;
                    case 29447: dr.Delete(); break;
                    case 29448: dr.Delete(); break;
                    case 29449: dr.Delete(); break;
                    case 29450: dr.Delete(); break;
                    // The ids 29487 to 29522 form a run of thirty-six.
                    case 29487: dr.Delete(); break;
                    case 29488: dr.Delete(); break;
                    case 29489: dr.Delete(); break;
                    case 29490: dr.Delete(); break;
                    case 29491: dr.Delete(); break;
                    case 29492: dr.Delete(); break;
                    case 29493: dr.Delete(); break;
                    case 29494: dr.Delete(); break;
                    case 29495: dr.Delete(); break;
                    case 29496: dr.Delete(); break;
                    case 29497: dr.Delete(); break;
                    case 29498: dr.Delete(); break;
                    case 29499: dr.Delete(); break;
                    case 29500: dr.Delete(); break;
                    case 29501: dr.Delete(); break;
                    case 29502: dr.Delete(); break;
                    case 29503: dr.Delete(); break;
                    case 29504: dr.Delete(); break;
                    case 29505: dr.Delete(); break;
                    case 29506: dr.Delete(); break;
                    case 29507: dr.Delete(); break;
                    case 29508: dr.Delete(); break;
                    case 29509: dr.Delete(); break;
                    case 29510: dr.Delete(); break;
                    case 29511: dr.Delete(); break;
                    case 29512: dr.Delete(); break;
                    case 29513: dr.Delete(); break;
                    case 29514: dr.Delete(); break;
                    case 29515: dr.Delete(); break;
                    case 29516: dr.Delete(); break;
                    case 29517: dr.Delete(); break;
                    case 29518: dr.Delete(); break;
                    case 29519: dr.Delete(); break;
                    case 29520: dr.Delete(); break;
                    case 29521: dr.Delete(); break;
                    case 29522: dr.Delete(); break;
                    case 29535: dr.Delete(); break;
                    case 29536: dr.Delete(); break;
                    case 29537: dr.Delete(); break;
                    case 29538: dr.Delete(); break;
                    case 29539: dr.Delete(); break;
                    case 29540: dr.Delete(); break;
                    case 29541: dr.Delete(); break;
                    case 29542: dr.Delete(); break;
                    case 29543: dr.Delete(); break;
                    case 29544: dr.Delete(); break;
                    case 29545: dr.Delete(); break;
                    case 29546: dr.Delete(); break;
                    case 29547: dr.Delete(); break;
                    case 29548: dr.Delete(); break;
                    case 29549: dr.Delete(); break;
                    case 29550: dr.Delete(); break;
                    case 29551: dr.Delete(); break;
                    case 29552: dr.Delete(); break;
                    case 29582: dr.Delete(); break;
                    case 29583: dr.Delete(); break;
                    case 29584: dr.Delete(); break;
                    case 29585: dr.Delete(); break;
                    case 29586: dr.Delete(); break;
                    case 29587: dr.Delete(); break;
                    case 29588: dr.Delete(); break;
                    case 29589: dr.Delete(); break;
                    case 29590: dr.Delete(); break;
                    case 29591: dr.Delete(); break;
                    case 29592: dr.Delete(); break;
                    case 29593: dr.Delete(); break;
                    case 29690: dr.Delete(); break;
                    case 29693: dr.Delete(); break;
                    case 29695: dr.Delete(); break;
                    case 29697: dr.Delete(); break;
                    case 29698: dr.Delete(); break;
                    case 29700: dr.Delete(); break;
                    case 29701: dr.Delete(); break;
                    case 29702: dr.Delete(); break;
                    case 29705: dr.Delete(); break;
                    case 29707: dr.Delete(); break;
                    case 29797: dr.Delete(); break;
                    case 29846: dr.Delete(); break;
                    case 29849: dr.Delete(); break;
                    case 29851: dr.Delete(); break;
                    case 29853: dr.Delete(); break;
                    case 29854: dr.Delete(); break;
                    case 29856: dr.Delete(); break;
                    case 29857: dr.Delete(); break;
                    case 29894: dr.Delete(); break;
                    case 29901: dr.Delete(); break;
                    case 29902: dr.Delete(); break;
                    case 29903: dr.Delete(); break;
                    case 29904: dr.Delete(); break;
                    case 29905: dr.Delete(); break;
                    // The listed ids are 30404, 30407 and 30412, then 30414 to 30423 and 30425.
                    // 30424 is kept.
                    case 30404: dr.Delete(); break;
                    case 30407: dr.Delete(); break;
                    case 30412: dr.Delete(); break;
                    case 30414: dr.Delete(); break;
                    case 30415: dr.Delete(); break;
                    case 30416: dr.Delete(); break;
                    case 30417: dr.Delete(); break;
                    case 30418: dr.Delete(); break;
                    case 30419: dr.Delete(); break;
                    case 30420: dr.Delete(); break;
                    case 30421: dr.Delete(); break;
                    case 30422: dr.Delete(); break;
                    case 30423: dr.Delete(); break;
                    case 30425: dr.Delete(); break;
                    case 30609: dr.Delete(); break;
                    case 32048: dr.Delete(); break;
                    case 32108: dr.Delete(); break;
                    case 32120: dr.Delete(); break;
                    case 32132: dr.Delete(); break;
                    case 32317: dr.Delete(); break;
                    case 32318: dr.Delete(); break;
                    case 32320: dr.Delete(); break;
                    case 32322: dr.Delete(); break;
                    case 32325: dr.Delete(); break;
                    case 32413: dr.Delete(); break;
                    case 32414: dr.Delete(); break;
                    case 32416: dr.Delete(); break;
                    case 32418: dr.Delete(); break;
                    case 32421: dr.Delete(); break;
                    case 32472: dr.Delete(); break;
                    case 32571: dr.Delete(); break;
                    case 32574: dr.Delete(); break;
                    case 32579: dr.Delete(); break;
                    case 32582: dr.Delete(); break;
                    // The ids 32586 to 32597 form a run of twelve.
                    case 32586: dr.Delete(); break;
                    case 32587: dr.Delete(); break;
                    case 32588: dr.Delete(); break;
                    case 32589: dr.Delete(); break;
                    case 32590: dr.Delete(); break;
                    case 32591: dr.Delete(); break;
                    case 32592: dr.Delete(); break;
                    case 32593: dr.Delete(); break;
                    case 32594: dr.Delete(); break;
                    case 32595: dr.Delete(); break;
                    case 32596: dr.Delete(); break;
                    case 32597: dr.Delete(); break;
                    case 32622: dr.Delete(); break;
                    case 32623: dr.Delete(); break;
                    case 32817: dr.Delete(); break;
                    case 32818: dr.Delete(); break;
                    case 32820: dr.Delete(); break;
                    case 32822: dr.Delete(); break;
                    case 32825: dr.Delete(); break;
                    case 33328: dr.Delete(); break;
                    case 33331: dr.Delete(); break;
                    // After the lone 34177, the ids 34197 to 34208 form twelve consecutive
                    // entries.
                    case 34177: dr.Delete(); break;
                    case 34197: dr.Delete(); break;
                    case 34198: dr.Delete(); break;
                    case 34199: dr.Delete(); break;
                    case 34200: dr.Delete(); break;
                    case 34201: dr.Delete(); break;
                    case 34202: dr.Delete(); break;
                    case 34203: dr.Delete(); break;
                    case 34204: dr.Delete(); break;
                    case 34205: dr.Delete(); break;
                    case 34206: dr.Delete(); break;
                    case 34207: dr.Delete(); break;
                    case 34208: dr.Delete(); break;
                    case 37276: dr.Delete(); break;
                    case 37279: dr.Delete(); break;
                    case 37280: dr.Delete(); break;
                    case 37344: dr.Delete(); break;
                    case 37345: dr.Delete(); break;
                    case 37346: dr.Delete(); break;
                    case 37348: dr.Delete(); break;
                    case 37538: dr.Delete(); break;
                    case 37539: dr.Delete(); break;
                    case 37541: dr.Delete(); break;
                    case 37543: dr.Delete(); break;
                    case 37546: dr.Delete(); break;
                    case 37694: dr.Delete(); break;
                    case 37695: dr.Delete(); break;
                    case 37697: dr.Delete(); break;
                    case 37699: dr.Delete(); break;
                    case 37702: dr.Delete(); break;
                    case 39229: dr.Delete(); break;
                    case 39230: dr.Delete(); break;
                    case 39232: dr.Delete(); break;
                    case 39234: dr.Delete(); break;
                    case 39237: dr.Delete(); break;
                    case 39253: dr.Delete(); break;
                    case 39254: dr.Delete(); break;
                    case 39256: dr.Delete(); break;
                    case 39258: dr.Delete(); break;
                    case 39261: dr.Delete(); break;
                    case 39394: dr.Delete(); break;
                    case 39836: dr.Delete(); break;
                    case 39986: dr.Delete(); break;
                    case 39987: dr.Delete(); break;
                    case 39989: dr.Delete(); break;
                    // 39991 is also a CambiarIds key, and the same split by id_tipo applies.
                    case 39991: dr.Delete(); break;
                    case 39994: dr.Delete(); break;
                    case 39997: dr.Delete(); break;
                    // From 40739 on, the ids stop following the earlier runs and spacings, and
                    // each stands alone.
                    case 40739: dr.Delete(); break;
                    case 40762: dr.Delete(); break;
                    case 40767: dr.Delete(); break;
                    case 40788: dr.Delete(); break;
                    case 40793: dr.Delete(); break;
                    case 40794: dr.Delete(); break;
                    case 40796: dr.Delete(); break;
                    case 40797: dr.Delete(); break;
                    case 40800: dr.Delete(); break;
                    case 40801: dr.Delete(); break;
                    case 40807: dr.Delete(); break;
                    case 40808: dr.Delete(); break;
                    case 40810: dr.Delete(); break;
                    case 40833: dr.Delete(); break;
                    case 40857: dr.Delete(); break;
                    case 40870: dr.Delete(); break;
                    case 40894: dr.Delete(); break;
                    case 40902: dr.Delete(); break;
                    case 40918: dr.Delete(); break;
                    case 40919: dr.Delete(); break;
                    case 40920: dr.Delete(); break;
                    case 40935: dr.Delete(); break;
                    case 40949: dr.Delete(); break;
                    case 40967: dr.Delete(); break;
                    case 40993: dr.Delete(); break;
                    case 41015: dr.Delete(); break;
                    case 41030: dr.Delete(); break;
                    case 41042: dr.Delete(); break;
                    case 41052: dr.Delete(); break;
                    case 41084: dr.Delete(); break;
                    case 41111: dr.Delete(); break;
                    case 41134: dr.Delete(); break;
                    case 41154: dr.Delete(); break;
                    case 41159: dr.Delete(); break;
                    case 41162: dr.Delete(); break;
                    case 41164: dr.Delete(); break;
                    // 41170 is also a CambiarIds key, which changes it to 1044 in id_tipo "9"
                    // rows.
                    case 41170: dr.Delete(); break;
                    case 41171: dr.Delete(); break;
                    case 41172: dr.Delete(); break;
                    case 41179: dr.Delete(); break;
                    case 41183: dr.Delete(); break;
                    case 41189: dr.Delete(); break;
                    case 41226: dr.Delete(); break;
                    case 41233: dr.Delete(); break;
                    case 41259: dr.Delete(); break;
                    case 41269: dr.Delete(); break;
                    case 41270: dr.Delete(); break;
                    // This is the last listed id. Anything above 41284, or not listed, leaves the
                    // row untouched.
                    case 41284: dr.Delete(); break;
                }
            }
        }

        /// <summary>
        /// Marks for deletion the rows of a _COMPUESTO table whose id_compuesto is on a fixed list.
        /// The list holds the same ids as CambiarTablasUPR, so an id added or removed there must
        /// change here too to keep both tables consistent. Unlike the _UPR pass, there is no
        /// id_tipo filter, so any row with a listed id_compuesto is deleted whatever else it holds.
        /// </summary>
        private static void CambiarTablaCompuestos(ref DataSet dsnuevo, string tabla)
        {
            // A missing table makes the method return silently.
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;
            // The loop walks backwards for the same reason as in CambiarTablasUPR: deleting an
            // Added row shifts the later rows down.
            for (int i = dsnuevo.Tables[tabla].Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dsnuevo.Tables[tabla].Rows[i];
                // The key is id_compuesto, not id_elemento. The remap in CambiarIds does not reach
                // this column, so the ids here are compared as they were imported.
                object id = dr["id_compuesto"];
                // Only Int32 values are tested; DBNull or any other numeric type keeps the row.
                if (!(id is int)) continue;
                int idint = (int)id;
                // This switch works as a set of ids, like the _UPR pass, with every case deleting
                // the row and nothing read from it afterwards.
                switch (idint)
                {
                    // Trace: a RESIDUO_COMPUESTO row with id_compuesto 860 is marked Deleted
                    // whatever its other columns hold, while 864 is kept.
                    case 860: dr.Delete(); break;
                    case 861: dr.Delete(); break;
                    case 862: dr.Delete(); break;
                    case 863: dr.Delete(); break;
                    case 865: dr.Delete(); break;
                    case 868: dr.Delete(); break;
                    case 870: dr.Delete(); break;
                    case 872: dr.Delete(); break;
                    case 873: dr.Delete(); break;
                    case 875: dr.Delete(); break;
                    case 877: dr.Delete(); break;
                    case 879: dr.Delete(); break;
                    case 880: dr.Delete(); break;
                    // Here 888 is tested against id_compuesto, so the CambiarIds targets equal to
                    // 888, which live in id_elemento, have no bearing on this table.
                    case 888: dr.Delete(); break;
                    case 895: dr.Delete(); break;
                    case 896: dr.Delete(); break;
                    case 897: dr.Delete(); break;
                    case 899: dr.Delete(); break;
                    case 900: dr.Delete(); break;
                    case 901: dr.Delete(); break;
                    case 904: dr.Delete(); break;
                    case 944: dr.Delete(); break;
                    case 945: dr.Delete(); break;
                    case 947: dr.Delete(); break;
                    case 949: dr.Delete(); break;
                    case 952: dr.Delete(); break;
                    case 968: dr.Delete(); break;
                    case 969: dr.Delete(); break;
                    case 971: dr.Delete(); break;
                    case 973: dr.Delete(); break;
                    case 975: dr.Delete(); break;
                    case 976: dr.Delete(); break;
                    case 978: dr.Delete(); break;
                    case 1009: dr.Delete(); break;
                    case 1040: dr.Delete(); break;
                    case 1041: dr.Delete(); break;
                    case 1043: dr.Delete(); break;
                    case 1045: dr.Delete(); break;
                    case 1048: dr.Delete(); break;
                    case 1064: dr.Delete(); break;
                    case 1065: dr.Delete(); break;
                    case 1067: dr.Delete(); break;
                    case 1069: dr.Delete(); break;
                    case 1072: dr.Delete(); break;
                    case 1088: dr.Delete(); break;
                    case 1089: dr.Delete(); break;
                    case 1091: dr.Delete(); break;
                    case 1093: dr.Delete(); break;
                    case 1096: dr.Delete(); break;
                    case 1236: dr.Delete(); break;
                    case 1237: dr.Delete(); break;
                    case 1238: dr.Delete(); break;
                    case 1240: dr.Delete(); break;
                    case 1242: dr.Delete(); break;
                    case 1245: dr.Delete(); break;
                    case 1289: dr.Delete(); break;
                    case 1290: dr.Delete(); break;
                    case 1291: dr.Delete(); break;
                    case 1292: dr.Delete(); break;
                    case 1293: dr.Delete(); break;
                    case 1294: dr.Delete(); break;
                    case 1295: dr.Delete(); break;
                    case 1296: dr.Delete(); break;
                    case 1299: dr.Delete(); break;
                    case 1301: dr.Delete(); break;
                    case 1303: dr.Delete(); break;
                    case 1304: dr.Delete(); break;
                    case 1306: dr.Delete(); break;
                    case 1307: dr.Delete(); break;
                    case 1308: dr.Delete(); break;
                    case 1311: dr.Delete(); break;
                    case 1313: dr.Delete(); break;
                    case 1315: dr.Delete(); break;
                    case 1316: dr.Delete(); break;
                    case 1318: dr.Delete(); break;
                    case 1319: dr.Delete(); break;
                    // The same runs 1428–1439 and 1452–1463 as in the _UPR list; the ids between
                    // them are kept.
                    case 1428: dr.Delete(); break;
                    case 1429: dr.Delete(); break;
                    case 1430: dr.Delete(); break;
                    case 1431: dr.Delete(); break;
                    case 1432: dr.Delete(); break;
                    case 1433: dr.Delete(); break;
                    case 1434: dr.Delete(); break;
                    case 1435: dr.Delete(); break;
                    case 1436: dr.Delete(); break;
                    case 1437: dr.Delete(); break;
                    case 1438: dr.Delete(); break;
                    case 1439: dr.Delete(); break;
                    case 1452: dr.Delete(); break;
                    case 1453: dr.Delete(); break;
                    case 1454: dr.Delete(); break;
                    case 1455: dr.Delete(); break;
                    case 1456: dr.Delete(); break;
                    case 1457: dr.Delete(); break;
                    case 1458: dr.Delete(); break;
                    case 1459: dr.Delete(); break;
                    case 1460: dr.Delete(); break;
                    case 1461: dr.Delete(); break;
                    case 1462: dr.Delete(); break;
                    case 1463: dr.Delete(); break;
                    case 1500: dr.Delete(); break;
                    case 1503: dr.Delete(); break;
                    case 1505: dr.Delete(); break;
                    case 1507: dr.Delete(); break;
                    case 1508: dr.Delete(); break;
                    case 1511: dr.Delete(); break;
                    case 1512: dr.Delete(); break;
                    case 1517: dr.Delete(); break;
                    case 1520: dr.Delete(); break;
                    case 1561: dr.Delete(); break;
                    case 1562: dr.Delete(); break;
                    case 1564: dr.Delete(); break;
                    case 1566: dr.Delete(); break;
                    case 1569: dr.Delete(); break;
                    case 1603: dr.Delete(); break;
                    case 1604: dr.Delete(); break;
                    case 1606: dr.Delete(); break;
                    case 1607: dr.Delete(); break;
                    case 1608: dr.Delete(); break;
                    case 1609: dr.Delete(); break;
                    case 1610: dr.Delete(); break;
                    case 1611: dr.Delete(); break;
                    case 1612: dr.Delete(); break;
                    case 1613: dr.Delete(); break;
                    case 1614: dr.Delete(); break;
                    case 1615: dr.Delete(); break;
                    case 1616: dr.Delete(); break;
                    case 1617: dr.Delete(); break;
                    case 1618: dr.Delete(); break;
                    case 1619: dr.Delete(); break;
                    case 1644: dr.Delete(); break;
                    case 1843: dr.Delete(); break;
                    case 1846: dr.Delete(); break;
                    case 1847: dr.Delete(); break;
                    case 1849: dr.Delete(); break;
                    case 1850: dr.Delete(); break;
                    case 1852: dr.Delete(); break;
                    case 1853: dr.Delete(); break;
                    case 2099: dr.Delete(); break;
                    case 2106: dr.Delete(); break;
                    case 2107: dr.Delete(); break;
                    case 2109: dr.Delete(); break;
                    case 2110: dr.Delete(); break;
                    case 2159: dr.Delete(); break;
                    case 2164: dr.Delete(); break;
                    case 2167: dr.Delete(); break;
                    case 2279: dr.Delete(); break;
                    case 2282: dr.Delete(); break;
                    case 2284: dr.Delete(); break;
                    case 2286: dr.Delete(); break;
                    case 2287: dr.Delete(); break;
                    case 2289: dr.Delete(); break;
                    case 2290: dr.Delete(); break;
                    case 2339: dr.Delete(); break;
                    case 2340: dr.Delete(); break;
                    case 2345: dr.Delete(); break;
                    case 2348: dr.Delete(); break;
                    case 3366: dr.Delete(); break;
                    case 3367: dr.Delete(); break;
                    case 3368: dr.Delete(); break;
                    case 3369: dr.Delete(); break;
                    // The runs 3586–3597 and 3610–3621 repeat here, with 3598 to 3609 kept.
                    case 3586: dr.Delete(); break;
                    case 3587: dr.Delete(); break;
                    case 3588: dr.Delete(); break;
                    case 3589: dr.Delete(); break;
                    case 3590: dr.Delete(); break;
                    case 3591: dr.Delete(); break;
                    case 3592: dr.Delete(); break;
                    case 3593: dr.Delete(); break;
                    case 3594: dr.Delete(); break;
                    case 3595: dr.Delete(); break;
                    case 3596: dr.Delete(); break;
                    case 3597: dr.Delete(); break;
                    case 3610: dr.Delete(); break;
                    case 3611: dr.Delete(); break;
                    case 3612: dr.Delete(); break;
                    case 3613: dr.Delete(); break;
                    case 3614: dr.Delete(); break;
                    case 3615: dr.Delete(); break;
                    case 3616: dr.Delete(); break;
                    case 3617: dr.Delete(); break;
                    case 3618: dr.Delete(); break;
                    case 3619: dr.Delete(); break;
                    case 3620: dr.Delete(); break;
                    case 3621: dr.Delete(); break;
                    case 3719: dr.Delete(); break;
                    case 3721: dr.Delete(); break;
                    case 3978: dr.Delete(); break;
                    case 3979: dr.Delete(); break;
                    case 3980: dr.Delete(); break;
                    case 3981: dr.Delete(); break;
                    case 3982: dr.Delete(); break;
                    case 3983: dr.Delete(); break;
                    case 3984: dr.Delete(); break;
                    case 3985: dr.Delete(); break;
                    case 3986: dr.Delete(); break;
                    case 3994: dr.Delete(); break;
                    case 3995: dr.Delete(); break;
                    case 3996: dr.Delete(); break;
                    case 3997: dr.Delete(); break;
                    case 3998: dr.Delete(); break;
                    case 3999: dr.Delete(); break;
                    case 4000: dr.Delete(); break;
                    case 4085: dr.Delete(); break;
                    case 4086: dr.Delete(); break;
                    case 4087: dr.Delete(); break;
                    case 4088: dr.Delete(); break;
                    case 4089: dr.Delete(); break;
                    case 4090: dr.Delete(); break;
                    case 4091: dr.Delete(); break;
                    case 4092: dr.Delete(); break;
                    case 4093: dr.Delete(); break;
                    case 4268: dr.Delete(); break;
                    case 4270: dr.Delete(); break;
                    case 4272: dr.Delete(); break;
                    case 4273: dr.Delete(); break;
                    case 4275: dr.Delete(); break;
                    case 4276: dr.Delete(); break;
                    case 4316: dr.Delete(); break;
                    case 4317: dr.Delete(); break;
                    case 4318: dr.Delete(); break;
                    // The five-id spacing of 1, 2, 2 and 3, starting at 5260, repeats here as in
                    // the _UPR list.
                    case 5260: dr.Delete(); break;
                    case 5261: dr.Delete(); break;
                    case 5263: dr.Delete(); break;
                    case 5265: dr.Delete(); break;
                    case 5268: dr.Delete(); break;
                    case 5272: dr.Delete(); break;
                    case 5273: dr.Delete(); break;
                    case 5275: dr.Delete(); break;
                    case 5277: dr.Delete(); break;
                    case 5280: dr.Delete(); break;
                    case 5284: dr.Delete(); break;
                    case 5285: dr.Delete(); break;
                    case 5287: dr.Delete(); break;
                    case 5289: dr.Delete(); break;
                    case 5292: dr.Delete(); break;
                    case 5344: dr.Delete(); break;
                    case 5345: dr.Delete(); break;
                    case 5347: dr.Delete(); break;
                    case 5349: dr.Delete(); break;
                    case 5352: dr.Delete(); break;
                    case 5380: dr.Delete(); break;
                    case 5381: dr.Delete(); break;
                    case 5383: dr.Delete(); break;
                    case 5385: dr.Delete(); break;
                    case 5388: dr.Delete(); break;
                    case 6359: dr.Delete(); break;
                    case 6360: dr.Delete(); break;
                    case 6363: dr.Delete(); break;
                    case 6366: dr.Delete(); break;
                    case 6818: dr.Delete(); break;
                    case 6819: dr.Delete(); break;
                    case 6821: dr.Delete(); break;
                    case 6823: dr.Delete(); break;
                    case 6826: dr.Delete(); break;
                    case 7453: dr.Delete(); break;
                    case 7698: dr.Delete(); break;
                    case 7914: dr.Delete(); break;
                    case 8088: dr.Delete(); break;
                    case 8126: dr.Delete(); break;
                    case 8127: dr.Delete(); break;
                    case 8129: dr.Delete(); break;
                    case 8131: dr.Delete(); break;
                    case 8134: dr.Delete(); break;
                    case 8190: dr.Delete(); break;
                    case 8191: dr.Delete(); break;
                    case 8193: dr.Delete(); break;
                    case 8195: dr.Delete(); break;
                    case 8198: dr.Delete(); break;
                    case 8660: dr.Delete(); break;
                    case 8661: dr.Delete(); break;
                    case 8686: dr.Delete(); break;
                    case 8689: dr.Delete(); break;
                    case 8693: dr.Delete(); break;
                    case 8697: dr.Delete(); break;
                    case 8698: dr.Delete(); break;
                    case 8701: dr.Delete(); break;
                    case 8703: dr.Delete(); break;
                    case 8705: dr.Delete(); break;
                    case 8706: dr.Delete(); break;
                    case 8708: dr.Delete(); break;
                    case 8723: dr.Delete(); break;
                    case 8724: dr.Delete(); break;
                    case 8726: dr.Delete(); break;
                    case 8728: dr.Delete(); break;
                    case 8731: dr.Delete(); break;
                    case 8831: dr.Delete(); break;
                    case 8832: dr.Delete(); break;
                    case 8834: dr.Delete(); break;
                    case 8836: dr.Delete(); break;
                    case 8839: dr.Delete(); break;
                    case 8855: dr.Delete(); break;
                    case 8856: dr.Delete(); break;
                    case 8858: dr.Delete(); break;
                    case 8860: dr.Delete(); break;
                    case 8863: dr.Delete(); break;
                    case 8879: dr.Delete(); break;
                    case 8880: dr.Delete(); break;
                    case 8882: dr.Delete(); break;
                    case 8884: dr.Delete(); break;
                    case 8887: dr.Delete(); break;
                    case 8903: dr.Delete(); break;
                    case 8904: dr.Delete(); break;
                    case 8906: dr.Delete(); break;
                    case 8908: dr.Delete(); break;
                    case 8911: dr.Delete(); break;
                    // The seven-id runs spaced 36 apart, 9907–9913 through 10015–10021, repeat
                    // here.
                    case 9907: dr.Delete(); break;
                    case 9908: dr.Delete(); break;
                    case 9909: dr.Delete(); break;
                    case 9910: dr.Delete(); break;
                    case 9911: dr.Delete(); break;
                    case 9912: dr.Delete(); break;
                    case 9913: dr.Delete(); break;
                    case 9943: dr.Delete(); break;
                    case 9944: dr.Delete(); break;
                    case 9945: dr.Delete(); break;
                    case 9946: dr.Delete(); break;
                    case 9947: dr.Delete(); break;
                    case 9948: dr.Delete(); break;
                    case 9949: dr.Delete(); break;
                    case 9979: dr.Delete(); break;
                    case 9980: dr.Delete(); break;
                    case 9981: dr.Delete(); break;
                    case 9982: dr.Delete(); break;
                    case 9983: dr.Delete(); break;
                    case 9984: dr.Delete(); break;
                    case 9985: dr.Delete(); break;
                    case 10015: dr.Delete(); break;
                    case 10016: dr.Delete(); break;
                    case 10017: dr.Delete(); break;
                    case 10018: dr.Delete(); break;
                    case 10019: dr.Delete(); break;
                    case 10020: dr.Delete(); break;
                    case 10021: dr.Delete(); break;
                    case 11412: dr.Delete(); break;
                    case 11417: dr.Delete(); break;
                    case 11474: dr.Delete(); break;
                    case 11476: dr.Delete(); break;
                    case 11478: dr.Delete(); break;
                    case 12002: dr.Delete(); break;
                    case 12006: dr.Delete(); break;
                    case 12007: dr.Delete(); break;
                    case 12008: dr.Delete(); break;
                    case 12029: dr.Delete(); break;
                    case 13128: dr.Delete(); break;
                    case 13129: dr.Delete(); break;
                    case 13141: dr.Delete(); break;
                    case 13142: dr.Delete(); break;
                    case 13145: dr.Delete(); break;
                    case 13147: dr.Delete(); break;
                    case 13149: dr.Delete(); break;
                    case 13150: dr.Delete(); break;
                    case 13152: dr.Delete(); break;
                    case 13153: dr.Delete(); break;
                    case 13166: dr.Delete(); break;
                    case 13169: dr.Delete(); break;
                    case 13171: dr.Delete(); break;
                    case 13173: dr.Delete(); break;
                    case 13174: dr.Delete(); break;
                    case 13176: dr.Delete(); break;
                    case 13177: dr.Delete(); break;
                    // As in the _UPR list, 13510 and 13511 are not listed, so rows with those ids
                    // are kept.
                    case 13509: dr.Delete(); break;
                    case 13512: dr.Delete(); break;
                    case 13513: dr.Delete(); break;
                    case 13514: dr.Delete(); break;
                    case 13515: dr.Delete(); break;
                    case 13516: dr.Delete(); break;
                    case 13517: dr.Delete(); break;
                    case 13521: dr.Delete(); break;
                    case 13522: dr.Delete(); break;
                    case 13523: dr.Delete(); break;
                    case 13524: dr.Delete(); break;
                    case 13526: dr.Delete(); break;
                    case 13527: dr.Delete(); break;
                    case 13528: dr.Delete(); break;
                    case 13529: dr.Delete(); break;
                    case 13530: dr.Delete(); break;
                    case 13531: dr.Delete(); break;
                    case 13532: dr.Delete(); break;
                    case 13533: dr.Delete(); break;
                    case 13534: dr.Delete(); break;
                    case 13540: dr.Delete(); break;
                    case 13541: dr.Delete(); break;
                    case 13542: dr.Delete(); break;
                    case 13543: dr.Delete(); break;
                    case 13544: dr.Delete(); break;
                    case 13545: dr.Delete(); break;
                    case 13546: dr.Delete(); break;
                    case 13547: dr.Delete(); break;
                    case 13548: dr.Delete(); break;
                    case 13549: dr.Delete(); break;
                    case 13550: dr.Delete(); break;
                    case 13551: dr.Delete(); break;
                    case 13588: dr.Delete(); break;
                    case 13591: dr.Delete(); break;
                    case 13593: dr.Delete(); break;
                    case 13595: dr.Delete(); break;
                    case 13596: dr.Delete(); break;
                    case 13598: dr.Delete(); break;
                    case 13599: dr.Delete(); break;
                    case 13613: dr.Delete(); break;
                    case 13616: dr.Delete(); break;
                    case 13618: dr.Delete(); break;
                    case 13620: dr.Delete(); break;
                    case 13621: dr.Delete(); break;
                    case 13623: dr.Delete(); break;
                    case 13624: dr.Delete(); break;
                    case 13639: dr.Delete(); break;
                    case 13683: dr.Delete(); break;
                    case 13687: dr.Delete(); break;
                    case 13736: dr.Delete(); break;
                    case 13737: dr.Delete(); break;
                    case 13738: dr.Delete(); break;
                    case 13786: dr.Delete(); break;
                    case 13787: dr.Delete(); break;
                    case 13790: dr.Delete(); break;
                    case 13791: dr.Delete(); break;
                    case 13792: dr.Delete(); break;
                    case 13817: dr.Delete(); break;
                    case 13818: dr.Delete(); break;
                    case 13819: dr.Delete(); break;
                    case 13828: dr.Delete(); break;
                    case 13829: dr.Delete(); break;
                    case 13843: dr.Delete(); break;
                    case 13848: dr.Delete(); break;
                    case 13851: dr.Delete(); break;
                    case 13855: dr.Delete(); break;
                    case 13860: dr.Delete(); break;
                    case 13863: dr.Delete(); break;
                    case 13927: dr.Delete(); break;
                    case 13932: dr.Delete(); break;
                    case 13939: dr.Delete(); break;
                    case 14195: dr.Delete(); break;
                    case 14198: dr.Delete(); break;
                    case 14200: dr.Delete(); break;
                    case 14202: dr.Delete(); break;
                    case 14203: dr.Delete(); break;
                    case 14205: dr.Delete(); break;
                    case 14206: dr.Delete(); break;
                    case 14219: dr.Delete(); break;
                    case 14220: dr.Delete(); break;
                    case 14221: dr.Delete(); break;
                    case 14222: dr.Delete(); break;
                    case 14223: dr.Delete(); break;
                    case 14224: dr.Delete(); break;
                    case 14225: dr.Delete(); break;
                    case 14226: dr.Delete(); break;
                    case 14228: dr.Delete(); break;
                    case 14229: dr.Delete(); break;
                    case 14230: dr.Delete(); break;
                    case 14243: dr.Delete(); break;
                    case 14248: dr.Delete(); break;
                    case 14251: dr.Delete(); break;
                    case 14255: dr.Delete(); break;
                    case 14256: dr.Delete(); break;
                    case 14257: dr.Delete(); break;
                    case 14258: dr.Delete(); break;
                    case 14259: dr.Delete(); break;
                    case 14260: dr.Delete(); break;
                    case 14261: dr.Delete(); break;
                    case 14262: dr.Delete(); break;
                    case 14263: dr.Delete(); break;
                    case 14264: dr.Delete(); break;
                    case 14265: dr.Delete(); break;
                    case 14266: dr.Delete(); break;
                    case 14339: dr.Delete(); break;
                    case 14340: dr.Delete(); break;
                    case 14341: dr.Delete(); break;
                    case 14342: dr.Delete(); break;
                    case 14343: dr.Delete(); break;
                    case 14344: dr.Delete(); break;
                    case 14345: dr.Delete(); break;
                    case 14346: dr.Delete(); break;
                    case 14347: dr.Delete(); break;
                    // 14348 is matched on id_compuesto. The rows CambiarIds changed to 14348 are
                    // in the _UPR tables and are not affected.
                    case 14348: dr.Delete(); break;
                    case 14349: dr.Delete(); break;
                    case 14350: dr.Delete(); break;
                    case 14351: dr.Delete(); break;
                    case 14354: dr.Delete(); break;
                    case 14356: dr.Delete(); break;
                    case 14358: dr.Delete(); break;
                    case 14359: dr.Delete(); break;
                    case 14361: dr.Delete(); break;
                    case 14362: dr.Delete(); break;
                    case 14363: dr.Delete(); break;
                    case 14364: dr.Delete(); break;
                    case 14365: dr.Delete(); break;
                    case 14366: dr.Delete(); break;
                    case 14367: dr.Delete(); break;
                    case 14368: dr.Delete(); break;
                    case 14369: dr.Delete(); break;
                    case 14370: dr.Delete(); break;
                    case 14371: dr.Delete(); break;
                    case 14372: dr.Delete(); break;
                    case 14373: dr.Delete(); break;
                    case 14374: dr.Delete(); break;
                    case 14375: dr.Delete(); break;
                    case 14376: dr.Delete(); break;
                    case 14377: dr.Delete(); break;
                    case 14378: dr.Delete(); break;
                    case 14379: dr.Delete(); break;
                    case 14381: dr.Delete(); break;
                    case 14384: dr.Delete(); break;
                    case 14496: dr.Delete(); break;
                    case 14497: dr.Delete(); break;
                    // Here 14499 is matched on id_compuesto only. The 14499 that CambiarIds
                    // handles lives in id_elemento of the _UPR tables.
                    case 14499: dr.Delete(); break;
                    case 14501: dr.Delete(); break;
                    case 14503: dr.Delete(); break;
                    case 14504: dr.Delete(); break;
                    case 15916: dr.Delete(); break;
                    case 15917: dr.Delete(); break;
                    case 15919: dr.Delete(); break;
                    case 15921: dr.Delete(); break;
                    case 15924: dr.Delete(); break;
                    case 16000: dr.Delete(); break;
                    case 16002: dr.Delete(); break;
                    case 17286: dr.Delete(); break;
                    case 17370: dr.Delete(); break;
                    case 17600: dr.Delete(); break;
                    case 17601: dr.Delete(); break;
                    case 17603: dr.Delete(); break;
                    case 17605: dr.Delete(); break;
                    case 17608: dr.Delete(); break;
                    case 17682: dr.Delete(); break;
                    case 17683: dr.Delete(); break;
                    case 17685: dr.Delete(); break;
                    case 17687: dr.Delete(); break;
                    case 17690: dr.Delete(); break;
                    case 17730: dr.Delete(); break;
                    case 17731: dr.Delete(); break;
                    case 17733: dr.Delete(); break;
                    case 17735: dr.Delete(); break;
                    case 17738: dr.Delete(); break;
                    case 17742: dr.Delete(); break;
                    case 17743: dr.Delete(); break;
                    case 17745: dr.Delete(); break;
                    case 17747: dr.Delete(); break;
                    case 17750: dr.Delete(); break;
                    case 17754: dr.Delete(); break;
                    case 17755: dr.Delete(); break;
                    case 17757: dr.Delete(); break;
                    case 17759: dr.Delete(); break;
                    case 17762: dr.Delete(); break;
                    case 17814: dr.Delete(); break;
                    case 17815: dr.Delete(); break;
                    case 17817: dr.Delete(); break;
                    case 17819: dr.Delete(); break;
                    case 17822: dr.Delete(); break;
                    case 17946: dr.Delete(); break;
                    case 17947: dr.Delete(); break;
                    case 17949: dr.Delete(); break;
                    case 17951: dr.Delete(); break;
                    case 17954: dr.Delete(); break;
                    case 18006: dr.Delete(); break;
                    case 18007: dr.Delete(); break;
                    case 18009: dr.Delete(); break;
                    case 18011: dr.Delete(); break;
                    case 18014: dr.Delete(); break;
                    case 18957: dr.Delete(); break;
                    case 20111: dr.Delete(); break;
                    case 20113: dr.Delete(); break;
                    case 20115: dr.Delete(); break;
                    case 20118: dr.Delete(); break;
                    case 20146: dr.Delete(); break;
                    case 20147: dr.Delete(); break;
                    case 20149: dr.Delete(); break;
                    case 20151: dr.Delete(); break;
                    case 20154: dr.Delete(); break;
                    case 20170: dr.Delete(); break;
                    case 20171: dr.Delete(); break;
                    case 20173: dr.Delete(); break;
                    case 20175: dr.Delete(); break;
                    case 20178: dr.Delete(); break;
                    // The ids 20397 to 20408 form a run of twelve.
                    case 20397: dr.Delete(); break;
                    case 20398: dr.Delete(); break;
                    case 20399: dr.Delete(); break;
                    case 20400: dr.Delete(); break;
                    case 20401: dr.Delete(); break;
                    case 20402: dr.Delete(); break;
                    case 20403: dr.Delete(); break;
                    case 20404: dr.Delete(); break;
                    case 20405: dr.Delete(); break;
                    case 20406: dr.Delete(); break;
                    case 20407: dr.Delete(); break;
                    case 20408: dr.Delete(); break;
                    case 20446: dr.Delete(); break;
                    case 20447: dr.Delete(); break;
                    case 20449: dr.Delete(); break;
                    case 20451: dr.Delete(); break;
                    case 20454: dr.Delete(); break;
                    case 21353: dr.Delete(); break;
                    case 21474: dr.Delete(); break;
                    case 21475: dr.Delete(); break;
                    case 21477: dr.Delete(); break;
                    case 21479: dr.Delete(); break;
                    case 21482: dr.Delete(); break;
                    case 21994: dr.Delete(); break;
                    case 21995: dr.Delete(); break;
                    case 21997: dr.Delete(); break;
                    case 21999: dr.Delete(); break;
                    case 22002: dr.Delete(); break;
                    case 22078: dr.Delete(); break;
                    case 22079: dr.Delete(); break;
                    case 22081: dr.Delete(); break;
                    case 22083: dr.Delete(); break;
                    case 22086: dr.Delete(); break;
                    case 23671: dr.Delete(); break;
                    case 23711: dr.Delete(); break;
                    case 23716: dr.Delete(); break;
                    case 23719: dr.Delete(); break;
                    case 23723: dr.Delete(); break;
                    case 23743: dr.Delete(); break;
                    case 23747: dr.Delete(); break;
                    case 26185: dr.Delete(); break;
                    case 26675: dr.Delete(); break;
                    case 26676: dr.Delete(); break;
                    case 26678: dr.Delete(); break;
                    case 26680: dr.Delete(); break;
                    case 26683: dr.Delete(); break;
                    case 27250: dr.Delete(); break;
                    case 27252: dr.Delete(); break;
                    case 27254: dr.Delete(); break;
                    case 27297: dr.Delete(); break;
                    case 27368: dr.Delete(); break;
                    case 27369: dr.Delete(); break;
                    case 27371: dr.Delete(); break;
                    case 27373: dr.Delete(); break;
                    case 27376: dr.Delete(); break;
                    case 27478: dr.Delete(); break;
                    case 27479: dr.Delete(); break;
                    case 27481: dr.Delete(); break;
                    case 27483: dr.Delete(); break;
                    case 27486: dr.Delete(); break;
                    case 28755: dr.Delete(); break;
                    case 28756: dr.Delete(); break;
                    case 28758: dr.Delete(); break;
                    case 28760: dr.Delete(); break;
                    case 28763: dr.Delete(); break;
                    case 28887: dr.Delete(); break;
                    case 28888: dr.Delete(); break;
                    case 28890: dr.Delete(); break;
                    case 28892: dr.Delete(); break;
                    case 28895: dr.Delete(); break;
                    case 28899: dr.Delete(); break;
                    case 28900: dr.Delete(); break;
                    case 28902: dr.Delete(); break;
                    case 28904: dr.Delete(); break;
                    case 28907: dr.Delete(); break;
                    case 29176: dr.Delete(); break;
                    case 29177: dr.Delete(); break;
                    case 29179: dr.Delete(); break;
                    case 29181: dr.Delete(); break;
                    case 29184: dr.Delete(); break;
                    case 29210: dr.Delete(); break;
                    case 29307: dr.Delete(); break;
                    case 29310: dr.Delete(); break;
                    case 29312: dr.Delete(); break;
                    // 29314 is tested against id_compuesto here, with no id_tipo condition, so
                    // every row holding it in this column is deleted.
                    case 29314: dr.Delete(); break;
                    case 29315: dr.Delete(); break;
                    case 29317: dr.Delete(); break;
                    case 29318: dr.Delete(); break;
                    // The long runs 29379–29390 through 29582–29593 repeat here, and ids in their
                    // gaps, such as 29391 or 29523, are kept.
                    case 29379: dr.Delete(); break;
                    case 29380: dr.Delete(); break;
                    case 29381: dr.Delete(); break;
                    case 29382: dr.Delete(); break;
                    case 29383: dr.Delete(); break;
                    case 29384: dr.Delete(); break;
                    case 29385: dr.Delete(); break;
                    case 29386: dr.Delete(); break;
                    case 29387: dr.Delete(); break;
                    case 29388: dr.Delete(); break;
                    case 29389: dr.Delete(); break;
                    case 29390: dr.Delete(); break;
                    case 29403: dr.Delete(); break;
                    case 29404: dr.Delete(); break;
                    case 29405: dr.Delete(); break;
                    case 29406: dr.Delete(); break;
                    case 29407: dr.Delete(); break;
                    case 29408: dr.Delete(); break;
                    case 29409: dr.Delete(); break;
                    case 29410: dr.Delete(); break;
                    case 29411: dr.Delete(); break;
                    case 29412: dr.Delete(); break;
                    case 29413: dr.Delete(); break;
                    case 29414: dr.Delete(); break;
                    case 29427: dr.Delete(); break;
                    case 29428: dr.Delete(); break;
                    case 29429: dr.Delete(); break;
                    case 29430: dr.Delete(); break;
                    case 29431: dr.Delete(); break;
                    case 29432: dr.Delete(); break;
                    case 29433: dr.Delete(); break;
                    case 29434: dr.Delete(); break;
                    case 29435: dr.Delete(); break;
                    case 29436: dr.Delete(); break;
                    case 29437: dr.Delete(); break;
                    case 29438: dr.Delete(); break;
                    case 29439: dr.Delete(); break;
                    case 29440: dr.Delete(); break;
                    case 29441: dr.Delete(); break;
                    case 29442: dr.Delete(); break;
                    case 29443: dr.Delete(); break;
                    case 29444: dr.Delete(); break;
                    case 29445: dr.Delete(); break;
                    case 29446: dr.Delete(); break;
                    case 29447: dr.Delete(); break;
                    case 29448: dr.Delete(); break;
                    case 29449: dr.Delete(); break;
                    case 29450: dr.Delete(); break;
                    // The ids 29487 to 29522 form a run of thirty-six.
                    case 29487: dr.Delete(); break;
                    case 29488: dr.Delete(); break;
                    case 29489: dr.Delete(); break;
                    case 29490: dr.Delete(); break;
                    case 29491: dr.Delete(); break;
                    case 29492: dr.Delete(); break;
                    case 29493: dr.Delete(); break;
                    case 29494: dr.Delete(); break;
                    case 29495: dr.Delete(); break;
                    case 29496: dr.Delete(); break;
                    case 29497: dr.Delete(); break;
                    case 29498: dr.Delete(); break;
                    case 29499: dr.Delete(); break;
                    case 29500: dr.Delete(); break;
                    case 29501: dr.Delete(); break;
                    case 29502: dr.Delete(); break;
                    case 29503: dr.Delete(); break;
                    case 29504: dr.Delete(); break;
                    case 29505: dr.Delete(); break;
                    case 29506: dr.Delete(); break;
                    case 29507: dr.Delete(); break;
                    case 29508: dr.Delete(); break;
                    case 29509: dr.Delete(); break;
                    case 29510: dr.Delete(); break;
                    case 29511: dr.Delete(); break;
                    case 29512: dr.Delete(); break;
                    case 29513: dr.Delete(); break;
                    case 29514: dr.Delete(); break;
                    case 29515: dr.Delete(); break;
                    case 29516: dr.Delete(); break;
                    case 29517: dr.Delete(); break;
                    case 29518: dr.Delete(); break;
                    case 29519: dr.Delete(); break;
                    case 29520: dr.Delete(); break;
                    case 29521: dr.Delete(); break;
                    case 29522: dr.Delete(); break;
                    case 29535: dr.Delete(); break;
                    case 29536: dr.Delete(); break;
                    case 29537: dr.Delete(); break;
                    case 29538: dr.Delete(); break;
                    case 29539: dr.Delete(); break;
                    case 29540: dr.Delete(); break;
                    case 29541: dr.Delete(); break;
                    case 29542: dr.Delete(); break;
                    case 29543: dr.Delete(); break;
                    case 29544: dr.Delete(); break;
                    case 29545: dr.Delete(); break;
                    case 29546: dr.Delete(); break;
                    case 29547: dr.Delete(); break;
                    case 29548: dr.Delete(); break;
                    case 29549: dr.Delete(); break;
                    case 29550: dr.Delete(); break;
                    case 29551: dr.Delete(); break;
                    case 29552: dr.Delete(); break;
                    case 29582: dr.Delete(); break;
                    case 29583: dr.Delete(); break;
                    case 29584: dr.Delete(); break;
                    case 29585: dr.Delete(); break;
                    case 29586: dr.Delete(); break;
                    case 29587: dr.Delete(); break;
                    case 29588: dr.Delete(); break;
                    case 29589: dr.Delete(); break;
                    case 29590: dr.Delete(); break;
                    case 29591: dr.Delete(); break;
                    case 29592: dr.Delete(); break;
                    case 29593: dr.Delete(); break;
                    case 29690: dr.Delete(); break;
                    case 29693: dr.Delete(); break;
                    case 29695: dr.Delete(); break;
                    case 29697: dr.Delete(); break;
                    case 29698: dr.Delete(); break;
                    case 29700: dr.Delete(); break;
                    case 29701: dr.Delete(); break;
                    case 29702: dr.Delete(); break;
                    case 29705: dr.Delete(); break;
                    case 29707: dr.Delete(); break;
                    case 29797: dr.Delete(); break;
                    case 29846: dr.Delete(); break;
                    case 29849: dr.Delete(); break;
                    case 29851: dr.Delete(); break;
                    case 29853: dr.Delete(); break;
                    case 29854: dr.Delete(); break;
                    case 29856: dr.Delete(); break;
                    case 29857: dr.Delete(); break;
                    case 29894: dr.Delete(); break;
                    case 29901: dr.Delete(); break;
                    case 29902: dr.Delete(); break;
                    case 29903: dr.Delete(); break;
                    case 29904: dr.Delete(); break;
                    case 29905: dr.Delete(); break;
                    case 30404: dr.Delete(); break;
                    case 30407: dr.Delete(); break;
                    case 30412: dr.Delete(); break;
                    case 30414: dr.Delete(); break;
                    case 30415: dr.Delete(); break;
                    case 30416: dr.Delete(); break;
                    case 30417: dr.Delete(); break;
                    case 30418: dr.Delete(); break;
                    case 30419: dr.Delete(); break;
                    case 30420: dr.Delete(); break;
                    case 30421: dr.Delete(); break;
                    case 30422: dr.Delete(); break;
                    case 30423: dr.Delete(); break;
                    case 30425: dr.Delete(); break;
                    case 30609: dr.Delete(); break;
                    case 32048: dr.Delete(); break;
                    case 32108: dr.Delete(); break;
                    case 32120: dr.Delete(); break;
                    case 32132: dr.Delete(); break;
                    case 32317: dr.Delete(); break;
                    case 32318: dr.Delete(); break;
                    case 32320: dr.Delete(); break;
                    case 32322: dr.Delete(); break;
                    case 32325: dr.Delete(); break;
                    case 32413: dr.Delete(); break;
                    case 32414: dr.Delete(); break;
                    case 32416: dr.Delete(); break;
                    case 32418: dr.Delete(); break;
                    case 32421: dr.Delete(); break;
                    case 32472: dr.Delete(); break;
                    case 32571: dr.Delete(); break;
                    case 32574: dr.Delete(); break;
                    case 32579: dr.Delete(); break;
                    case 32582: dr.Delete(); break;
                    // The ids 32586 to 32597 form a run of twelve.
                    case 32586: dr.Delete(); break;
                    case 32587: dr.Delete(); break;
                    case 32588: dr.Delete(); break;
                    case 32589: dr.Delete(); break;
                    case 32590: dr.Delete(); break;
                    case 32591: dr.Delete(); break;
                    case 32592: dr.Delete(); break;
                    case 32593: dr.Delete(); break;
                    case 32594: dr.Delete(); break;
                    case 32595: dr.Delete(); break;
                    case 32596: dr.Delete(); break;
                    case 32597: dr.Delete(); break;
                    case 32622: dr.Delete(); break;
                    case 32623: dr.Delete(); break;
                    case 32817: dr.Delete(); break;
                    case 32818: dr.Delete(); break;
                    case 32820: dr.Delete(); break;
                    case 32822: dr.Delete(); break;
                    case 32825: dr.Delete(); break;
                    case 33328: dr.Delete(); break;
                    case 33331: dr.Delete(); break;
                    case 34177: dr.Delete(); break;
                    // The ids 34197 to 34208 form a run of twelve.
                    case 34197: dr.Delete(); break;
                    case 34198: dr.Delete(); break;
                    case 34199: dr.Delete(); break;
                    case 34200: dr.Delete(); break;
                    case 34201: dr.Delete(); break;
                    case 34202: dr.Delete(); break;
                    case 34203: dr.Delete(); break;
                    case 34204: dr.Delete(); break;
                    case 34205: dr.Delete(); break;
                    case 34206: dr.Delete(); break;
                    case 34207: dr.Delete(); break;
                    case 34208: dr.Delete(); break;
                    case 37276: dr.Delete(); break;
                    case 37279: dr.Delete(); break;
                    case 37280: dr.Delete(); break;
                    case 37344: dr.Delete(); break;
                    case 37345: dr.Delete(); break;
                    case 37346: dr.Delete(); break;
                    case 37348: dr.Delete(); break;
                    case 37538: dr.Delete(); break;
                    case 37539: dr.Delete(); break;
                    case 37541: dr.Delete(); break;
                    case 37543: dr.Delete(); break;
                    case 37546: dr.Delete(); break;
                    case 37694: dr.Delete(); break;
                    case 37695: dr.Delete(); break;
                    case 37697: dr.Delete(); break;
                    case 37699: dr.Delete(); break;
                    case 37702: dr.Delete(); break;
                    case 39229: dr.Delete(); break;
                    case 39230: dr.Delete(); break;
                    case 39232: dr.Delete(); break;
                    case 39234: dr.Delete(); break;
                    case 39237: dr.Delete(); break;
                    case 39253: dr.Delete(); break;
                    case 39254: dr.Delete(); break;
                    case 39256: dr.Delete(); break;
                    case 39258: dr.Delete(); break;
                    case 39261: dr.Delete(); break;
                    case 39394: dr.Delete(); break;
                    case 39836: dr.Delete(); break;
                    case 39986: dr.Delete(); break;
                    case 39987: dr.Delete(); break;
                    case 39989: dr.Delete(); break;
                    // 39991 here matches id_compuesto, whatever the row's other columns hold.
                    case 39991: dr.Delete(); break;
                    case 39994: dr.Delete(); break;
                    case 39997: dr.Delete(); break;
                    // From 40739 on, each id stands alone, as in the _UPR list.
                    case 40739: dr.Delete(); break;
                    case 40762: dr.Delete(); break;
                    case 40767: dr.Delete(); break;
                    case 40788: dr.Delete(); break;
                    case 40793: dr.Delete(); break;
                    case 40794: dr.Delete(); break;
                    case 40796: dr.Delete(); break;
                    case 40797: dr.Delete(); break;
                    case 40800: dr.Delete(); break;
                    case 40801: dr.Delete(); break;
                    case 40807: dr.Delete(); break;
                    case 40808: dr.Delete(); break;
                    case 40810: dr.Delete(); break;
                    case 40833: dr.Delete(); break;
                    case 40857: dr.Delete(); break;
                    case 40870: dr.Delete(); break;
                    case 40894: dr.Delete(); break;
                    case 40902: dr.Delete(); break;
                    case 40918: dr.Delete(); break;
                    case 40919: dr.Delete(); break;
                    case 40920: dr.Delete(); break;
                    case 40935: dr.Delete(); break;
                    case 40949: dr.Delete(); break;
                    case 40967: dr.Delete(); break;
                    case 40993: dr.Delete(); break;
                    case 41015: dr.Delete(); break;
                    case 41030: dr.Delete(); break;
                    case 41042: dr.Delete(); break;
                    case 41052: dr.Delete(); break;
                    case 41084: dr.Delete(); break;
                    case 41111: dr.Delete(); break;
                    case 41134: dr.Delete(); break;
                    case 41154: dr.Delete(); break;
                    case 41159: dr.Delete(); break;
                    case 41162: dr.Delete(); break;
                    case 41164: dr.Delete(); break;
                    // 41170 is deleted here by id_compuesto, independently of the 1044 remap
                    // CambiarIds makes in the _UPR tables.
                    case 41170: dr.Delete(); break;
                    case 41171: dr.Delete(); break;
                    case 41172: dr.Delete(); break;
                    case 41179: dr.Delete(); break;
                    case 41183: dr.Delete(); break;
                    case 41189: dr.Delete(); break;
                    case 41226: dr.Delete(); break;
                    case 41233: dr.Delete(); break;
                    case 41259: dr.Delete(); break;
                    case 41269: dr.Delete(); break;
                    case 41270: dr.Delete(); break;
                    // This is the last listed id; higher or unlisted ids keep their rows.
                    case 41284: dr.Delete(); break;
                }
            }
        }
    }
}
