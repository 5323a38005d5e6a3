/*
 * Upgrades an imported System.Data.DataSet in place for eight source categories. Each category is
 * stored as a "<name>_UPR" table and, optionally, a "<name>_COMPUESTO" table. ConvertirFuentes
 * walks the fixed category list and hands each name to CambiarTablas, which skips any category
 * whose UPR table is absent. For a present table, CambiarTablas widens id to UInt64, retypes
 * calidad to UInt32 and rebuilds the primary key on id plus nueva. It then copies the rows into a
 * typed UPR table, where rows of one flow type may get a new id_otros_sin_fk or a rescaled
 * cantidad, and BorrarCompuestos deletes their compound rows. The UPR edits reach the dataset only
 * when the typed copy replaces the original rows, whereas BorrarCompuestos deletes from the
 * dataset at once.
 */
using System;
using System.Collections.Generic;
using ConversionesDatosV3.AireV31200;

namespace ConversionesDatosV3
{
    /// <summary>
    /// Holds only static steps and no fields, so every change travels through the DataSet passed
    /// in. Nothing is remembered between calls, which means the methods can be called for any
    /// dataset in any order of categories.
    /// </summary>
    class DSF3_10_0_0DSF3_12_0_0
    {
        /// <summary>
        /// The dataset is changed in place through its tables. The ref modifier lets callers hand
        /// in their variable, but no new DataSet is assigned here, so the caller keeps the same
        /// object. Categories are processed one after another, so an exception in a later category
        /// leaves the earlier ones already converted.
        /// </summary>
        public static void ConvertirFuentes(ref System.Data.DataSet importado)
        {
            // Each entry is a table-name prefix. CambiarTablas appends "_UPR" and BorrarCompuestos
            // appends "_COMPUESTO", so "ENERGIA" addresses "ENERGIA_UPR" and "ENERGIA_COMPUESTO".
            // A category added to this array is converted only if its tables follow that naming.
            string[] tablas = new string[] { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" };

            // The order of the names does not affect the result, because each call reads and
            // writes only the two tables derived from its own prefix.
            foreach (string tab in tablas)
                DSF3_10_0_0DSF3_12_0_0.CambiarTablas(ref importado, tab);
        }
        /// <summary>
        /// Converts one category in two phases: first a schema change on the UPR table, then
        /// per-row rewrites driven by id_otros_sin_fk. Running it twice on the same table is not
        /// harmless. The second pass would throw at the id unboxing because the column already
        /// holds UInt64 values, and any quantity that got past it would be scaled again.
        /// </summary>
        private static void CambiarTablas(ref System.Data.DataSet dsnuevo, string tabla)
        {
            // A dataset without this category's UPR table is returned untouched. That is what
            // allows the fixed list in ConvertirFuentes to name categories that a given import
            // does not contain.
            if (dsnuevo.Tables.IndexOf(tabla + "_UPR") == -1)
                return;

            // A DataColumn's DataType cannot be changed once its table holds data. The values are
            // therefore copied into a new column of the wanted type, and the old column is dropped
            // and replaced by renaming. The temporary name id2 must not already exist, or
            // Columns.Add throws a DuplicateNameException.
            dsnuevo.Tables[tabla + "_UPR"].Columns.Add("id2", typeof(UInt64));
            // Same copy-and-rename technique for calidad, with the temporary column calidad2
            // holding UInt32 values.
            dsnuevo.Tables[tabla + "_UPR"].Columns.Add("calidad2", typeof(UInt32));
            // Only field values of the new columns are written inside this loop. Rows are neither
            // added nor removed, so enumerating the Rows collection while assigning is allowed.
            foreach (System.Data.DataRow dr in dsnuevo.Tables[tabla + "_UPR"].Rows)
            {
                // Unboxing needs the stored object to be exactly a UInt32. An Int32, a UInt64 or
                // DBNull in id throws InvalidCastException at this point. The widening step loses
                // nothing, so 4000000000 stays 4000000000 as a UInt64.
                dr["id2"] = (UInt64)((UInt32)dr["id"]);
                // Unboxing needs an Int32 in calidad, with the same InvalidCastException for any
                // other stored type or DBNull. The cast to UInt32 keeps the bit pattern in C#'s
                // default unchecked context, so 5 stays 5 and -1 becomes 4294967295.
                dr["calidad2"] = (UInt32)((Int32)dr["calidad"]);
            }
            // If the existing primary key uses id or calidad, those columns cannot be removed
            // while the key refers to them. Clearing the key first lets the removals below succeed
            // whatever the old key was.
            dsnuevo.Tables[tabla + "_UPR"].PrimaryKey = null;
            // Dropping the old column discards its values. From this point the copies made in the
            // loop are the only holders of the data.
            dsnuevo.Tables[tabla + "_UPR"].Columns.Remove("id");
            // The temporary columns were appended to the table, so once they are renamed, id and
            // calidad sit at the end of the column order rather than at their original positions.
            dsnuevo.Tables[tabla + "_UPR"].Columns.Remove("calidad");

            // Column names within a table must be unique, so a rename to "id" is possible only
            // after the old id column is gone. That makes the order remove-then-rename mandatory.
            dsnuevo.Tables[tabla + "_UPR"].Columns["id2"].ColumnName = "id";
            // Same rename for calidad. After these two renames, code that looks columns up by name
            // finds the retyped columns under the original names.
            dsnuevo.Tables[tabla + "_UPR"].Columns["calidad2"].ColumnName = "calidad";
            // The key now pairs id with nueva, so two rows may share an id when their nueva values
            // differ. Setting PrimaryKey checks the existing rows at once: duplicate (id, nueva)
            // pairs or nulls in either column make this assignment throw. A table lacking a nueva
            // column would also fail here.
            dsnuevo.Tables[tabla + "_UPR"].PrimaryKey = new System.Data.DataColumn[]{dsnuevo.Tables[tabla + "_UPR"].Columns["id"],
                dsnuevo.Tables[tabla + "_UPR"].Columns["nueva"]};
            //se añaden los id incompatibles
            using (DataSetFuentes.UPRDataTable tmp = new DataSetFuentes.UPRDataTable())
            {
                // Copies every row, converted id and calidad included, into a typed UPR table so
                // the switch can use typed members such as id_tipo, id_dataset and cantidad. The
                // default Merge settings add any source column that the typed table lacks. All
                // edits below happen on these copies; the dataset's own UPR table stays as it is
                // until the end of this block.
                tmp.Merge(dsnuevo.Tables[tabla + "_UPR"]);
                // The loop only changes field values of tmp's rows, which is permitted during
                // enumeration. BorrarCompuestos removes rows from a different table, the dataset's
                // COMPUESTO table, so tmp's collection never changes size here.
                foreach (DataSetFuentes.UPRRow upr in tmp)
                {
                    // Only rows whose id_tipo equals this one flow type enter the switch. Rows of
                    // every other type keep their id_otros_sin_fk and cantidad exactly as
                    // imported.
                    if (upr.id_tipo == (int)InternalGEnums.TipoFlujo.EcoInvent)
                    {
                        // The switch reads id_otros_sin_fk once, before any case body runs. A case
                        // that assigns a new identifier therefore does not send the row through
                        // the switch again under the new value. For example, 2090 becomes 788 and
                        // is multiplied once by 0.645801270270269, not a second time by the 788
                        // case.
                        switch (upr.id_otros_sin_fk)
                        {
                            // This group of identifiers falls through to a bare break, so matching
                            // rows keep their identifier, quantity and compound rows. Unlisted
                            // values reach the default branch, which has the same outcome. Several
                            // of these values, such as 13003, 11503, 11737, 12132 and 13350, are
                            // also targets that other cases remap to.
                            case 11336:
                            case 11385:
                            case 11438:
                            case 11503:
                            case 11520:
                            case 11622:
                            case 11652:
                            case 11718:
                            case 11737:
                            case 12027:
                            case 12132:
                            case 12235:
                            case 12558:
                            case 12595:
                            case 12599:
                            case 12626:
                            case 12725:
                            case 13003:
                            case 13146:
                            case 13350:
                            case 13449:
                            case 13510:
                            case 13525:
                            case 13561:
                            case 13592:
                            case 13632:
                            case 14015:
                            case 14249:
                            case 14334:
                            case 14845:
                            case 15177:
                            case 15301:
                            case 15525:
                            case 15547:
                            case 15758:
                            case 15792:
                            case 16098:
                            case 16223:
                            case 16229:
                            case 16240:
                            case 16490:
                            case 16500:
                            case 16617:
                            case 16726:
                            case 16845:
                            case 16883:
                            case 16885:
                            case 17029:
                            case 17073:
                            case 17103:
                            case 17326:
                            case 17463:
                            case 17644:
                            case 17650:
                            case 17675:
                            case 17784:
                            case 17795:
                            case 17846:
                            case 17865:
                            case 18060:
                            case 18164:
                            case 18254:
                            case 18400:
                            case 18425:
                            case 18439:
                            case 18522:
                            case 18831:
                            case 19146:
                            case 19160:
                            case 19163:
                            case 19214:
                            case 19575:
                            case 19740:
                            case 19749:
                            case 20191:
                            case 20214:
                            case 20245:
                            case 20305:
                            case 20696:
                            case 20758:
                            case 21178:
                            case 21197:
                            case 21384:
                            // The no-change list continues with larger identifiers. Each of them
                            // also leaves the row exactly as it was, just like the earlier members
                            // of the group.
                            case 35206:
                            case 35588:
                            case 35794:
                            case 36079:
                            case 36153:
                            case 36217:
                            case 45640:
                            case 46118:
                            case 50175:
                                // Ends the no-change group. Control leaves the switch, and since
                                // nothing follows it in the loop body, the foreach moves to the
                                // next row.
                                break;
                            // First rescaling case. Compound rows for the row's id_dataset are
                            // removed, then cantidad is multiplied by the literal factor, so
                            // cantidad 10 becomes 6.75547510711507. Case 21647 uses this same
                            // factor.
                            case 15:
                                // BorrarCompuestos receives the dataset rather than tmp. The
                                // compound rows therefore vanish immediately, while the scaled
                                // quantity reaches the dataset only at the merge after the loop.
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                // The multiplication is done in place on the typed row. A quantity
                                // of 0 stays 0, and a negative quantity keeps its sign, since the
                                // factor is positive.
                                upr.cantidad *= 0.675547510711507000;
                                break;
                            // Cantidad 4 becomes 4 × 0.939485376182072 = 3.757941504728288. Case
                            // 23004 uses the identical literal. Cases 9800 and 22035 use the
                            // shorter 0.939485, which gives a slightly different result.
                            case 50:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.939485376182072000;
                                break;
                            // Rows with 67 are scaled by 0.934414231152414. Case 2825 remaps to 67
                            // with the same factor, so rows from either source end with identifier
                            // 67 and the same scaling. Cases 32186 and 32275 share the factor as
                            // well.
                            case 67:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.934414231152414000;
                                break;
                            // The factor 0.669407648360698 is shared with 4670, 4919, 5546, 9129,
                            // 25755, 26486, 30182, 30657 and 31743. For example, cantidad 100
                            // becomes 66.9407648360698.
                            case 124:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            // Remaps and rescales in one case: the identifier becomes 4729 and
                            // cantidad 50 becomes 50 × 0.40406914893617 = 20.2034574468085. Cases
                            // 6900 and 11174 also map to 4729, but they change only the
                            // identifier.
                            case 458:
                                // Writing through the string indexer boxes the int, which behaves
                                // like setting the typed column. The assignment precedes
                                // BorrarCompuestos, but that call keys on id_dataset rather than
                                // id_otros_sin_fk, so swapping the two statements would remove the
                                // same compound rows.
                                upr["id_otros_sin_fk"] = 4729;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.404069148936170000;
                                break;
                            // Cases 556 and 32597 share 0.519049432724323, so cantidad 10 becomes
                            // 5.19049432724323.
                            case 556:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.519049432724323000;
                                break;
                            // A factor just below one, shared with 11847 and 22178. Cantidad 1000
                            // becomes 996.158148691786, and the compound rows are still deleted
                            // even though the quantity barely changes.
                            case 557:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996158148691786000;
                                break;
                            // Cases 571, 1772, 26227 and 27095 use 0.744335683033672. Cases 3757
                            // and 23917 use the distinct literal 0.744335683062617, and each
                            // factor is applied exactly as written.
                            case 571:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683033672000;
                                break;
                            // The factor 0.539382005306746 is shared with 23174, so cantidad 2
                            // becomes 1.078764010613492.
                            case 648:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.539382005306746000;
                                break;
                            // The factor 0.356922844182938 is shared with 10124, 20190, 29169 and
                            // 32697, so cantidad 100 becomes 35.6922844182938.
                            case 693:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.356922844182938000;
                                break;
                            // Compound rows for this dataset are removed even when cantidad is
                            // zero. Deletion depends only on the identifier matching, not on the
                            // quantity's value.
                            case 743:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.715961445957765000;
                                break;
                            // Rows already at 788 keep their identifier and are scaled by
                            // 0.645801270270269. Case 2090 remaps to 788 and case 32721 remaps to
                            // 29389, both with this same factor, and case 29389 also uses it.
                            case 788:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.645801270270269000;
                                break;
                            // Cases 795, 14372 and 22848 share 0.799341102107997, so cantidad 10
                            // becomes 7.99341102107997.
                            case 795:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799341102107997000;
                                break;
                            // This neighbouring identifier has a very different factor,
                            // 0.325279223518948, shared with 22849. Cantidad 10 becomes
                            // 3.25279223518948, so adjacent identifiers are not treated alike.
                            case 796:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.325279223518948000;
                                break;
                            // The identifier becomes 3268 and the quantity is multiplied by 0.863,
                            // so 5 becomes 4.315. The same 0.863 factor recurs in many of the
                            // remapping cases further down, each with its own target.
                            case 881:
                                upr["id_otros_sin_fk"] = 3268;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Cases 890 and 22514 share 0.676062499999999. Cantidad 16 becomes
                            // 10.816999999999984 in decimal terms, so the product is not exactly
                            // 10.817.
                            case 890:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.676062499999999000;
                                break;
                            // Cases 914 and 27153 share 0.470837213296282, so cantidad 10 becomes
                            // 4.70837213296282.
                            case 914:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.470837213296282000;
                                break;
                            // The factor 0.669407647999999 differs from 0.669407648360698, used by
                            // case 124 and others, from the tenth decimal onward. Cases 961 and
                            // 30438 use this shorter literal.
                            case 961:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407647999999000;
                                break;
                            // A factor above one raises the quantity: with 2.857, cantidad 3
                            // becomes 8.571. The same literal appears for 5237, 5329, 5459, 5896,
                            // 6837, 7449, 11647, 20509, 21772, 22236, 25893, 25921, 28016, 31125
                            // and 32651.
                            case 1062:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            // Cases 1094, 16933 and 22315 share 0.55, so cantidad 20 becomes 11.
                            case 1094:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.550000000000000000;
                                break;
                            // Cases 1141 and 27429 use 0.485592160409132. Case 13216 uses
                            // 0.485592160409133, which differs only in the last digit.
                            case 1141:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.485592160409132000;
                                break;
                            // Cases 1142 and 27430 share 0.978260869565217, so cantidad 100
                            // becomes 97.8260869565217.
                            case 1142:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.978260869565217000;
                                break;
                            // Cases 1304, 16002 and 32420 use 0.899002354205417, which differs by
                            // one unit in the last written digit from the literal used by 1306 and
                            // 32856.
                            case 1304:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002354205417000;
                                break;
                            // The literal is 0.899002354205418, also used by 32856. Case 4900 uses
                            // 0.899002217181345, a further distinct value.
                            case 1306:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002354205418000;
                                break;
                            // Cantidad 1000 becomes 704.553610045573. Cases 9993, 11169, 12673,
                            // 17703, 20336, 23829, 26100, 28533, 34052, 34053, 35082 and 37211 use
                            // this literal. Cases 2685, 4137, 15394, 20555, 23144 and 30105 end in
                            // ...574 instead.
                            case 1324:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            // The factor 0.956002412391814 is shared by 1733, 5186, 8168, 9339,
                            // 11727, 13714, 14907, 16816 and others. Cases 1724 and 3246 use
                            // 0.956003495635751, which is close but distinct.
                            case 1328:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 1351:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.948831862177405000;
                                break;
                            // The short literal 0.991583 is shared with 22200, so cantidad 1000
                            // becomes 991.583. Cases 5003, 5556, 30062 and 30500 use
                            // 0.991583114440322, which gives 991.583114440322.
                            case 1449:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583000000000000;
                                break;
                            // Cantidad 10 becomes 9.4949494949495. Cases 8047, 15359, 17209, 19508
                            // and 26545 remap to 1541, 12588 or 22054 with this same factor.
                            case 1541:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            // Cantidad 2 becomes 9.43399944312364. The factor 4.71699972156182 is
                            // also used by 7399, 11950, 19680, 20385, 28635, 28885, 33509, 37252,
                            // 48584 and 53080.
                            case 1622:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            // Uses 0.956003495635751, the literal shared with 3246, 17443, 21370,
                            // 26679 and 27358, rather than the ...814 value of the 1328 group.
                            case 1724:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            case 1733:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            // Cantidad 100 becomes 93.2798551488884. No other case in the switch
                            // shares this literal.
                            case 1740:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.932798551488884000;
                                break;
                            case 1772:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683033672000;
                                break;
                            // Cases 1853 and 22248 share 0.666666666666667. Cantidad 3 becomes
                            // about 2.000000000000001 rather than exactly 2.
                            case 1853:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.666666666666667000;
                                break;
                            case 1882:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.801721563844243000;
                                break;
                            // Cases 2028, 17084 and 29426 share 3.56895485466914, so cantidad 2
                            // becomes 7.13790970933828.
                            case 2028:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.568954854669140000;
                                break;
                            // Rows at 2029 are scaled by 1.10720866079187 and keep their
                            // identifier. Case 2754 remaps to 2029 with this same factor, so rows
                            // from either source end identical in treatment.
                            case 2029:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.107208660791870000;
                                break;
                            // The identifier becomes 11192 and the factor is 0.853447671671606.
                            // Case 29428 uses the same factor with its own target, 26386.
                            case 2030:
                                upr["id_otros_sin_fk"] = 11192;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.853447671671606000;
                                break;
                            // A pure remap: only the identifier changes to 326. No
                            // BorrarCompuestos call is made, so this dataset's compound rows stay,
                            // and cantidad is untouched.
                            case 2031:
                                upr["id_otros_sin_fk"] = 326;
                                break;
                            // Remaps to 788 and applies 788's own factor. Since the switch value
                            // was read before this assignment, the 788 case does not run again,
                            // and the row is scaled exactly once.
                            case 2090:
                                upr["id_otros_sin_fk"] = 788;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.645801270270269000;
                                break;
                            // The factor 0.704870865086838 is shared by 8445, 14994, 20792, 21858,
                            // 26372, 34034, 35619 and 36957, so cantidad 1000 becomes
                            // 704.870865086838.
                            case 2134:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 2184:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.981579908944118000;
                                break;
                            // Cases 2297 and 25691 share 0.714570398456783, so cantidad 10 becomes
                            // 7.14570398456783.
                            case 2297:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.714570398456783000;
                                break;
                            case 2324:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.896361176752064000;
                                break;
                            // Pure remap to 1012, leaving the quantity and compound rows
                            // unchanged.
                            case 2390:
                                upr["id_otros_sin_fk"] = 1012;
                                break;
                            case 2419:
                                upr["id_otros_sin_fk"] = 359;
                                break;
                            // The factor 0.749881444696171 is close to, but not the same as, the
                            // 0.749907487221555 used by case 21975.
                            case 2522:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.749881444696171000;
                                break;
                            // Rows at 2575 are scaled by 0.674261442109743. Cases 3006 and 9791
                            // remap to 2575 with the same factor, and case 28223, with 28765 and
                            // 32864 remapping to it, repeats that factor for a different target.
                            case 2575:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            case 2610:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.987419318701608000;
                                break;
                            // Cases 2615 and 29376 share 0.992777261241806, so cantidad 1000
                            // becomes 992.777261241806.
                            case 2615:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.992777261241806000;
                                break;
                            case 2685:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            // Pure remap to 2455, leaving the quantity and compound rows
                            // unchanged.
                            case 2753:
                                upr["id_otros_sin_fk"] = 2455;
                                break;
                            // Remaps to 2029 and reuses case 2029's factor, 1.10720866079187, so
                            // cantidad 10 becomes 11.0720866079187.
                            case 2754:
                                upr["id_otros_sin_fk"] = 2029;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.107208660791870000;
                                break;
                            // Pure remap to 784; cases 6140 and 6208 collapse onto 784 as well.
                            // Rows from these three sources can no longer be told apart by
                            // id_otros_sin_fk. The key is id plus nueva, so this does not create
                            // key conflicts.
                            case 2782:
                                upr["id_otros_sin_fk"] = 784;
                                break;
                            case 2792:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669410656681945000;
                                break;
                            // Remaps to 9781 with the recurring 0.863 factor, so cantidad 100
                            // becomes 86.3.
                            case 2823:
                                upr["id_otros_sin_fk"] = 9781;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Remaps to 67 and reuses that case's factor, 0.934414231152414. This
                            // gives the same result as a row that was already 67.
                            case 2825:
                                upr["id_otros_sin_fk"] = 67;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.934414231152414000;
                                break;
                            case 2861:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.505028042586819000;
                                break;
                            // A factor slightly above one, shared with 22345. Cantidad 1000
                            // becomes 1003.189237171264, and the compound rows are still deleted.
                            case 2864:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.003189237171264000;
                                break;
                            // Pure remap to 1388. Cases 4965, 6007, 7659 and 9970 also remap to
                            // 1388 without scaling, while case 6740 remaps to 1388 and scales by
                            // 0.887908847743438.
                            case 2871:
                                upr["id_otros_sin_fk"] = 1388;
                                break;
                            // Unlike its neighbour 2871, this identifier also rescales: it becomes
                            // 1389 with 0.996023929694031. Case 2873 follows the same pattern for
                            // target 1390.
                            case 2872:
                                upr["id_otros_sin_fk"] = 1389;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996023929694031000;
                                break;
                            case 2873:
                                upr["id_otros_sin_fk"] = 1390;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996023929694031000;
                                break;
                            // Becomes 8447 and is multiplied by 0.0449779275674674, so 1000
                            // becomes 44.9779275674674. Case 8447 itself uses 3.125, but a
                            // remapped row is not matched again in this pass and receives only the
                            // small factor. Cases 19698 and 29205 follow the same pattern.
                            case 2885:
                                upr["id_otros_sin_fk"] = 8447;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.044977927567467400;
                                break;
                            case 2893:
                                upr["id_otros_sin_fk"] = 10444;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Rows at 2901 are multiplied by 1.583, so 10 becomes 15.83. Case 6354
                            // remaps to 2901 with the same factor.
                            case 2901:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 2983:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.783653358543975000;
                                break;
                            // Remaps to 2575 and applies 2575's own factor, 0.674261442109743.
                            case 3006:
                                upr["id_otros_sin_fk"] = 2575;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            // Cases 3140, 12779 and 28237 use 0.43700608600842. Variants of this
                            // literal ending in ...418 and ...419 belong to other cases and are
                            // applied exactly as written.
                            case 3140:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008420000;
                                break;
                            case 3230:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.670553935860058000;
                                break;
                            case 3246:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            // Cases 3265, 3266, 19836 and 29836 share 0.717741935483871, so
                            // cantidad 10 becomes 7.17741935483871.
                            case 3265:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.717741935483871000;
                                break;
                            case 3266:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.717741935483871000;
                                break;
                            case 3422:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993024181572539000;
                                break;
                            case 3434:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            // The factor 0.704506930693069 is shared by 8093, 14364, 19915, 22058,
                            // 27512, 34300, 34927 and 36401.
                            case 3435:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            // Cantidad 2 becomes 3.7. The factor 1.85 is also used by 5612, 6748,
                            // 8250, 16161, 16212, 17994, 25811, 29970, 31382 and 31545.
                            case 3535:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 3587:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.979199251694421000;
                                break;
                            case 3625:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956264814113334000;
                                break;
                            // Consecutive source identifiers map to consecutive targets, with 3730
                            // becoming 2762 and 3731 becoming 2763. Both are scaled by 0.863.
                            case 3730:
                                upr["id_otros_sin_fk"] = 2762;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 3731:
                                upr["id_otros_sin_fk"] = 2763;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 3757:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683062617000;
                                break;
                            case 3803:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.948803229061554000;
                                break;
                            // Becomes 3869 and is multiplied by 0.0407612468580174, so 10 becomes
                            // 0.407612468580174. The 3869 case's own factor is not applied on top.
                            // Case 28177 uses the same factor, and case 19319 uses a variant
                            // ending in ...173.
                            case 3847:
                                upr["id_otros_sin_fk"] = 3869;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.040761246858017400;
                                break;
                            // Rows already at 3869 get 3.44827586206897, so 10 becomes
                            // 34.4827586206897. Rows arriving from 3847 carry the much smaller
                            // factor instead, so the final quantity depends on the source
                            // identifier.
                            case 3869:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.448275862068970000;
                                break;
                            case 3885:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.566489158778983000;
                                break;
                            case 3897:
                                upr["id_otros_sin_fk"] = 5383;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Becomes 432 with 0.995718311621172. Case 30948 uses
                            // 0.995717538042381, a different literal.
                            case 3996:
                                upr["id_otros_sin_fk"] = 432;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.995718311621172000;
                                break;
                            case 4023:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.864946221142163000;
                                break;
                            // Cases 4106 and 27184 use the short literal 0.66941. Cases 2792 and
                            // 28118 use 0.669410656681945, and the results differ from the seventh
                            // decimal.
                            case 4106:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669410000000000000;
                                break;
                            // Rows at 4115 get 1.583, and cases 5239, 5332 and 7452 remap to 4115
                            // with the same factor. Cases 7702 and 8733 remap to 4115 with
                            // 1.46177174064912, so cantidad 10 ends as 15.83 or 14.6177174064912
                            // depending on the source.
                            case 4115:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 4137:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            case 4146:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.676789801392956000;
                                break;
                            case 4166:
                                upr["id_otros_sin_fk"] = 2956;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 4239:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.541601291190624000;
                                break;
                            // Pure remap to 3692, leaving the quantity and compound rows
                            // unchanged.
                            case 4260:
                                upr["id_otros_sin_fk"] = 3692;
                                break;
                            case 4350:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.829920205810432000;
                                break;
                            case 4377:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.688638859700777000;
                                break;
                            // Becomes 5329 with 1.28090752788962, while rows already at 5329 get
                            // 2.857. Cantidad 10 ends as 12.8090752788962 from here but 28.57 from
                            // 5329 itself. Case 28630 mirrors this with target 25893.
                            case 4383:
                                upr["id_otros_sin_fk"] = 5329;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.280907527889620000;
                                break;
                            case 4465:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.532841796237462000;
                                break;
                            case 4466:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949802344929739000;
                                break;
                            // Becomes 6676 with 0.870254880655556, a factor no other case shares.
                            case 4531:
                                upr["id_otros_sin_fk"] = 6676;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.870254880655556000;
                                break;
                            // Rows at 4626 get 3.34433381685703, so 10 becomes 33.4433381685703.
                            // Case 7467 remaps to 4626 with 3.03080252152668 instead, giving
                            // 30.3080252152668.
                            case 4626:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.344333816857030000;
                                break;
                            // Cases 4633 and 26228 use 0.765606741573034, while 4634 and 26229 use
                            // ...035. The two literals differ only in the last digit.
                            case 4633:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765606741573034000;
                                break;
                            case 4634:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765606741573035000;
                                break;
                            case 4670:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 4690:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.868281055743202000;
                                break;
                            // Cases 4900 and 27209 use 0.899002217181345, distinct from the
                            // 0.899002354205417 family of cases 1304, 16002 and 32420.
                            case 4900:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002217181345000;
                                break;
                            case 4919:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 4933:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.516862488646018000;
                                break;
                            case 4945:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.794622517194701000;
                                break;
                            // Pure remap to 2262, leaving the quantity and compound rows
                            // unchanged.
                            case 4954:
                                upr["id_otros_sin_fk"] = 2262;
                                break;
                            case 4965:
                                upr["id_otros_sin_fk"] = 1388;
                                break;
                            case 4990:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.617630657688768000;
                                break;
                            case 4992:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.714144048447907000;
                                break;
                            // Cases 5003, 5556, 30062 and 30500 use the long literal
                            // 0.991583114440322, so cantidad 1000 becomes 991.583114440322.
                            case 5003:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583114440322000;
                                break;
                            case 5041:
                                upr["id_otros_sin_fk"] = 4882;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Becomes 8250 with 1.5281, while rows already at 8250 get 1.85.
                            // Cantidad 10 ends as 15.281 or 18.5. Case 32533 mirrors this with
                            // target 31382.
                            case 5050:
                                upr["id_otros_sin_fk"] = 8250;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.528100000000000000;
                                break;
                            case 5058:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998593453573236000;
                                break;
                            case 5095:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890155994947135000;
                                break;
                            // Halves the quantity, so 10 becomes 5. Cases 10614 and 26909 remap to
                            // 5132 and 26145 with the same 0.5 factor.
                            case 5132:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 5133:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            // Pure remap to 4426; case 10477 maps to the same target.
                            case 5176:
                                upr["id_otros_sin_fk"] = 4426;
                                break;
                            case 5186:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 5237:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            // Remaps to 4115 and applies 4115's own factor, 1.583.
                            case 5239:
                                upr["id_otros_sin_fk"] = 4115;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 5316:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            // Pure remap to 5234; cases 6833 and 7445 also end at 5234.
                            case 5325:
                                upr["id_otros_sin_fk"] = 5234;
                                break;
                            // Pure remap to 258; case 7448 also ends at 258.
                            case 5328:
                                upr["id_otros_sin_fk"] = 258;
                                break;
                            // Rows already at 5329 are multiplied by 2.857. Rows remapped here by
                            // case 4383 do not pass through this case and keep their
                            // 1.28090752788962 scaling.
                            case 5329:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            // Becomes 7451 with 0.973073506648603, so 10 becomes 9.73073506648603.
                            // Case 8926 also targets 7451 but only remaps, so rows from the two
                            // sources end with different quantities.
                            case 5331:
                                upr["id_otros_sin_fk"] = 7451;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.973073506648603000;
                                break;
                            case 5332:
                                upr["id_otros_sin_fk"] = 4115;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 5336:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008418000;
                                break;
                            case 5364:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.976636209031868000;
                                break;
                            case 5368:
                                upr["id_otros_sin_fk"] = 4804;
                                break;
                            case 5459:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 5477:
                                upr["id_otros_sin_fk"] = 1604;
                                break;
                            case 5524:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002406121314000;
                                break;
                            case 5546:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 5554:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.511735660173161000;
                                break;
                            case 5556:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583114440322000;
                                break;
                            case 5573:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799172298240586000;
                                break;
                            // Cases 5584, 27183 and 39563 share 0.626279527559055, so cantidad
                            // 1000 becomes 626.279527559055.
                            case 5584:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.626279527559055000;
                                break;
                            case 5612:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 5628:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 5775:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.840721798184400000;
                                break;
                            case 5816:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.992459643324442000;
                                break;
                            case 5896:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 5918:
                                upr["id_otros_sin_fk"] = 3681;
                                break;
                            // Cases 5937 and 27647 use 0.699999999999998. Cantidad 10 becomes
                            // 6.99999999999998 rather than exactly 7.
                            case 5937:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.699999999999998000;
                                break;
                            case 5969:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996860072000000000;
                                break;
                            // Pure remap to 1388, one of several sources collapsing onto that
                            // identifier.
                            case 6007:
                                upr["id_otros_sin_fk"] = 1388;
                                break;
                            // The consecutive sources 6008 and 6009 map to the consecutive targets
                            // 4966 and 4967, without scaling.
                            case 6008:
                                upr["id_otros_sin_fk"] = 4966;
                                break;
                            case 6009:
                                upr["id_otros_sin_fk"] = 4967;
                                break;
                            case 6029:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.708332020310199000;
                                break;
                            case 6051:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993183665317374000;
                                break;
                            case 6140:
                                upr["id_otros_sin_fk"] = 784;
                                break;
                            // Cases 6200, 12149, 16992 and 27845 share 2.144, so cantidad 10
                            // becomes 21.44.
                            case 6200:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.144000000000000000;
                                break;
                            case 6208:
                                upr["id_otros_sin_fk"] = 784;
                                break;
                            case 6290:
                                upr["id_otros_sin_fk"] = 8293;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Becomes 8181 with 0.828693790149893, while case 45088 also targets
                            // 8181 without scaling. Case 26194 uses the same factor with target
                            // 31029, and case 47138 reaches 31029 without scaling.
                            case 6338:
                                upr["id_otros_sin_fk"] = 8181;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.828693790149893000;
                                break;
                            case 6354:
                                upr["id_otros_sin_fk"] = 2901;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            // Pure remap to 5827; cases 6538 and 10300 do the same. Case 9218 also
                            // targets 5827 but scales by 0.993256773078535.
                            case 6424:
                                upr["id_otros_sin_fk"] = 5827;
                                break;
                            case 6538:
                                upr["id_otros_sin_fk"] = 5827;
                                break;
                            case 6552:
                                upr["id_otros_sin_fk"] = 5573;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799172298240586000;
                                break;
                            case 6558:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 6559:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 6580:
                                upr["id_otros_sin_fk"] = 2801;
                                break;
                            case 6655:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.703290678362226000;
                                break;
                            // Becomes 1388 and, unlike the other sources mapping to 1388, is
                            // scaled by 0.887908847743438. Case 24052 uses the same factor with
                            // target 26745.
                            case 6740:
                                upr["id_otros_sin_fk"] = 1388;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.887908847743438000;
                                break;
                            case 6748:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 6749:
                                upr["id_otros_sin_fk"] = 6746;
                                break;
                            case 6808:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 6833:
                                upr["id_otros_sin_fk"] = 5234;
                                break;
                            case 6837:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 6839:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 6867:
                                upr["id_otros_sin_fk"] = 5662;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Pure remap to 4729. Case 458 reaches the same identifier but also
                            // deletes compound rows and scales the quantity.
                            case 6900:
                                upr["id_otros_sin_fk"] = 4729;
                                break;
                            case 7018:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765665413633803000;
                                break;
                            case 7100:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704837727272727000;
                                break;
                            // Cases 7262 and 26888 use a factor extremely close to one. Cantidad
                            // 1000 becomes 999.999995833333, yet the compound rows are still
                            // deleted.
                            case 7262:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999999995833333000;
                                break;
                            case 7360:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.933912262416136000;
                                break;
                            case 7399:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 7445:
                                upr["id_otros_sin_fk"] = 5234;
                                break;
                            case 7448:
                                upr["id_otros_sin_fk"] = 258;
                                break;
                            case 7449:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 7452:
                                upr["id_otros_sin_fk"] = 4115;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            // Becomes 4626 with 3.03080252152668 rather than 4626's own
                            // 3.34433381685703. Case 27458 repeats this pattern with target 22227.
                            case 7467:
                                upr["id_otros_sin_fk"] = 4626;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.030802521526680000;
                                break;
                            case 7545:
                                upr["id_otros_sin_fk"] = 8102;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 7577:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.971493463000271000;
                                break;
                            case 7637:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.712460410920349000;
                                break;
                            case 7659:
                                upr["id_otros_sin_fk"] = 1388;
                                break;
                            // Becomes 4115 but with 1.46177174064912 instead of 4115's 1.583.
                            // Cases 8733, 23664 and 32181 use this same factor.
                            case 7702:
                                upr["id_otros_sin_fk"] = 4115;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.461771740649120000;
                                break;
                            case 7703:
                                upr["id_otros_sin_fk"] = 5852;
                                break;
                            case 7746:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.882857142857143000;
                                break;
                            case 7809:
                                upr["id_otros_sin_fk"] = 3264;
                                break;
                            case 7811:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956344892988577000;
                                break;
                            case 7817:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.504000000000000000;
                                break;
                            // Cases 7942 and 23173 share 0.6875, so cantidad 16 becomes exactly
                            // 11.
                            case 7942:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.687500000000000000;
                                break;
                            case 8028:
                                upr["id_otros_sin_fk"] = 8696;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 8046:
                                upr["id_otros_sin_fk"] = 4801;
                                break;
                            case 8047:
                                upr["id_otros_sin_fk"] = 1541;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            // Cases 8049, 9197, 11864, 15361, 26547 and 26780 share
                            // 0.600600600600601, so 10 becomes 6.00600600600601. Cases 8475,
                            // 19510, 21154 and 29489 remap onto some of these identifiers with the
                            // same factor.
                            case 8049:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            // Pure remap to 6761; case 8476 also ends at 6761.
                            case 8050:
                                upr["id_otros_sin_fk"] = 6761;
                                break;
                            case 8081:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.847910390484438000;
                                break;
                            case 8093:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 8168:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 8195:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.984476399130081000;
                                break;
                            // Pure remap to 3994. Its neighbour 8206 maps to 4242, and cases 9542
                            // and 9543 reproduce the same pair of targets.
                            case 8205:
                                upr["id_otros_sin_fk"] = 3994;
                                break;
                            case 8206:
                                upr["id_otros_sin_fk"] = 4242;
                                break;
                            case 8207:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.713652182335413000;
                                break;
                            case 8250:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 8445:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            // Rows already at 8447 get 3.125, so 4 becomes 12.5. Rows remapped
                            // here by case 2885 keep their own small factor.
                            case 8447:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.125000000000000000;
                                break;
                            case 8472:
                                upr["id_otros_sin_fk"] = 4801;
                                break;
                            case 8473:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.560550458715596000;
                                break;
                            case 8474:
                                upr["id_otros_sin_fk"] = 8048;
                                break;
                            case 8475:
                                upr["id_otros_sin_fk"] = 8049;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 8476:
                                upr["id_otros_sin_fk"] = 6761;
                                break;
                            case 8514:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993867080415786000;
                                break;
                            // Becomes 4675 with 0.995936376134629. Cases 14879 and 31228 use the
                            // same factor with targets 18828 and 23516.
                            case 8600:
                                upr["id_otros_sin_fk"] = 4675;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.995936376134629000;
                                break;
                            case 8669:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.534080455854814000;
                                break;
                            case 8733:
                                upr["id_otros_sin_fk"] = 4115;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.461771740649120000;
                                break;
                            // Three consecutive sources, 8749, 8750 and 8751, map to the
                            // consecutive targets 6473, 6474 and 6475. Case 10064 also ends at
                            // 6473.
                            case 8749:
                                upr["id_otros_sin_fk"] = 6473;
                                break;
                            case 8750:
                                upr["id_otros_sin_fk"] = 6474;
                                break;
                            case 8751:
                                upr["id_otros_sin_fk"] = 6475;
                                break;
                            case 8765:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.533970659527343000;
                                break;
                            case 8819:
                                upr["id_otros_sin_fk"] = 8361;
                                break;
                            case 8926:
                                upr["id_otros_sin_fk"] = 7451;
                                break;
                            case 8932:
                                upr["id_otros_sin_fk"] = 1386;
                                break;
                            case 8939:
                                upr["id_otros_sin_fk"] = 4943;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 9023:
                                upr["id_otros_sin_fk"] = 7746;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.882857142857143000;
                                break;
                            // Pure remap to 6421, leaving the quantity and compound rows
                            // unchanged.
                            case 9055:
                                upr["id_otros_sin_fk"] = 6421;
                                break;
                            // Cases 9096, 19525 and 30714 share 0.999644118516098, so cantidad
                            // 1000 becomes 999.644118516098.
                            case 9096:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999644118516098000;
                                break;
                            case 9107:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704550897245138000;
                                break;
                            case 9129:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 9197:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            // Becomes 5827 and, unlike the pure remaps to 5827, scales by
                            // 0.993256773078535 and removes compound rows.
                            case 9218:
                                upr["id_otros_sin_fk"] = 5827;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993256773078535000;
                                break;
                            case 9250:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.980272848001932000;
                                break;
                            case 9275:
                                upr["id_otros_sin_fk"] = 8604;
                                break;
                            case 9304:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.714914405810529000;
                                break;
                            case 9318:
                                upr["id_otros_sin_fk"] = 1676;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 9320:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863823898302544000;
                                break;
                            case 9339:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            // Cases 9363, 14936 and 23574 share 0.210065856205816, so cantidad 100
                            // becomes 21.0065856205816.
                            case 9363:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.210065856205816000;
                                break;
                            case 9504:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.798674692668623000;
                                break;
                            case 9542:
                                upr["id_otros_sin_fk"] = 3994;
                                break;
                            case 9543:
                                upr["id_otros_sin_fk"] = 4242;
                                break;
                            case 9548:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.837759440038296000;
                                break;
                            case 9573:
                                upr["id_otros_sin_fk"] = 4822;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 9685:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.653286173308379000;
                                break;
                            case 9699:
                                upr["id_otros_sin_fk"] = 7511;
                                break;
                            case 9752:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.904717457268652000;
                                break;
                            case 9775:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.990716066904231000;
                                break;
                            case 9791:
                                upr["id_otros_sin_fk"] = 2575;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            case 9794:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890860627126160000;
                                break;
                            // Uses the shorter literal 0.939485, shared with 22035, rather than
                            // the long 0.939485376182072 of cases 50 and 23004.
                            case 9800:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.939485000000000000;
                                break;
                            case 9861:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.810391953646056000;
                                break;
                            case 9892:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.465525005681379000;
                                break;
                            case 9970:
                                upr["id_otros_sin_fk"] = 1388;
                                break;
                            case 9993:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 9994:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.891886986301370000;
                                break;
                            case 10062:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.924471235070325000;
                                break;
                            // Pure remap to 6473, the same target that case 8749 uses.
                            case 10064:
                                upr["id_otros_sin_fk"] = 6473;
                                break;
                            case 10104:
                                upr["id_otros_sin_fk"] = 9782;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 10124:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.356922844182938000;
                                break;
                            case 10165:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.827658407079647000;
                                break;
                            case 10166:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.827658407079645000;
                                break;
                            case 10183:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.715884322977811000;
                                break;
                            case 10237:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.603176281697838000;
                                break;
                            case 10292:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.835751102926949000;
                                break;
                            case 10299:
                                upr["id_otros_sin_fk"] = 6423;
                                break;
                            case 10300:
                                upr["id_otros_sin_fk"] = 5827;
                                break;
                            // Pure remap to 3909, and case 10375 maps to 3911. The pairs
                            // 48269/48271 and 48618/48620 map to these same two targets.
                            case 10373:
                                upr["id_otros_sin_fk"] = 3909;
                                break;
                            case 10375:
                                upr["id_otros_sin_fk"] = 3911;
                                break;
                            case 10411:
                                upr["id_otros_sin_fk"] = 3781;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 10477:
                                upr["id_otros_sin_fk"] = 4426;
                                break;
                            case 10548:
                                upr["id_otros_sin_fk"] = 5570;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Becomes 5132 with 0.5, which is case 5132's own factor. Case 10615
                            // does the same for 5133, but case 10616 only remaps to 5134.
                            case 10614:
                                upr["id_otros_sin_fk"] = 5132;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 10615:
                                upr["id_otros_sin_fk"] = 5133;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            // The third of a consecutive trio, and the only one without scaling,
                            // so compound rows for this dataset stay.
                            case 10616:
                                upr["id_otros_sin_fk"] = 5134;
                                break;
                            case 10700:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.977930795202098000;
                                break;
                            case 10786:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.838078258454017000;
                                break;
                            case 10829:
                                upr["id_otros_sin_fk"] = 8949;
                                break;
                            case 10836:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839311759174940000;
                                break;
                            case 10864:
                                upr["id_otros_sin_fk"] = 10563;
                                break;
                            case 10879:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.969012062867923000;
                                break;
                            case 10945:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.515396144151509000;
                                break;
                            case 11002:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.712965261656777000;
                                break;
                            case 11041:
                                upr["id_otros_sin_fk"] = 7722;
                                break;
                            case 11128:
                                upr["id_otros_sin_fk"] = 1643;
                                break;
                            case 11152:
                                upr["id_otros_sin_fk"] = 1796;
                                break;
                            case 11159:
                                upr["id_otros_sin_fk"] = 6423;
                                break;
                            case 11169:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 11174:
                                upr["id_otros_sin_fk"] = 4729;
                                break;
                            case 11198:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.713079699105008000;
                                break;
                            case 11225:
                                upr["id_otros_sin_fk"] = 8075;
                                break;
                            case 11266:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.989479599516442000;
                                break;
                            case 11303:
                                upr["id_otros_sin_fk"] = 2211;
                                break;
                            case 11319:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.911326674673882000;
                                break;
                            // A target can be larger than its source, as with 17596 here. Numeric
                            // order of the identifiers plays no role in the mapping.
                            case 11554:
                                upr["id_otros_sin_fk"] = 17596;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 11567:
                                upr["id_otros_sin_fk"] = 14284;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 11647:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 11684:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 11727:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 11781:
                                upr["id_otros_sin_fk"] = 15026;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 11847:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996158148691786000;
                                break;
                            case 11864:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 11950:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            // Cases 12146, 14796, 15502, 20495, 39186 and 39651 share 0.25, so
                            // cantidad 8 becomes 2.
                            case 12146:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 12149:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.144000000000000000;
                                break;
                            case 12151:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.125000000000000000;
                                break;
                            case 12308:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890155994947135000;
                                break;
                            case 12387:
                                upr["id_otros_sin_fk"] = 17615;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 12538:
                                upr["id_otros_sin_fk"] = 11911;
                                break;
                            case 12588:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            case 12667:
                                upr["id_otros_sin_fk"] = 13229;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 12673:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 12779:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008420000;
                                break;
                            case 13001:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.676789801392956000;
                                break;
                            case 13216:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.485592160409133000;
                                break;
                            case 13241:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956344892988577000;
                                break;
                            case 13356:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.837759440038296000;
                                break;
                            case 13460:
                                upr["id_otros_sin_fk"] = 11880;
                                break;
                            case 13619:
                                upr["id_otros_sin_fk"] = 14065;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 13714:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 13721:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002406121314000;
                                break;
                            case 13791:
                                upr["id_otros_sin_fk"] = 11590;
                                break;
                            case 14075:
                                upr["id_otros_sin_fk"] = 21322;
                                break;
                            case 14191:
                                upr["id_otros_sin_fk"] = 14032;
                                break;
                            case 14285:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.448275862068970000;
                                break;
                            case 14364:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 14370:
                                upr["id_otros_sin_fk"] = 13341;
                                break;
                            case 14372:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799341102107997000;
                                break;
                            case 14629:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.979199251694421000;
                                break;
                            case 14669:
                                upr["id_otros_sin_fk"] = 11355;
                                break;
                            case 14767:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.653286173308379000;
                                break;
                            case 14796:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 14879:
                                upr["id_otros_sin_fk"] = 18828;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.995936376134629000;
                                break;
                            case 14907:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 14936:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.210065856205816000;
                                break;
                            case 14967:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.125000000000000000;
                                break;
                            case 14984:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.515396144151509000;
                                break;
                            case 14994:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 15034:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            case 15065:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            case 15068:
                                upr["id_otros_sin_fk"] = 12847;
                                break;
                            // Remaps to 13003, which sits in the no-change group. A row arriving
                            // there by remap would be left alone anyway, since remapped rows are
                            // not matched again.
                            case 15071:
                                upr["id_otros_sin_fk"] = 13003;
                                break;
                            case 15198:
                                upr["id_otros_sin_fk"] = 14077;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 15251:
                                upr["id_otros_sin_fk"] = 15533;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 15275:
                                upr["id_otros_sin_fk"] = 14032;
                                break;
                            case 15353:
                                upr["id_otros_sin_fk"] = 12782;
                                break;
                            case 15359:
                                upr["id_otros_sin_fk"] = 12588;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            case 15361:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 15362:
                                upr["id_otros_sin_fk"] = 11357;
                                break;
                            case 15394:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            case 15397:
                                upr["id_otros_sin_fk"] = 14237;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Remaps to 11503, another identifier from the no-change group.
                            case 15440:
                                upr["id_otros_sin_fk"] = 11503;
                                break;
                            case 15459:
                                upr["id_otros_sin_fk"] = 14168;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 15469:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863823898302544000;
                                break;
                            case 15479:
                                upr["id_otros_sin_fk"] = 12732;
                                break;
                            case 15502:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 15591:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 15706:
                                upr["id_otros_sin_fk"] = 12292;
                                break;
                            case 15875:
                                upr["id_otros_sin_fk"] = 14617;
                                break;
                            case 15878:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998593453573236000;
                                break;
                            case 16002:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002354205417000;
                                break;
                            // Remaps to 11737, which is in the no-change group; case 18077 also
                            // ends at 11737.
                            case 16057:
                                upr["id_otros_sin_fk"] = 11737;
                                break;
                            case 16063:
                                upr["id_otros_sin_fk"] = 14623;
                                break;
                            case 16069:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 16131:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.976636209031868000;
                                break;
                            case 16161:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            // Pure remap to 12924, as in case 16895. Case 21127 reaches 12924 with
                            // scaling by 0.40406914893617.
                            case 16197:
                                upr["id_otros_sin_fk"] = 12924;
                                break;
                            case 16212:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 16319:
                                upr["id_otros_sin_fk"] = 12292;
                                break;
                            case 16520:
                                upr["id_otros_sin_fk"] = 13350;
                                break;
                            case 16531:
                                upr["id_otros_sin_fk"] = 12132;
                                break;
                            case 16716:
                                upr["id_otros_sin_fk"] = 13640;
                                break;
                            case 16795:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993183665317374000;
                                break;
                            case 16816:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 16895:
                                upr["id_otros_sin_fk"] = 12924;
                                break;
                            case 16916:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.896361176752064000;
                                break;
                            case 16933:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.550000000000000000;
                                break;
                            case 16955:
                                upr["id_otros_sin_fk"] = 11631;
                                break;
                            case 16992:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.144000000000000000;
                                break;
                            case 17084:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.568954854669140000;
                                break;
                            case 17209:
                                upr["id_otros_sin_fk"] = 12588;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            case 17360:
                                upr["id_otros_sin_fk"] = 20956;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 17441:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 17443:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            // Becomes 12151 with 3.44827586206897, although case 12151 itself uses
                            // 3.125. The remapped row keeps only this factor, so 10 becomes
                            // 34.4827586206897.
                            case 17526:
                                upr["id_otros_sin_fk"] = 12151;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.448275862068970000;
                                break;
                            case 17531:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 17623:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 17655:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.532841796237462000;
                                break;
                            case 17703:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 17761:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.622979462275157000;
                                break;
                            case 17832:
                                upr["id_otros_sin_fk"] = 16751;
                                break;
                            case 17847:
                                upr["id_otros_sin_fk"] = 15034;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            case 17919:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 17994:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            // Pure remap to 15358; cases 18785 and 19507 also end at 15358.
                            case 18043:
                                upr["id_otros_sin_fk"] = 15358;
                                break;
                            case 18061:
                                upr["id_otros_sin_fk"] = 13093;
                                break;
                            case 18077:
                                upr["id_otros_sin_fk"] = 11737;
                                break;
                            case 18276:
                                upr["id_otros_sin_fk"] = 16751;
                                break;
                            case 18299:
                                upr["id_otros_sin_fk"] = 14494;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 18319:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.829920205810432000;
                                break;
                            case 18351:
                                upr["id_otros_sin_fk"] = 21540;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 18456:
                                upr["id_otros_sin_fk"] = 14703;
                                break;
                            case 18629:
                                upr["id_otros_sin_fk"] = 14645;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996023929694031000;
                                break;
                            case 18688:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.980272848001932000;
                                break;
                            case 18785:
                                upr["id_otros_sin_fk"] = 15358;
                                break;
                            case 18878:
                                upr["id_otros_sin_fk"] = 11923;
                                break;
                            case 18926:
                                upr["id_otros_sin_fk"] = 20018;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 19032:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993867080415786000;
                                break;
                            // Becomes 14285 with 0.0407612468580173, whose last digit differs from
                            // the ...174 literal of cases 3847 and 28177. Case 14285 itself uses
                            // 3.44827586206897, which is not applied here.
                            case 19319:
                                upr["id_otros_sin_fk"] = 14285;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.040761246858017300;
                                break;
                            case 19355:
                                upr["id_otros_sin_fk"] = 18166;
                                break;
                            case 19484:
                                upr["id_otros_sin_fk"] = 16745;
                                break;
                            // Start of five consecutive sources, 19507 to 19511, with mixed
                            // handling. Here the row is only remapped, to 15358.
                            case 19507:
                                upr["id_otros_sin_fk"] = 15358;
                                break;
                            // Becomes 12588 and uses case 12588's own factor, 0.94949494949495,
                            // with compound rows deleted.
                            case 19508:
                                upr["id_otros_sin_fk"] = 12588;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            // Pure remap to 15360, unlike its neighbour 19510, which also scales.
                            case 19509:
                                upr["id_otros_sin_fk"] = 15360;
                                break;
                            case 19510:
                                upr["id_otros_sin_fk"] = 15361;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 19511:
                                upr["id_otros_sin_fk"] = 11357;
                                break;
                            case 19525:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999644118516098000;
                                break;
                            case 19568:
                                upr["id_otros_sin_fk"] = 12292;
                                break;
                            case 19672:
                                upr["id_otros_sin_fk"] = 18166;
                                break;
                            case 19680:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            // Becomes 14967 with 0.0449779275674674, while case 14967 itself uses
                            // 3.125. This is the same pattern as case 2885 to 8447.
                            case 19698:
                                upr["id_otros_sin_fk"] = 14967;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.044977927567467400;
                                break;
                            case 19711:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 19731:
                                upr["id_otros_sin_fk"] = 14173;
                                break;
                            case 19825:
                                upr["id_otros_sin_fk"] = 19402;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 19836:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.717741935483871000;
                                break;
                            case 19915:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 20031:
                                upr["id_otros_sin_fk"] = 15172;
                                break;
                            case 20076:
                                upr["id_otros_sin_fk"] = 12926;
                                break;
                            case 20096:
                                upr["id_otros_sin_fk"] = 11684;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 20190:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.356922844182938000;
                                break;
                            case 20195:
                                upr["id_otros_sin_fk"] = 14572;
                                break;
                            case 20311:
                                upr["id_otros_sin_fk"] = 14567;
                                break;
                            case 20319:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.924471235070325000;
                                break;
                            case 20336:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 20354:
                                upr["id_otros_sin_fk"] = 12741;
                                break;
                            case 20378:
                                upr["id_otros_sin_fk"] = 11334;
                                break;
                            case 20385:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 20495:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 20509:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 20550:
                                upr["id_otros_sin_fk"] = 13379;
                                break;
                            case 20555:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            case 20619:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.566489158778983000;
                                break;
                            case 20792:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 20819:
                                upr["id_otros_sin_fk"] = 17945;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 21041:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008418000;
                                break;
                            case 21055:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 21100:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839311759174940000;
                                break;
                            case 21124:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.798674692668623000;
                                break;
                            // Becomes 12924 with 0.40406914893617, the same factor case 458 uses
                            // for 4729, whereas cases 16197 and 16895 reach 12924 unscaled.
                            case 21127:
                                upr["id_otros_sin_fk"] = 12924;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.404069148936170000;
                                break;
                            case 21144:
                                upr["id_otros_sin_fk"] = 11849;
                                break;
                            case 21154:
                                upr["id_otros_sin_fk"] = 11864;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 21157:
                                upr["id_otros_sin_fk"] = 14173;
                                break;
                            case 21259:
                                upr["id_otros_sin_fk"] = 17997;
                                break;
                            case 21286:
                                upr["id_otros_sin_fk"] = 19974;
                                break;
                            case 21370:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            case 21474:
                                upr["id_otros_sin_fk"] = 17876;
                                break;
                            case 21569:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.989479599516442000;
                                break;
                            case 21647:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.675547510711507000;
                                break;
                            case 21669:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.532841796237462000;
                                break;
                            case 21670:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949802344929739000;
                                break;
                            case 21772:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 21858:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 21859:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779429870331160000;
                                break;
                            case 21949:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.984410836451583000;
                                break;
                            case 21975:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.749907487221555000;
                                break;
                            case 22035:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.939485000000000000;
                                break;
                            case 22054:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            case 22058:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 22059:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779218729656473000;
                                break;
                            case 22064:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996860072000000000;
                                break;
                            case 22144:
                                upr["id_otros_sin_fk"] = 28247;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 22178:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996158148691786000;
                                break;
                            case 22200:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583000000000000;
                                break;
                            case 22227:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.344333816857030000;
                                break;
                            case 22236:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 22238:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 22248:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.666666666666667000;
                                break;
                            case 22287:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.731297487926717000;
                                break;
                            case 22293:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 22315:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.550000000000000000;
                                break;
                            case 22345:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.003189237171264000;
                                break;
                            case 22463:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 22514:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.676062499999999000;
                                break;
                            case 22552:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863823898302544000;
                                break;
                            case 22595:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.714291100209872000;
                                break;
                            case 22649:
                                upr["id_otros_sin_fk"] = 22084;
                                break;
                            case 22678:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890155994947135000;
                                break;
                            case 22804:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.685786704948615000;
                                break;
                            case 22848:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799341102107997000;
                                break;
                            case 22849:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.325279223518948000;
                                break;
                            case 22932:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.948831862177405000;
                                break;
                            case 23004:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.939485376182072000;
                                break;
                            case 23071:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998593453573236000;
                                break;
                            case 23144:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            case 23173:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.687500000000000000;
                                break;
                            case 23174:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.539382005306746000;
                                break;
                            case 23574:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.210065856205816000;
                                break;
                            // Pure remap to 22095; cases 29737 and 30744 do the same. Case 25832
                            // reaches 22095 with scaling by 0.800992347321121.
                            case 23607:
                                upr["id_otros_sin_fk"] = 22095;
                                break;
                            // Becomes 22238 with 1.46177174064912. Cases 23821, 25896 and 28019
                            // reach 22238 with 1.583, case 22238's own factor, so the final
                            // quantity depends on the source.
                            case 23664:
                                upr["id_otros_sin_fk"] = 22238;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.461771740649120000;
                                break;
                            case 23817:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 23821:
                                upr["id_otros_sin_fk"] = 22238;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 23829:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 23856:
                                upr["id_otros_sin_fk"] = 31896;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 23917:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683062617000;
                                break;
                            case 23930:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.904717457268652000;
                                break;
                            // Becomes 26745 with 0.887908847743438. Cases 27222, 27936, 29072,
                            // 29875 and 31728 reach 26745 unscaled.
                            case 24052:
                                upr["id_otros_sin_fk"] = 26745;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.887908847743438000;
                                break;
                            case 24062:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.703290678362226000;
                                break;
                            case 24094:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799172298240586000;
                                break;
                            case 24179:
                                upr["id_otros_sin_fk"] = 21990;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 24221:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.715115173816884000;
                                break;
                            case 24259:
                                upr["id_otros_sin_fk"] = 24888;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 24303:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.688217033717152000;
                                break;
                            case 24434:
                                upr["id_otros_sin_fk"] = 22955;
                                break;
                            case 24436:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.515396144151509000;
                                break;
                            case 24475:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            // Becomes 22337 with 0.40406914893617, so 50 becomes 20.2034574468085.
                            // Cases 31306 and 31758 reach 22337 without scaling.
                            case 24545:
                                upr["id_otros_sin_fk"] = 22337;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.404069148936170000;
                                break;
                            case 24565:
                                upr["id_otros_sin_fk"] = 23141;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Pure remap to 24444, and 24570 maps to 24446. The pairs 52308/52310
                            // and 52331/52333 reuse these targets.
                            case 24568:
                                upr["id_otros_sin_fk"] = 24444;
                                break;
                            case 24570:
                                upr["id_otros_sin_fk"] = 24446;
                                break;
                            case 24627:
                                upr["id_otros_sin_fk"] = 23900;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 24800:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.911326674673882000;
                                break;
                            case 24944:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.798674692668623000;
                                break;
                            case 24972:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.924471235070325000;
                                break;
                            case 25031:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704550897245138000;
                                break;
                            case 25043:
                                upr["id_otros_sin_fk"] = 24094;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.799172298240586000;
                                break;
                            case 25093:
                                upr["id_otros_sin_fk"] = 28956;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 25098:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.980272848001932000;
                                break;
                            case 25208:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.802377106279106000;
                                break;
                            case 25229:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.979199251694421000;
                                break;
                            case 25246:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            case 25256:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 25324:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956264814113334000;
                                break;
                            case 25396:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.992459643324442000;
                                break;
                            case 25436:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.948803229061554000;
                                break;
                            case 25493:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.516862488646018000;
                                break;
                            case 25529:
                                upr["id_otros_sin_fk"] = 22998;
                                break;
                            case 25583:
                                upr["id_otros_sin_fk"] = 24098;
                                break;
                            case 25691:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.714570398456783000;
                                break;
                            case 25698:
                                upr["id_otros_sin_fk"] = 24098;
                                break;
                            case 25707:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.712460410920349000;
                                break;
                            case 25728:
                                upr["id_otros_sin_fk"] = 22025;
                                break;
                            case 25755:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 25788:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.981579908944118000;
                                break;
                            case 25811:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            // Of the sources mapping to 22095, only this one scales, with
                            // 0.800992347321121, and deletes compound rows.
                            case 25832:
                                upr["id_otros_sin_fk"] = 22095;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.800992347321121000;
                                break;
                            case 25875:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.986946596818152000;
                                break;
                            case 25889:
                                upr["id_otros_sin_fk"] = 22233;
                                break;
                            case 25893:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            // Becomes 21873 with 0.973073506648603. Case 28018 reaches 21873
                            // unscaled, mirroring cases 5331 and 8926 for 7451.
                            case 25895:
                                upr["id_otros_sin_fk"] = 21873;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.973073506648603000;
                                break;
                            case 25896:
                                upr["id_otros_sin_fk"] = 22238;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 25904:
                                upr["id_otros_sin_fk"] = 29830;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 25921:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 25923:
                                upr["id_otros_sin_fk"] = 25434;
                                break;
                            case 26067:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.837759440038296000;
                                break;
                            case 26100:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 26145:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 26146:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            case 26194:
                                upr["id_otros_sin_fk"] = 31029;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.828693790149893000;
                                break;
                            case 26227:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683033672000;
                                break;
                            case 26228:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765606741573034000;
                                break;
                            case 26229:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765606741573035000;
                                break;
                            case 26342:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.977930795202098000;
                                break;
                            case 26372:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 26373:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779429870331160000;
                                break;
                            case 26448:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.534292867019402000;
                                break;
                            case 26486:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 26545:
                                upr["id_otros_sin_fk"] = 22054;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.949494949494950000;
                                break;
                            case 26547:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 26562:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.794622517194701000;
                                break;
                            case 26630:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.933912262416136000;
                                break;
                            case 26679:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            case 26705:
                                upr["id_otros_sin_fk"] = 22094;
                                break;
                            // Pure remap to 26548; case 26781 also ends at 26548.
                            case 26731:
                                upr["id_otros_sin_fk"] = 26548;
                                break;
                            case 26777:
                                upr["id_otros_sin_fk"] = 26544;
                                break;
                            case 26779:
                                upr["id_otros_sin_fk"] = 26413;
                                break;
                            case 26780:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 26781:
                                upr["id_otros_sin_fk"] = 26548;
                                break;
                            case 26837:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.570067423704518000;
                                break;
                            case 26888:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999999995833333000;
                                break;
                            // Becomes 26145 with 0.5, matching case 26145's own factor. Cases
                            // 26910 and 26911 follow as 26146 scaled and 26147 unscaled, the same
                            // shape as 10614 to 10616.
                            case 26909:
                                upr["id_otros_sin_fk"] = 26145;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 26910:
                                upr["id_otros_sin_fk"] = 26146;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839760134656426000;
                                break;
                            // Remap only, so this dataset's compound rows remain in place.
                            case 26911:
                                upr["id_otros_sin_fk"] = 26147;
                                break;
                            case 26949:
                                upr["id_otros_sin_fk"] = 27808;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 26960:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.976636209031868000;
                                break;
                            case 27021:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.829920205810432000;
                                break;
                            case 27042:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.504000000000000000;
                                break;
                            case 27095:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.744335683033672000;
                                break;
                            case 27153:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.470837213296282000;
                                break;
                            case 27155:
                                upr["id_otros_sin_fk"] = 26878;
                                break;
                            case 27183:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.626279527559055000;
                                break;
                            case 27184:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669410000000000000;
                                break;
                            case 27209:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002217181345000;
                                break;
                            case 27222:
                                upr["id_otros_sin_fk"] = 26745;
                                break;
                            // Becomes 29073 with 0.996023929694031, and 27224 becomes 29074 with
                            // the same factor, like the 2872 and 2873 pair.
                            case 27223:
                                upr["id_otros_sin_fk"] = 29073;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996023929694031000;
                                break;
                            case 27224:
                                upr["id_otros_sin_fk"] = 29074;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.996023929694031000;
                                break;
                            case 27358:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635751000;
                                break;
                            case 27389:
                                upr["id_otros_sin_fk"] = 27387;
                                break;
                            case 27429:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.485592160409132000;
                                break;
                            case 27430:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.978260869565217000;
                                break;
                            // Becomes 22227 with 3.03080252152668, not 22227's own
                            // 3.34433381685703. This mirrors case 7467 for target 4626.
                            case 27458:
                                upr["id_otros_sin_fk"] = 22227;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.030802521526680000;
                                break;
                            case 27512:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 27513:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779218729656473000;
                                break;
                            case 27554:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.882252438299320000;
                                break;
                            case 27563:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958160479374432000;
                                break;
                            case 27564:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            case 27584:
                                upr["id_otros_sin_fk"] = 25434;
                                break;
                            case 27636:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993183665317374000;
                                break;
                            case 27647:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.699999999999998000;
                                break;
                            case 27680:
                                upr["id_otros_sin_fk"] = 32764;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 27718:
                                upr["id_otros_sin_fk"] = 26878;
                                break;
                            case 27719:
                                upr["id_otros_sin_fk"] = 27156;
                                break;
                            case 27720:
                                upr["id_otros_sin_fk"] = 27157;
                                break;
                            case 27845:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.144000000000000000;
                                break;
                            // Three consecutive sources, 27936, 27937 and 27938, map to 26745,
                            // 26746 and 26747 without scaling.
                            case 27936:
                                upr["id_otros_sin_fk"] = 26745;
                                break;
                            case 27937:
                                upr["id_otros_sin_fk"] = 26746;
                                break;
                            case 27938:
                                upr["id_otros_sin_fk"] = 26747;
                                break;
                            case 27990:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.847910390484438000;
                                break;
                            case 28011:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704837727272727000;
                                break;
                            case 28012:
                                upr["id_otros_sin_fk"] = 22233;
                                break;
                            case 28015:
                                upr["id_otros_sin_fk"] = 25892;
                                break;
                            case 28016:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 28018:
                                upr["id_otros_sin_fk"] = 21873;
                                break;
                            case 28019:
                                upr["id_otros_sin_fk"] = 22238;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 28034:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.783653358543975000;
                                break;
                            case 28101:
                                upr["id_otros_sin_fk"] = 26544;
                                break;
                            case 28118:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669410656681945000;
                                break;
                            // Becomes 29433 with 0.0407612468580174, whereas case 29433 itself
                            // multiplies by 3.44827586206897.
                            case 28177:
                                upr["id_otros_sin_fk"] = 29433;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.040761246858017400;
                                break;
                            case 28223:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            case 28237:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008420000;
                                break;
                            case 28241:
                                upr["id_otros_sin_fk"] = 24923;
                                break;
                            case 28269:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.896361176752064000;
                                break;
                            case 28343:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.566489158778983000;
                                break;
                            case 28532:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.932178460838653000;
                                break;
                            case 28533:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            // Becomes 25893 with 1.28090752788962, whereas case 25893 itself uses
                            // 2.857. This mirrors case 4383 for 5329.
                            case 28630:
                                upr["id_otros_sin_fk"] = 25893;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.280907527889620000;
                                break;
                            case 28635:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 28637:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.971252410060129000;
                                break;
                            case 28641:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.765665413633803000;
                                break;
                            case 28669:
                                upr["id_otros_sin_fk"] = 26066;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 28746:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002406121314000;
                                break;
                            case 28747:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958159492545615000;
                                break;
                            // Remaps to 28223 and applies 28223's own factor, 0.674261442109743.
                            // Case 32864 does the same.
                            case 28765:
                                upr["id_otros_sin_fk"] = 28223;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            case 28885:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 28919:
                                upr["id_otros_sin_fk"] = 22986;
                                break;
                            case 28991:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 29072:
                                upr["id_otros_sin_fk"] = 26745;
                                break;
                            case 29129:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.585832049990603000;
                                break;
                            case 29169:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.356922844182938000;
                                break;
                            // Becomes 31253 with 0.0449779275674674, while case 31253 itself uses
                            // 3.125.
                            case 29205:
                                upr["id_otros_sin_fk"] = 31253;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.044977927567467400;
                                break;
                            case 29235:
                                upr["id_otros_sin_fk"] = 25863;
                                break;
                            case 29357:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958159368326487000;
                                break;
                            case 29358:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 29376:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.992777261241806000;
                                break;
                            case 29389:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.645801270270269000;
                                break;
                            case 29418:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008418000;
                                break;
                            case 29426:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.568954854669140000;
                                break;
                            case 29427:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.107601012363240000;
                                break;
                            // Becomes 26386 with 0.853447671671606, the factor case 2030 uses for
                            // target 11192.
                            case 29428:
                                upr["id_otros_sin_fk"] = 26386;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.853447671671606000;
                                break;
                            case 29433:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.448275862068970000;
                                break;
                            case 29439:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            case 29456:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.840721798184400000;
                                break;
                            case 29488:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.868281055743202000;
                                break;
                            case 29489:
                                upr["id_otros_sin_fk"] = 26780;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.600600600600601000;
                                break;
                            case 29513:
                                upr["id_otros_sin_fk"] = 22621;
                                break;
                            case 29737:
                                upr["id_otros_sin_fk"] = 22095;
                                break;
                            case 29768:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.670553935860058000;
                                break;
                            case 29781:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839083427647215000;
                                break;
                            case 29836:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.717741935483871000;
                                break;
                            case 29875:
                                upr["id_otros_sin_fk"] = 26745;
                                break;
                            case 29886:
                                upr["id_otros_sin_fk"] = 25091;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 29970:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 29982:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.620400054596144000;
                                break;
                            case 30036:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.969012062867923000;
                                break;
                            case 30062:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583114440322000;
                                break;
                            case 30099:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993867080415786000;
                                break;
                            case 30105:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045574000;
                                break;
                            case 30148:
                                upr["id_otros_sin_fk"] = 25494;
                                break;
                            case 30182:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 30183:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958159492545615000;
                                break;
                            case 30184:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 30200:
                                upr["id_otros_sin_fk"] = 25549;
                                break;
                            case 30229:
                                upr["id_otros_sin_fk"] = 25399;
                                break;
                            case 30248:
                                upr["id_otros_sin_fk"] = 29234;
                                break;
                            case 30249:
                                upr["id_otros_sin_fk"] = 25863;
                                break;
                            case 30370:
                                upr["id_otros_sin_fk"] = 23934;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 30384:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.810147032579861000;
                                break;
                            case 30400:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 30401:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 30437:
                                upr["id_otros_sin_fk"] = 24715;
                                break;
                            case 30438:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407647999999000;
                                break;
                            case 30454:
                                upr["id_otros_sin_fk"] = 22293;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 30459:
                                upr["id_otros_sin_fk"] = 26193;
                                break;
                            case 30500:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.991583114440322000;
                                break;
                            case 30513:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.864946221142163000;
                                break;
                            case 30536:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 30657:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 30714:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999644118516098000;
                                break;
                            case 30743:
                                upr["id_otros_sin_fk"] = 22094;
                                break;
                            case 30744:
                                upr["id_otros_sin_fk"] = 22095;
                                break;
                            case 30770:
                                upr["id_otros_sin_fk"] = 25892;
                                break;
                            case 30897:
                                upr["id_otros_sin_fk"] = 29427;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.107601012363240000;
                                break;
                            // Pure remap to 29234, as in case 30248.
                            case 30946:
                                upr["id_otros_sin_fk"] = 29234;
                                break;
                            // Becomes 26224 with 0.995717538042381, which is distinct from the
                            // 0.995718311621172 of case 3996.
                            case 30948:
                                upr["id_otros_sin_fk"] = 26224;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.995717538042381000;
                                break;
                            case 31055:
                                upr["id_otros_sin_fk"] = 24560;
                                break;
                            case 31125:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 31205:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.882857142857143000;
                                break;
                            case 31227:
                                upr["id_otros_sin_fk"] = 22011;
                                break;
                            case 31228:
                                upr["id_otros_sin_fk"] = 23516;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.995936376134629000;
                                break;
                            case 31253:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 3.125000000000000000;
                                break;
                            case 31289:
                                upr["id_otros_sin_fk"] = 28383;
                                break;
                            case 31306:
                                upr["id_otros_sin_fk"] = 22337;
                                break;
                            case 31333:
                                upr["id_otros_sin_fk"] = 31205;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.882857142857143000;
                                break;
                            case 31382:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 31429:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.465525005681379000;
                                break;
                            case 31434:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.505028042586819000;
                                break;
                            case 31492:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.993031387217424000;
                                break;
                            case 31494:
                                upr["id_otros_sin_fk"] = 25568;
                                break;
                            case 31505:
                                upr["id_otros_sin_fk"] = 31750;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 31520:
                                upr["id_otros_sin_fk"] = 24098;
                                break;
                            case 31543:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.891886986301370000;
                                break;
                            case 31545:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.850000000000000000;
                                break;
                            case 31605:
                                upr["id_otros_sin_fk"] = 26809;
                                break;
                            case 31707:
                                upr["id_otros_sin_fk"] = 25884;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 31720:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.827658407079647000;
                                break;
                            case 31721:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.827658407079645000;
                                break;
                            case 31728:
                                upr["id_otros_sin_fk"] = 26745;
                                break;
                            case 31743:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.669407648360698000;
                                break;
                            case 31757:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.676789801392956000;
                                break;
                            case 31758:
                                upr["id_otros_sin_fk"] = 22337;
                                break;
                            case 31800:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.541601291190624000;
                                break;
                            case 31923:
                                upr["id_otros_sin_fk"] = 29429;
                                break;
                            case 31971:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.603176281697838000;
                                break;
                            case 32040:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956344892988577000;
                                break;
                            case 32045:
                                upr["id_otros_sin_fk"] = 28255;
                                break;
                            case 32052:
                                upr["id_otros_sin_fk"] = 26928;
                                break;
                            case 32065:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.511735660173161000;
                                break;
                            case 32181:
                                upr["id_otros_sin_fk"] = 22238;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.461771740649120000;
                                break;
                            case 32186:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.934414231152414000;
                                break;
                            case 32196:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.715884322977811000;
                                break;
                            case 32217:
                                upr["id_otros_sin_fk"] = 27159;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 32218:
                                upr["id_otros_sin_fk"] = 27160;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 32234:
                                upr["id_otros_sin_fk"] = 22245;
                                break;
                            case 32275:
                                upr["id_otros_sin_fk"] = 32186;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.934414231152414000;
                                break;
                            case 32317:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.653286173308379000;
                                break;
                            case 32398:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.839311759174940000;
                                break;
                            case 32419:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.688638859700777000;
                                break;
                            case 32420:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002354205417000;
                                break;
                            case 32421:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.908914932808709000;
                                break;
                            case 32476:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.533999311057494000;
                                break;
                            // Becomes 31382 with 1.5281, while case 31382 itself uses 1.85. This
                            // mirrors case 5050 for target 8250.
                            case 32533:
                                upr["id_otros_sin_fk"] = 31382;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.528100000000000000;
                                break;
                            case 32561:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.990716066904231000;
                                break;
                            case 32597:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.519049432724323000;
                                break;
                            case 32647:
                                upr["id_otros_sin_fk"] = 22233;
                                break;
                            case 32651:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 2.857000000000000000;
                                break;
                            case 32653:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 1.583000000000000000;
                                break;
                            case 32697:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.356922844182938000;
                                break;
                            case 32721:
                                upr["id_otros_sin_fk"] = 29389;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.645801270270269000;
                                break;
                            case 32729:
                                upr["id_otros_sin_fk"] = 25866;
                                break;
                            case 32768:
                                upr["id_otros_sin_fk"] = 31131;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 32848:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.830467387464660000;
                                break;
                            case 32854:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.908914932808709000;
                                break;
                            case 32856:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.899002354205418000;
                                break;
                            case 32864:
                                upr["id_otros_sin_fk"] = 28223;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.674261442109743000;
                                break;
                            case 32871:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.989479599516442000;
                                break;
                            case 32949:
                                upr["id_otros_sin_fk"] = 34384;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 32962:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.690749277800582000;
                                break;
                            // Cases 32989, 32990, 36011 and 36515 share 0.955768690129429, so
                            // cantidad 1000 becomes 955.768690129429.
                            case 32989:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.955768690129429000;
                                break;
                            case 32990:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.955768690129429000;
                                break;
                            case 33004:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 33017:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.713755656065128000;
                                break;
                            case 33191:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.700756573716690000;
                                break;
                            case 33234:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779718872127083000;
                                break;
                            case 33235:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779718872127083000;
                                break;
                            // Becomes 33847, and 33257 becomes 33848, both scaled by 0.863.
                            // Several later pairs, such as 33339/33340 and 37186/37187, follow the
                            // same consecutive shape.
                            case 33256:
                                upr["id_otros_sin_fk"] = 33847;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 33257:
                                upr["id_otros_sin_fk"] = 33848;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 33339:
                                upr["id_otros_sin_fk"] = 33173;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 33340:
                                upr["id_otros_sin_fk"] = 33174;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 33509:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 33577:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.701760174108569000;
                                break;
                            case 33705:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.929390102256621000;
                                break;
                            case 33706:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 33814:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 33889:
                                upr["id_otros_sin_fk"] = 33790;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 33890:
                                upr["id_otros_sin_fk"] = 33791;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            // Cases 33898 and 37401 share 0.999872232235569, so cantidad 1000
                            // becomes 999.872232235569.
                            case 33898:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999872232235569000;
                                break;
                            case 33998:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            case 34034:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 34039:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998383442426466000;
                                break;
                            case 34040:
                                upr["id_otros_sin_fk"] = 33318;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 34041:
                                upr["id_otros_sin_fk"] = 33319;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 34046:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 34052:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 34053:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 34102:
                                upr["id_otros_sin_fk"] = 34594;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 34300:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 34308:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            case 34330:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.701760174108569000;
                                break;
                            case 34338:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.716222511799954000;
                                break;
                            case 34340:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.698768794826763000;
                                break;
                            case 34341:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.698768794826763000;
                                break;
                            case 34381:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.946943122798469000;
                                break;
                            case 34578:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.817792923211544000;
                                break;
                            case 34579:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 34680:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 34699:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 34700:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 34757:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.947026555334727000;
                                break;
                            case 34898:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            case 34921:
                                upr["id_otros_sin_fk"] = 35948;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 34927:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 35082:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 35108:
                                upr["id_otros_sin_fk"] = 35541;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 35333:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.817792923211544000;
                                break;
                            case 35347:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 35511:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 35566:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998383442426466000;
                                break;
                            case 35578:
                                upr["id_otros_sin_fk"] = 35505;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 35619:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 35650:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779718872127083000;
                                break;
                            case 35689:
                                upr["id_otros_sin_fk"] = 35145;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 35706:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 35743:
                                upr["id_otros_sin_fk"] = 36097;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 35771:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.700756573716690000;
                                break;
                            case 35813:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 35851:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            case 35928:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            // Pure remap to 35708; case 39574 also ends at 35708.
                            case 35968:
                                upr["id_otros_sin_fk"] = 35708;
                                break;
                            case 35974:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            case 36011:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.955768690129429000;
                                break;
                            case 36016:
                                upr["id_otros_sin_fk"] = 12732;
                                break;
                            case 36162:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.929390102256621000;
                                break;
                            case 36235:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.698768794826763000;
                                break;
                            case 36346:
                                upr["id_otros_sin_fk"] = 37704;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 36356:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.947026555334727000;
                                break;
                            case 36385:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 36400:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779218729656473000;
                                break;
                            case 36401:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704506930693069000;
                                break;
                            case 36515:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.955768690129429000;
                                break;
                            case 36610:
                                upr["id_otros_sin_fk"] = 37151;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 36611:
                                upr["id_otros_sin_fk"] = 37152;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 36669:
                                upr["id_otros_sin_fk"] = 36541;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 36670:
                                upr["id_otros_sin_fk"] = 36542;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 36701:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.946943122798469000;
                                break;
                            case 36762:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.817792923211544000;
                                break;
                            case 36763:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 36866:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            case 36870:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.713755656065128000;
                                break;
                            case 36956:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779429870331160000;
                                break;
                            case 36957:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704870865086838000;
                                break;
                            case 37070:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002276036073000;
                                break;
                            case 37071:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958159368326487000;
                                break;
                            case 37186:
                                upr["id_otros_sin_fk"] = 37088;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 37187:
                                upr["id_otros_sin_fk"] = 37089;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 37211:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704553610045573000;
                                break;
                            case 37252:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 37349:
                                upr["id_otros_sin_fk"] = 36651;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 37350:
                                upr["id_otros_sin_fk"] = 36652;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 37374:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.998383442426466000;
                                break;
                            case 37401:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.999872232235569000;
                                break;
                            case 37414:
                                upr["id_otros_sin_fk"] = 37923;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 37439:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779251171526901000;
                                break;
                            case 37440:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.701760174108569000;
                                break;
                            case 37441:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779251171526901000;
                                break;
                            case 37585:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002675001303000;
                                break;
                            case 37603:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.500000000000000000;
                                break;
                            case 37854:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.929390102256621000;
                                break;
                            case 37855:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.437006086008419000;
                                break;
                            case 37916:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956002412391814000;
                                break;
                            case 37983:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.956003495635752000;
                                break;
                            case 37984:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.958160479374432000;
                                break;
                            case 38032:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.779718872127083000;
                                break;
                            case 38042:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.700756573716690000;
                                break;
                            case 38138:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.704551382308089000;
                                break;
                            case 38209:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.716222511799954000;
                                break;
                            case 38210:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.698768794826763000;
                                break;
                            case 38790:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            case 39103:
                                upr["id_otros_sin_fk"] = 39337;
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.863000000000000000;
                                break;
                            case 39186:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 39191:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            case 39208:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.891886986301370000;
                                break;
                            case 39563:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.626279527559055000;
                                break;
                            case 39574:
                                upr["id_otros_sin_fk"] = 35708;
                                break;
                            case 39651:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.250000000000000000;
                                break;
                            case 39947:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.578347578347578000;
                                break;
                            case 40075:
                                upr["id_otros_sin_fk"] = 24083;
                                break;
                            case 40314:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.560550458715596000;
                                break;
                            case 41389:
                                upr["id_otros_sin_fk"] = 41095;
                                break;
                            case 43025:
                                upr["id_otros_sin_fk"] = 42447;
                                break;
                            case 43671:
                                upr["id_otros_sin_fk"] = 43480;
                                break;
                            case 44319:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890155994947135000;
                                break;
                            case 44662:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.712000000000000000;
                                break;
                            // Pure remap to 6836. A large source identifier can map to a much
                            // smaller one.
                            case 44811:
                                upr["id_otros_sin_fk"] = 6836;
                                break;
                            case 45088:
                                upr["id_otros_sin_fk"] = 8181;
                                break;
                            case 45751:
                                upr["id_otros_sin_fk"] = 21322;
                                break;
                            case 46858:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.890155994947135000;
                                break;
                            case 46869:
                                upr["id_otros_sin_fk"] = 32650;
                                break;
                            case 47138:
                                upr["id_otros_sin_fk"] = 31029;
                                break;
                            // Cantidad 3 becomes about 0.999999999999999, not exactly 1, because
                            // the factor is a truncated decimal.
                            case 47728:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.333333333333333000;
                                break;
                            // Pure remap to 3909, the same target reached from 10373 and 48618.
                            case 48269:
                                upr["id_otros_sin_fk"] = 3909;
                                break;
                            case 48271:
                                upr["id_otros_sin_fk"] = 3911;
                                break;
                            case 48584:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            case 48618:
                                upr["id_otros_sin_fk"] = 3909;
                                break;
                            case 48620:
                                upr["id_otros_sin_fk"] = 3911;
                                break;
                            case 49171:
                                upr["id_otros_sin_fk"] = 9237;
                                break;
                            case 49239:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.964020252448864000;
                                break;
                            case 50843:
                                upr["id_otros_sin_fk"] = 50513;
                                break;
                            // Cases 49239 and 52124 share 0.964020252448864, so cantidad 100
                            // becomes 96.4020252448864.
                            case 52124:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 0.964020252448864000;
                                break;
                            // Pure remap to 24444, the same target that cases 24568 and 52331 use.
                            case 52308:
                                upr["id_otros_sin_fk"] = 24444;
                                break;
                            case 52310:
                                upr["id_otros_sin_fk"] = 24446;
                                break;
                            case 52331:
                                upr["id_otros_sin_fk"] = 24444;
                                break;
                            case 52333:
                                upr["id_otros_sin_fk"] = 24446;
                                break;
                            // The last explicit rescaling case, using the 4.71699972156182 factor.
                            // Cantidad 2 becomes 9.43399944312364.
                            case 53080:
                                DSF3_10_0_0DSF3_12_0_0.BorrarCompuestos(dsnuevo, tabla, upr.id_dataset);
                                upr.cantidad *= 4.716999721561820000;
                                break;
                            // An identifier not listed in any case lands here and its row is left
                            // unchanged. Inside a switch nested in a foreach, continue skips to
                            // the next row; nothing follows the switch in the loop body, so this
                            // acts exactly like break.
                            default:
                                continue;
                        }
                    }
                }
                // Clearing first leaves the dataset's table holding only tmp's rows after the
                // merge. Rows not rewritten reappear with their original values, because tmp
                // received every row at the start.
                dsnuevo.Tables[tabla + "_UPR"].Clear();
                // Copies tmp's rows, with new identifiers and scaled quantities, back into the
                // dataset. Any column tmp has that this table lacks is added by the default schema
                // action. tmp is disposed when the using block ends, after the merge has copied
                // the rows.
                dsnuevo.Tables[tabla + "_UPR"].Merge(tmp);
            }
        }
        /// <summary>
        /// Deletes every row of the category's COMPUESTO table whose id_dataset equals id.
        /// CambiarTablas calls it once per rewritten UPR row. When several such rows share an
        /// id_dataset, the first call removes the matches and the later calls find none, so repeats
        /// are harmless.
        /// </summary>
        private static void BorrarCompuestos(System.Data.DataSet dsnuevo, string tabla, int id)
        {
            // A category without a COMPUESTO table has nothing to delete. Returning early avoids
            // indexing a missing table.
            if (dsnuevo.Tables.IndexOf(tabla + "_COMPUESTO") == -1)
                return;
            // Declared outside the loop, so its scope is the whole method; it serves only as the
            // loop index.
            int i;
            // Walking from the last index down means a RemoveAt shifts only rows that were already
            // checked. A forward walk would skip the row that slides into index i. For example,
            // with matches at 1 and 2, this loop removes 2 and then 1.
            for (i = dsnuevo.Tables[tabla + "_COMPUESTO"].Rows.Count - 1; i >= 0; i--)
            {
                // Unboxing requires id_dataset to hold an Int32; any other stored type or DBNull
                // throws InvalidCastException. RemoveAt takes the row out of the collection
                // entirely instead of marking it Deleted, so later change tracking on this table
                // will not show it as a deletion.
                if ((int)dsnuevo.Tables[tabla + "_COMPUESTO"].Rows[i]["id_dataset"] == id)
                    dsnuevo.Tables[tabla + "_COMPUESTO"].Rows.RemoveAt(i);
            }
        }
    }
}
