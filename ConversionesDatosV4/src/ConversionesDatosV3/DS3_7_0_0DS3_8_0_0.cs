namespace ConversionesDatosV3
{
    /// <summary>
    /// Holds only the static conversion step and has no fields, so nothing carries over between
    /// calls; each call works only on the data set it is given.
    /// </summary>
    class DS3_7_0_0DS3_8_0_0
    {
        /// <summary>
        /// Edits the caller's data set object directly; the ref parameter is never reassigned, so
        /// the caller keeps the same instance and sees the changed tables. Calling it twice reruns
        /// both passes: a remapped row changes again only if its new id is itself a case label, and
        /// rows already removed are simply no longer there.
        /// </summary>
        public static void ConvertirEntorno(ref AireV3300.DataSetAire dsantiguo)
        {
            // Walks ECOINVENT with foreach, which works here because the body only writes a
            // column; adding or removing rows inside this loop would invalidate the row enumerator
            // and throw. An empty table makes this loop a no-op, and the method goes straight on
            // to the flow rows.
            foreach (AireV3300.DataSetAire.ECOINVENTRow fila_a in dsantiguo.ECOINVENT)
            {
                // Only rows whose id_tipo_agregado is null are remapped. A row that has a value
                // there keeps its id_agregado even when that id is listed below, so 375 stays 375
                // on such a row. The null test reads the current row version, so a row marked
                // Deleted but not yet accepted would throw here.
                if (fila_a.Isid_tipo_agregadoNull())
                {
                    // Works as a fixed old-to-new lookup on id_agregado. C# rejects duplicate case
                    // labels, so each old id has exactly one target, though several old ids may
                    // share one. The switch runs once per row, so a row is rewritten at most once
                    // per call, and a target that is also a label is not followed further. With no
                    // default branch, an unmatched id is left as it is. Reading id_agregado
                    // through the typed property needs the column to hold a value, because the
                    // generated getter throws on a null.
                    switch (fila_a.id_agregado)
                    {
                        // 375 becomes 251. 1375, 10240 and 10964 reach the same target, so after
                        // this pass rows that started with any of those four ids all carry 251 and
                        // can no longer be told apart by id_agregado. Writing the typed property
                        // also moves an Unchanged row to the Modified row state.
                        case 375:
                            fila_a.id_agregado = 251;
                            break;
                        // 474 becomes 34115, which is larger than the source. The table does not
                        // preserve order, so no arithmetic rule can stand in for it, and each
                        // entry has to be kept exactly as written.
                        case 474:
                            fila_a.id_agregado = 34115;
                            break;
                        // 758 maps to 393, and so do 8646 and 9738 further down. A row holding
                        // 8646 therefore ends with the same 393 as a row holding 758.
                        case 758:
                            fila_a.id_agregado = 393;
                            break;
                        case 1375:
                            fila_a.id_agregado = 251;
                            break;
                        // 1749 to 1183 is one-to-one: no other label in this switch sends a row to
                        // 1183.
                        case 1749:
                            fila_a.id_agregado = 1183;
                            break;
                        // 1828 and, later, 2732 both land on 2964, merging two old ids into one.
                        case 1828:
                            fila_a.id_agregado = 2964;
                            break;
                        // 2085 is the first of the labels that end at 888. 4168, 4813, 4814, 7101,
                        // 33157, 33558, 33590, 33696 and 33743 go to the same value, which makes
                        // 888 one of the most shared targets in the table.
                        case 2085:
                            fila_a.id_agregado = 888;
                            break;
                        // 2296 becomes 101, much smaller than the source. Together with 9602 to
                        // 97, these are the two smallest targets in this switch.
                        case 2296:
                            fila_a.id_agregado = 101;
                            break;
                        case 2330:
                            fila_a.id_agregado = 798;
                            break;
                        // 2713 is rewritten to 1045, and so are 8687, 8991 and 9674. A row with
                        // any of these four ids leaves the switch holding 1045.
                        case 2713:
                            fila_a.id_agregado = 1045;
                            break;
                        case 2732:
                            fila_a.id_agregado = 2964;
                            break;
                        // 2989 to 3673 and 3059 to 2468 are single entries whose targets no other
                        // label uses. The next label, 3275, starts the group that ends at 118.
                        case 2989:
                            fila_a.id_agregado = 3673;
                            break;
                        case 3059:
                            fila_a.id_agregado = 2468;
                            break;
                        // 3275 maps to 118, as do 5989, 8720, 9702 and 9888. For example, a row
                        // with a null id_tipo_agregado and id_agregado 9702 matches only its own
                        // label further down and leaves holding 118, the same value a 3275 row
                        // gets here.
                        case 3275:
                            fila_a.id_agregado = 118;
                            break;
                        // 3376 becomes 3075, a target shared with 6643, 9379 and 10161.
                        case 3376:
                            fila_a.id_agregado = 3075;
                            break;
                        case 3905:
                            fila_a.id_agregado = 1232;
                            break;
                        case 4168:
                            fila_a.id_agregado = 888;
                            break;
                        // 4637 goes to 2922, the same value that 11238 receives much later in the
                        // list.
                        case 4637:
                            fila_a.id_agregado = 2922;
                            break;
                        case 4691:
                            fila_a.id_agregado = 1948;
                            break;
                        case 4707:
                            fila_a.id_agregado = 1898;
                            break;
                        // 4813 and 4814 are adjacent old ids that both become 888. Other adjacent
                        // pairs, such as 6561 and 6562, keep distinct, adjacent targets, so being
                        // neighbours decides nothing about the result.
                        case 4813:
                            fila_a.id_agregado = 888;
                            break;
                        case 4814:
                            fila_a.id_agregado = 888;
                            break;
                        case 4979:
                            fila_a.id_agregado = 2003;
                            break;
                        // 5106 becomes 543, a target shared with 6317 and 7918.
                        case 5106:
                            fila_a.id_agregado = 543;
                            break;
                        case 5410:
                            fila_a.id_agregado = 1883;
                            break;
                        case 5495:
                            fila_a.id_agregado = 3077;
                            break;
                        // 5545 and, later, 7673 both map to 2733.
                        case 5545:
                            fila_a.id_agregado = 2733;
                            break;
                        // 5771 goes to 4719, as do 9437 and 33177.
                        case 5771:
                            fila_a.id_agregado = 4719;
                            break;
                        case 5989:
                            fila_a.id_agregado = 118;
                            break;
                        case 5996:
                            fila_a.id_agregado = 4747;
                            break;
                        case 6317:
                            fila_a.id_agregado = 543;
                            break;
                        // 6561 and 6562 map to 3085 and 3086, keeping both their order and their
                        // gap of one. Several later pairs follow the same shape.
                        case 6561:
                            fila_a.id_agregado = 3085;
                            break;
                        case 6562:
                            fila_a.id_agregado = 3086;
                            break;
                        case 6643:
                            fila_a.id_agregado = 3075;
                            break;
                        case 6774:
                            fila_a.id_agregado = 2923;
                            break;
                        case 7101:
                            fila_a.id_agregado = 888;
                            break;
                        case 7135:
                            fila_a.id_agregado = 4308;
                            break;
                        case 7270:
                            fila_a.id_agregado = 4140;
                            break;
                        // 7464 and 7465 become 32977 and 32978: consecutive sources go to
                        // consecutive targets, here at much higher values.
                        case 7464:
                            fila_a.id_agregado = 32977;
                            break;
                        case 7465:
                            fila_a.id_agregado = 32978;
                            break;
                        case 7673:
                            fila_a.id_agregado = 2733;
                            break;
                        // 7760 and 7850 are not adjacent, yet both end at 2643.
                        case 7760:
                            fila_a.id_agregado = 2643;
                            break;
                        case 7850:
                            fila_a.id_agregado = 2643;
                            break;
                        // 7916, 7917 and 7919 map to 6315, 6316 and 6318, while 7918 between them
                        // goes to 543 and breaks the run. A row with 7918 therefore ends with the
                        // same value as one with 5106.
                        case 7916:
                            fila_a.id_agregado = 6315;
                            break;
                        case 7917:
                            fila_a.id_agregado = 6316;
                            break;
                        case 7918:
                            fila_a.id_agregado = 543;
                            break;
                        case 7919:
                            fila_a.id_agregado = 6318;
                            break;
                        // 8262 is rewritten to 10401, again a larger id than the source.
                        case 8262:
                            fila_a.id_agregado = 10401;
                            break;
                        // 8443 and 8444 are adjacent, but their targets, 6295 and 6297, are two
                        // apart, so the pairing seen at 6561 does not hold here.
                        case 8443:
                            fila_a.id_agregado = 6295;
                            break;
                        case 8444:
                            fila_a.id_agregado = 6297;
                            break;
                        case 8646:
                            fila_a.id_agregado = 393;
                            break;
                        case 8687:
                            fila_a.id_agregado = 1045;
                            break;
                        case 8720:
                            fila_a.id_agregado = 118;
                            break;
                        case 8782:
                            fila_a.id_agregado = 5781;
                            break;
                        case 8991:
                            fila_a.id_agregado = 1045;
                            break;
                        case 9074:
                            fila_a.id_agregado = 3192;
                            break;
                        // 9235, 9236, 9238 and 9239 go to 4028, 7830, 8938 and 7703. 9237 is not a
                        // label in this switch, so a row holding it is not changed by this pass.
                        // 9239 shares 7703 with 9749.
                        case 9235:
                            fila_a.id_agregado = 4028;
                            break;
                        case 9236:
                            fila_a.id_agregado = 7830;
                            break;
                        case 9238:
                            fila_a.id_agregado = 8938;
                            break;
                        case 9239:
                            fila_a.id_agregado = 7703;
                            break;
                        case 9379:
                            fila_a.id_agregado = 3075;
                            break;
                        case 9437:
                            fila_a.id_agregado = 4719;
                            break;
                        // 9565 to 9464, 9593 to 1829 and 9602 to 97 are single entries. 9602 is
                        // the only label whose target is below 100.
                        case 9565:
                            fila_a.id_agregado = 9464;
                            break;
                        case 9593:
                            fila_a.id_agregado = 1829;
                            break;
                        case 9602:
                            fila_a.id_agregado = 97;
                            break;
                        case 9661:
                            fila_a.id_agregado = 6545;
                            break;
                        case 9674:
                            fila_a.id_agregado = 1045;
                            break;
                        case 9702:
                            fila_a.id_agregado = 118;
                            break;
                        case 9738:
                            fila_a.id_agregado = 393;
                            break;
                        case 9749:
                            fila_a.id_agregado = 7703;
                            break;
                        case 9817:
                            fila_a.id_agregado = 9432;
                            break;
                        case 9888:
                            fila_a.id_agregado = 118;
                            break;
                        case 9897:
                            fila_a.id_agregado = 2659;
                            break;
                        // 10161 is the last of the four labels that resolve to 3075.
                        case 10161:
                            fila_a.id_agregado = 3075;
                            break;
                        case 10163:
                            fila_a.id_agregado = 3538;
                            break;
                        case 10240:
                            fila_a.id_agregado = 251;
                            break;
                        case 10242:
                            fila_a.id_agregado = 4238;
                            break;
                        // 10280 and 10281 become 3428 and 3429, another consecutive pair.
                        case 10280:
                            fila_a.id_agregado = 3428;
                            break;
                        case 10281:
                            fila_a.id_agregado = 3429;
                            break;
                        case 10333:
                            fila_a.id_agregado = 4308;
                            break;
                        // 10422 maps to 9237. That target is not itself a label here, so the
                        // result stays 9237; even if it were, the single switch per row would not
                        // rewrite it again in this call.
                        case 10422:
                            fila_a.id_agregado = 9237;
                            break;
                        case 10430:
                            fila_a.id_agregado = 7696;
                            break;
                        case 10453:
                            fila_a.id_agregado = 7941;
                            break;
                        case 10866:
                            fila_a.id_agregado = 5310;
                            break;
                        case 10937:
                            fila_a.id_agregado = 1371;
                            break;
                        case 10964:
                            fila_a.id_agregado = 251;
                            break;
                        // 10966 goes to 4630, a target shared with 33589 near the end of the
                        // table.
                        case 10966:
                            fila_a.id_agregado = 4630;
                            break;
                        case 11043:
                            fila_a.id_agregado = 10123;
                            break;
                        case 11142:
                            fila_a.id_agregado = 5378;
                            break;
                        // 11237 becomes 5301, and 42908 later resolves to the same value. The next
                        // id, 11238, goes to 2922 instead.
                        case 11237:
                            fila_a.id_agregado = 5301;
                            break;
                        case 11238:
                            fila_a.id_agregado = 2922;
                            break;
                        case 11246:
                            fila_a.id_agregado = 7403;
                            break;
                        case 11313:
                            fila_a.id_agregado = 1374;
                            break;
                        // 11540 and 18293 both end at 11349.
                        case 11540:
                            fila_a.id_agregado = 11349;
                            break;
                        // 12348 starts the group that ends at 11566, together with 12617, 16371
                        // and 18932.
                        case 12348:
                            fila_a.id_agregado = 11566;
                            break;
                        // 12579 and 12597 both become 12488, as do 14776 and 18750.
                        case 12579:
                            fila_a.id_agregado = 12488;
                            break;
                        case 12597:
                            fila_a.id_agregado = 12488;
                            break;
                        case 12617:
                            fila_a.id_agregado = 11566;
                            break;
                        case 12912:
                            fila_a.id_agregado = 11597;
                            break;
                        // 13013 becomes 12634, a target whose sources are spread across the whole
                        // range: 17359, 19159, 19169, 19569, 33629, 35185, 35434, 35466 and 36258
                        // end there too.
                        case 13013:
                            fila_a.id_agregado = 12634;
                            break;
                        case 13772:
                            fila_a.id_agregado = 12474;
                            break;
                        // 13778 to 18892 and 13981 to 20466 both move rows to higher ids.
                        case 13778:
                            fila_a.id_agregado = 18892;
                            break;
                        case 13981:
                            fila_a.id_agregado = 20466;
                            break;
                        // 14499 becomes 34948, more than twice the source value.
                        case 14499:
                            fila_a.id_agregado = 34948;
                            break;
                        case 14670:
                            fila_a.id_agregado = 12798;
                            break;
                        case 14776:
                            fila_a.id_agregado = 12488;
                            break;
                        case 15053:
                            fila_a.id_agregado = 12798;
                            break;
                        // 15455 maps to 14165, and so do 17654, 19912, 20916 and 21529.
                        case 15455:
                            fila_a.id_agregado = 14165;
                            break;
                        case 15467:
                            fila_a.id_agregado = 13918;
                            break;
                        // 15531 begins the group that ends at 13084, with 15977, 19156 and 21288.
                        case 15531:
                            fila_a.id_agregado = 13084;
                            break;
                        case 15977:
                            fila_a.id_agregado = 13084;
                            break;
                        case 15994:
                            fila_a.id_agregado = 13194;
                            break;
                        case 16045:
                            fila_a.id_agregado = 15412;
                            break;
                        case 16050:
                            fila_a.id_agregado = 11846;
                            break;
                        case 16107:
                            fila_a.id_agregado = 14877;
                            break;
                        // 16136 and 17432 both resolve to 13598.
                        case 16136:
                            fila_a.id_agregado = 13598;
                            break;
                        // 16334 goes to 12502, as do 18871, 20246, 20324 and 20734.
                        case 16334:
                            fila_a.id_agregado = 12502;
                            break;
                        case 16371:
                            fila_a.id_agregado = 11566;
                            break;
                        case 16455:
                            fila_a.id_agregado = 14969;
                            break;
                        case 16461:
                            fila_a.id_agregado = 14017;
                            break;
                        case 16610:
                            fila_a.id_agregado = 11745;
                            break;
                        case 16613:
                            fila_a.id_agregado = 14736;
                            break;
                        case 16637:
                            fila_a.id_agregado = 14458;
                            break;
                        case 16797:
                            fila_a.id_agregado = 14084;
                            break;
                        // 16949 to 36241 jumps far above the source.
                        case 16949:
                            fila_a.id_agregado = 36241;
                            break;
                        case 17135:
                            fila_a.id_agregado = 13164;
                            break;
                        case 17359:
                            fila_a.id_agregado = 12634;
                            break;
                        case 17432:
                            fila_a.id_agregado = 13598;
                            break;
                        case 17496:
                            fila_a.id_agregado = 13712;
                            break;
                        // 17581 and 20137 share the target 12167.
                        case 17581:
                            fila_a.id_agregado = 12167;
                            break;
                        case 17654:
                            fila_a.id_agregado = 14165;
                            break;
                        case 17825:
                            fila_a.id_agregado = 12932;
                            break;
                        case 17920:
                            fila_a.id_agregado = 14167;
                            break;
                        // 18127 and 20703 share the target 14669.
                        case 18127:
                            fila_a.id_agregado = 14669;
                            break;
                        case 18174:
                            fila_a.id_agregado = 18104;
                            break;
                        case 18293:
                            fila_a.id_agregado = 11349;
                            break;
                        case 18303:
                            fila_a.id_agregado = 15553;
                            break;
                        // 18333 maps to 16242, and so does 45570, one of the last labels. The two
                        // sit far apart in the list but give the same result.
                        case 18333:
                            fila_a.id_agregado = 16242;
                            break;
                        case 18633:
                            fila_a.id_agregado = 18410;
                            break;
                        case 18750:
                            fila_a.id_agregado = 12488;
                            break;
                        case 18871:
                            fila_a.id_agregado = 12502;
                            break;
                        // 18876 and 19483 share the target 15872.
                        case 18876:
                            fila_a.id_agregado = 15872;
                            break;
                        case 18932:
                            fila_a.id_agregado = 11566;
                            break;
                        case 19156:
                            fila_a.id_agregado = 13084;
                            break;
                        case 19159:
                            fila_a.id_agregado = 12634;
                            break;
                        case 19169:
                            fila_a.id_agregado = 12634;
                            break;
                        case 19226:
                            fila_a.id_agregado = 13745;
                            break;
                        case 19483:
                            fila_a.id_agregado = 15872;
                            break;
                        case 19569:
                            fila_a.id_agregado = 12634;
                            break;
                        case 19832:
                            fila_a.id_agregado = 17220;
                            break;
                        case 19912:
                            fila_a.id_agregado = 14165;
                            break;
                        case 19952:
                            fila_a.id_agregado = 19524;
                            break;
                        case 20137:
                            fila_a.id_agregado = 12167;
                            break;
                        case 20246:
                            fila_a.id_agregado = 12502;
                            break;
                        case 20263:
                            fila_a.id_agregado = 19901;
                            break;
                        case 20324:
                            fila_a.id_agregado = 12502;
                            break;
                        case 20525:
                            fila_a.id_agregado = 14752;
                            break;
                        case 20585:
                            fila_a.id_agregado = 11642;
                            break;
                        case 20703:
                            fila_a.id_agregado = 14669;
                            break;
                        case 20734:
                            fila_a.id_agregado = 12502;
                            break;
                        case 20743:
                            fila_a.id_agregado = 16477;
                            break;
                        case 20889:
                            fila_a.id_agregado = 13583;
                            break;
                        case 20916:
                            fila_a.id_agregado = 14165;
                            break;
                        case 21008:
                            fila_a.id_agregado = 11528;
                            break;
                        case 21288:
                            fila_a.id_agregado = 13084;
                            break;
                        case 21468:
                            fila_a.id_agregado = 19575;
                            break;
                        case 21529:
                            fila_a.id_agregado = 14165;
                            break;
                        // 21977 becomes 21834, which is also the target of 22130, 23151, 23448,
                        // 23535, 25295, 25406, 27967, 27994 and 30449.
                        case 21977:
                            fila_a.id_agregado = 21834;
                            break;
                        case 21985:
                            fila_a.id_agregado = 21768;
                            break;
                        // 22106 and 22107 map to 21641 and 21642, a consecutive pair kept in
                        // order.
                        case 22106:
                            fila_a.id_agregado = 21641;
                            break;
                        case 22107:
                            fila_a.id_agregado = 21642;
                            break;
                        case 22130:
                            fila_a.id_agregado = 21834;
                            break;
                        // 22451 moves up to 31258.
                        case 22451:
                            fila_a.id_agregado = 31258;
                            break;
                        // 22542 and 22543 map to 22077 and 22078, another consecutive pair.
                        case 22542:
                            fila_a.id_agregado = 22077;
                            break;
                        case 22543:
                            fila_a.id_agregado = 22078;
                            break;
                        // 22672 maps to 21947, a target shared with 27221 and 32679.
                        case 22672:
                            fila_a.id_agregado = 21947;
                            break;
                        case 23151:
                            fila_a.id_agregado = 21834;
                            break;
                        // 23161 becomes 23130, a target shared with 23247, 23590, 29462, 32862,
                        // 33831, 36620, 36816, 37341 and 37843.
                        case 23161:
                            fila_a.id_agregado = 23130;
                            break;
                        // 23244 jumps up to 36749.
                        case 23244:
                            fila_a.id_agregado = 36749;
                            break;
                        case 23247:
                            fila_a.id_agregado = 23130;
                            break;
                        case 23448:
                            fila_a.id_agregado = 21834;
                            break;
                        case 23457:
                            fila_a.id_agregado = 22009;
                            break;
                        case 23535:
                            fila_a.id_agregado = 21834;
                            break;
                        case 23590:
                            fila_a.id_agregado = 23130;
                            break;
                        // 23669 and 27014 share 32850. The adjacent 23670 goes to 23626, together
                        // with 29186, so these neighbours split between two groups.
                        case 23669:
                            fila_a.id_agregado = 32850;
                            break;
                        case 23670:
                            fila_a.id_agregado = 23626;
                            break;
                        case 23756:
                            fila_a.id_agregado = 22007;
                            break;
                        case 23758:
                            fila_a.id_agregado = 31143;
                            break;
                        // 24080 goes to 21857, as do 25094, 25862 and 30567.
                        case 24080:
                            fila_a.id_agregado = 21857;
                            break;
                        case 24424:
                            fila_a.id_agregado = 23223;
                            break;
                        case 24939:
                            fila_a.id_agregado = 21767;
                            break;
                        case 24991:
                            fila_a.id_agregado = 22434;
                            break;
                        case 25094:
                            fila_a.id_agregado = 21857;
                            break;
                        case 25295:
                            fila_a.id_agregado = 21834;
                            break;
                        case 25309:
                            fila_a.id_agregado = 23449;
                            break;
                        case 25406:
                            fila_a.id_agregado = 21834;
                            break;
                        case 25643:
                            fila_a.id_agregado = 22008;
                            break;
                        case 25692:
                            fila_a.id_agregado = 21815;
                            break;
                        case 25747:
                            fila_a.id_agregado = 31106;
                            break;
                        case 25862:
                            fila_a.id_agregado = 21857;
                            break;
                        // 25996 starts the group that ends at 24144, with 28611, 29292 and 30540.
                        case 25996:
                            fila_a.id_agregado = 24144;
                            break;
                        case 26014:
                            fila_a.id_agregado = 21680;
                            break;
                        case 26119:
                            fila_a.id_agregado = 22011;
                            break;
                        case 26121:
                            fila_a.id_agregado = 24392;
                            break;
                        case 26501:
                            fila_a.id_agregado = 23152;
                            break;
                        case 26503:
                            fila_a.id_agregado = 25669;
                            break;
                        case 27014:
                            fila_a.id_agregado = 32850;
                            break;
                        case 27221:
                            fila_a.id_agregado = 21947;
                            break;
                        // 27412 maps to 25465, a target shared with 30286, 32610 and 32772.
                        case 27412:
                            fila_a.id_agregado = 25465;
                            break;
                        case 27456:
                            fila_a.id_agregado = 25356;
                            break;
                        case 27602:
                            fila_a.id_agregado = 23608;
                            break;
                        case 27967:
                            fila_a.id_agregado = 21834;
                            break;
                        case 27994:
                            fila_a.id_agregado = 21834;
                            break;
                        // 28029, 28030 and 28031 are consecutive but map to 24423, 23223 and
                        // 22714. 28029 shares its target with 29643, and 28030 shares its target
                        // with 24424.
                        case 28029:
                            fila_a.id_agregado = 24423;
                            break;
                        case 28030:
                            fila_a.id_agregado = 23223;
                            break;
                        case 28031:
                            fila_a.id_agregado = 22714;
                            break;
                        case 28611:
                            fila_a.id_agregado = 24144;
                            break;
                        case 28870:
                            fila_a.id_agregado = 25407;
                            break;
                        case 29186:
                            fila_a.id_agregado = 23626;
                            break;
                        case 29292:
                            fila_a.id_agregado = 24144;
                            break;
                        // 29314 and 31612 both become 23545.
                        case 29314:
                            fila_a.id_agregado = 23545;
                            break;
                        case 29462:
                            fila_a.id_agregado = 23130;
                            break;
                        case 29643:
                            fila_a.id_agregado = 24423;
                            break;
                        // 29676 maps to 24422, and so does the final label, 47397.
                        case 29676:
                            fila_a.id_agregado = 24422;
                            break;
                        case 29861:
                            fila_a.id_agregado = 23641;
                            break;
                        case 30102:
                            fila_a.id_agregado = 25766;
                            break;
                        case 30286:
                            fila_a.id_agregado = 25465;
                            break;
                        case 30449:
                            fila_a.id_agregado = 21834;
                            break;
                        case 30528:
                            fila_a.id_agregado = 27612;
                            break;
                        case 30540:
                            fila_a.id_agregado = 24144;
                            break;
                        case 30565:
                            fila_a.id_agregado = 25538;
                            break;
                        case 30566:
                            fila_a.id_agregado = 25539;
                            break;
                        case 30567:
                            fila_a.id_agregado = 21857;
                            break;
                        // 30615 and 37602 share the target 22428.
                        case 30615:
                            fila_a.id_agregado = 22428;
                            break;
                        case 30881:
                            fila_a.id_agregado = 31106;
                            break;
                        case 30898:
                            fila_a.id_agregado = 27015;
                            break;
                        case 31120:
                            fila_a.id_agregado = 24484;
                            break;
                        case 31219:
                            fila_a.id_agregado = 22477;
                            break;
                        case 31502:
                            fila_a.id_agregado = 30450;
                            break;
                        case 31565:
                            fila_a.id_agregado = 25753;
                            break;
                        case 31596:
                            fila_a.id_agregado = 27781;
                            break;
                        case 31612:
                            fila_a.id_agregado = 23545;
                            break;
                        case 31637:
                            fila_a.id_agregado = 22010;
                            break;
                        // 31771 and 31772 map to 36368 and 36369, a consecutive pair.
                        case 31771:
                            fila_a.id_agregado = 36368;
                            break;
                        case 31772:
                            fila_a.id_agregado = 36369;
                            break;
                        // 31871 and 31872 map to 22044 and 22045, and the later pair 32705 and
                        // 32706 maps to the same two values. Four old ids thus merge into two new
                        // ones while keeping the pairing.
                        case 31871:
                            fila_a.id_agregado = 22044;
                            break;
                        case 31872:
                            fila_a.id_agregado = 22045;
                            break;
                        // 32011 and 32012 become 26428 and 26429.
                        case 32011:
                            fila_a.id_agregado = 26428;
                            break;
                        case 32012:
                            fila_a.id_agregado = 26429;
                            break;
                        case 32074:
                            fila_a.id_agregado = 25758;
                            break;
                        // 32257, 32258 and 32259 map to 31072, 31073 and 31074, a run of three
                        // kept in order.
                        case 32257:
                            fila_a.id_agregado = 31072;
                            break;
                        case 32258:
                            fila_a.id_agregado = 31073;
                            break;
                        case 32259:
                            fila_a.id_agregado = 31074;
                            break;
                        // 32392 and 32393 become 21746 and 21747.
                        case 32392:
                            fila_a.id_agregado = 21746;
                            break;
                        case 32393:
                            fila_a.id_agregado = 21747;
                            break;
                        case 32562:
                            fila_a.id_agregado = 22011;
                            break;
                        case 32610:
                            fila_a.id_agregado = 25465;
                            break;
                        case 32634:
                            fila_a.id_agregado = 23589;
                            break;
                        case 32679:
                            fila_a.id_agregado = 21947;
                            break;
                        case 32705:
                            fila_a.id_agregado = 22044;
                            break;
                        case 32706:
                            fila_a.id_agregado = 22045;
                            break;
                        case 32772:
                            fila_a.id_agregado = 25465;
                            break;
                        case 32862:
                            fila_a.id_agregado = 23130;
                            break;
                        case 32917:
                            fila_a.id_agregado = 25296;
                            break;
                        // 32956 goes to 1530, and 33566, 33583 and 41830 join it. From here on
                        // many high old ids map back to low values, such as 33157 to 888.
                        case 32956:
                            fila_a.id_agregado = 1530;
                            break;
                        case 33157:
                            fila_a.id_agregado = 888;
                            break;
                        case 33177:
                            fila_a.id_agregado = 4719;
                            break;
                        // 33252 starts the group that ends at 14652; 33275, 33524, 33526 and 33724
                        // resolve there too.
                        case 33252:
                            fila_a.id_agregado = 14652;
                            break;
                        case 33275:
                            fila_a.id_agregado = 14652;
                            break;
                        case 33524:
                            fila_a.id_agregado = 14652;
                            break;
                        case 33526:
                            fila_a.id_agregado = 14652;
                            break;
                        case 33558:
                            fila_a.id_agregado = 888;
                            break;
                        case 33566:
                            fila_a.id_agregado = 1530;
                            break;
                        case 33583:
                            fila_a.id_agregado = 1530;
                            break;
                        case 33589:
                            fila_a.id_agregado = 4630;
                            break;
                        case 33590:
                            fila_a.id_agregado = 888;
                            break;
                        case 33629:
                            fila_a.id_agregado = 12634;
                            break;
                        case 33696:
                            fila_a.id_agregado = 888;
                            break;
                        case 33724:
                            fila_a.id_agregado = 14652;
                            break;
                        case 33743:
                            fila_a.id_agregado = 888;
                            break;
                        // 33804 and 41302 share the target 33735.
                        case 33804:
                            fila_a.id_agregado = 33735;
                            break;
                        case 33831:
                            fila_a.id_agregado = 23130;
                            break;
                        // 34770 and 34771 become 5579 and 5580, and 34799 and 34800 become 33914
                        // and 33915, two more pairs kept in order.
                        case 34770:
                            fila_a.id_agregado = 5579;
                            break;
                        case 34771:
                            fila_a.id_agregado = 5580;
                            break;
                        case 34799:
                            fila_a.id_agregado = 33914;
                            break;
                        case 34800:
                            fila_a.id_agregado = 33915;
                            break;
                        // 35115 maps to 17272, a target shared with 35767, 36322 and 42602.
                        case 35115:
                            fila_a.id_agregado = 17272;
                            break;
                        case 35185:
                            fila_a.id_agregado = 12634;
                            break;
                        // 35255 goes to 34734, along with 38298, 38530, 38968 and 39060.
                        case 35255:
                            fila_a.id_agregado = 34734;
                            break;
                        case 35271:
                            fila_a.id_agregado = 14877;
                            break;
                        // 35324 resolves to 33996, a target shared with 35951, 38140, 38249,
                        // 38524, 38563, 38743, 38814 and 38901.
                        case 35324:
                            fila_a.id_agregado = 33996;
                            break;
                        case 35434:
                            fila_a.id_agregado = 12634;
                            break;
                        case 35466:
                            fila_a.id_agregado = 12634;
                            break;
                        case 35767:
                            fila_a.id_agregado = 17272;
                            break;
                        case 35951:
                            fila_a.id_agregado = 33996;
                            break;
                        // 36101 and 42435 share the target 35518.
                        case 36101:
                            fila_a.id_agregado = 35518;
                            break;
                        case 36212:
                            fila_a.id_agregado = 14460;
                            break;
                        case 36258:
                            fila_a.id_agregado = 12634;
                            break;
                        case 36322:
                            fila_a.id_agregado = 17272;
                            break;
                        // 36376 becomes 28676, as do 36512, 37822 and 43173.
                        case 36376:
                            fila_a.id_agregado = 28676;
                            break;
                        case 36512:
                            fila_a.id_agregado = 28676;
                            break;
                        case 36620:
                            fila_a.id_agregado = 23130;
                            break;
                        // 36775 maps to 33972. 38313, 38330, 38393, 38539, 38552, 38641, 38780 and
                        // 38965 go there as well, mixed in with the labels for 33996 and 38321.
                        case 36775:
                            fila_a.id_agregado = 33972;
                            break;
                        case 36816:
                            fila_a.id_agregado = 23130;
                            break;
                        // 37010 and 37011 become 27796 and 27797. Further down, 37203 and 37204
                        // become 37044 and 37045.
                        case 37010:
                            fila_a.id_agregado = 27796;
                            break;
                        case 37011:
                            fila_a.id_agregado = 27797;
                            break;
                        // 37104 and 43333 share the target 36945.
                        case 37104:
                            fila_a.id_agregado = 36945;
                            break;
                        case 37203:
                            fila_a.id_agregado = 37044;
                            break;
                        case 37204:
                            fila_a.id_agregado = 37045;
                            break;
                        case 37341:
                            fila_a.id_agregado = 23130;
                            break;
                        case 37602:
                            fila_a.id_agregado = 22428;
                            break;
                        case 37822:
                            fila_a.id_agregado = 28676;
                            break;
                        case 37843:
                            fila_a.id_agregado = 23130;
                            break;
                        // 38081 and 38082 map to 25454 and 25455.
                        case 38081:
                            fila_a.id_agregado = 25454;
                            break;
                        case 38082:
                            fila_a.id_agregado = 25455;
                            break;
                        case 38140:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38249:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38298:
                            fila_a.id_agregado = 34734;
                            break;
                        case 38313:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38330:
                            fila_a.id_agregado = 33972;
                            break;
                        // 38372 becomes 38321, the target fed by more labels between 38000 and
                        // 39000 than any other: 38442, 38464, 38515, 38584, 38596, 38654, 38730,
                        // 38775, 38856 and 38909 end there as well.
                        case 38372:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38393:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38442:
                            fila_a.id_agregado = 38321;
                            break;
                        // 38454 and 38455 go down to 6751 and 6752, a consecutive pair.
                        case 38454:
                            fila_a.id_agregado = 6751;
                            break;
                        case 38455:
                            fila_a.id_agregado = 6752;
                            break;
                        case 38464:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38499:
                            fila_a.id_agregado = 37337;
                            break;
                        case 38515:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38524:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38530:
                            fila_a.id_agregado = 34734;
                            break;
                        // 38534 to 38284 is a single entry in the dense range above 38000.
                        case 38534:
                            fila_a.id_agregado = 38284;
                            break;
                        case 38539:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38552:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38563:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38584:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38596:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38641:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38654:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38730:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38743:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38775:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38780:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38814:
                            fila_a.id_agregado = 33996;
                            break;
                        // 38845 goes to 38674, another single entry.
                        case 38845:
                            fila_a.id_agregado = 38674;
                            break;
                        case 38856:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38901:
                            fila_a.id_agregado = 33996;
                            break;
                        case 38909:
                            fila_a.id_agregado = 38321;
                            break;
                        case 38965:
                            fila_a.id_agregado = 33972;
                            break;
                        case 38968:
                            fila_a.id_agregado = 34734;
                            break;
                        case 39060:
                            fila_a.id_agregado = 34734;
                            break;
                        // 39092 maps to 39087, and 39183, 39273, 39409, 39627, 39688, 39698, 39804
                        // and 39991 also end there. A row holding 39991 with a null
                        // id_tipo_agregado leaves with 39087.
                        case 39092:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39183:
                            fila_a.id_agregado = 39087;
                            break;
                        // 39204 maps to 39150, a target shared with 39281, 39471, 39576, 39606,
                        // 39848, 39887, 39955 and 39995.
                        case 39204:
                            fila_a.id_agregado = 39150;
                            break;
                        // 39260 goes to 39165, as do 39312, 39329, 39689 and 39718.
                        case 39260:
                            fila_a.id_agregado = 39165;
                            break;
                        case 39273:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39281:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39312:
                            fila_a.id_agregado = 39165;
                            break;
                        case 39329:
                            fila_a.id_agregado = 39165;
                            break;
                        // 39336 maps to 39219, together with 39362, 39434, 39468, 39717, 39743,
                        // 39786, 39862, 39883, 39926 and 39936. Labels for the four targets 39087,
                        // 39150, 39165 and 39219 alternate through this stretch, so no label's
                        // target can be read from its neighbour.
                        case 39336:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39362:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39409:
                            fila_a.id_agregado = 39087;
                            break;
                        // 39413 to 14934 and, below it, 39443 to 20628 break from the surrounding
                        // labels, whose targets all lie between 39000 and 40000.
                        case 39413:
                            fila_a.id_agregado = 14934;
                            break;
                        case 39434:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39443:
                            fila_a.id_agregado = 20628;
                            break;
                        case 39468:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39471:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39576:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39606:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39627:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39688:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39689:
                            fila_a.id_agregado = 39165;
                            break;
                        case 39698:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39717:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39718:
                            fila_a.id_agregado = 39165;
                            break;
                        case 39743:
                            fila_a.id_agregado = 39219;
                            break;
                        // 39748 to 39512 and 39767 to 39459 are single entries in this range.
                        case 39748:
                            fila_a.id_agregado = 39512;
                            break;
                        case 39767:
                            fila_a.id_agregado = 39459;
                            break;
                        case 39786:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39804:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39848:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39862:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39883:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39887:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39926:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39936:
                            fila_a.id_agregado = 39219;
                            break;
                        case 39955:
                            fila_a.id_agregado = 39150;
                            break;
                        case 39991:
                            fila_a.id_agregado = 39087;
                            break;
                        case 39995:
                            fila_a.id_agregado = 39150;
                            break;
                        // 40003 drops to 39178.
                        case 40003:
                            fila_a.id_agregado = 39178;
                            break;
                        // 40116 begins the group that ends at 40062, with 40154, 40164, 40202,
                        // 40298, 40765, 40921, 40965 and 40968.
                        case 40116:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40154:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40164:
                            fila_a.id_agregado = 40062;
                            break;
                        // 40171 maps to 40093, a target shared with 40266, 40302, 40306, 40340,
                        // 40397, 40567, 40604, 40687, 40907 and 40963.
                        case 40171:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40202:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40266:
                            fila_a.id_agregado = 40093;
                            break;
                        // 40272 goes to 40036, a target shared with 40305, 40498, 40508, 40525,
                        // 40715, 40778, 40820 and 40908.
                        case 40272:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40298:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40302:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40305:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40306:
                            fila_a.id_agregado = 40093;
                            break;
                        // 40335 is the only label between 40116 and 40978 whose target, 31807,
                        // lies below 40000.
                        case 40335:
                            fila_a.id_agregado = 31807;
                            break;
                        case 40340:
                            fila_a.id_agregado = 40093;
                            break;
                        // 40373 maps to 40151, along with 40452, 40502, 40569 and 40834.
                        case 40373:
                            fila_a.id_agregado = 40151;
                            break;
                        case 40397:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40452:
                            fila_a.id_agregado = 40151;
                            break;
                        case 40498:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40502:
                            fila_a.id_agregado = 40151;
                            break;
                        case 40508:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40525:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40567:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40569:
                            fila_a.id_agregado = 40151;
                            break;
                        case 40604:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40687:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40715:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40765:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40778:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40820:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40834:
                            fila_a.id_agregado = 40151;
                            break;
                        // 40836 to 40374 and 40978 to 40561 are single entries.
                        case 40836:
                            fila_a.id_agregado = 40374;
                            break;
                        case 40907:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40908:
                            fila_a.id_agregado = 40036;
                            break;
                        case 40921:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40963:
                            fila_a.id_agregado = 40093;
                            break;
                        case 40965:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40968:
                            fila_a.id_agregado = 40062;
                            break;
                        case 40978:
                            fila_a.id_agregado = 40561;
                            break;
                        // 41170 becomes 1044. Just after it, 41291 and 41331 also map to low
                        // values, 8385 and 11251, and the labels from here on mix low and high
                        // targets.
                        case 41170:
                            fila_a.id_agregado = 1044;
                            break;
                        case 41291:
                            fila_a.id_agregado = 8385;
                            break;
                        case 41302:
                            fila_a.id_agregado = 33735;
                            break;
                        case 41331:
                            fila_a.id_agregado = 11251;
                            break;
                        // 41394 and 41395 are adjacent, but their targets, 41306 and 41225, are in
                        // reverse order and not adjacent.
                        case 41394:
                            fila_a.id_agregado = 41306;
                            break;
                        case 41395:
                            fila_a.id_agregado = 41225;
                            break;
                        case 41419:
                            fila_a.id_agregado = 41359;
                            break;
                        case 41513:
                            fila_a.id_agregado = 41365;
                            break;
                        case 41620:
                            fila_a.id_agregado = 41240;
                            break;
                        // 41689 and 41753 share the target 41636.
                        case 41689:
                            fila_a.id_agregado = 41636;
                            break;
                        case 41753:
                            fila_a.id_agregado = 41636;
                            break;
                        case 41765:
                            fila_a.id_agregado = 5821;
                            break;
                        case 41830:
                            fila_a.id_agregado = 1530;
                            break;
                        case 41866:
                            fila_a.id_agregado = 1250;
                            break;
                        case 41959:
                            fila_a.id_agregado = 34075;
                            break;
                        case 42222:
                            fila_a.id_agregado = 13945;
                            break;
                        case 42347:
                            fila_a.id_agregado = 14366;
                            break;
                        case 42383:
                            fila_a.id_agregado = 16274;
                            break;
                        case 42435:
                            fila_a.id_agregado = 35518;
                            break;
                        // 42443 and 42539 both end at 42288.
                        case 42443:
                            fila_a.id_agregado = 42288;
                            break;
                        case 42451:
                            fila_a.id_agregado = 42358;
                            break;
                        case 42539:
                            fila_a.id_agregado = 42288;
                            break;
                        case 42602:
                            fila_a.id_agregado = 17272;
                            break;
                        case 42629:
                            fila_a.id_agregado = 42278;
                            break;
                        case 42742:
                            fila_a.id_agregado = 42226;
                            break;
                        case 42856:
                            fila_a.id_agregado = 42480;
                            break;
                        case 42897:
                            fila_a.id_agregado = 15130;
                            break;
                        case 42905:
                            fila_a.id_agregado = 14348;
                            break;
                        case 42908:
                            fila_a.id_agregado = 5301;
                            break;
                        case 42952:
                            fila_a.id_agregado = 42262;
                            break;
                        case 42986:
                            fila_a.id_agregado = 35168;
                            break;
                        case 43173:
                            fila_a.id_agregado = 28676;
                            break;
                        case 43333:
                            fila_a.id_agregado = 36945;
                            break;
                        case 43379:
                            fila_a.id_agregado = 31627;
                            break;
                        // 43383 and 43402 both become 43281.
                        case 43383:
                            fila_a.id_agregado = 43281;
                            break;
                        case 43402:
                            fila_a.id_agregado = 43281;
                            break;
                        case 43414:
                            fila_a.id_agregado = 29878;
                            break;
                        case 43482:
                            fila_a.id_agregado = 43389;
                            break;
                        case 43593:
                            fila_a.id_agregado = 43521;
                            break;
                        case 43686:
                            fila_a.id_agregado = 43315;
                            break;
                        case 43987:
                            fila_a.id_agregado = 30617;
                            break;
                        case 44053:
                            fila_a.id_agregado = 31213;
                            break;
                        case 44081:
                            fila_a.id_agregado = 44073;
                            break;
                        case 44089:
                            fila_a.id_agregado = 38105;
                            break;
                        case 44107:
                            fila_a.id_agregado = 31449;
                            break;
                        case 44124:
                            fila_a.id_agregado = 43390;
                            break;
                        // 45570 joins 18333 at 16242.
                        case 45570:
                            fila_a.id_agregado = 16242;
                            break;
                        // 47397 is the last label. Any id_agregado above it, or any value between
                        // labels, matches nothing and is left untouched, because the switch has no
                        // default branch.
                        case 47397:
                            fila_a.id_agregado = 24422;
                            break;
                    }
                }
            }
            // Removes rows by index, from the end toward the start. RemoveAt shifts every later
            // row down by one, so a forward scan would skip the row after each removal: with rows
            // holding 860, 861 and 5, deleting index 0 moves 861 into index 0 while the loop moves
            // on to index 1. Going backward, removals only affect indexes already visited. An
            // empty table gives a start index of -1, so the body never runs.
            for (int i = dsantiguo.FLUJOELEMENTAL.Rows.Count - 1; i >= 0; i--)
            {
                // Reads id_flujoelemental of the row at index i through the typed table indexer.
                // Rows below i are not moved by removals made at higher indexes, so the index
                // stays valid. The typed getter needs the column to hold a value.
                switch (dsantiguo.FLUJOELEMENTAL[i].id_flujoelemental)
                {
                    // All of the labels below share one section: C# lets empty case labels stack
                    // onto the next statement list, so any of these ids reaches the same RemoveAt.
                    // A row whose id matches none of them is kept. Duplicate labels would not
                    // compile, so each id appears once.
                    case 860:
                    case 861:
                    case 862:
                    case 863:
                    case 865:
                    case 868:
                    case 870:
                    case 872:
                    case 873:
                    case 875:
                    case 877:
                    case 879:
                    case 880:
                    case 888:
                    case 895:
                    case 896:
                    case 897:
                    case 899:
                    case 900:
                    case 901:
                    case 904:
                    case 944:
                    case 945:
                    case 947:
                    case 949:
                    case 952:
                    case 968:
                    case 969:
                    case 971:
                    case 973:
                    case 975:
                    case 976:
                    case 978:
                    case 1009:
                    // Around the lone 1009, groups such as 1040, 1041, 1043, 1045 and 1048 follow
                    // the offsets 0, 1, 3, 5 and 8 from a base id. This five-id shape recurs many
                    // times below, for example at 1064, 1088, 1561 and 5260.
                    case 1040:
                    case 1041:
                    case 1043:
                    case 1045:
                    case 1048:
                    case 1064:
                    case 1065:
                    case 1067:
                    case 1069:
                    case 1072:
                    case 1088:
                    case 1089:
                    case 1091:
                    case 1093:
                    case 1096:
                    case 1236:
                    case 1237:
                    case 1238:
                    case 1240:
                    case 1242:
                    case 1245:
                    // 1289 through 1296 is an unbroken run of eight ids. 1297 and 1298 are not
                    // listed, so rows with those ids stay.
                    case 1289:
                    case 1290:
                    case 1291:
                    case 1292:
                    case 1293:
                    case 1294:
                    case 1295:
                    case 1296:
                    case 1299:
                    case 1301:
                    case 1303:
                    case 1304:
                    case 1306:
                    case 1307:
                    case 1308:
                    case 1311:
                    case 1313:
                    case 1315:
                    case 1316:
                    case 1318:
                    case 1319:
                    // Two runs of twelve follow: 1428 to 1439 and 1452 to 1463. Ids 1440 to 1451
                    // between them are not removed.
                    case 1428:
                    case 1429:
                    case 1430:
                    case 1431:
                    case 1432:
                    case 1433:
                    case 1434:
                    case 1435:
                    case 1436:
                    case 1437:
                    case 1438:
                    case 1439:
                    case 1452:
                    case 1453:
                    case 1454:
                    case 1455:
                    case 1456:
                    case 1457:
                    case 1458:
                    case 1459:
                    case 1460:
                    case 1461:
                    case 1462:
                    case 1463:
                    case 1500:
                    case 1503:
                    case 1505:
                    case 1507:
                    case 1508:
                    case 1511:
                    case 1512:
                    case 1517:
                    case 1520:
                    case 1561:
                    case 1562:
                    case 1564:
                    case 1566:
                    case 1569:
                    // 1603 and 1604 are followed by the run 1606 to 1619. 1605 is not listed, so a
                    // row with that id survives.
                    case 1603:
                    case 1604:
                    case 1606:
                    case 1607:
                    case 1608:
                    case 1609:
                    case 1610:
                    case 1611:
                    case 1612:
                    case 1613:
                    case 1614:
                    case 1615:
                    case 1616:
                    case 1617:
                    case 1618:
                    case 1619:
                    case 1644:
                    case 1843:
                    case 1846:
                    case 1847:
                    case 1849:
                    case 1850:
                    case 1852:
                    case 1853:
                    case 2099:
                    case 2106:
                    case 2107:
                    case 2109:
                    case 2110:
                    case 2159:
                    case 2164:
                    case 2167:
                    case 2279:
                    case 2282:
                    case 2284:
                    case 2286:
                    case 2287:
                    case 2289:
                    case 2290:
                    case 2339:
                    case 2340:
                    case 2345:
                    case 2348:
                    // 3366 to 3369 form a run of four.
                    case 3366:
                    case 3367:
                    case 3368:
                    case 3369:
                    // 3586 to 3597 and 3610 to 3621 are two more runs of twelve, separated by the
                    // unlisted ids 3598 to 3609.
                    case 3586:
                    case 3587:
                    case 3588:
                    case 3589:
                    case 3590:
                    case 3591:
                    case 3592:
                    case 3593:
                    case 3594:
                    case 3595:
                    case 3596:
                    case 3597:
                    case 3610:
                    case 3611:
                    case 3612:
                    case 3613:
                    case 3614:
                    case 3615:
                    case 3616:
                    case 3617:
                    case 3618:
                    case 3619:
                    case 3620:
                    case 3621:
                    case 3719:
                    case 3721:
                    // The runs are 3978 to 3986, 3994 to 4000 and 4085 to 4093. Rows in the gaps,
                    // 3987 to 3993 and 4001 to 4084, are kept.
                    case 3978:
                    case 3979:
                    case 3980:
                    case 3981:
                    case 3982:
                    case 3983:
                    case 3984:
                    case 3985:
                    case 3986:
                    case 3994:
                    case 3995:
                    case 3996:
                    case 3997:
                    case 3998:
                    case 3999:
                    case 4000:
                    case 4085:
                    case 4086:
                    case 4087:
                    case 4088:
                    case 4089:
                    case 4090:
                    case 4091:
                    case 4092:
                    case 4093:
                    // 4268, 4270, 4272, 4273, 4275, 4276 and 4316 to 4318 are removed. Ids between
                    // them, such as 4269 and 4271, are not.
                    case 4268:
                    case 4270:
                    case 4272:
                    case 4273:
                    case 4275:
                    case 4276:
                    case 4316:
                    case 4317:
                    case 4318:
                    // From 5260 on, five-id groups with offsets 0, 1, 3, 5 and 8 dominate; 5260,
                    // 5272, 5284, 5344, 5380, 6818, 8126 and 8190 each start one. A row with 5262
                    // is not in its group and stays.
                    case 5260:
                    case 5261:
                    case 5263:
                    case 5265:
                    case 5268:
                    case 5272:
                    case 5273:
                    case 5275:
                    case 5277:
                    case 5280:
                    case 5284:
                    case 5285:
                    case 5287:
                    case 5289:
                    case 5292:
                    case 5344:
                    case 5345:
                    case 5347:
                    case 5349:
                    case 5352:
                    case 5380:
                    case 5381:
                    case 5383:
                    case 5385:
                    case 5388:
                    // 6359, 6360, 6363 and 6366 are listed, while 6361, 6362, 6364 and 6365 are
                    // not.
                    case 6359:
                    case 6360:
                    case 6363:
                    case 6366:
                    case 6818:
                    case 6819:
                    case 6821:
                    case 6823:
                    case 6826:
                    // 7453, 7698, 7914 and 8088 are isolated ids, each removed on its own.
                    case 7453:
                    case 7698:
                    case 7914:
                    case 8088:
                    case 8126:
                    case 8127:
                    case 8129:
                    case 8131:
                    case 8134:
                    case 8190:
                    case 8191:
                    case 8193:
                    case 8195:
                    case 8198:
                    // 8660, 8661, 8686, 8689, 8693, 8697, 8698, 8701, 8703, 8705, 8706 and 8708
                    // share no offset pattern; each is listed on its own.
                    case 8660:
                    case 8661:
                    case 8686:
                    case 8689:
                    case 8693:
                    case 8697:
                    case 8698:
                    case 8701:
                    case 8703:
                    case 8705:
                    case 8706:
                    case 8708:
                    // 8723, and then 8831, 8855, 8879 and 8903, start five-id groups with the 0,
                    // 1, 3, 5, 8 offsets. The last four bases are each 24 apart.
                    case 8723:
                    case 8724:
                    case 8726:
                    case 8728:
                    case 8731:
                    case 8831:
                    case 8832:
                    case 8834:
                    case 8836:
                    case 8839:
                    case 8855:
                    case 8856:
                    case 8858:
                    case 8860:
                    case 8863:
                    case 8879:
                    case 8880:
                    case 8882:
                    case 8884:
                    case 8887:
                    case 8903:
                    case 8904:
                    case 8906:
                    case 8908:
                    case 8911:
                    // Four runs of seven ids start at 9907, 9943, 9979 and 10015. Each start is 36
                    // after the previous one, and each run covers its base and the next six ids.
                    case 9907:
                    case 9908:
                    case 9909:
                    case 9910:
                    case 9911:
                    case 9912:
                    case 9913:
                    case 9943:
                    case 9944:
                    case 9945:
                    case 9946:
                    case 9947:
                    case 9948:
                    case 9949:
                    case 9979:
                    case 9980:
                    case 9981:
                    case 9982:
                    case 9983:
                    case 9984:
                    case 9985:
                    case 10015:
                    case 10016:
                    case 10017:
                    case 10018:
                    case 10019:
                    case 10020:
                    case 10021:
                    // 11412, 11417, 11474, 11476, 11478, 12002, 12006 to 12008 and 12029 are
                    // scattered single ids.
                    case 11412:
                    case 11417:
                    case 11474:
                    case 11476:
                    case 11478:
                    case 12002:
                    case 12006:
                    case 12007:
                    case 12008:
                    case 12029:
                    // 13128, 13129, 13141, 13142, 13145, 13147, 13149, 13150, 13152 and 13153 are
                    // pairs and partial runs with no single offset pattern.
                    case 13128:
                    case 13129:
                    case 13141:
                    case 13142:
                    case 13145:
                    case 13147:
                    case 13149:
                    case 13150:
                    case 13152:
                    case 13153:
                    // 13166, 13169, 13171, 13173, 13174, 13176 and 13177 follow the offsets 0, 3,
                    // 5, 7, 8, 10 and 11. This seven-id shape recurs at 13588, 13613, 14195,
                    // 29307, 29690 and 29846.
                    case 13166:
                    case 13169:
                    case 13171:
                    case 13173:
                    case 13174:
                    case 13176:
                    case 13177:
                    // 13509 and the runs 13512 to 13517, 13521 to 13524, 13526 to 13534 and 13540
                    // to 13551 cover most of this range. 13518 to 13520, 13525 and 13535 to 13539
                    // are not listed, so those rows remain.
                    case 13509:
                    case 13512:
                    case 13513:
                    case 13514:
                    case 13515:
                    case 13516:
                    case 13517:
                    case 13521:
                    case 13522:
                    case 13523:
                    case 13524:
                    case 13526:
                    case 13527:
                    case 13528:
                    case 13529:
                    case 13530:
                    case 13531:
                    case 13532:
                    case 13533:
                    case 13534:
                    case 13540:
                    case 13541:
                    case 13542:
                    case 13543:
                    case 13544:
                    case 13545:
                    case 13546:
                    case 13547:
                    case 13548:
                    case 13549:
                    case 13550:
                    case 13551:
                    // 13588 and 13613 each start the seven-id shape with offsets 0, 3, 5, 7, 8, 10
                    // and 11.
                    case 13588:
                    case 13591:
                    case 13593:
                    case 13595:
                    case 13596:
                    case 13598:
                    case 13599:
                    case 13613:
                    case 13616:
                    case 13618:
                    case 13620:
                    case 13621:
                    case 13623:
                    case 13624:
                    // 13639 through 13939 are scattered ids and short runs, such as 13736 to 13738
                    // and 13817 to 13819.
                    case 13639:
                    case 13683:
                    case 13687:
                    case 13736:
                    case 13737:
                    case 13738:
                    case 13786:
                    case 13787:
                    case 13790:
                    case 13791:
                    case 13792:
                    case 13817:
                    case 13818:
                    case 13819:
                    case 13828:
                    case 13829:
                    case 13843:
                    case 13848:
                    case 13851:
                    case 13855:
                    case 13860:
                    case 13863:
                    case 13927:
                    case 13932:
                    case 13939:
                    // 14195 repeats the seven-id shape. Then come 14219 to 14226 and 14228 to
                    // 14230, leaving out 14227.
                    case 14195:
                    case 14198:
                    case 14200:
                    case 14202:
                    case 14203:
                    case 14205:
                    case 14206:
                    case 14219:
                    case 14220:
                    case 14221:
                    case 14222:
                    case 14223:
                    case 14224:
                    case 14225:
                    case 14226:
                    case 14228:
                    case 14229:
                    case 14230:
                    // 14243, 14248 and 14251 come before the run 14255 to 14266.
                    case 14243:
                    case 14248:
                    case 14251:
                    case 14255:
                    case 14256:
                    case 14257:
                    case 14258:
                    case 14259:
                    case 14260:
                    case 14261:
                    case 14262:
                    case 14263:
                    case 14264:
                    case 14265:
                    case 14266:
                    // 14339 to 14351 is a run of thirteen. After the scattered 14354, 14356, 14358
                    // and 14359 comes the run 14361 to 14379, so 14352, 14353, 14355, 14357 and
                    // 14360 are kept.
                    case 14339:
                    case 14340:
                    case 14341:
                    case 14342:
                    case 14343:
                    case 14344:
                    case 14345:
                    case 14346:
                    case 14347:
                    case 14348:
                    case 14349:
                    case 14350:
                    case 14351:
                    case 14354:
                    case 14356:
                    case 14358:
                    case 14359:
                    case 14361:
                    case 14362:
                    case 14363:
                    case 14364:
                    case 14365:
                    case 14366:
                    case 14367:
                    case 14368:
                    case 14369:
                    case 14370:
                    case 14371:
                    case 14372:
                    case 14373:
                    case 14374:
                    case 14375:
                    case 14376:
                    case 14377:
                    case 14378:
                    case 14379:
                    case 14381:
                    case 14384:
                    // 14496, 14497, 14499, 14501, 14503 and 14504 skip 14498, 14500 and 14502.
                    case 14496:
                    case 14497:
                    case 14499:
                    case 14501:
                    case 14503:
                    case 14504:
                    // 15916 starts another five-id group. 16000, 16002, 17286 and 17370 are single
                    // ids.
                    case 15916:
                    case 15917:
                    case 15919:
                    case 15921:
                    case 15924:
                    case 16000:
                    case 16002:
                    case 17286:
                    case 17370:
                    // 17600, 17682, 17730, 17742, 17754, 17814, 17946 and 18006 each start a
                    // five-id group with offsets 0, 1, 3, 5 and 8. The bases 17730, 17742 and
                    // 17754 are each twelve apart.
                    case 17600:
                    case 17601:
                    case 17603:
                    case 17605:
                    case 17608:
                    case 17682:
                    case 17683:
                    case 17685:
                    case 17687:
                    case 17690:
                    case 17730:
                    case 17731:
                    case 17733:
                    case 17735:
                    case 17738:
                    case 17742:
                    case 17743:
                    case 17745:
                    case 17747:
                    case 17750:
                    case 17754:
                    case 17755:
                    case 17757:
                    case 17759:
                    case 17762:
                    case 17814:
                    case 17815:
                    case 17817:
                    case 17819:
                    case 17822:
                    case 17946:
                    case 17947:
                    case 17949:
                    case 17951:
                    case 17954:
                    case 18006:
                    case 18007:
                    case 18009:
                    case 18011:
                    case 18014:
                    // 18957 stands alone. 20111, 20113, 20115 and 20118 fit the 0, 1, 3, 5, 8
                    // shape, but 20110 is not listed, so a row with that id is kept.
                    case 18957:
                    case 20111:
                    case 20113:
                    case 20115:
                    case 20118:
                    // 20146 and 20170 start five-id groups 24 apart.
                    case 20146:
                    case 20147:
                    case 20149:
                    case 20151:
                    case 20154:
                    case 20170:
                    case 20171:
                    case 20173:
                    case 20175:
                    case 20178:
                    // 20397 to 20408 is a run of twelve.
                    case 20397:
                    case 20398:
                    case 20399:
                    case 20400:
                    case 20401:
                    case 20402:
                    case 20403:
                    case 20404:
                    case 20405:
                    case 20406:
                    case 20407:
                    case 20408:
                    // 20446, 21474, 21994 and 22078 start more five-id groups, and 21353 is a
                    // single id.
                    case 20446:
                    case 20447:
                    case 20449:
                    case 20451:
                    case 20454:
                    case 21353:
                    case 21474:
                    case 21475:
                    case 21477:
                    case 21479:
                    case 21482:
                    case 21994:
                    case 21995:
                    case 21997:
                    case 21999:
                    case 22002:
                    case 22078:
                    case 22079:
                    case 22081:
                    case 22083:
                    case 22086:
                    // 23671, 23711, 23716, 23719, 23723, 23743, 23747 and 26185 are scattered
                    // single ids.
                    case 23671:
                    case 23711:
                    case 23716:
                    case 23719:
                    case 23723:
                    case 23743:
                    case 23747:
                    case 26185:
                    // 26675, 27368, 27478, 28755, 28887 and 28899 begin five-id groups. 27250,
                    // 27252, 27254 and 27297 sit between them.
                    case 26675:
                    case 26676:
                    case 26678:
                    case 26680:
                    case 26683:
                    case 27250:
                    case 27252:
                    case 27254:
                    case 27297:
                    case 27368:
                    case 27369:
                    case 27371:
                    case 27373:
                    case 27376:
                    case 27478:
                    case 27479:
                    case 27481:
                    case 27483:
                    case 27486:
                    case 28755:
                    case 28756:
                    case 28758:
                    case 28760:
                    case 28763:
                    case 28887:
                    case 28888:
                    case 28890:
                    case 28892:
                    case 28895:
                    case 28899:
                    case 28900:
                    case 28902:
                    case 28904:
                    case 28907:
                    // 29176 begins another five-id group and 29210 stands alone. 29307 then
                    // repeats the seven-id shape.
                    case 29176:
                    case 29177:
                    case 29179:
                    case 29181:
                    case 29184:
                    case 29210:
                    case 29307:
                    case 29310:
                    case 29312:
                    case 29314:
                    case 29315:
                    case 29317:
                    case 29318:
                    // 29379 to 29390 and 29403 to 29414 are runs of twelve that start 24 apart,
                    // and 29427 to 29450 is a run of twenty-four. Rows with 29391 to 29402 or
                    // 29415 to 29426 are kept.
                    case 29379:
                    case 29380:
                    case 29381:
                    case 29382:
                    case 29383:
                    case 29384:
                    case 29385:
                    case 29386:
                    case 29387:
                    case 29388:
                    case 29389:
                    case 29390:
                    case 29403:
                    case 29404:
                    case 29405:
                    case 29406:
                    case 29407:
                    case 29408:
                    case 29409:
                    case 29410:
                    case 29411:
                    case 29412:
                    case 29413:
                    case 29414:
                    case 29427:
                    case 29428:
                    case 29429:
                    case 29430:
                    case 29431:
                    case 29432:
                    case 29433:
                    case 29434:
                    case 29435:
                    case 29436:
                    case 29437:
                    case 29438:
                    case 29439:
                    case 29440:
                    case 29441:
                    case 29442:
                    case 29443:
                    case 29444:
                    case 29445:
                    case 29446:
                    case 29447:
                    case 29448:
                    case 29449:
                    case 29450:
                    // 29487 to 29522 is a run of thirty-six, followed by 29535 to 29552 (eighteen
                    // ids) and 29582 to 29593 (twelve). Ids 29523 to 29534 and 29553 to 29581
                    // stay.
                    case 29487:
                    case 29488:
                    case 29489:
                    case 29490:
                    case 29491:
                    case 29492:
                    case 29493:
                    case 29494:
                    case 29495:
                    case 29496:
                    case 29497:
                    case 29498:
                    case 29499:
                    case 29500:
                    case 29501:
                    case 29502:
                    case 29503:
                    case 29504:
                    case 29505:
                    case 29506:
                    case 29507:
                    case 29508:
                    case 29509:
                    case 29510:
                    case 29511:
                    case 29512:
                    case 29513:
                    case 29514:
                    case 29515:
                    case 29516:
                    case 29517:
                    case 29518:
                    case 29519:
                    case 29520:
                    case 29521:
                    case 29522:
                    case 29535:
                    case 29536:
                    case 29537:
                    case 29538:
                    case 29539:
                    case 29540:
                    case 29541:
                    case 29542:
                    case 29543:
                    case 29544:
                    case 29545:
                    case 29546:
                    case 29547:
                    case 29548:
                    case 29549:
                    case 29550:
                    case 29551:
                    case 29552:
                    case 29582:
                    case 29583:
                    case 29584:
                    case 29585:
                    case 29586:
                    case 29587:
                    case 29588:
                    case 29589:
                    case 29590:
                    case 29591:
                    case 29592:
                    case 29593:
                    // 29690 starts the seven-id shape, followed by the single ids 29702, 29705,
                    // 29707 and 29797.
                    case 29690:
                    case 29693:
                    case 29695:
                    case 29697:
                    case 29698:
                    case 29700:
                    case 29701:
                    case 29702:
                    case 29705:
                    case 29707:
                    case 29797:
                    // 29846 repeats the seven-id shape. 29894 and the run 29901 to 29905 come
                    // next.
                    case 29846:
                    case 29849:
                    case 29851:
                    case 29853:
                    case 29854:
                    case 29856:
                    case 29857:
                    case 29894:
                    case 29901:
                    case 29902:
                    case 29903:
                    case 29904:
                    case 29905:
                    // 30404, 30407 and 30412 come before the run 30414 to 30423, which is followed
                    // by 30425. Rows with 30413 or 30424 stay.
                    case 30404:
                    case 30407:
                    case 30412:
                    case 30414:
                    case 30415:
                    case 30416:
                    case 30417:
                    case 30418:
                    case 30419:
                    case 30420:
                    case 30421:
                    case 30422:
                    case 30423:
                    case 30425:
                    // 30609, 32048, 32108, 32120 and 32132 are single ids; the last three are each
                    // twelve apart.
                    case 30609:
                    case 32048:
                    case 32108:
                    case 32120:
                    case 32132:
                    // 32317, 32413 and 32817 start five-id groups, and 32472 stands alone.
                    case 32317:
                    case 32318:
                    case 32320:
                    case 32322:
                    case 32325:
                    case 32413:
                    case 32414:
                    case 32416:
                    case 32418:
                    case 32421:
                    case 32472:
                    // 32571, 32574, 32579 and 32582 come before the run 32586 to 32597. 32622 and
                    // 32623 follow as a pair.
                    case 32571:
                    case 32574:
                    case 32579:
                    case 32582:
                    case 32586:
                    case 32587:
                    case 32588:
                    case 32589:
                    case 32590:
                    case 32591:
                    case 32592:
                    case 32593:
                    case 32594:
                    case 32595:
                    case 32596:
                    case 32597:
                    case 32622:
                    case 32623:
                    case 32817:
                    case 32818:
                    case 32820:
                    case 32822:
                    case 32825:
                    // 33328, 33331 and 34177 are single ids ahead of the run 34197 to 34208.
                    case 33328:
                    case 33331:
                    case 34177:
                    case 34197:
                    case 34198:
                    case 34199:
                    case 34200:
                    case 34201:
                    case 34202:
                    case 34203:
                    case 34204:
                    case 34205:
                    case 34206:
                    case 34207:
                    case 34208:
                    // 37276, 37279, 37280, 37344 to 37346 and 37348 share no common offset. 37538
                    // and 37694 start five-id groups.
                    case 37276:
                    case 37279:
                    case 37280:
                    case 37344:
                    case 37345:
                    case 37346:
                    case 37348:
                    case 37538:
                    case 37539:
                    case 37541:
                    case 37543:
                    case 37546:
                    case 37694:
                    case 37695:
                    case 37697:
                    case 37699:
                    case 37702:
                    // 39229 and 39253 start five-id groups 24 apart. 39394 and 39836 are single
                    // ids, and 39986 starts one more group, followed by 39997.
                    case 39229:
                    case 39230:
                    case 39232:
                    case 39234:
                    case 39237:
                    case 39253:
                    case 39254:
                    case 39256:
                    case 39258:
                    case 39261:
                    case 39394:
                    case 39836:
                    case 39986:
                    case 39987:
                    case 39989:
                    case 39991:
                    case 39994:
                    case 39997:
                    // From 40739 to the end the ids are scattered with no repeating shape. The
                    // exceptions are a few neighbours, such as 40793 and 40794, 40796 and 40797,
                    // 40800 and 40801, 40807 and 40808, and the runs 40918 to 40920 and 41170 to
                    // 41172.
                    case 40739:
                    case 40762:
                    case 40767:
                    case 40788:
                    case 40793:
                    case 40794:
                    case 40796:
                    case 40797:
                    case 40800:
                    case 40801:
                    case 40807:
                    case 40808:
                    case 40810:
                    case 40833:
                    case 40857:
                    case 40870:
                    case 40894:
                    case 40902:
                    case 40918:
                    case 40919:
                    case 40920:
                    case 40935:
                    case 40949:
                    case 40967:
                    case 40993:
                    case 41015:
                    case 41030:
                    case 41042:
                    case 41052:
                    case 41084:
                    case 41111:
                    case 41134:
                    case 41154:
                    case 41159:
                    case 41162:
                    case 41164:
                    case 41170:
                    case 41171:
                    case 41172:
                    case 41179:
                    case 41183:
                    case 41189:
                    case 41226:
                    case 41233:
                    case 41259:
                    case 41269:
                    case 41270:
                    // 41284 is the last label. Any id above it, and any unlisted id below it,
                    // leaves the switch without a match, and the row is kept.
                    case 41284:

                        // Removes the row from the collection outright rather than calling Delete,
                        // so it does not stay in the table in a Deleted state. Later code that
                        // iterates FLUJOELEMENTAL never meets it, and neither AcceptChanges nor
                        // RejectChanges can bring it back.
                        dsantiguo.FLUJOELEMENTAL.Rows.RemoveAt(i);
                        // Leaves only the switch. The for loop continues with i - 1, which is
                        // still a valid index because only the rows at i and above moved.
                        break;
                        
                }

            }
            // Writes the new version string into the first column of the first VERSION row only
            // after both passes finish, so an exception in either pass leaves the old version in
            // place. VERSION must already hold at least one row, because Rows[0] throws
            // IndexOutOfRangeException on an empty table. Nothing here checks the version already
            // stored, so the caller decides when this step runs.
            dsantiguo.VERSION.Rows[0][0] = "3.8.0.0";
        }
    }
}
