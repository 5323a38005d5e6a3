using System;
using System.Data;

namespace ConversionesDatosV3
{
    /// <summary>
    /// Every member is static, and the only data touched is the DataSet passed in, so calls made on
    /// different data sets share no state.
    /// </summary>
    internal class DSF3_2_4_1DSF3_3_0_0
    {
        /// <summary>
        /// The 3.3.0.0 catalogue changes that DS3_2_11_0DS3_3_0_0 makes in a study, made in the
        /// sources: elemental flows (rows of type "0" of the _UPR tables through id_elemento, and the
        /// _COMPUESTO tables through id_compuesto) are renamed, moved to their new unit or removed,
        /// and ecoinvent processes (rows of type "9" of the _UPR tables) are renamed or removed. A
        /// table absent from the data set is skipped.
        /// </summary>
        public static void ConvertirFuentes(ref DataSet importado)
        {
            // These are the source families. Each name gets _UPR and _COMPUESTO appended, giving
            // sixteen table names, and the callees skip any of them that is missing from the data
            // set. Adding a name here is enough to send a family through both passes, as long as
            // its tables have the columns the passes read: id_tipo and id_elemento for _UPR,
            // id_compuesto for _COMPUESTO, and idu_cantidad and cantidad where a unit or quantity
            // is rewritten.
            string[] tablas = { "ALMACEN", "COMBUSTIBLE", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO" };

            // Each family is renamed and trimmed completely before the next one starts. The passes
            // only ever read and write rows of the table they are given, so the order of the
            // families does not change the result.
            foreach (string tabla in tablas)
            {
                // Renaming runs before removing, so the removal lists match the new ids, as in
                // the study step.
                CambiarIds(ref importado, tabla + "_UPR");
                // ColumnaId never marks a _COMPUESTO row as an ecoinvent process. Only the
                // elemental-flow branch of CambiarIds can therefore apply to these rows, whatever
                // number they hold.
                CambiarIds(ref importado, tabla + "_COMPUESTO");
                // BorrarIds has to come after both CambiarIds calls, so that it matches ids that
                // are already renamed. Running it first would test old numbers against lists
                // written for the new ones. Rows removed here are also spared being converted for
                // nothing.
                BorrarIds(ref importado, tabla + "_UPR");
                // As in the rename above, the _COMPUESTO table is checked against the elemental
                // removal list only.
                BorrarIds(ref importado, tabla + "_COMPUESTO");
            }
        }

        /// <summary>
        /// Column holding the flow or process id of a row, or null for a row that holds neither (a
        /// _UPR row of another type). esEcoinvent tells an ecoinvent process from an elemental flow.
        /// </summary>
        private static string ColumnaId(string tabla, DataRow r, out bool esEcoinvent)
        {
            // The flag starts as false, so every early return, including the one for _COMPUESTO
            // tables, reports an elemental flow.
            esEcoinvent = false;
            // The kind of table is told from its name alone. Any name containing _UPR goes on to
            // read id_tipo. Every other name, which here means the _COMPUESTO tables, gets
            // id_compuesto without the row being looked at.
            if (!tabla.Contains("_UPR"))
                return "id_compuesto";
            // ToString lets the comparison work whether id_tipo holds a number or text. A DBNull
            // value gives an empty string, which matches neither "9" nor "0", so that row falls to
            // the null return and both passes skip it.
            string tipo = r["id_tipo"].ToString();
            // Type 9 sets the flag and then continues to id_elemento. Ecoinvent processes and
            // elemental flows therefore share one column, and only the flag tells the callers
            // which switch to use.
            if (tipo == "9")
                esEcoinvent = true;
            else if (tipo != "0")
                return null;
            // Only types 0 and 9 get here. For example, id_tipo 0 gives id_elemento with
            // esEcoinvent false, and id_tipo 9 gives the same column with the flag true. A row
            // with id_tipo 3 has already returned null.
            return "id_elemento";
        }

        /// <summary>
        /// Rewrites the rows of one table one by one. An ecoinvent process only receives a new id.
        /// An elemental flow may receive a new id, a new unit, a rescaled or negated quantity, or a
        /// mix of these. Each row goes through the switch once, so a row renamed into an id that
        /// has a case of its own is not handled again by that case in the same pass.
        /// </summary>
        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            // IndexOf returns -1 for a table name that is not in the data set, and the pass then
            // does nothing. A data set that holds only some of the sixteen tables is accepted.
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;

            // A foreach loop is enough here, because this pass only writes cell values and never
            // adds or removes rows. BorrarIds, which removes rows, has to walk by index instead.
            foreach (DataRow r in dsnuevo.Tables[tabla].Rows)
            {
                // A _UPR row of any type other than 0 or 9 comes back with a null column name and
                // is left untouched by the check below. An id stored as Int64 or Int16 fails the
                // int pattern and is skipped in the same way.
                string nombreColumnaId = ColumnaId(tabla, r, out bool esEcoinvent);
                // Only a boxed Int32 id is converted, as in the other steps of the sources.
                if (nombreColumnaId == null || !(r[nombreColumnaId] is int iden))
                    continue;
                // Ecoinvent processes and elemental flows are numbered separately, so one number
                // can lead to different outcomes. An elemental 9916 is converted and renamed to
                // 9880 further down, while an ecoinvent 9916 is not renamed and is later removed
                // by BorrarIds.
                if (esEcoinvent)
                {
                    //Flujos intermedios
                    switch (iden)
                    {
                        // An ecoinvent rename only changes the id; the unit and quantity stay as
                        // they are. Several old ids share a target: 422, 2299, 5178, 5746 and 9343
                        // all become 9365, so after this pass those rows cannot be told apart by
                        // id.
                        case 411: r[nombreColumnaId] = 2496; break;
                        case 422: r[nombreColumnaId] = 9365; break;
                        // 735, 736 and 737 map in order onto 9597, 9598 and 9599. The same three
                        // targets are reached in the same order from 3391-3393, 9029-9031,
                        // 9258-9260 and 10426-10428.
                        case 735: r[nombreColumnaId] = 9597; break;
                        case 736: r[nombreColumnaId] = 9598; break;
                        case 737: r[nombreColumnaId] = 9599; break;
                        case 884: r[nombreColumnaId] = 1627; break;
                        case 1700: r[nombreColumnaId] = 10084; break;
                        // 1907 goes down to 2448. A target can be lower or higher than its source,
                        // so the size of a number says nothing about whether it has been renamed
                        // yet.
                        case 1907: r[nombreColumnaId] = 2448; break;
                        case 2299: r[nombreColumnaId] = 9365; break;
                        // 2906 becomes 2589, the same target as 8561 and 10335.
                        case 2906: r[nombreColumnaId] = 2589; break;
                        case 3391: r[nombreColumnaId] = 9597; break;
                        case 3392: r[nombreColumnaId] = 9598; break;
                        case 3393: r[nombreColumnaId] = 9599; break;
                        // 4160 and 7098 both become 1657. The merge is one-way, because no case
                        // maps 1657 back.
                        case 4160: r[nombreColumnaId] = 1657; break;
                        case 4537: r[nombreColumnaId] = 5902; break;
                        // 9680 is the shared target of 4639, 5936, 7353, 8508 and 10725. This is
                        // the largest merge in the ecoinvent renames apart from 9365.
                        case 4639: r[nombreColumnaId] = 9680; break;
                        case 5178: r[nombreColumnaId] = 9365; break;
                        case 5260: r[nombreColumnaId] = 944; break;
                        case 5595: r[nombreColumnaId] = 38550; break;
                        case 5746: r[nombreColumnaId] = 9365; break;
                        case 5823: r[nombreColumnaId] = 2426; break;
                        case 5936: r[nombreColumnaId] = 9680; break;
                        case 6114: r[nombreColumnaId] = 1038; break;
                        case 6436: r[nombreColumnaId] = 5812; break;
                        case 7098: r[nombreColumnaId] = 1657; break;
                        case 7353: r[nombreColumnaId] = 9680; break;
                        case 7486: r[nombreColumnaId] = 6283; break;
                        case 7650: r[nombreColumnaId] = 136; break;
                        // 7876 becomes 5902, as 4537 does.
                        case 7876: r[nombreColumnaId] = 5902; break;
                        case 8508: r[nombreColumnaId] = 9680; break;
                        case 8561: r[nombreColumnaId] = 2589; break;
                        case 8964: r[nombreColumnaId] = 5674; break;
                        case 9018: r[nombreColumnaId] = 3543; break;
                        case 9029: r[nombreColumnaId] = 9597; break;
                        case 9030: r[nombreColumnaId] = 9598; break;
                        case 9031: r[nombreColumnaId] = 9599; break;
                        case 9258: r[nombreColumnaId] = 9597; break;
                        case 9259: r[nombreColumnaId] = 9598; break;
                        case 9260: r[nombreColumnaId] = 9599; break;
                        case 9331: r[nombreColumnaId] = 8023; break;
                        case 9343: r[nombreColumnaId] = 9365; break;
                        case 9370: r[nombreColumnaId] = 4295; break;
                        case 9898: r[nombreColumnaId] = 3062; break;
                        case 10317: r[nombreColumnaId] = 5374; break;
                        case 10335: r[nombreColumnaId] = 2589; break;
                        case 10426: r[nombreColumnaId] = 9597; break;
                        case 10427: r[nombreColumnaId] = 9598; break;
                        case 10428: r[nombreColumnaId] = 9599; break;
                        case 10546: r[nombreColumnaId] = 582; break;
                        case 10699: r[nombreColumnaId] = 8328; break;
                        case 10725: r[nombreColumnaId] = 9680; break;
                        case 13652: r[nombreColumnaId] = 13070; break;
                        case 13986: r[nombreColumnaId] = 14722; break;
                        case 15085: r[nombreColumnaId] = 14389; break;
                        case 15486: r[nombreColumnaId] = 14568; break;

                        // The blank line above changes nothing, and the switch simply goes on. C#
                        // accepts each case label only once per switch, so the compiler rejects a
                        // second mapping for an old id that is already listed.
                        case 15860: r[nombreColumnaId] = 12477; break;
                        case 16250: r[nombreColumnaId] = 14360; break;
                        case 17388: r[nombreColumnaId] = 15888; break;
                        case 18042: r[nombreColumnaId] = 13606; break;
                        case 18915: r[nombreColumnaId] = 14241; break;
                        case 19231: r[nombreColumnaId] = 15837; break;
                        case 19646: r[nombreColumnaId] = 14566; break;
                        case 20002: r[nombreColumnaId] = 19215; break;
                        case 20350: r[nombreColumnaId] = 11750; break;
                        case 20935: r[nombreColumnaId] = 20745; break;
                        case 20966: r[nombreColumnaId] = 20787; break;
                        case 22232: r[nombreColumnaId] = 29374; break;
                        case 23691: r[nombreColumnaId] = 21891; break;
                        case 27206: r[nombreColumnaId] = 22578; break;
                        case 27732: r[nombreColumnaId] = 23884; break;
                        case 28079: r[nombreColumnaId] = 22860; break;
                        case 29730: r[nombreColumnaId] = 25807; break;
                        case 29883: r[nombreColumnaId] = 27890; break;
                        case 30069: r[nombreColumnaId] = 25899; break;
                        case 30405: r[nombreColumnaId] = 25503; break;
                        case 30461: r[nombreColumnaId] = 28945; break;
                        case 30555: r[nombreColumnaId] = 24456; break;
                        case 30788: r[nombreColumnaId] = 21861; break;
                        case 31577: r[nombreColumnaId] = 21888; break;
                        case 31854: r[nombreColumnaId] = 22043; break;
                        case 32369: r[nombreColumnaId] = 29566; break;
                        case 32463: r[nombreColumnaId] = 22374; break;
                        // 33826 and 34405 both become 8720.
                        case 33826: r[nombreColumnaId] = 8720; break;
                        case 34186: r[nombreColumnaId] = 2327; break;
                        case 34405: r[nombreColumnaId] = 8720; break;
                        case 34449: r[nombreColumnaId] = 6267; break;
                        case 34450: r[nombreColumnaId] = 6339; break;
                        case 35790: r[nombreColumnaId] = 447; break;
                        case 36828: r[nombreColumnaId] = 2456; break;
                        case 37132: r[nombreColumnaId] = 1188; break;
                        case 37762: r[nombreColumnaId] = 11295; break;
                        case 38277: r[nombreColumnaId] = 4939; break;
                        case 38297: r[nombreColumnaId] = 11155; break;
                        case 38415: r[nombreColumnaId] = 8135; break;
                        case 38504: r[nombreColumnaId] = 11217; break;
                        case 38610: r[nombreColumnaId] = 2401; break;
                        case 38616: r[nombreColumnaId] = 2231; break;
                        case 38773: r[nombreColumnaId] = 10556; break;
                        case 38821: r[nombreColumnaId] = 3266; break;
                        case 38967: r[nombreColumnaId] = 7826; break;
                        case 38979: r[nombreColumnaId] = 4628; break;
                        case 38999: r[nombreColumnaId] = 8904; break;
                        case 39023: r[nombreColumnaId] = 4361; break;
                        case 39073: r[nombreColumnaId] = 16191; break;
                        case 39176: r[nombreColumnaId] = 20342; break;
                        case 39306: r[nombreColumnaId] = 15191; break;
                        case 39320: r[nombreColumnaId] = 13702; break;
                        case 39377: r[nombreColumnaId] = 17898; break;
                        case 39437: r[nombreColumnaId] = 13073; break;
                        case 39458: r[nombreColumnaId] = 20659; break;
                        case 39474: r[nombreColumnaId] = 16458; break;
                        case 39527: r[nombreColumnaId] = 15144; break;
                        case 39569: r[nombreColumnaId] = 17019; break;
                        case 39607: r[nombreColumnaId] = 15662; break;
                        case 39655: r[nombreColumnaId] = 16492; break;
                        case 39673: r[nombreColumnaId] = 17740; break;
                        case 39691: r[nombreColumnaId] = 12230; break;
                        case 39764: r[nombreColumnaId] = 18506; break;
                        case 39987: r[nombreColumnaId] = 17282; break;
                        // 40059 becomes 32888. The assignment stores a boxed Int32, matching the
                        // int pattern that both passes test, so the renamed row can still be
                        // matched later by BorrarIds.
                        case 40059: r[nombreColumnaId] = 32888; break;
                        case 40129: r[nombreColumnaId] = 24380; break;
                        case 40237: r[nombreColumnaId] = 28451; break;
                        case 40258: r[nombreColumnaId] = 22967; break;
                        case 40399: r[nombreColumnaId] = 28588; break;
                        case 40482: r[nombreColumnaId] = 21950; break;
                        case 40582: r[nombreColumnaId] = 27006; break;
                        case 40583: r[nombreColumnaId] = 27539; break;
                        case 40595: r[nombreColumnaId] = 23020; break;
                        case 40634: r[nombreColumnaId] = 28315; break;
                        case 40666: r[nombreColumnaId] = 27008; break;
                        case 40702: r[nombreColumnaId] = 27065; break;
                        case 40742: r[nombreColumnaId] = 27294; break;
                        case 40771: r[nombreColumnaId] = 22548; break;
                        case 40842: r[nombreColumnaId] = 22175; break;
                        case 40920: r[nombreColumnaId] = 25201; break;
                        // 41233 becomes 9926. That number is also an elemental case in the switch
                        // below, but this row has already been marked as ecoinvent and leaves
                        // through the continue, so it is not converted.
                        case 41233: r[nombreColumnaId] = 9926; break;
                        case 41263: r[nombreColumnaId] = 7559; break;
                        case 41816: r[nombreColumnaId] = 9307; break;
                        case 41842: r[nombreColumnaId] = 952; break;
                        case 41878: r[nombreColumnaId] = 7721; break;
                        case 41899: r[nombreColumnaId] = 5019; break;
                        case 41970: r[nombreColumnaId] = 6185; break;
                        case 41975: r[nombreColumnaId] = 3008; break;
                        case 42180: r[nombreColumnaId] = 21140; break;
                        case 42290: r[nombreColumnaId] = 15943; break;
                        case 42292: r[nombreColumnaId] = 15438; break;
                        case 42837: r[nombreColumnaId] = 16233; break;
                        case 42871: r[nombreColumnaId] = 18283; break;
                        case 42908: r[nombreColumnaId] = 16425; break;
                        case 42929: r[nombreColumnaId] = 16679; break;
                        case 43002: r[nombreColumnaId] = 19066; break;
                        case 43324: r[nombreColumnaId] = 31912; break;
                        case 43479: r[nombreColumnaId] = 27408; break;
                        case 43768: r[nombreColumnaId] = 23070; break;
                        case 43932: r[nombreColumnaId] = 31818; break;
                        case 43962: r[nombreColumnaId] = 22281; break;
                        case 43998: r[nombreColumnaId] = 23292; break;
                        case 44018: r[nombreColumnaId] = 22400; break;
                        // 44102 is the last ecoinvent rename. Ids outside these labels fall out of
                        // the switch with no default and keep their number.
                        case 44102: r[nombreColumnaId] = 24492; break;
                    }
                    // The continue keeps every ecoinvent row, renamed or not, out of the elemental
                    // switch. Without it, an ecoinvent process numbered 879, which has no case
                    // above, would have its unit rewritten by the elemental case 879.
                    continue;
                }
                //Flujos elementales
                switch (iden)
                {
                    // Flow 879 keeps its id and only moves between units. Here the unit is read
                    // with Convert.ToInt16 and no IsNull check, whereas ConvertirMasaAVolumen
                    // returns early on null, so this case expects idu_cantidad to be set.
                    case 879:
                        // Units other than 46 to 51 fall out of the inner switch untouched. The
                        // break after it then leaves the outer switch, so no other case runs for
                        // this row.
                        switch (Convert.ToInt16(r["idu_cantidad"]))
                        {
                            // 46 and 47 are only relabelled, to Nm3 and to m3, and the quantity is
                            // left unchanged.
                            case 46:
                                r["idu_cantidad"] = (short)33/*Nm3*/;
                                break;
                            case 47:
                                r["idu_cantidad"] = (short)22/*m3*/;
                                break;
                            // Unit 48 goes to m3 with a factor of 1000, so a quantity of 0.25
                            // becomes 250. The (double) cast unboxes cantidad, so the column has
                            // to hold a double; any other boxed type, or DBNull, throws
                            // InvalidCastException.
                            case 48:
                                r["idu_cantidad"] = (short)22/*m3*/;
                                r["cantidad"] = (double)r["cantidad"] * 1000;
                                break;
                            // Unit 49 also goes to m3, but with a factor of 1000000, so 0.002
                            // becomes 2000.
                            case 49:
                                r["idu_cantidad"] = (short)22/*m3*/;
                                r["cantidad"] = (double)r["cantidad"] * 1000000.0;
                                break;
                            // 50 and 51 are relabelled to kg and to L with no rescaling, so a
                            // quantity of 3 stays 3.
                            case 50:
                                r["idu_cantidad"] = (short)1/*kg*/;
                                break;
                            case 51:
                                r["idu_cantidad"] = (short)29/*L*/;
                                break;

                        }
                        break;
                    // Every id from 876 to 39984 in this group keeps its number, and only its unit
                    // is moved by ConvertirMasaAVolumen. The run from 9950 to 10014 has no labels
                    // for 9979 to 9985, so rows with those ids leave the switch untouched.
                    case 876:
                    case 8050:
                    case 9950:
                    case 9951:
                    case 9952:
                    case 9953:
                    case 9954:
                    case 9955:
                    case 9956:
                    case 9957:
                    case 9958:
                    case 9959:
                    case 9960:
                    case 9961:
                    case 9962:
                    case 9963:
                    case 9964:
                    case 9965:
                    case 9966:
                    case 9967:
                    case 9968:
                    case 9969:
                    case 9970:
                    case 9971:
                    case 9972:
                    case 9973:
                    case 9974:
                    case 9975:
                    case 9976:
                    case 9977:
                    case 9978:
                    case 9986:
                    case 9987:
                    case 9988:
                    case 9989:
                    case 9990:
                    case 9991:
                    case 9992:
                    case 9993:
                    case 9994:
                    case 9995:
                    case 9996:
                    case 9997:
                    case 9998:
                    case 9999:
                    case 10000:
                    case 10001:
                    case 10002:
                    case 10003:
                    case 10004:
                    case 10005:
                    case 10006:
                    case 10007:
                    case 10008:
                    case 10009:
                    case 10010:
                    case 10011:
                    case 10012:
                    case 10013:
                    case 10014:
                    case 39984:
                        // This single body serves every label stacked above it. C# lets empty case
                        // labels share the next body, so each of those ids gets the same
                        // conversion.
                        ConvertirMasaAVolumen(r);
                        break;

                    // Cases 20523 to 20527 flip the sign of the quantity and rename the flow. A
                    // row with 20523 and cantidad 2.5 leaves with 1297 and -2.5. Running the pass
                    // a second time would not flip the sign back, because the row no longer holds
                    // 20523.
                    case 20523:
                        r["cantidad"] = -(double)r["cantidad"];
                        r[nombreColumnaId] = 1297;
                        break;
                    // 20524 becomes 7725, the same id that 7700 and 40316 map to, but only this
                    // case also negates the quantity.
                    case 20524:
                        r["cantidad"] = -(double)r["cantidad"];
                        r[nombreColumnaId] = 7725;
                        break;
                    // 20525 shares its target 1309 with case 1285, and again only this case flips
                    // the sign.
                    case 20525:
                        r["cantidad"] = -(double)r["cantidad"];
                        r[nombreColumnaId] = 1309;
                        break;
                    case 20526:
                        r["cantidad"] = -(double)r["cantidad"];
                        r[nombreColumnaId] = 18148;
                        break;
                    case 20527:
                        r["cantidad"] = -(double)r["cantidad"];
                        r[nombreColumnaId] = 16151;
                        break;

                    // These are plain renames: only the id column changes, and unit and quantity
                    // stay. They follow no common offset; for example, 824 becomes 6038 while 825
                    // becomes 6035.
                    case 824: r[nombreColumnaId] = 6038; break;
                    case 825: r[nombreColumnaId] = 6035; break;
                    case 826: r[nombreColumnaId] = 6009; break;
                    case 827: r[nombreColumnaId] = 6010; break;
                    case 828: r[nombreColumnaId] = 6016; break;
                    case 829: r[nombreColumnaId] = 6013; break;
                    case 830: r[nombreColumnaId] = 6042; break;
                    case 831: r[nombreColumnaId] = 6049; break;
                    case 832: r[nombreColumnaId] = 40812; break;
                    case 891: r[nombreColumnaId] = 6031; break;
                    case 893: r[nombreColumnaId] = 6032; break;
                    case 906: r[nombreColumnaId] = 18907; break;
                    // 931 gets both a unit change and a new id. ConvertirMasaAVolumen touches only
                    // idu_cantidad and cantidad, so calling it before or after the id assignment
                    // gives the same row.
                    case 931:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 903;
                        break;
                    case 939: r[nombreColumnaId] = 14227; break;
                    case 946: r[nombreColumnaId] = 30411; break;
                    case 1010: r[nombreColumnaId] = 22676; break;
                    case 1011: r[nombreColumnaId] = 22677; break;
                    case 1012: r[nombreColumnaId] = 22683; break;
                    case 1013: r[nombreColumnaId] = 22680; break;
                    // 1285, 1286, 1288, 1290 and 1293 each move up by 24, so 1285 becomes 1309 and
                    // 1293 becomes 1317. 7700, 7701, 7703, 7705 and 7708 below each move up by 25.
                    case 1285: r[nombreColumnaId] = 1309; break;
                    case 1286: r[nombreColumnaId] = 1310; break;
                    case 1288: r[nombreColumnaId] = 1312; break;
                    case 1290: r[nombreColumnaId] = 1314; break;
                    case 1293: r[nombreColumnaId] = 1317; break;
                    case 7576: r[nombreColumnaId] = 11250; break;
                    case 7700: r[nombreColumnaId] = 7725; break;
                    case 7701: r[nombreColumnaId] = 7726; break;
                    case 7703: r[nombreColumnaId] = 7728; break;
                    case 7705: r[nombreColumnaId] = 7730; break;
                    case 7708: r[nombreColumnaId] = 7733; break;
                    // 7711 becomes 23664, the same target as 20522. Renaming runs before removal,
                    // so this row reaches BorrarIds holding 23664.
                    case 7711:
                        r[nombreColumnaId] = 23664;
                        break;
                    case 8536: r[nombreColumnaId] = 17289; break;
                    // 8575 becomes 879 by id only. The unit conversion in case 879 above is not
                    // applied to it in this pass, because each row meets this switch once. The
                    // same holds for 18183.
                    case 8575: r[nombreColumnaId] = 879; break;

                    // Cases 9914 to 9942 are converted and shifted down by 36, so 9914 becomes
                    // 9878 and 9942 becomes 9906. For example, a row with 9920 in unit 29 (L) and
                    // cantidad 4 leaves as 9884 in unit 27 with 0.004.
                    case 9914:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9878;
                        break;
                    case 9915:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9879;
                        break;
                    case 9916:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9880;
                        break;
                    case 9917:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9881;
                        break;
                    case 9918:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9882;
                        break;
                    case 9919:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9883;
                        break;
                    case 9920:
                        ConvertirMasaAVolumen(r);
                        // The new id is written after the conversion. If a future change made
                        // ConvertirMasaAVolumen depend on the id, this order would matter; today
                        // it reads only the unit.
                        r[nombreColumnaId] = 9884;
                        break;
                    case 9921:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9885;
                        break;
                    case 9922:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9886;
                        break;
                    case 9923:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9887;
                        break;
                    case 9924:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9888;
                        break;
                    case 9925:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9889;
                        break;
                    case 9926:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9890;
                        break;
                    case 9927:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9891;
                        break;
                    case 9928:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9892;
                        break;
                    case 9929:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9893;
                        break;
                    case 9930:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9894;
                        break;
                    case 9931:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9895;
                        break;
                    case 9932:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9896;
                        break;
                    case 9933:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9897;
                        break;
                    case 9934:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9898;
                        break;
                    case 9935:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9899;
                        break;
                    case 9936:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9900;
                        break;
                    case 9937:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9901;
                        break;
                    case 9938:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9902;
                        break;
                    case 9939:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9903;
                        break;
                    case 9940:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9904;
                        break;
                    case 9941:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9905;
                        break;
                    case 9942:
                        ConvertirMasaAVolumen(r);
                        r[nombreColumnaId] = 9906;
                        break;

                    // 15867 and 18183 are plain renames spread over several lines, and the layout
                    // has no effect.
                    case 15867:
                        r[nombreColumnaId] = 22297;
                        break;
                    case 18183:
                        r[nombreColumnaId] = 879;
                        break;
                    case 18332: r[nombreColumnaId] = 40913; break;
                    case 18333: r[nombreColumnaId] = 40903; break;
                    case 18334: r[nombreColumnaId] = 40945; break;
                    case 18337: r[nombreColumnaId] = 41128; break;
                    case 18340: r[nombreColumnaId] = 41146; break;
                    case 18341: r[nombreColumnaId] = 41241; break;
                    // 20522 becomes 23664, the same target as 7711, and unlike its neighbours
                    // 20523 to 20527 it keeps the sign of its quantity.
                    case 20522: r[nombreColumnaId] = 23664; break;
                    case 27320: r[nombreColumnaId] = 27296; break;
                    case 30696: r[nombreColumnaId] = 871; break;
                    case 30707: r[nombreColumnaId] = 894; break;
                    case 36968: r[nombreColumnaId] = 109; break;
                    case 36976: r[nombreColumnaId] = 116; break;
                    case 39702: r[nombreColumnaId] = 33623; break;
                    // 39704 becomes 27294. That number is in the elemental removal list of
                    // BorrarIds, so a row renamed here is later dropped from the table.
                    case 39704: r[nombreColumnaId] = 27294; break;
                    case 39710: r[nombreColumnaId] = 33631; break;
                    case 39711: r[nombreColumnaId] = 27295; break;
                    case 40000: r[nombreColumnaId] = 41079; break;
                    case 40005: r[nombreColumnaId] = 40774; break;
                    case 40316: r[nombreColumnaId] = 7725; break;
                    // The 131xxx ids are merged heavily. 131224, 131744 and 131745 all become
                    // 37183; 131225, 131746 and 131747 become 7614; and 131223, 131860 and 131861
                    // become 26613.
                    case 131073: r[nombreColumnaId] = 14380; break;
                    case 131074: r[nombreColumnaId] = 10193; break;
                    case 131075: r[nombreColumnaId] = 16154; break;
                    case 131076: r[nombreColumnaId] = 32616; break;
                    case 131078: r[nombreColumnaId] = 25461; break;
                    case 131079: r[nombreColumnaId] = 2382; break;
                    case 131080: r[nombreColumnaId] = 30044; break;
                    case 131092: r[nombreColumnaId] = 16007; break;
                    case 131223: r[nombreColumnaId] = 26613; break;
                    case 131224: r[nombreColumnaId] = 37183; break;
                    case 131225: r[nombreColumnaId] = 7614; break;
                    case 131271: r[nombreColumnaId] = 23672; break;
                    case 131707: r[nombreColumnaId] = 41176; break;
                    case 131742: r[nombreColumnaId] = 40953; break;
                    case 131744: r[nombreColumnaId] = 37183; break;
                    case 131745: r[nombreColumnaId] = 37183; break;
                    case 131746: r[nombreColumnaId] = 7614; break;
                    case 131747: r[nombreColumnaId] = 7614; break;
                    case 131751: r[nombreColumnaId] = 8709; break;
                    case 131752: r[nombreColumnaId] = 7915; break;
                    case 131754: r[nombreColumnaId] = 23735; break;
                    case 131848: r[nombreColumnaId] = 23668; break;
                    case 131849: r[nombreColumnaId] = 13135; break;
                    case 131860: r[nombreColumnaId] = 26613; break;
                    case 131861: r[nombreColumnaId] = 26613; break;
                    case 131864: r[nombreColumnaId] = 28798; break;
                    case 131865: r[nombreColumnaId] = 28793; break;
                    case 131866: r[nombreColumnaId] = 23710; break;
                    case 131887: r[nombreColumnaId] = 23669; break;
                    case 131893: r[nombreColumnaId] = 27428; break;
                    // From here down to 262202, each case keeps the id and writes only a new unit,
                    // without rescaling cantidad. 262149, 262157, 262158 and 262159 all get -3,
                    // which is stored like any other Int16.
                    case 262149: r["idu_cantidad"] = (short)-3; break;
                    case 262151: r["idu_cantidad"] = (short)50; break;
                    case 262157: r["idu_cantidad"] = (short)-3; break;
                    case 262158: r["idu_cantidad"] = (short)-3; break;
                    case 262159: r["idu_cantidad"] = (short)-3; break;
                    // 262202 moves to unit 6 with its quantity as it was, and 262151 above moves
                    // to unit 50 in the same way.
                    case 262202: r["idu_cantidad"] = (short)6; break;
                    // 262156 is the only case in this group that changes the id instead of the
                    // unit. An elemental id with no label anywhere leaves the switch untouched,
                    // since there is no default.
                    case 262156: r[nombreColumnaId] = 262203; break;
                }
            }
        }

