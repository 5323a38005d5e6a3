
namespace ConversionesDatosV3
{
	/// <summary>
	/// Has no fields and only one static method, so no instance is needed and nothing is carried
	/// from one conversion to the next. With no access modifier the class is internal, so only code
	/// in the same assembly can call it.
	/// </summary>
	class DS3_6_4_0DS3_7_0_0
	{
		/// <summary>
		/// Upgrades the dataset in place from 3.6.4 to 3.7.0 in three steps: renumber flows, drop
		/// retired flows, then stamp the version. The order matters. The drop step tests
		/// identifiers after they have been renumbered, so a flow is kept or dropped by its 3.7.0
		/// number, not its 3.6.4 number. Swapping the first two steps would test the old numbers
		/// instead and keep or drop a different set of rows. The caller's dataset object is changed
		/// directly; the ref parameter is never reassigned here.
		/// </summary>
		public static void ConvertirEntorno(ref ConversionesDatosV3.AireV3300.DataSetAire dsantiguo)
		{
			// Only field values change in this loop and no rows are added or removed. That leaves
			// the collection unchanged during the foreach. Removals are done separately in the
			// indexed loop below.
			foreach (ConversionesDatosV3.AireV3300.DataSetAire.FLUJOELEMENTALRow fe in dsantiguo.FLUJOELEMENTAL.Rows)
			{
				// Each row goes through this switch exactly once, so a mapping never chains. A row
				// whose new value also appears as a case label is not renumbered a second time.
				// Identifiers with no case keep their value.
				switch (fe.id_flujoelemental)
				{
					// Case labels are not in numeric order, and new identifiers may be lower or
					// higher than the old ones. For example, 2840 becomes 3965, and 21618 becomes
					// 7491. No rule can be derived, so every pair must be listed one by one.
					case 883:
						// None of the new values on the right-hand side of this switch is itself a
						// case label. Running the method a second time on rows that were already
						// converted therefore renumbers nothing further.
						fe.id_flujoelemental = 39899;
						break;
					case 2840:
						// The run from 2840 to 2850 maps onto 3965 to 3976 but leaves out 3969:
						// 2843 becomes 3968 and 2844 becomes 3970. The offset is 1125 for the
						// first four entries and 1126 after that, so a single computed offset
						// would give wrong numbers.
						fe.id_flujoelemental = 3965;
						break;
					case 2841:
						fe.id_flujoelemental = 3966;
						break;
					case 2842:
						fe.id_flujoelemental = 3967;
						break;
					case 2843:
						fe.id_flujoelemental = 3968;
						break;
					case 2844:
						fe.id_flujoelemental = 3970;
						break;
					case 2845:
						fe.id_flujoelemental = 3971;
						break;
					case 2846:
						fe.id_flujoelemental = 3972;
						break;
					case 2847:
						fe.id_flujoelemental = 3973;
						break;
					case 2848:
						fe.id_flujoelemental = 3974;
						break;
					case 2849:
						fe.id_flujoelemental = 3975;
						break;
					case 2850:
						fe.id_flujoelemental = 3976;
						break;
					case 4943:
						// The run from 4943 to 4953 has the same kind of break. 4946 becomes 20244
						// and 4947 becomes 20246, skipping 20245, so the offset rises from 15298
						// to 15299 partway through.
						fe.id_flujoelemental = 20241;
						break;
					case 4944:
						fe.id_flujoelemental = 20242;
						break;
					case 4945:
						fe.id_flujoelemental = 20243;
						break;
					case 4946:
						fe.id_flujoelemental = 20244;
						break;
					case 4947:
						fe.id_flujoelemental = 20246;
						break;
					case 4948:
						fe.id_flujoelemental = 20247;
						break;
					case 4949:
						fe.id_flujoelemental = 20248;
						break;
					case 4950:
						fe.id_flujoelemental = 20249;
						break;
					case 4951:
						fe.id_flujoelemental = 20250;
						break;
					case 4952:
						fe.id_flujoelemental = 20251;
						break;
					case 4953:
						fe.id_flujoelemental = 20252;
						break;
					case 11276:
						// These five entries keep a constant offset of 14414; for example, 11279
						// becomes 39693. The old values 11278, 11280, 11282 and 11283 have no case
						// here and are not in the removal list, so rows holding them keep their
						// numbers.
						fe.id_flujoelemental = 39690;
						break;
					case 11277:
						fe.id_flujoelemental = 39691;
						break;
					case 11279:
						fe.id_flujoelemental = 39693;
						break;
					case 11281:
						fe.id_flujoelemental = 39695;
						break;
					case 11284:
						fe.id_flujoelemental = 39698;
						break;
					case 11933:
						// Here the old side skips 11937 but the new side has no gap. 11936 becomes
						// 31530 and 11938 becomes 31531, so the offset drops from 19594 to 19593.
						// A row holding 11937 has no case and stays unchanged.
						fe.id_flujoelemental = 31527;
						break;
					case 11934:
						fe.id_flujoelemental = 31528;
						break;
					case 11935:
						fe.id_flujoelemental = 31529;
						break;
					case 11936:
						fe.id_flujoelemental = 31530;
						break;
					case 11938:
						fe.id_flujoelemental = 31531;
						break;
					case 11939:
						fe.id_flujoelemental = 31532;
						break;
					case 11940:
						fe.id_flujoelemental = 31533;
						break;
					case 11941:
						fe.id_flujoelemental = 31534;
						break;
					case 11942:
						fe.id_flujoelemental = 31535;
						break;
					case 11943:
						fe.id_flujoelemental = 31536;
						break;
					case 11944:
						fe.id_flujoelemental = 31537;
						break;
					case 12043:
						// This run shifts up by exactly 12; for example, 12050 becomes 12062. The
						// new range 12055 to 12066 starts just past the old one, so none of these
						// targets is picked up again by another case.
						fe.id_flujoelemental = 12055;
						break;
					case 12044:
						fe.id_flujoelemental = 12056;
						break;
					case 12045:
						fe.id_flujoelemental = 12057;
						break;
					case 12046:
						fe.id_flujoelemental = 12058;
						break;
					case 12047:
						fe.id_flujoelemental = 12059;
						break;
					case 12048:
						fe.id_flujoelemental = 12060;
						break;
					case 12049:
						fe.id_flujoelemental = 12061;
						break;
					case 12050:
						fe.id_flujoelemental = 12062;
						break;
					case 12051:
						fe.id_flujoelemental = 12063;
						break;
					case 12052:
						fe.id_flujoelemental = 12064;
						break;
					case 12053:
						fe.id_flujoelemental = 12065;
						break;
					case 12054:
						fe.id_flujoelemental = 12066;
						break;
					case 21618:
						// This run moves to lower numbers with uneven steps: 21618 becomes 7491,
						// 21619 becomes 7492, 21631 becomes 7496 and 21632 becomes 7499.
						fe.id_flujoelemental = 7491;
						break;
					case 21619:
						fe.id_flujoelemental = 7492;
						break;
					case 21631:
						fe.id_flujoelemental = 7496;
						break;
					case 21632:
						fe.id_flujoelemental = 7499;
						break;
					case 23664:
						fe.id_flujoelemental = 23731;
						break;
					case 36859:
						// The old side skips 36863 but the new side has no gap. 36862 becomes
						// 33870 and 36864 becomes 33871, so the offset changes from 2992 to 2993.
						fe.id_flujoelemental = 33867;
						break;
					case 36860:
						fe.id_flujoelemental = 33868;
						break;
					case 36861:
						fe.id_flujoelemental = 33869;
						break;
					case 36862:
						fe.id_flujoelemental = 33870;
						break;
					case 36864:
						fe.id_flujoelemental = 33871;
						break;
					case 36865:
						fe.id_flujoelemental = 33872;
						break;
					case 36866:
						fe.id_flujoelemental = 33873;
						break;
					case 36867:
						fe.id_flujoelemental = 33874;
						break;
					case 36868:
						fe.id_flujoelemental = 33875;
						break;
					case 36869:
						fe.id_flujoelemental = 33876;
						break;
					case 36870:
						fe.id_flujoelemental = 33877;
						break;
					case 40938:
						// 40938 and 40961 lie close to 40935, 40949 and 40967, which the removal
						// pass deletes. These two survive because they are renumbered first, to
						// 39893 and 14835, and neither of those is in the retired set.
						fe.id_flujoelemental = 39893;
						break;
					case 40961:
						fe.id_flujoelemental = 14835;
						break;
					// The cases from here to the 131xxx group send old identifiers to much larger
					// numbers, for example 8593 becomes 76653. Because of that, new entries cannot
					// be placed by numeric position in this list.
					case 8593:
						// A duplicate case label is a compile error in C#, so the same old
						// identifier cannot be listed twice even though this block has no numeric
						// order.
						fe.id_flujoelemental = 76653;
						break;
					case 29309:
						// 29309 becomes 116805 and is kept, while its neighbours 29307, 29310,
						// 29312, 29314, 29315, 29317 and 29318 have no mapping and are deleted by
						// the removal pass. 29308, 29311, 29313 and 29316 escape deletion the same
						// way, by being renumbered here.
						fe.id_flujoelemental = 116805;
						break;
					case 29316:
						fe.id_flujoelemental = 113163;
						break;
					case 29313:
						fe.id_flujoelemental = 80420;
						break;
					case 26139:
						fe.id_flujoelemental = 103479;
						break;
					case 26147:
						fe.id_flujoelemental = 83918;
						break;
					case 26146:
						fe.id_flujoelemental = 126559;
						break;
					case 26143:
						fe.id_flujoelemental = 106836;
						break;
					// The 2516x group is spread out: 25168 and 25171 are here, while 25165, 25164,
					// 25167 and 25170 appear further down. A search by old number has to cover the
					// whole block.
					case 25168:
						fe.id_flujoelemental = 109923;
						break;
					case 25171:
						fe.id_flujoelemental = 78632;
						break;
					case 29308:
						fe.id_flujoelemental = 78956;
						break;
					case 40756:
						fe.id_flujoelemental = 124722;
						break;
					case 29311:
						fe.id_flujoelemental = 92827;
						break;
					case 29734:
						fe.id_flujoelemental = 83175;
						break;
					case 40900:
						fe.id_flujoelemental = 84324;
						break;
					case 25165:
						fe.id_flujoelemental = 87131;
						break;
					case 40868:
						// 40868 and 40874 are renumbered and kept. 40870, which lies between them,
						// has no case here and is in the retired set, so its rows are deleted.
						fe.id_flujoelemental = 89974;
						break;
					case 40874:
						fe.id_flujoelemental = 111406;
						break;
					case 27253:
						// 27253 moves to 92792. 27250, 27252 and 27254 have no mapping and are
						// deleted later.
						fe.id_flujoelemental = 92792;
						break;
					case 29793:
						fe.id_flujoelemental = 93915;
						break;
					case 25164:
						fe.id_flujoelemental = 94428;
						break;
					case 29791:
						fe.id_flujoelemental = 94575;
						break;
					case 8595:
						fe.id_flujoelemental = 95595;
						break;
					case 8600:
						// The 859x and 860x entries are scattered in the same way. 8591, 8592,
						// 8596 and 8599 have no case here and are not retired, so rows holding
						// them keep their values.
						fe.id_flujoelemental = 97722;
						break;
					case 8597:
						fe.id_flujoelemental = 98937;
						break;
					case 25167:
						fe.id_flujoelemental = 99453;
						break;
					case 25170:
						fe.id_flujoelemental = 100201;
						break;
					case 29733:
						fe.id_flujoelemental = 103581;
						break;
					case 8590:
						fe.id_flujoelemental = 103704;
						break;
					case 29737:
						fe.id_flujoelemental = 103993;
						break;
					case 18955:
						// 18955 moves to 114776 and is kept, whereas 18957 is in the retired set
						// and is deleted.
						fe.id_flujoelemental = 114776;
						break;
					case 29786:
						fe.id_flujoelemental = 107021;
						break;
					case 8598:
						fe.id_flujoelemental = 113066;
						break;
					case 8594:
						fe.id_flujoelemental = 113725;
						break;
					case 29794:
						fe.id_flujoelemental = 118952;
						break;
					case 8601:
						fe.id_flujoelemental = 119738;
						break;
					case 30409:
						// 30409 moves to 121301. 30404, 30407 and 30412 around it are in the
						// retired set and are removed.
						fe.id_flujoelemental = 121301;
						break;
					case 29789:
						fe.id_flujoelemental = 122739;
						break;
					case 29736:
						fe.id_flujoelemental = 128749;
						break;
					case 131073:
						// Targets in the 131xxx group fall in bands from 13932 up to 128483. The
						// new value gives no hint of the old one, so each pair has to be checked
						// on its own.
						fe.id_flujoelemental = 102654;
						break;
					case 131076:
						fe.id_flujoelemental = 85926;
						break;
					case 131077:
						fe.id_flujoelemental = 76496;
						break;
					case 131080:
						fe.id_flujoelemental = 94356;
						break;
					case 131081:
						// 131081 and 131116 become 41214 and 41219, and 131101 becomes 40991. None
						// of these three is in the retired set, although the nearby 40993 and
						// 41226 are.
						fe.id_flujoelemental = 41214;
						break;
					case 131084:
						fe.id_flujoelemental = 89263;
						break;
					case 131086:
						fe.id_flujoelemental = 13937;
						break;
					case 131087:
						fe.id_flujoelemental = 102248;
						break;
					case 131089:
						fe.id_flujoelemental = 104470;
						break;
					case 131091:
						// 131091 becomes 13932, which is in the retired set of the second loop.
						// Because removal runs after renumbering, a row that starts as 131091 is
						// renumbered and then deleted in the same call. By contrast, 131086
						// becomes 13937, which is not in that set, and is kept.
						fe.id_flujoelemental = 13932;
						break;
					case 131094:
						fe.id_flujoelemental = 109848;
						break;
					case 131095:
						fe.id_flujoelemental = 116170;
						break;
					case 131096:
						fe.id_flujoelemental = 84556;
						break;
					case 131097:
						fe.id_flujoelemental = 79493;
						break;
					case 131098:
						fe.id_flujoelemental = 107256;
						break;
					case 131100:
						fe.id_flujoelemental = 105130;
						break;
					case 131101:
						fe.id_flujoelemental = 40991;
						break;
					case 131102:
						fe.id_flujoelemental = 80125;
						break;
					case 131103:
						fe.id_flujoelemental = 82460;
						break;
					case 131104:
						fe.id_flujoelemental = 96108;
						break;
					case 131105:
						fe.id_flujoelemental = 104559;
						break;
					case 131108:
						fe.id_flujoelemental = 128483;
						break;
					case 131112:
						fe.id_flujoelemental = 111014;
						break;
					case 131114:
						fe.id_flujoelemental = 119691;
						break;
					case 131116:
						fe.id_flujoelemental = 41219;
						break;
					case 131117:
						fe.id_flujoelemental = 105972;
						break;
					case 131119:
						fe.id_flujoelemental = 97377;
						break;
					case 131121:
						fe.id_flujoelemental = 109476;
						break;
					case 131123:
						fe.id_flujoelemental = 117527;
						break;
					case 131125:
						fe.id_flujoelemental = 78855;
						break;
					case 131126:
						fe.id_flujoelemental = 120314;
						break;
					case 131127:
						fe.id_flujoelemental = 79197;
						break;
					case 131129:
						fe.id_flujoelemental = 97173;
						break;
					case 131130:
						fe.id_flujoelemental = 112104;
						break;
					case 131136:
						fe.id_flujoelemental = 104104;
						break;
					case 131138:
						fe.id_flujoelemental = 91845;
						break;
					case 131141:
						fe.id_flujoelemental = 102831;
						break;
					case 131144:
						fe.id_flujoelemental = 76345;
						break;
					case 131145:
						fe.id_flujoelemental = 125116;
						break;
					case 131149:
						fe.id_flujoelemental = 100910;
						break;
					case 131150:
						// Here and below, several old identifiers map to one new identifier. Here,
						// 131150 and 131151 both become 89733. Later, 131289 and 131290 both
						// become 84853, and 262209, 262210 and 262211 all become 262144. Rows that
						// differed before this step can therefore share an identifier afterwards.
						fe.id_flujoelemental = 89733;
						break;
					case 131151:
						fe.id_flujoelemental = 89733;
						break;
					case 131154:
						fe.id_flujoelemental = 92101;
						break;
					case 131155:
						fe.id_flujoelemental = 84873;
						break;
					case 131157:
						fe.id_flujoelemental = 86312;
						break;
					case 131158:
						fe.id_flujoelemental = 108552;
						break;
					case 131160:
						fe.id_flujoelemental = 116958;
						break;
					case 131161:
						fe.id_flujoelemental = 87024;
						break;
					case 131168:
						fe.id_flujoelemental = 76868;
						break;
					case 131226:
						fe.id_flujoelemental = 120651;
						break;
					case 131227:
						fe.id_flujoelemental = 91748;
						break;
					case 131288:
						fe.id_flujoelemental = 95383;
						break;
					case 131289:
						fe.id_flujoelemental = 84853;
						break;
					case 131290:
						fe.id_flujoelemental = 84853;
						break;
					case 131371:
						fe.id_flujoelemental = 40170;
						break;
					case 131467:
						fe.id_flujoelemental = 78298;
						break;
					case 131477:
						fe.id_flujoelemental = 83338;
						break;
					case 131537:
						fe.id_flujoelemental = 99701;
						break;
					case 131753:
						fe.id_flujoelemental = 81361;
						break;
					// The mappings in the 262xxx group stay within the same range, for example
					// 262216 becomes 262146. The mappings in the 131xxx group all move to lower
					// numbers, for example 131073 becomes 102654.
					case 262209:
						// Within the 262xxx group only these three entries collapse onto one
						// value. The other seven each get a distinct target, and new values do not
						// follow the order of the old ones: 262216 becomes 262146, but 262214
						// becomes 262180.
						fe.id_flujoelemental = 262144;
						break;
					case 262210:
						fe.id_flujoelemental = 262144;
						break;
					case 262211:
						fe.id_flujoelemental = 262144;
						break;
					case 262216:
						fe.id_flujoelemental = 262146;
						break;
					case 262217:
						fe.id_flujoelemental = 262165;
						break;
					case 262218:
						fe.id_flujoelemental = 262168;
						break;
					case 262219:
						fe.id_flujoelemental = 262169;
						break;
					case 262214:
						fe.id_flujoelemental = 262180;
						break;
					case 262215:
						fe.id_flujoelemental = 262181;
						break;
					case 262221:
						// 262221 becomes 262220, one below it. 262212 and 262213 have no case and
						// are not retired, so they keep their numbers.
						fe.id_flujoelemental = 262220;
						break;
				}
			}
			// The loop counts down from the last index so that RemoveAt(c) shifts only rows that
			// have already been tested. With five rows, removing index 2 moves the old rows 3 and
			// 4 down to positions 2 and 3, and the next test is index 1, which has not moved. A
			// forward loop would skip the row that slides into the freed slot. On an empty table
			// the start value is -1 and the body never runs.
			for (int c = dsantiguo.FLUJOELEMENTAL.Rows.Count - 1; c >= 0; c--)
			{
				// The typed table indexer returns the row now at position c. That is still the row
				// that was there when the loop began, because removals only move rows at higher
				// positions.
				switch (dsantiguo.FLUJOELEMENTAL[c].id_flujoelemental)
				{
					// Every label in this run shares the single RemoveAt below. A new retired
					// identifier is added by inserting one more case label; no other code is
					// needed.
					case 860:
					// Labels are matched against identifiers after renumbering. An old identifier
					// that the first switch rewrites, such as 29309, would never match here,
					// because the row already holds 116805 by then.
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
					// Some groups are complete runs, such as 1428 to 1439. Others skip values,
					// such as 1236 to 1245, which leaves out 1239, 1241, 1243 and 1244. Any value
					// left out falls to the default branch and its row is kept.
					case 1236:
					case 1237:
					case 1238:
					case 1240:
					case 1242:
					case 1245:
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
					case 3366:
					case 3367:
					case 3368:
					case 3369:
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
					case 4268:
					case 4270:
					case 4272:
					case 4273:
					case 4275:
					case 4276:
					case 4316:
					case 4317:
					case 4318:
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
					case 6359:
					case 6360:
					case 6363:
					case 6366:
					case 6818:
					case 6819:
					case 6821:
					case 6823:
					case 6826:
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
					case 13166:
					case 13169:
					case 13171:
					case 13173:
					case 13174:
					case 13176:
					case 13177:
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
					// This entry also catches rows that the first switch moved from 131091 to
					// 13932. Taking it out or changing that mapping changes which rows survive, so
					// the two switches must be edited together.
					case 13932:
					case 13939:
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
					case 14496:
					case 14497:
					case 14499:
					case 14501:
					case 14503:
					case 14504:
					case 15916:
					case 15917:
					case 15919:
					case 15921:
					case 15924:
					case 16000:
					case 16002:
					case 17286:
					case 17370:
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
					case 18957:
					case 20111:
					case 20113:
					case 20115:
					case 20118:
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
					case 23671:
					case 23711:
					case 23716:
					case 23719:
					case 23723:
					case 23743:
					case 23747:
					case 26185:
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
					case 30609:
					case 32048:
					case 32108:
					case 32120:
					case 32132:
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
					// The labels in this list are in ascending order, and 41284 is the largest.
					// Every renumbered value of 76345 or more is therefore kept, and so is every
					// unmapped 131xxx or 262xxx identifier.
					case 41284:
						// DataRowCollection.RemoveAt takes the row out of the table entirely
						// rather than marking it Deleted. The row is therefore gone from the data,
						// not kept as a pending deletion.
						dsantiguo.FLUJOELEMENTAL.Rows.RemoveAt(c);
						// C# does not allow control to fall from one non-empty switch section into
						// the next, so the break is required.
						break;
					// Kept rows need no action.
					default:
						break;
				}
			}
			// This replaces the value in the first column of the first VERSION row, so that table
			// must already hold at least one row; on an empty collection, Rows[0] throws
			// IndexOutOfRangeException. The version is written only after both passes finish. If
			// either pass throws, the old version string stays, but the row edits made before the
			// exception remain in the dataset.
			dsantiguo.VERSION.Rows[0][0] = "3.7.0.0";
		}
	}
}