        /// <summary>
        /// Drops the rows whose id is in a removal list, again choosing between an ecoinvent list
        /// and an elemental list through ColumnaId. RemoveAt takes a row out of the table
        /// completely, rather than leaving it behind marked as deleted.
        /// </summary>
        private static void BorrarIds(ref DataSet dsnuevo, string tabla)
        {
            // This is the same missing-table check as in CambiarIds.
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;

            // The walk goes from the last row down, because RemoveAt shifts the later rows one
            // place toward the front. Going backwards, only rows already checked are moved. With
            // rows A, B and C, removing B at pos 1 moves C, which was already checked at pos 2,
            // and pos 0 still points at A.
            for (int pos = dsnuevo.Tables[tabla].Rows.Count - 1; pos >= 0; pos--)
            {
                // The row is fetched by index on every step. This works only because a removal
                // never changes the index of a row below pos.
                DataRow r = dsnuevo.Tables[tabla].Rows[pos];
                // The ids read here are the ones CambiarIds has already written, since
                // ConvertirFuentes calls this pass afterwards.
                string nombreColumnaId = ColumnaId(tabla, r, out bool esEcoinvent);
                if (nombreColumnaId == null || !(r[nombreColumnaId] is int iden))
                    continue;
                // Some numbers are in both lists, such as 13644, which is removed whichever kind
                // of id it is. Most numbers are in only one list: an ecoinvent 9916 is removed
                // here, while an elemental 9916 was renamed earlier.
                if (esEcoinvent)
                {
                    //Flujos intermedios eliminados
                    switch (iden)
                    {
                        // Every label in this long run shares the single RemoveAt at its end.
                        case 6:
                        case 63:
                        case 140:
                        case 153:
                        case 160:
                        case 169:
                        case 172:
                        case 184:
                        case 282:
                        case 283:
                        case 293:
                        case 298:
                        case 317:
                        case 330:
                        case 342:
                        case 343:
                        case 344:
                        case 346:
                        case 356:
                        case 357:
                        case 358:
                        case 374:
                        case 468:
                        case 510:
                        case 521:
                        case 575:
                        case 576:
                        case 595:
                        case 601:
                        case 606:
                        case 633:
                        case 659:
                        case 667:
                        case 683:
                        case 708:
                        case 843:
                        case 847:
                        case 848:
                        case 849:
                        case 853:
                        case 916:
                        case 983:
                        case 999:
                        case 1034:
                        case 1051:
                        case 1145:
                        case 1156:
                        case 1230:
                        case 1247:
                        case 1255:
                        case 1287:
                        case 1296:
                        case 1305:
                        case 1327:
                        case 1344:
                        case 1430:
                        case 1484:
                        case 1511:
                        case 1546:
                        case 1557:
                        case 1565:
                        case 1623:
                        case 1651:
                        case 1652:
                        case 1668:
                        case 1764:
                        case 1786:
                        case 1803:
                        case 1824:
                        case 1855:
                        case 1910:
                        case 1982:
                        case 2101:
                        case 2126:
                        case 2127:
                        case 2128:
                        case 2135:
                        case 2163:
                        case 2175:
                        case 2176:
                        case 2201:
                        case 2202:
                        case 2204:
                        case 2205:
                        case 2206:
                        case 2210:
                        case 2252:
                        case 2289:
                        case 2321:
                        case 2392:
                        case 2393:
                        case 2399:
                        case 2433:
                        case 2434:
                        case 2516:
                        case 2547:
                        case 2601:
                        case 2683:
                        case 2707:
                        case 2708:
                        case 2709:
                        case 2724:
                        case 2794:
                        case 2795:
                        case 2796:
                        case 2821:
                        case 2891:
                        case 2925:
                        case 2943:
                        case 2997:
                        case 3011:
                        case 3025:
                        case 3036:
                        case 3046:
                        case 3047:
                        case 3065:
                        case 3070:
                        case 3117:
                        case 3121:
                        case 3122:
                        case 3128:
                        case 3184:
                        case 3233:
                        case 3281:
                        case 3325:
                        case 3347:
                        case 3407:
                        case 3433:
                        case 3436:
                        case 3569:
                        case 3680:
                        case 3688:
                        case 3700:
                        case 3703:
                        case 3704:
                        case 3765:
                        case 3783:
                        case 3784:
                        case 3785:
                        case 3828:
                        case 3832:
                        case 3833:
                        case 3840:
                        case 3972:
                        case 3985:
                        case 3986:
                        case 3987:
                        case 4013:
                        case 4037:
                        case 4059:
                        case 4065:
                        case 4077:
                        case 4078:
                        case 4163:
                        case 4332:
                        case 4344:
                        case 4352:
                        case 4368:
                        case 4378:
                        case 4379:
                        case 4403:
                        case 4404:
                        case 4414:
                        case 4416:
                        case 4432:
                        case 4433:
                        case 4434:
                        case 4437:
                        case 4500:
                        case 4507:
                        case 4524:
                        case 4611:
                        case 4643:
                        case 4660:
                        case 4689:
                        case 4742:
                        case 4803:
                        case 4874:
                        case 4875:
                        case 4892:
                        case 4935:
                        case 5018:
                        case 5034:
                        case 5105:
                        case 5152:
                        case 5153:
                        case 5154:
                        case 5169:
                        case 5246:
                        case 5255:
                        case 5265:
                        case 5270:
                        case 5275:
                        case 5289:
                        case 5315:
                        case 5341:
                        case 5348:
                        case 5352:
                        case 5387:
                        case 5431:
                        case 5445:
                        case 5469:
                        case 5499:
                        case 5525:
                        case 5529:
                        case 5538:
                        case 5566:
                        case 5604:
                        case 5627:
                        case 5685:
                        case 5686:
                        case 5692:
                        case 5699:
                        case 5708:
                        case 5743:
                        case 5769:
                        case 5818:
                        case 5846:
                        case 5847:
                        case 5877:
                        case 5881:
                        case 5908:
                        case 5931:
                        case 5933:
                        case 5934:
                        case 5948:
                        case 5950:
                        case 5974:
                        case 5986:
                        case 5987:
                        case 6033:
                        case 6037:
                        case 6066:
                        case 6120:
                        case 6150:
                        case 6164:
                        case 6165:
                        case 6184:
                        case 6217:
                        case 6261:
                        case 6358:
                        case 6370:
                        case 6372:
                        case 6393:
                        case 6442:
                        case 6556:
                        case 6568:
                        case 6584:
                        case 6620:
                        case 6630:
                        case 6641:
                        case 6721:
                        case 6728:
                        case 6736:
                        case 6743:
                        case 6750:
                        case 6816:
                        case 6817:
                        case 6818:
                        case 6868:
                        case 6891:
                        case 6926:
                        case 6977:
                        case 7001:
                        case 7028:
                        case 7112:
                        case 7149:
                        case 7267:
                        case 7273:
                        case 7302:
                        case 7311:
                        case 7313:
                        case 7319:
                        case 7352:
                        case 7355:
                        case 7356:
                        case 7357:
                        case 7358:
                        case 7400:
                        case 7422:
                        case 7423:
                        case 7431:
                        case 7436:
                        case 7527:
                        case 7592:
                        case 7646:
                        case 7756:
                        case 7776:
                        case 7984:
                        case 8017:
                        case 8088:
                        case 8094:
                        case 8146:
                        case 8164:
                        case 8172:
                        case 8176:
                        case 8189:
                        case 8241:
                        case 8251:
                        case 8257:
                        case 8330:
                        case 8341:
                        case 8342:
                        case 8368:
                        case 8395:
                        case 8420:
                        case 8446:
                        case 8477:
                        case 8480:
                        case 8481:
                        case 8482:
                        case 8496:
                        case 8511:
                        case 8635:
                        case 8763:
                        case 8770:
                        case 8791:
                        case 8833:
                        case 8890:
                        case 8906:
                        case 8931:
                        case 8934:
                        case 9001:
                        case 9013:
                        case 9104:
                        case 9106:
                        case 9156:
                        case 9170:
                        case 9191:
                        case 9291:
                        case 9301:
                        case 9486:
                        case 9487:
                        case 9488:
                        case 9538:
                        case 9541:
                        case 9587:
                        case 9608:
                        case 9621:
                        case 9659:
                        case 9672:
                        case 9681:
                        case 9744:
                        case 9758:
                        case 9812:
                        case 9822:
                        case 9839:
                        case 9866:
                        case 9883:
                        // 9916 and 9935 here are ecoinvent processes. The elemental flows with the
                        // same numbers were converted and renamed by CambiarIds instead.
                        case 9916:
                        case 9935:
                        case 9952:
                        case 10081:
                        case 10119:
                        case 10142:
                        case 10150:
                        case 10154:
                        case 10155:
                        case 10156:
                        case 10184:
                        case 10196:
                        case 10239:
                        case 10243:
                        case 10274:
                        case 10276:
                        case 10315:
                        case 10322:
                        case 10343:
                        case 10381:
                        case 10398:
                        case 10399:
                        case 10445:
                        case 10571:
                        case 10622:
                        case 10623:
                        case 10661:
                        case 10734:
                        case 10775:
                        case 10797:
                        case 10832:
                        case 10840:
                        case 10841:
                        case 10857:
                        case 10950:
                        case 10967:
                        case 10986:
                        case 11023:
                        case 11025:
                        case 11063:
                        case 11088:
                        case 11171:
                        case 11173:
                        case 11223:
                        case 11229:
                        case 11240:
                        case 11310:
                        case 11335:
                        case 11356:
                        case 11379:
                        case 11392:
                        case 11400:
                        case 11413:
                        case 11432:
                        case 11441:
                        case 11442:
                        case 11463:
                        case 11467:
                        case 11492:
                        case 11501:
                        case 11524:
                        case 11533:
                        case 11635:
                        case 11636:
                        case 11682:
                        case 11739:
                        case 11798:
                        case 11802:
                        case 11829:
                        case 11857:
                        case 11918:
                        case 12001:
                        case 12010:
                        case 12017:
                        case 12048:
                        case 12093:
                        case 12104:
                        case 12106:
                        case 12191:
                        case 12219:
                        case 12253:
                        case 12255:
                        case 12374:
                        case 12489:
                        case 12534:
                        case 12562:
                        case 12620:
                        case 12661:
                        case 12675:
                        case 12712:
                        case 12799:
                        case 12812:
                        case 12814:
                        case 12837:
                        case 12881:
                        case 12928:
                        case 12938:
                        case 12940:
                        case 12979:
                        case 13024:
                        case 13034:
                        case 13065:
                        case 13069:
                        case 13185:
                        case 13221:
                        case 13313:
                        case 13322:
                        case 13354:
                        case 13371:
                        case 13519:
                        case 13551:
                        case 13579:
                        case 13610:
                        case 13644:
                        case 13699:
                        case 13747:
                        case 13882:
                        case 13898:
                        case 13903:
                        case 13923:
                        case 13939:
                        case 13944:
                        case 14031:
                        case 14034:
                        case 14071:
                        case 14095:
                        case 14104:
                        case 14109:
                        case 14144:
                        case 14332:
                        // 14380 here is an ecoinvent process. The elemental flow that CambiarIds
                        // renamed from 131073 to 14380 is checked against the elemental list,
                        // which does not hold 14380, so that row stays.
                        case 14380:
                        case 14425:
                        case 14430:
                        case 14453:
                        case 14459:
                        case 14523:
                        case 14550:
                        case 14631:
                        case 14636:
                        case 14682:
                        case 14690:
                        case 14715:
                        case 14725:
                        case 14729:
                        case 14746:
                        case 14826:
                        case 15004:
                        case 15015:
                        case 15098:
                        case 15107:
                        case 15135:
                        case 15149:
                        case 15228:
                        case 15235:
                        case 15372:
                        case 15378:
                        case 15381:
                        case 15404:
                        case 15417:
                        case 15542:
                        case 15565:
                        case 15572:
                        case 15582:
                        case 15613:
                        case 15618:
                        case 15633:
                        case 15640:
                        case 15675:
                        case 15690:
                        case 15764:
                        case 15770:
                        case 15791:
                        case 15849:
                        case 15855:
                        case 15902:
                        case 15919:
                        case 15930:
                        case 15944:
                        case 15948:
                        case 15976:
                        case 16092:
                        case 16102:
                        case 16142:
                        case 16263:
                        case 16266:
                        case 16273:
                        case 16350:
                        case 16364:
                        case 16379:
                        case 16394:
                        case 16451:
                        case 16495:
                        case 16516:
                        case 16554:
                        case 16556:
                        case 16594:
                        case 16615:
                        case 16657:
                        case 16677:
                        case 16698:
                        case 16717:
                        case 16779:
                        case 16838:
                        case 16840:
                        case 16847:
                        case 16870:
                        case 16871:
                        case 16891:
                        case 16957:
                        case 16968:
                        case 16981:
                        case 17011:
                        case 17031:
                        case 17096:
                        case 17159:
                        case 17160:
                        case 17176:
                        case 17204:
                        case 17237:
                        case 17238:
                        case 17296:
                        case 17309:
                        case 17380:
                        case 17486:
                        case 17521:
                        case 17546:
                        case 17561:
                        case 17622:
                        case 17661:
                        case 17665:
                        case 17666:
                        case 17710:
                        case 17726:
                        case 17751:
                        case 17773:
                        case 17777:
                        case 17799:
                        case 17883:
                        case 17963:
                        case 17984:
                        case 17993:
                        case 18025:
                        case 18086:
                        case 18137:
                        case 18159:
                        case 18190:
                        case 18222:
                        case 18232:
                        case 18251:
                        case 18273:
                        case 18347:
                        case 18364:
                        case 18379:
                        case 18465:
                        case 18475:
                        case 18479:
                        case 18488:
                        case 18534:
                        case 18547:
                        case 18620:
                        case 18704:
                        case 18743:
                        case 18794:
                        case 18825:
                        case 18853:
                        case 18873:
                        case 18875:
                        case 18916:
                        case 19019:
                        case 19031:
                        case 19038:
                        case 19109:
                        case 19152:
                        case 19266:
                        case 19314:
                        case 19388:
                        case 19392:
                        case 19395:
                        case 19434:
                        case 19470:
                        case 19479:
                        case 19481:
                        case 19518:
                        case 19561:
                        case 19565:
                        case 19587:
                        case 19589:
                        case 19601:
                        case 19610:
                        case 19619:
                        case 19633:
                        case 19643:
                        case 19648:
                        case 19686:
                        case 19706:
                        case 19744:
                        case 19765:
                        case 19793:
                        case 19798:
                        case 19821:
                        case 19827:
                        case 19854:
                        case 19869:
                        case 19897:
                        case 19960:
                        case 19971:
                        case 19982:
                        case 19986:
                        case 20060:
                        case 20065:
                        case 20128:
                        case 20133:
                        case 20143:
                        case 20261:
                        case 20332:
                        case 20335:
                        case 20362:
                        case 20373:
                        case 20440:
                        case 20481:
                        case 20483:
                        case 20493:
                        case 20513:
                        case 20584:
                        case 20600:
                        case 20606:
                        case 20621:
                        case 20624:
                        case 20646:
                        case 20671:
                        case 20728:
                        case 20755:
                        case 20768:
                        case 20831:
                        case 20881:
                        case 20902:
                        case 20940:
                        case 20948:
                        case 20968:
                        case 21019:
                        case 21031:
                        case 21065:
                        case 21089:
                        case 21117:
                        case 21150:
                        case 21193:
                        case 21239:
                        case 21260:
                        case 21275:
                        case 21294:
                        case 21327:
                        case 21338:
                        case 21343:
                        case 21348:
                        case 21354:
                        case 21382:
                        case 21397:
                        case 21424:
                        case 21430:
                        case 21449:
                        case 21492:
                        case 21564:
                        case 21616:
                        case 21623:
                        case 21630:
                        case 21643:
                        case 21714:
                        case 21716:
                        case 21718:
                        case 21726:
                        case 21751:
                        case 21769:
                        case 21801:
                        case 21837:
                        case 21868:
                        case 21880:
                        case 21940:
                        case 22086:
                        case 22149:
                        case 22332:
                        case 22343:
                        case 22416:
                        case 22427:
                        case 22484:
                        case 22572:
                        case 22593:
                        case 22626:
                        case 22664:
                        case 22666:
                        case 22695:
                        case 22743:
                        case 22820:
                        case 22843:
                        case 22915:
                        case 23037:
                        case 23082:
                        case 23121:
                        case 23154:
                        case 23163:
                        case 23212:
                        case 23213:
                        case 23264:
                        case 23312:
                        case 23345:
                        case 23364:
                        case 23398:
                        case 23400:
                        case 23401:
                        case 23427:
                        case 23575:
                        case 23619:
                        case 23620:
                        case 23633:
                        case 23639:
                        case 23656:
                        case 23718:
                        case 23741:
                        case 23751:
                        case 23753:
                        case 23855:
                        case 23873:
                        case 23922:
                        case 24092:
                        case 24111:
                        case 24154:
                        case 24317:
                        case 24341:
                        case 24381:
                        case 24383:
                        case 24430:
                        case 24471:
                        case 24490:
                        case 24491:
                        case 24537:
                        case 24567:
                        case 24604:
                        case 24609:
                        case 24625:
                        case 24633:
                        case 24683:
                        case 24689:
                        case 24690:
                        case 24741:
                        case 24836:
                        case 24853:
                        case 24928:
                        case 24949:
                        case 24964:
                        case 25059:
                        case 25216:
                        case 25255:
                        case 25318:
                        case 25351:
                        case 25383:
                        case 25425:
                        case 25477:
                        case 25478:
                        case 25522:
                        case 25736:
                        case 25815:
                        case 25825:
                        case 25912:
                        case 25913:
                        case 25946:
                        case 25953:
                        case 25954:
                        case 25955:
                        case 25965:
                        case 25990:
                        case 26110:
                        case 26115:
                        case 26221:
                        case 26231:
                        case 26295:
                        case 26454:
                        case 26552:
                        case 26602:
                        case 26612:
                        case 26626:
                        case 26754:
                        case 26755:
                        case 26765:
                        case 26767:
                        case 26778:
                        case 26795:
                        case 26827:
                        case 26863:
                        case 26907:
                        case 27044:
                        case 27097:
                        case 27161:
                        case 27198:
                        case 27205:
                        case 27275:
                        case 27321:
                        case 27324:
                        case 27325:
                        case 27335:
                        case 27392:
                        case 27402:
                        case 27475:
                        case 27516:
                        case 27536:
                        case 27573:
                        case 27587:
                        case 27634:
                        case 27754:
                        case 27763:
                        case 27784:
                        case 27832:
                        case 27919:
                        case 27951:
                        case 27974:
                        case 27993:
                        case 28113:
                        case 28126:
                        case 28138:
                        case 28146:
                        case 28154:
                        case 28166:
                        case 28172:
                        case 28211:
                        case 28231:
                        case 28238:
                        case 28249:
                        case 28299:
                        case 28309:
                        case 28310:
                        case 28440:
                        case 28484:
                        case 28519:
                        case 28555:
                        case 28634:
                        case 28648:
                        case 28658:
                        case 28659:
                        case 28664:
                        case 28665:
                        case 28686:
                        case 28720:
                        case 28753:
                        case 28759:
                        case 28785:
                        case 28805:
                        case 28808:
                        case 28825:
                        case 28869:
                        case 28876:
                        case 28877:
                        case 28947:
                        case 28950:
                        case 29022:
                        case 29048:
                        case 29062:
                        case 29111:
                        case 29119:
                        case 29175:
                        case 29228:
                        case 29306:
                        case 29325:
                        case 29354:
                        case 29360:
                        case 29371:
                        case 29372:
                        case 29378:
                        case 29511:
                        case 29573:
                        case 29599:
                        case 29604:
                        case 29612:
                        case 29616:
                        case 29812:
                        case 29844:
                        case 29872:
                        case 29873:
                        case 29927:
                        case 29978:
                        case 30038:
                        case 30131:
                        case 30140:
                        case 30205:
                        case 30221:
                        case 30243:
                        case 30272:
                        case 30279:
                        case 30314:
                        case 30410:
                        case 30665:
                        case 30799:
                        case 30802:
                        case 30808:
                        case 30825:
                        case 30837:
                        case 30894:
                        case 30910:
                        case 30965:
                        case 30969:
                        case 30987:
                        case 31003:
                        case 31006:
                        case 31086:
                        case 31093:
                        case 31169:
                        case 31221:
                        case 31240:
                        case 31247:
                        case 31260:
                        case 31304:
                        case 31400:
                        case 31401:
                        case 31405:
                        case 31440:
                        case 31441:
                        case 31490:
                        case 31579:
                        case 31598:
                        case 31634:
                        case 31639:
                        case 31683:
                        case 31706:
                        case 31727:
                        case 31783:
                        case 31916:
                        case 31983:
                        case 31996:
                        case 32070:
                        case 32106:
                        case 32118:
                        case 32119:
                        case 32124:
                        case 32182:
                        case 32183:
                        case 32188:
                        case 32280:
                        case 32403:
                        case 32453:
                        case 32629:
                        case 32670:
                        case 32801:
                        case 32855:
                        case 32874:
                        case 32931:
                        case 32935:
                        case 32961:
                        case 33083:
                        case 33100:
                        case 33114:
                        case 33125:
                        case 33128:
                        case 33172:
                        case 33184:
                        case 33246:
                        case 33338:
                        case 33359:
                        case 33434:
                        case 33453:
                        case 33462:
                        case 33549:
                        case 33555:
                        case 33709:
                        case 33713:
                        case 33767:
                        case 33808:
                        case 33923:
                        case 33940:
                        case 33965:
                        case 34094:
                        case 34246:
                        case 34282:
                        case 34431:
                        case 34438:
                        case 34580:
                        case 34740:
                        case 34741:
                        case 34742:
                        case 34914:
                        case 34999:
                        case 35012:
                        case 35017:
                        case 35027:
                        case 35058:
                        case 35069:
                        case 35158:
                        case 35177:
                        case 35256:
                        case 35330:
                        case 35336:
                        case 35431:
                        case 35442:
                        case 35522:
                        case 35612:
                        case 35638:
                        case 35737:
                        case 35741:
                        case 35842:
                        case 35976:
                        case 35983:
                        case 36088:
                        case 36191:
                        case 36218:
                        case 36375:
                        case 36561:
                        case 36696:
                        case 37066:
                        case 37593:
                        case 37736:
                        case 37753:
                        case 37772:
                        case 38045:
                        case 38046:
                        case 38100:
                        case 38465:
                        case 38620:
                        case 39013:
                        case 39079:
                        case 39649:
                        case 39665:
                        case 39749:
                        // Ecoinvent ids below 6 or above 40889, and every number between the
                        // listed ones, keep their rows.
                        case 39878:
                        case 40328:
                        case 40481:
                        case 40777:
                        case 40889:
                            // Once removed, r is detached from the table. The loop moves on to pos
                            // - 1 and does not read r again, so nothing depends on the removed
                            // row.
                            dsnuevo.Tables[tabla].Rows.RemoveAt(pos);
                            break;
                    }
                    // Without this continue, an ecoinvent id that is also in the elemental list,
                    // such as 13644, would call RemoveAt(pos) a second time. That call would take
                    // out whichever row had moved into pos, or throw if none had.
                    continue;
                }
                //Flujos eliminados
                switch (iden)
                {
                    // These elemental flows are removed outright. The list applies to _UPR rows of
                    // type 0 and to every _COMPUESTO row.
                    case 823:
                    case 864:
                    case 881:
                    case 890:
                    case 905:
                    case 919:
                    case 924:
                    case 927:
                    case 948:
                    case 950:
                    case 951:
                    case 953:
                    case 954:
                    case 970:
                    case 972:
                    case 974:
                    case 1003:
                    case 1098:
                    case 1171:
                    case 1172:
                    case 1174:
                    case 1175:
                    case 1176:
                    case 1177:
                    case 1178:
                    case 1179:
                    case 1180:
                    case 1181:
                    case 1182:
                    // 1294 is removed, while 1285, 1286, 1288, 1290 and 1293 were shifted by 24 in
                    // CambiarIds.
                    case 1294:
                    case 2102:
                    case 4254:
                    case 4268:
                    case 4275:
                    case 7535:
                    // 7702 is removed, while 7700, 7701, 7703, 7705 and 7708 were renamed up by 25
                    // in CambiarIds.
                    case 7702:
                    case 7711:
                    case 7760:
                    case 7765:
                    case 7768:
                    case 7834:
                    case 7839:
                    case 7842:
                    case 7858:
                    case 7863:
                    case 7866:
                    case 8175:
                    case 10026:
                    case 10029:
                    case 10036:
                    case 10037:
                    case 10062:
                    case 10063:
                    case 10079:
                    case 10094:
                    case 10098:
                    case 10101:
                    case 10104:
                    case 10111:
                    case 10112:
                    case 10137:
                    case 10138:
                    case 10147:
                    case 10176:
                    case 10179:
                    case 10186:
                    case 10187:
                    case 10212:
                    case 10214:
                    case 10223:
                    case 10244:
                    case 11247:
                    case 11313:
                    // The run 11787 to 11795 has no label for 11793, so rows with that id stay.
                    case 11787:
                    case 11788:
                    case 11789:
                    case 11790:
                    case 11791:
                    case 11792:
                    case 11794:
                    case 11795:
                    case 11994:
                    case 13639:
                    case 13644:
                    case 13647:
                    case 13675:
                    case 13715:
                    case 13817:
                    case 13863:
                    case 13932:
                    case 15743:
                    case 15748:
                    case 15751:
                    case 15755:
                    case 15760:
                    case 15763:
                    case 15874:
                    case 16009:
                    case 17542:
                    case 18063:
                    case 18067:
                    case 18070:
                    case 18123:
                    case 18131:
                    case 18135:
                    case 18174:
                    case 18181:
                    case 18211:
                    case 18213:
                    case 18220:
                    case 18266:
                    case 18290:
                    // 18331, 18336 and 18339 are removed. Their neighbours 18332-18334, 18337,
                    // 18340 and 18341 were renamed in CambiarIds.
                    case 18331:
                    case 18336:
                    case 18339:
                    case 18391:
                    // 20528 and 20529 are removed, while 20522 to 20527 just below them were
                    // renamed in CambiarIds, some with a negated quantity.
                    case 20528:
                    case 20529:
                    case 22457:
                    case 22506:
                    case 22507:
                    case 22511:
                    case 22555:
                    case 23731:
                    case 23759:
                    case 23774:
                    case 25067:
                    case 26052:
                    case 26053:
                    case 26057:
                    case 26162:
                    case 26541:
                    case 26543:
                    case 26615:
                    case 26622:
                    case 26624:
                    case 26689:
                    case 26693:
                    case 26696:
                    case 26725:
                    case 27112:
                    case 27147:
                    case 27152:
                    case 27155:
                    case 27294:
                    case 27339:
                    case 27343:
                    case 27348:
                    case 27351:
                    case 27423:
                    case 27426:
                    case 27427:
                    case 28790:
                    case 28791:
                    case 28795:
                    case 30449:
                    case 30635:
                    case 30640:
                    case 30643:
                    case 30647:
                    case 30652:
                    case 30655:
                    case 30734:
                    case 32649:
                    case 32839:
                    case 32916:
                    case 34188:
                    case 34222:
                    case 34295:
                    case 34874:
                    case 35366:
                    case 35378:
                    case 35390:
                    case 35407:
                    case 36658:
                    case 36673:
                    case 36689:
                    case 36775:
                    case 36780:
                    case 36783:
                    case 37192:
                    case 37206:
                    case 37262:
                    case 37308:
                    case 37347:
                    case 39519:
                    case 39523:
                    case 39526:
                    case 39692:
                    case 39988:
                    case 39992:
                    case 39995:
                    case 39996:
                    case 40071:
                    case 40099:
                    case 40179:
                    // 40317, 40318 and 40319 are removed, while 40316 was renamed to 7725.
                    case 40317:
                    case 40318:
                    case 40319:
                    case 40514:
                        // Any unit or quantity that CambiarIds changed just before is discarded
                        // along with the row.
                        dsnuevo.Tables[tabla].Rows.RemoveAt(pos);
                        break;
                }
            }
        }

        /// <summary>
        /// Moves a flow from its old unit id to the one of 3.3.0.0, rescaling the quantity where the
        /// factor is not 1, as ConvertirMasaAVolumen of the study step does. Other units, and a row
        /// without unit, are left as they are.
        /// </summary>
        private static void ConvertirMasaAVolumen(DataRow r)
        {
            // A null unit returns early, before Convert.ToInt16, which would throw on DBNull. The
            // quantity is then left unchanged as well.
            if (r.IsNull("idu_cantidad"))
                return;
            // Convert.ToInt16 accepts any numeric boxed type whose value fits in Int16. The new
            // unit is always written back as a short.
            switch (Convert.ToInt16(r["idu_cantidad"]))
            {
                // kg moves to unit 27 with the quantity unchanged, so 5 stays 5.
                case 1://kg
                    r["idu_cantidad"] = (short)27;
                    break;
                // Nm3 moves to unit 4 with no factor. Pounds, ounces and m3 below reach the same
                // unit 4, but with a factor.
                case 33://Nm3
                    r["idu_cantidad"] = (short)4;
                    break;
                // Pounds go to unit 4 scaled by 0.4535923, so 2 becomes 0.9071846. As in
                // CambiarIds, the (double) unbox needs cantidad to hold a double.
                case 19://Libras
                    r["idu_cantidad"] = (short)4;
                    r["cantidad"] = (double)r["cantidad"] * 0.4535923;
                    break;
                // Ounces are scaled by 0.02834952, so 10 becomes 0.2834952.
                case 20://onzas
                    r["idu_cantidad"] = (short)4;
                    r["cantidad"] = (double)r["cantidad"] * 0.02834952;
                    break;
                // m3 goes to unit 4 scaled by 1000, so 0.5 becomes 500.
                case 22://m3
                    r["idu_cantidad"] = (short)4;
                    r["cantidad"] = (double)r["cantidad"] * 1000;
                    break;
                // L goes to unit 27, the same unit as kg, scaled by 0.001, so 3 becomes 0.003.
                case 29://L
                    r["idu_cantidad"] = (short)27;
                    r["cantidad"] = (double)r["cantidad"] * 0.001;
                    break;
                // g is matched but nothing is done, so it behaves like an unlisted unit: the row
                // keeps unit 21 and its quantity.
                case 21://g
                    break;
            }
        }
    }
}
