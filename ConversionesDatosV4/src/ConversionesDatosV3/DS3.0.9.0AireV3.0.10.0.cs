using ConversionesDatosV3.AireV3090;
namespace ConversionesDatosV3 {
	/// <summary>
	/// Holds only static members and keeps no state between calls, so each conversion works only on
	/// the DataSet it is given.
	/// </summary>
	class DS3_0_9_0DS3_0_10_0{
		/// <summary>
		/// Entry point of the conversion. The DataSet is passed by ref but never reassigned here,
		/// so the caller keeps the same instance, now modified in place. The caller must supply a
		/// DataSet whose VERSION table has at least one row; otherwise the version write below
		/// fails after the ids have already been changed.
		/// </summary>
		public static void ConvertirEntorno(ref AireV3090.DataSetAire dsnuevo) {	
			// Runs before the version stamp. If the id rewrite throws, VERSION still holds the old
			// value, so partly converted data is not marked as 3.0.10.0. Rows already deleted or
			// rewritten before the failure stay changed, because nothing here rolls them back.
			CambiarIds(ref dsnuevo);
			// Writes the new version into the first column of the first VERSION row; other rows
			// and columns of that table are left alone. With an empty VERSION table the Rows
			// indexer throws IndexOutOfRangeException.
			dsnuevo.VERSION.Rows[0][0] = "3.0.10.0";
		}
		
		/// <summary>
		/// Rewrites FLUJOELEMENTAL in place: a delete step followed by three remapping passes that
		/// must run in this order. Each pass reads the id a row holds after the previous pass.
		/// First-pass targets are all below 40728, second-pass targets are all below 41000, and
		/// later keys are 40728 to 40762 or at least 131072. So no target written by one pass is a
		/// key of a later one, and each row's id changes at most once. When an old id appears in
		/// more than one table, the earliest pass that lists it decides the result. No other column
		/// is touched.
		/// </summary>
		private static void CambiarIds(ref AireV3090.DataSetAire dsnuevo) {
			//Eliminamos las unafectables


			for(int c = dsnuevo.FLUJOELEMENTAL.Rows.Count-1;c >= 0;c--) {
				// Selects ids strictly between 40319 and 40327, that is, the seven values 40320
				// through 40326; 40319 and 40327 are kept. The test runs before any remapping, so
				// it only sees ids as they arrived. A row that a later pass moves into this band
				// is not removed.
				if((dsnuevo.FLUJOELEMENTAL[c].id_compuesto>40319) && (dsnuevo.FLUJOELEMENTAL[c].id_compuesto < 40327)) {
					// RemoveAt takes the row out of the table outright, rather than marking it
					// Deleted as DataRow.Delete would, so no later step sees it. The loop counts
					// down toward 0 so that each removal only shifts rows already visited.
					// Counting upward would skip the row after every removed one, and removing
					// inside a foreach over Rows would throw because the collection changed.
					dsnuevo.FLUJOELEMENTAL.Rows.RemoveAt(c);
				}
			}

			//Cambios necesarios, sin incluir mergeos
			foreach (DataSetAire.FLUJOELEMENTALRow elemento in dsnuevo.FLUJOELEMENTAL.Rows) {
				// First remapping pass. Changing a column value does not alter the Rows
				// collection, so a foreach is allowed here, unlike in the delete loop. Each row is
				// matched against this table once. An id with no case, such as 40000, falls to
				// default and is left as it is. Every target here is below 40000, so none of them
				// matches a key in the two passes that follow.
				switch (elemento.id_compuesto) {
					// Example: a row arriving with 131082 leaves this pass as 30450. Neither later
					// switch has a case for 30450, so that is its final value.
					case 131082: elemento.id_compuesto = 30450; break;
					case 131083: elemento.id_compuesto = 30447; break;
					// 131147 to 131151 go to 25349, 25346, 25342, 25344 and 25341, so consecutive
					// old ids do not keep their order in the new numbering. Code that relies on id
					// order cannot assume it survives the conversion.
					case 131147: elemento.id_compuesto = 25349; break;
					case 131148: elemento.id_compuesto = 25346; break;
					case 131149: elemento.id_compuesto = 25342; break;
					case 131150: elemento.id_compuesto = 25344; break;
					case 131151: elemento.id_compuesto = 25341; break;
					// 131216 goes to 11317, among the 11315 to 11325 targets that 131213 to 131217
					// and 131483 to 131487 receive in this pass and the third.
					case 131216: elemento.id_compuesto = 11317; break;
					// 131223 and 131227 both become 37267, so two rows with different ids can end
					// up with the same one. The rows are not merged or summed; each keeps its own
					// other values.
					case 131223: elemento.id_compuesto = 37267; break;
					case 131224: elemento.id_compuesto = 37268; break;
					case 131225: elemento.id_compuesto = 37264; break;
					case 131226: elemento.id_compuesto = 37260; break;
					case 131227: elemento.id_compuesto = 37267; break;
					// Same pattern: 131288 and 131292 both become 25350, while 131289 to 131291
					// get distinct targets.
					case 131288: elemento.id_compuesto = 25350; break;
					case 131289: elemento.id_compuesto = 25351; break;
					case 131290: elemento.id_compuesto = 25347; break;
					case 131291: elemento.id_compuesto = 25343; break;
					case 131292: elemento.id_compuesto = 25350; break;
					// 131379 to 131419 are scattered single ids, each mapped on its own here.
					// Because this pass runs first, these results stand even where the third pass
					// also lists the same old id.
					case 131379: elemento.id_compuesto = 15903; break;
					case 131380: elemento.id_compuesto = 20482; break;
					case 131386: elemento.id_compuesto = 34332; break;
					case 131387: elemento.id_compuesto = 39783; break;
					case 131389: elemento.id_compuesto = 3941; break;
					case 131390: elemento.id_compuesto = 3965; break;
					case 131397: elemento.id_compuesto = 4339; break;
					case 131399: elemento.id_compuesto = 3060; break;
					case 131402: elemento.id_compuesto = 27207; break;
					case 131405: elemento.id_compuesto = 36690; break;
					case 131406: elemento.id_compuesto = 36726; break;
					case 131412: elemento.id_compuesto = 1272; break;
					case 131413: elemento.id_compuesto = 1380; break;
					case 131416: elemento.id_compuesto = 28458; break;
					case 131418: elemento.id_compuesto = 31076; break;
					case 131419: elemento.id_compuesto = 19526; break;
					// 131443 and 131447 both become 26146; 131444 to 131446 go to 26147, 26143 and
					// 26139.
					case 131443: elemento.id_compuesto = 26146; break;
					case 131444: elemento.id_compuesto = 26147; break;
					case 131445: elemento.id_compuesto = 26143; break;
					case 131446: elemento.id_compuesto = 26139; break;
					case 131447: elemento.id_compuesto = 26146; break;
					// 131451 becomes 30444. The neighbouring ids 131448 to 131452 are remapped
					// later, in the third pass, to values between 30448 and 30452.
					case 131451: elemento.id_compuesto = 30444; break;
					case 131483: elemento.id_compuesto = 11323; break;
					case 131484: elemento.id_compuesto = 11320; break;
					// 131493 to 131497 are handled here, while the adjacent 131488 to 131492 are
					// left to the second pass, which moves them to 40327 to 40331.
					case 131493: elemento.id_compuesto = 37266; break;
					case 131494: elemento.id_compuesto = 37263; break;
					case 131495: elemento.id_compuesto = 37258; break;
					case 131496: elemento.id_compuesto = 37261; break;
					case 131497: elemento.id_compuesto = 37259; break;
					// 131568 to 131572 map to 21434, 21431, 21427, 21429 and 21426, again out of
					// their original order.
					case 131568: elemento.id_compuesto = 21434; break;
					case 131569: elemento.id_compuesto = 21431; break;
					case 131570: elemento.id_compuesto = 21427; break;
					case 131571: elemento.id_compuesto = 21429; break;
					case 131572: elemento.id_compuesto = 21426; break;
					case 131602: elemento.id_compuesto = 32499; break;
					// 131617 becomes 37265 in this pass. The second pass gives 131618 the same
					// target, so rows that arrived with either id end up sharing 37265.
					case 131617: elemento.id_compuesto = 37265; break;
					// Ids without a case here pass through unchanged and remain available to the
					// second and third passes.
					default: break;
				}
			}

			//Merges
			foreach (DataSetAire.FLUJOELEMENTALRow elemento in dsnuevo.FLUJOELEMENTAL.Rows) {
				// Second remapping pass, run on the ids left by the first. It has no default
				// branch, which behaves like default: break, so unmatched ids stay as they are.
				// Its keys are the run 40728 to 40762 plus a few ids above 131000, and none of
				// them can come out of the first pass, so only ids present in the input match. Its
				// targets are all below 41000 and never reach the third pass's keys.
				switch (elemento.id_compuesto) {
					// 40728 to 40746 map to 20534, 20547 and onward in steps of 13. For 40735,
					// which is 7 past the start, the target is 20534 + 7 × 13 = 20625, matching
					// the case below. The step exists only in the literal values; nothing computes
					// it, so every case is written out.
					case 40728: elemento.id_compuesto = 20534; break;
					case 40729: elemento.id_compuesto = 20547; break;
					case 40730: elemento.id_compuesto = 20560; break;
					case 40731: elemento.id_compuesto = 20573; break;
					case 40732: elemento.id_compuesto = 20586; break;
					case 40733: elemento.id_compuesto = 20599; break;
					case 40734: elemento.id_compuesto = 20612; break;
					case 40735: elemento.id_compuesto = 20625; break;
					case 40736: elemento.id_compuesto = 20638; break;
					case 40737: elemento.id_compuesto = 20651; break;
					case 40738: elemento.id_compuesto = 20664; break;
					case 40739: elemento.id_compuesto = 20677; break;
					case 40740: elemento.id_compuesto = 20690; break;
					case 40741: elemento.id_compuesto = 20703; break;
					case 40742: elemento.id_compuesto = 20716; break;
					case 40743: elemento.id_compuesto = 20729; break;
					case 40744: elemento.id_compuesto = 20742; break;
					case 40745: elemento.id_compuesto = 20755; break;
					case 40746: elemento.id_compuesto = 20768; break;
					// A second run starts here: 40747 to 40757 map upward from 21603 in the same
					// step of 13, ending at 21603 + 10 × 13 = 21733 for 40757.
					case 40747: elemento.id_compuesto = 21603; break;
					case 40748: elemento.id_compuesto = 21616; break;
					case 40749: elemento.id_compuesto = 21629; break;
					case 40750: elemento.id_compuesto =21642; break;
					case 40751: elemento.id_compuesto = 21655; break;
					case 40752: elemento.id_compuesto = 21668; break;
					case 40753: elemento.id_compuesto = 21681; break;
					case 40754: elemento.id_compuesto = 21694; break;
					case 40755: elemento.id_compuesto = 21707; break;
					case 40756: elemento.id_compuesto = 21720; break;
					case 40757: elemento.id_compuesto = 21733; break;
					// Third run: 40758 to 40762 map to 32843, 32856, 32869, 32882 and 32895, again
					// 13 apart.
					case 40758: elemento.id_compuesto = 32843; break;
					case 40759: elemento.id_compuesto = 32856; break;
					case 40760: elemento.id_compuesto = 32869; break;
					case 40761: elemento.id_compuesto = 32882; break;
					case 40762: elemento.id_compuesto = 32895; break;
					// 131940 becomes 20199; it lies above every key of the third pass, which stops
					// at 131920.
					case 131940: elemento.id_compuesto = 20199; break;
					case 131216: elemento.id_compuesto = 40315; break;
					// 131918 becomes 40315, below the deleted band of 40320 to 40326. The deletion
					// has already run, so the row would not be removed even if its new id fell
					// inside that band.
					case 131918: elemento.id_compuesto = 40315; break;
					// 131488 to 131492 receive 40327 to 40331 in a shuffled order: 131492 gets
					// 40327 and 131488 gets 40330. 40327 is the lowest value above the band that
					// the delete test keeps, because that test uses a strict < 40327.
					case 131492: elemento.id_compuesto = 40327; break;
					case 131490: elemento.id_compuesto = 40328; break;
					case 131491: elemento.id_compuesto = 40329; break;
					case 131488: elemento.id_compuesto = 40330; break;
					case 131489: elemento.id_compuesto = 40331; break;
					case 131617: elemento.id_compuesto = 37265; break;
					// 131618 joins 37265, the id the first pass gave to rows that arrived as
					// 131617.
					case 131618: elemento.id_compuesto = 37265; break;
				}
			}

			//Merge en cadena
			foreach (DataSetAire.FLUJOELEMENTALRow elemento in dsnuevo.FLUJOELEMENTAL.Rows) {
				// Third and largest remapping pass, over ids from 131072 to 131920. Many targets
				// land in 40728 to 40762, the range the second pass has just emptied, and they
				// stay because that pass is finished. Example: a row arriving as 40744 ends as
				// 20742 after the second pass, while a row arriving as 131169 ends as 40744.
				// Running this pass before the second would send both rows to 20742. Ids with no
				// case, such as 131096, keep their old value.
				switch (elemento.id_compuesto) {
					// Ids 131072 to 131080 each get their own target. 131081 has no case in any
					// pass and is kept; 131082 and 131083 were already rewritten by the first
					// pass.
					case 131072: elemento.id_compuesto = 40830; break;
					case 131073: elemento.id_compuesto = 41207; break;
					case 131074: elemento.id_compuesto = 41240; break;
					case 131075: elemento.id_compuesto = 40889; break;
					case 131076: elemento.id_compuesto = 41223; break;
					case 131077: elemento.id_compuesto = 41214; break;
					case 131078: elemento.id_compuesto = 41273; break;
					case 131079: elemento.id_compuesto = 41178; break;
					case 131080: elemento.id_compuesto = 40783; break;
					// 131084 to 131086 go to 30443, 30445 and 30442, close to the 30447 and 30450
					// that the first pass gave 131083 and 131082.
					case 131084: elemento.id_compuesto = 30443; break;
					case 131085: elemento.id_compuesto = 30445; break;
					case 131086: elemento.id_compuesto = 30442; break;
					case 131087: elemento.id_compuesto = 41144; break;
					case 131088: elemento.id_compuesto = 41055; break;
					case 131089: elemento.id_compuesto = 41139; break;
					case 131090: elemento.id_compuesto = 40932; break;
					case 131091: elemento.id_compuesto = 40825; break;
					case 131092: elemento.id_compuesto = 41119; break;
					case 131093: elemento.id_compuesto = 41045; break;
					case 131094: elemento.id_compuesto = 41296; break;
					case 131095: elemento.id_compuesto = 40847; break;
					// 131096 is skipped, so a row with that id matches no case in any of the three
					// passes and leaves the conversion unchanged. The same holds for other gaps in
					// this table, such as 131101, 131116 and 131126.
					case 131097: elemento.id_compuesto = 40991; break;
					case 131098: elemento.id_compuesto = 40773; break;
					case 131099: elemento.id_compuesto = 40934; break;
					case 131100: elemento.id_compuesto = 40969; break;
					case 131102: elemento.id_compuesto = 41275; break;
					case 131103: elemento.id_compuesto = 40983; break;
					case 131104: elemento.id_compuesto = 41033; break;
					case 131105: elemento.id_compuesto = 41123; break;
					case 131106: elemento.id_compuesto = 41147; break;
					case 131107: elemento.id_compuesto = 40899; break;
					case 131108: elemento.id_compuesto = 41140; break;
					case 131109: elemento.id_compuesto = 41173; break;
					case 131110: elemento.id_compuesto = 41244; break;
					case 131111: elemento.id_compuesto = 41011; break;
					case 131112: elemento.id_compuesto = 41219; break;
					case 131113: elemento.id_compuesto = 40958; break;
					case 131114: elemento.id_compuesto = 41081; break;
					case 131115: elemento.id_compuesto = 40956; break;
					case 131117: elemento.id_compuesto = 40813; break;
					case 131118: elemento.id_compuesto = 41180; break;
					case 131119: elemento.id_compuesto = 40863; break;
					case 131120: elemento.id_compuesto = 40780; break;
					case 131121: elemento.id_compuesto = 41080; break;
					case 131122: elemento.id_compuesto = 40954; break;
					case 131123: elemento.id_compuesto = 41155; break;
					case 131124: elemento.id_compuesto = 41006; break;
					case 131125: elemento.id_compuesto = 41002; break;
					case 131127: elemento.id_compuesto = 41242; break;
					case 131128: elemento.id_compuesto = 40844; break;
					case 131129: elemento.id_compuesto = 41195; break;
					case 131130: elemento.id_compuesto = 40880; break;
					case 131131: elemento.id_compuesto = 40941; break;
					case 131132: elemento.id_compuesto = 40791; break;
					case 131133: elemento.id_compuesto = 41038; break;
					case 131134: elemento.id_compuesto = 41163; break;
					case 131135: elemento.id_compuesto = 40838; break;
					case 131136: elemento.id_compuesto = 41191; break;
					case 131137: elemento.id_compuesto = 40859; break;
					case 131138: elemento.id_compuesto = 41100; break;
					case 131139: elemento.id_compuesto = 41248; break;
					case 131140: elemento.id_compuesto = 41000; break;
					case 131142: elemento.id_compuesto = 40927; break;
					case 131143: elemento.id_compuesto = 41282; break;
					case 131144: elemento.id_compuesto = 40929; break;
					case 131145: elemento.id_compuesto = 41040; break;
					case 131146: elemento.id_compuesto = 40988; break;
					// The table jumps from 131146 to 131152. 131147 to 131151 are rewritten by the
					// first pass and never reach this switch with those values.
					case 131152: elemento.id_compuesto = 41235; break;
					case 131153: elemento.id_compuesto = 41237; break;
					case 131154: elemento.id_compuesto = 40882; break;
					case 131155: elemento.id_compuesto = 41073; break;
					case 131156: elemento.id_compuesto = 40987; break;
					// 131157 to 131161 map to 39309, 39306, 39302, 39304 and 39301, the same
					// relative gaps (0, −3, −7, −5, −8) as the first pass's 131147 to 131151.
					case 131157: elemento.id_compuesto = 39309; break;
					case 131158: elemento.id_compuesto = 39306; break;
					case 131159: elemento.id_compuesto = 39302; break;
					case 131160: elemento.id_compuesto = 39304; break;
					case 131161: elemento.id_compuesto = 39301; break;
					case 131162: elemento.id_compuesto = 41168; break;
					case 131163: elemento.id_compuesto = 40785; break;
					case 131164: elemento.id_compuesto = 41222; break;
					case 131165: elemento.id_compuesto = 41274; break;
					case 131166: elemento.id_compuesto = 41185; break;
					case 131167: elemento.id_compuesto = 41277; break;
					case 131168: elemento.id_compuesto = 41291; break;
					// 131169 becomes 40744, a value the second pass would have turned into 20742.
					// Because that pass has already run, the row keeps 40744.
					case 131169: elemento.id_compuesto = 40744; break;
					case 131170: elemento.id_compuesto = 40970; break;
					case 131171: elemento.id_compuesto = 41249; break;
					case 131172: elemento.id_compuesto = 41141; break;
					case 131173: elemento.id_compuesto = 40979; break;
					case 131174: elemento.id_compuesto = 41224; break;
					case 131175: elemento.id_compuesto = 41012; break;
					case 131176: elemento.id_compuesto = 41132; break;
					case 131177: elemento.id_compuesto = 40895; break;
					case 131178: elemento.id_compuesto = 40862; break;
					case 131179: elemento.id_compuesto = 41106; break;
					case 131180: elemento.id_compuesto = 41152; break;
					case 131181: elemento.id_compuesto = 41112; break;
					case 131182: elemento.id_compuesto = 40737; break;
					case 131183: elemento.id_compuesto = 40790; break;
					case 131184: elemento.id_compuesto = 41088; break;
					case 131185: elemento.id_compuesto = 41158; break;
					case 131186: elemento.id_compuesto = 41114; break;
					// 131187 to 131191 map to 26948, 26945, 26942, 40930 and 26941. 131197 below
					// and 131313 further on both go to 26949.
					case 131187: elemento.id_compuesto = 26948; break;
					case 131188: elemento.id_compuesto = 26945; break;
					case 131189: elemento.id_compuesto = 26942; break;
					case 131190: elemento.id_compuesto = 40930; break;
					case 131191: elemento.id_compuesto = 26941; break;
					case 131192: elemento.id_compuesto = 41182; break;
					case 131193: elemento.id_compuesto = 41104; break;
					case 131194: elemento.id_compuesto = 41227; break;
					case 131195: elemento.id_compuesto = 41065; break;
					case 131196: elemento.id_compuesto = 40761; break;
					case 131197: elemento.id_compuesto = 26949; break;
					case 131198: elemento.id_compuesto = 40884; break;
					case 131199: elemento.id_compuesto = 40921; break;
					case 131200: elemento.id_compuesto = 41059; break;
					case 131201: elemento.id_compuesto = 40807; break;
					// 131202 shares 40884 with 131198.
					case 131202: elemento.id_compuesto = 40884; break;
					// Blocks of five consecutive ids often send the first and last to one target.
					// Here 131203 and 131207 both become 6863, while 131204 to 131206 get 6864,
					// 6860 and 6856. The pattern recurs below, for example 131208 and 131212 to
					// 40959.
					case 131203: elemento.id_compuesto = 6863; break;
					case 131204: elemento.id_compuesto = 6864; break;
					case 131205: elemento.id_compuesto = 6860; break;
					case 131206: elemento.id_compuesto = 6856; break;
					case 131207: elemento.id_compuesto = 6863; break;
					case 131208: elemento.id_compuesto = 40959; break;
					case 131209: elemento.id_compuesto = 40759; break;
					case 131210: elemento.id_compuesto = 41186; break;
					case 131211: elemento.id_compuesto = 40920; break;
					case 131212: elemento.id_compuesto = 40959; break;
					// 131213 to 131217 skip 131216, which the first pass already moved to 11317;
					// 131213 and 131217 both become 11324.
					case 131213: elemento.id_compuesto = 11324; break;
					case 131214: elemento.id_compuesto = 11325; break;
					case 131215: elemento.id_compuesto = 11321; break;
					case 131217: elemento.id_compuesto = 11324; break;
					case 131218: elemento.id_compuesto = 41217; break;
					case 131219: elemento.id_compuesto = 40750; break;
					case 131220: elemento.id_compuesto = 41205; break;
					case 131221: elemento.id_compuesto = 40805; break;
					case 131222: elemento.id_compuesto = 41217; break;
					// 131228 and 131232 both become 40748, another target inside the range the
					// second pass vacated, so it is kept as written.
					case 131228: elemento.id_compuesto = 40748; break;
					case 131229: elemento.id_compuesto = 41272; break;
					case 131230: elemento.id_compuesto = 41156; break;
					case 131231: elemento.id_compuesto = 40868; break;
					case 131232: elemento.id_compuesto = 40748; break;
					case 131233: elemento.id_compuesto = 40886; break;
					case 131234: elemento.id_compuesto = 40885; break;
					case 131235: elemento.id_compuesto = 40823; break;
					case 131236: elemento.id_compuesto = 40777; break;
					case 131237: elemento.id_compuesto = 40886; break;
					case 131238: elemento.id_compuesto = 41280; break;
					case 131239: elemento.id_compuesto = 40738; break;
					case 131240: elemento.id_compuesto = 40745; break;
					case 131241: elemento.id_compuesto = 40787; break;
					case 131242: elemento.id_compuesto = 41280; break;
					case 131243: elemento.id_compuesto = 40908; break;
					case 131244: elemento.id_compuesto = 41043; break;
					case 131245: elemento.id_compuesto = 40898; break;
					case 131246: elemento.id_compuesto = 40762; break;
					case 131247: elemento.id_compuesto = 40908; break;
					case 131253: elemento.id_compuesto = 40915; break;
					case 131254: elemento.id_compuesto = 41231; break;
					case 131255: elemento.id_compuesto = 40776; break;
					case 131256: elemento.id_compuesto = 40857; break;
					case 131257: elemento.id_compuesto = 40915; break;
					// 131263 and 131267 both become 11931; the middle ids get 11932, 11928 and
					// 11924.
					case 131263: elemento.id_compuesto = 11931; break;
					case 131264: elemento.id_compuesto = 11932; break;
					case 131265: elemento.id_compuesto = 11928; break;
					case 131266: elemento.id_compuesto = 11924; break;
					case 131267: elemento.id_compuesto = 11931; break;
					case 131268: elemento.id_compuesto = 41187; break;
					case 131269: elemento.id_compuesto = 41133; break;
					case 131270: elemento.id_compuesto = 41143; break;
					case 131272: elemento.id_compuesto = 41187; break;
					case 131273: elemento.id_compuesto = 40849; break;
					case 131274: elemento.id_compuesto = 40992; break;
					case 131275: elemento.id_compuesto = 40778; break;
					case 131276: elemento.id_compuesto = 40902; break;
					case 131277: elemento.id_compuesto = 40849; break;
					// 131283 and 131287 end as 40735. A row that arrived as 40735 was turned into
					// 20625 by the second pass, so after the conversion 40735 holds only rows that
					// came from these two ids.
					case 131283: elemento.id_compuesto = 40735; break;
					case 131284: elemento.id_compuesto = 41250; break;
					case 131285: elemento.id_compuesto = 40829; break;
					case 131286: elemento.id_compuesto = 40906; break;
					case 131287: elemento.id_compuesto = 40735; break;
					case 131293: elemento.id_compuesto = 39310; break;
					case 131294: elemento.id_compuesto = 39311; break;
					case 131295: elemento.id_compuesto = 39307; break;
					case 131296: elemento.id_compuesto = 39303; break;
					case 131297: elemento.id_compuesto = 39310; break;
					case 131298: elemento.id_compuesto = 41261; break;
					case 131299: elemento.id_compuesto = 41058; break;
					case 131300: elemento.id_compuesto = 41260; break;
					case 131301: elemento.id_compuesto = 41052; break;
					case 131302: elemento.id_compuesto = 41261; break;
					case 131303: elemento.id_compuesto = 40827; break;
					case 131304: elemento.id_compuesto = 40856; break;
					case 131305: elemento.id_compuesto = 41054; break;
					case 131306: elemento.id_compuesto = 41105; break;
					case 131307: elemento.id_compuesto = 40827; break;
					case 131308: elemento.id_compuesto = 41028; break;
					case 131309: elemento.id_compuesto = 40981; break;
					case 131310: elemento.id_compuesto = 41130; break;
					case 131311: elemento.id_compuesto = 40788; break;
					case 131312: elemento.id_compuesto = 41028; break;
					// 131313 becomes 26949, the same id 131197 received earlier in this switch.
					case 131313: elemento.id_compuesto = 26949; break;
					case 131314: elemento.id_compuesto = 26950; break;
					case 131315: elemento.id_compuesto = 26946; break;
					case 131316: elemento.id_compuesto = 26943; break;
					case 131317: elemento.id_compuesto = 40995; break;
					case 131318: elemento.id_compuesto = 41220; break;
					case 131319: elemento.id_compuesto = 40883; break;
					case 131320: elemento.id_compuesto = 40968; break;
					case 131321: elemento.id_compuesto = 40995; break;
					case 131322: elemento.id_compuesto = 41125; break;
					case 131323: elemento.id_compuesto = 40901; break;
					case 131324: elemento.id_compuesto = 41023; break;
					case 131325: elemento.id_compuesto = 40797; break;
					case 131326: elemento.id_compuesto = 41125; break;
					case 131327: elemento.id_compuesto = 40848; break;
					case 131328: elemento.id_compuesto = 40944; break;
					case 131329: elemento.id_compuesto = 41075; break;
					case 131330: elemento.id_compuesto = 40821; break;
					case 131331: elemento.id_compuesto = 40848; break;
					// 131332 to 131336 follow the five-id pattern, with 18292 at both ends.
					case 131332: elemento.id_compuesto = 18292; break;
					case 131333: elemento.id_compuesto = 18293; break;
					case 131334: elemento.id_compuesto = 18289; break;
					case 131335: elemento.id_compuesto = 18285; break;
					case 131336: elemento.id_compuesto = 18292; break;
					case 131337: elemento.id_compuesto = 41241; break;
					case 131338: elemento.id_compuesto = 40839; break;
					case 131339: elemento.id_compuesto = 41009; break;
					case 131340: elemento.id_compuesto = 40945; break;
					case 131341: elemento.id_compuesto = 41241; break;
					case 131342: elemento.id_compuesto = 41066; break;
					case 131343: elemento.id_compuesto = 41283; break;
					case 131344: elemento.id_compuesto = 41131; break;
					case 131345: elemento.id_compuesto = 41108; break;
					case 131346: elemento.id_compuesto = 41066; break;
					case 131347: elemento.id_compuesto = 41149; break;
					case 131348: elemento.id_compuesto = 41202; break;
					case 131349: elemento.id_compuesto = 40792; break;
					case 131350: elemento.id_compuesto = 40861; break;
					case 131351: elemento.id_compuesto = 41149; break;
					case 131352: elemento.id_compuesto = 41206; break;
					case 131353: elemento.id_compuesto = 41150; break;
					case 131354: elemento.id_compuesto = 41256; break;
					case 131355: elemento.id_compuesto = 40963; break;
					case 131356: elemento.id_compuesto = 41206; break;
					case 131357: elemento.id_compuesto = 40763; break;
					case 131358: elemento.id_compuesto = 40801; break;
					case 131359: elemento.id_compuesto = 40841; break;
					case 131360: elemento.id_compuesto = 40993; break;
					case 131361: elemento.id_compuesto = 40763; break;
					case 131362: elemento.id_compuesto = 41004; break;
					case 131363: elemento.id_compuesto = 41199; break;
					case 131364: elemento.id_compuesto = 41018; break;
					case 131365: elemento.id_compuesto = 40949; break;
					case 131366: elemento.id_compuesto = 41004; break;
					case 131367: elemento.id_compuesto = 41061; break;
					// 131368 becomes 23797. 131784 and 131871 later in this table also go to
					// 23797, so three source ids collapse into one.
					case 131368: elemento.id_compuesto = 23797; break;
					case 131369: elemento.id_compuesto = 41271; break;
					case 131370: elemento.id_compuesto = 41236; break;
					// 131371 has no case and is left untouched; 131372 goes to 30782.
					case 131372: elemento.id_compuesto = 30782; break;
					case 131373: elemento.id_compuesto = 40772; break;
					case 131374: elemento.id_compuesto = 40835; break;
					case 131375: elemento.id_compuesto = 41050; break;
					case 131376: elemento.id_compuesto = 40835; break;
					case 131377: elemento.id_compuesto = 41072; break;
					case 131378: elemento.id_compuesto = 40815; break;
					case 131379: elemento.id_compuesto = 41118; break;
					case 131380: elemento.id_compuesto = 40971; break;
					case 131381: elemento.id_compuesto = 40811; break;
					case 131382: elemento.id_compuesto = 40900; break;
					case 131383: elemento.id_compuesto = 40843; break;
					case 131384: elemento.id_compuesto = 41234; break;
					case 131385: elemento.id_compuesto = 34089; break;
					case 131386: elemento.id_compuesto = 40322; break;
					case 131387: elemento.id_compuesto = 40933; break;
					case 131388: elemento.id_compuesto = 40938; break;
					case 131389: elemento.id_compuesto = 40877; break;
					case 131390: elemento.id_compuesto = 40322; break;
					case 131391: elemento.id_compuesto = 40820; break;
					case 131392: elemento.id_compuesto = 40909; break;
					case 131393: elemento.id_compuesto = 41057; break;
					case 131394: elemento.id_compuesto = 41151; break;
					case 131395: elemento.id_compuesto = 41102; break;
					case 131396: elemento.id_compuesto = 40854; break;
					case 131398: elemento.id_compuesto = 40943; break;
					// 131400 becomes 8428. The nearby 131397 and 131399 are first-pass ids and do
					// not reach this pass with those values.
					case 131400: elemento.id_compuesto = 8428; break;
					case 131401: elemento.id_compuesto = 41005; break;
					case 131402: elemento.id_compuesto = 40326; break;
					case 131403: elemento.id_compuesto = 41089; break;
					case 131404: elemento.id_compuesto = 41157; break;
					case 131405: elemento.id_compuesto = 41209; break;
					case 131406: elemento.id_compuesto = 7701; break;
					case 131407: elemento.id_compuesto = 40994; break;
					case 131408: elemento.id_compuesto = 41091; break;
					case 131409: elemento.id_compuesto = 40814; break;
					case 131410: elemento.id_compuesto = 40874; break;
					case 131411: elemento.id_compuesto = 41057; break;
					case 131412: elemento.id_compuesto = 7703; break;
					case 131413: elemento.id_compuesto = 7705; break;
					case 131414: elemento.id_compuesto = 41254; break;
					case 131415: elemento.id_compuesto = 41281; break;
					case 131416: elemento.id_compuesto = 7708; break;
					case 131417: elemento.id_compuesto = 40961; break;
					case 131418: elemento.id_compuesto = 40324; break;
					case 131419: elemento.id_compuesto = 40325; break;
					case 131420: elemento.id_compuesto = 41138; break;
					case 131421: elemento.id_compuesto = 41101; break;
					case 131422: elemento.id_compuesto = 41096; break;
					case 131423: elemento.id_compuesto = 41212; break;
					case 131424: elemento.id_compuesto = 40816; break;
					case 131425: elemento.id_compuesto = 41109; break;
					case 131426: elemento.id_compuesto = 40755; break;
					// 131427 to 131430 form a four-id group in which 131428 and 131430 both become
					// 13684.
					case 131427: elemento.id_compuesto = 13676; break;
					case 131428: elemento.id_compuesto = 13684; break;
					case 131429: elemento.id_compuesto = 13681; break;
					case 131430: elemento.id_compuesto = 13684; break;
					case 131431: elemento.id_compuesto = 40864; break;
					case 131432: elemento.id_compuesto = 40865; break;
					case 131433: elemento.id_compuesto = 18234; break;
					case 131434: elemento.id_compuesto = 41013; break;
					case 131435: elemento.id_compuesto = 41211; break;
					case 131436: elemento.id_compuesto = 41188; break;
					case 131437: elemento.id_compuesto = 41103; break;
					case 131438: elemento.id_compuesto = 41204; break;
					case 131439: elemento.id_compuesto = 40845; break;
					case 131440: elemento.id_compuesto = 40872; break;
					case 131441: elemento.id_compuesto = 40833; break;
					case 131442: elemento.id_compuesto = 41204; break;
					case 131443: elemento.id_compuesto = 40323; break;
					// 131448 to 131452 skip 131451, which the first pass moved to 30444; 131448
					// and 131452 both become 30451.
					case 131448: elemento.id_compuesto = 30451; break;
					case 131449: elemento.id_compuesto = 30452; break;
					case 131450: elemento.id_compuesto = 30448; break;
					case 131452: elemento.id_compuesto = 30451; break;
					case 131458: elemento.id_compuesto = 41082; break;
					case 131459: elemento.id_compuesto = 41293; break;
					case 131460: elemento.id_compuesto = 41218; break;
					case 131461: elemento.id_compuesto = 40919; break;
					case 131462: elemento.id_compuesto = 41082; break;
					case 131463: elemento.id_compuesto = 40873; break;
					case 131464: elemento.id_compuesto = 41137; break;
					case 131465: elemento.id_compuesto = 40779; break;
					case 131466: elemento.id_compuesto = 40923; break;
					// 131468 to 131472 map to 6862, 6859, 6855, 6857 and 6854, close to the 6856
					// to 6864 targets used for 131203 to 131207.
					case 131468: elemento.id_compuesto = 6862; break;
					case 131469: elemento.id_compuesto = 6859; break;
					case 131470: elemento.id_compuesto = 6855; break;
					case 131471: elemento.id_compuesto = 6857; break;
					case 131472: elemento.id_compuesto = 6854; break;
					case 131473: elemento.id_compuesto = 41225; break;
					case 131474: elemento.id_compuesto = 40904; break;
					case 131475: elemento.id_compuesto = 40946; break;
					case 131476: elemento.id_compuesto = 41008; break;
					case 131478: elemento.id_compuesto = 41229; break;
					case 131479: elemento.id_compuesto = 40784; break;
					case 131480: elemento.id_compuesto = 41029; break;
					// 131481 becomes 40326, a value inside the band the delete step removes.
					// Deletion ran first, so this row survives as 40326, while a row that arrived
					// as 40326 is already gone.
					case 131481: elemento.id_compuesto = 40326; break;
					case 131482: elemento.id_compuesto = 41025; break;
					// 131485 to 131487 map to 11316, 11318 and 11315. 131483 to 131497 are
					// otherwise covered by the first two passes, so the table resumes at 131498.
					case 131485: elemento.id_compuesto = 11316; break;
					case 131486: elemento.id_compuesto = 11318; break;
					case 131487: elemento.id_compuesto = 11315; break;
					case 131498: elemento.id_compuesto = 41063; break;
					case 131499: elemento.id_compuesto = 41239; break;
					case 131500: elemento.id_compuesto = 40734; break;
					case 131501: elemento.id_compuesto = 40976; break;
					case 131502: elemento.id_compuesto = 41110; break;
					case 131503: elemento.id_compuesto = 41064; break;
					case 131504: elemento.id_compuesto = 41046; break;
					case 131505: elemento.id_compuesto = 41190; break;
					case 131506: elemento.id_compuesto = 41213; break;
					case 131507: elemento.id_compuesto = 41095; break;
					case 131508: elemento.id_compuesto = 40952; break;
					case 131509: elemento.id_compuesto = 40940; break;
					case 131510: elemento.id_compuesto = 41232; break;
					case 131511: elemento.id_compuesto = 41181; break;
					case 131512: elemento.id_compuesto = 41221; break;
					case 131513: elemento.id_compuesto = 40875; break;
					case 131514: elemento.id_compuesto = 41074; break;
					case 131515: elemento.id_compuesto = 41294; break;
					case 131516: elemento.id_compuesto = 41076; break;
					case 131517: elemento.id_compuesto = 41262; break;
					case 131518: elemento.id_compuesto = 13685; break;
					case 131519: elemento.id_compuesto = 13682; break;
					case 131520: elemento.id_compuesto = 13678; break;
					case 131521: elemento.id_compuesto = 13680; break;
					case 131522: elemento.id_compuesto = 13677; break;
					case 131523: elemento.id_compuesto = 40897; break;
					case 131524: elemento.id_compuesto = 41077; break;
					case 131525: elemento.id_compuesto = 40842; break;
					case 131526: elemento.id_compuesto = 40997; break;
					// 131527 becomes 40730. A row that arrived as 40730 left the second pass as
					// 20560, so the two do not end on the same id.
					case 131527: elemento.id_compuesto = 40730; break;
					case 131528: elemento.id_compuesto = 40965; break;
					case 131529: elemento.id_compuesto = 41036; break;
					case 131530: elemento.id_compuesto = 41086; break;
					case 131531: elemento.id_compuesto = 40846; break;
					case 131532: elemento.id_compuesto = 40768; break;
					case 131533: elemento.id_compuesto = 40907; break;
					case 131534: elemento.id_compuesto = 41129; break;
					case 131535: elemento.id_compuesto = 41167; break;
					case 131536: elemento.id_compuesto = 40893; break;
					case 131538: elemento.id_compuesto = 40765; break;
					case 131539: elemento.id_compuesto = 40948; break;
					case 131540: elemento.id_compuesto = 41047; break;
					case 131541: elemento.id_compuesto = 41115; break;
					case 131542: elemento.id_compuesto = 41288; break;
					case 131543: elemento.id_compuesto = 41160; break;
					case 131544: elemento.id_compuesto = 41276; break;
					case 131545: elemento.id_compuesto = 40837; break;
					case 131546: elemento.id_compuesto = 41062; break;
					case 131547: elemento.id_compuesto = 41247; break;
					case 131548: elemento.id_compuesto = 40753; break;
					case 131549: elemento.id_compuesto = 40939; break;
					case 131550: elemento.id_compuesto = 41051; break;
					case 131551: elemento.id_compuesto = 41034; break;
					case 131552: elemento.id_compuesto = 40742; break;
					case 131553: elemento.id_compuesto = 41146; break;
					case 131554: elemento.id_compuesto = 41128; break;
					case 131555: elemento.id_compuesto = 40903; break;
					case 131556: elemento.id_compuesto = 40955; break;
					case 131557: elemento.id_compuesto = 40913; break;
					case 131558: elemento.id_compuesto = 41161; break;
					case 131559: elemento.id_compuesto = 41039; break;
					case 131560: elemento.id_compuesto = 40754; break;
					case 131561: elemento.id_compuesto = 41169; break;
					case 131562: elemento.id_compuesto = 41113; break;
					case 131563: elemento.id_compuesto = 40928; break;
					case 131564: elemento.id_compuesto = 40732; break;
					case 131565: elemento.id_compuesto = 40769; break;
					case 131566: elemento.id_compuesto = 40743; break;
					case 131567: elemento.id_compuesto = 40881; break;
					case 131573: elemento.id_compuesto = 41035; break;
					case 131574: elemento.id_compuesto = 41257; break;
					case 131575: elemento.id_compuesto = 41268; break;
					case 131576: elemento.id_compuesto = 40951; break;
					case 131577: elemento.id_compuesto = 40972; break;
					case 131579: elemento.id_compuesto = 41162; break;
					case 131580: elemento.id_compuesto = 40749; break;
					case 131581: elemento.id_compuesto = 40774; break;
					case 131582: elemento.id_compuesto = 41016; break;
					case 131583: elemento.id_compuesto = 40766; break;
					case 131584: elemento.id_compuesto = 41079; break;
					case 131585: elemento.id_compuesto = 41090; break;
					case 131586: elemento.id_compuesto = 41098; break;
					case 131587: elemento.id_compuesto = 40850; break;
					case 131588: elemento.id_compuesto = 40950; break;
					case 131589: elemento.id_compuesto = 40799; break;
					case 131590: elemento.id_compuesto = 41289; break;
					case 131591: elemento.id_compuesto = 40795; break;
					case 131592: elemento.id_compuesto = 41177; break;
					case 131593: elemento.id_compuesto = 40826; break;
					case 131594: elemento.id_compuesto = 40973; break;
					// 131595 and 131601 both become 8576, while 131596 to 131600 go to unrelated
					// targets.
					case 131595: elemento.id_compuesto = 8576; break;
					case 131596: elemento.id_compuesto = 34727; break;
					case 131597: elemento.id_compuesto = 3720; break;
					case 131598: elemento.id_compuesto = 7698; break;
					case 131599: elemento.id_compuesto = 34209; break;
					case 131600: elemento.id_compuesto = 39844; break;
					case 131601: elemento.id_compuesto = 8576; break;
					case 131603: elemento.id_compuesto = 41014; break;
					case 131604: elemento.id_compuesto = 40803; break;
					case 131605: elemento.id_compuesto = 41279; break;
					case 131606: elemento.id_compuesto = 40771; break;
					case 131607: elemento.id_compuesto = 41014; break;
					case 131608: elemento.id_compuesto = 41193; break;
					case 131609: elemento.id_compuesto = 41174; break;
					case 131610: elemento.id_compuesto = 41107; break;
					case 131611: elemento.id_compuesto = 40924; break;
					case 131612: elemento.id_compuesto = 41193; break;
					case 131613: elemento.id_compuesto = 40917; break;
					case 131614: elemento.id_compuesto = 41135; break;
					case 131615: elemento.id_compuesto = 41069; break;
					case 131616: elemento.id_compuesto = 40798; break;
					case 131617: elemento.id_compuesto = 40917; break;
					// 131619 becomes 40848, the same target as 131327 and 131331 earlier. 131618
					// is absent because the second pass already changed it.
					case 131619: elemento.id_compuesto = 40848; break;
					case 131620: elemento.id_compuesto = 41270; break;
					case 131621: elemento.id_compuesto = 40824; break;
					case 131622: elemento.id_compuesto = 41259; break;
					case 131623: elemento.id_compuesto = 41233; break;
					case 131624: elemento.id_compuesto = 41159; break;
					case 131625: elemento.id_compuesto = 41226; break;
					case 131626: elemento.id_compuesto = 40819; break;
					case 131627: elemento.id_compuesto = 41172; break;
					case 131628: elemento.id_compuesto = 41183; break;
					case 131629: elemento.id_compuesto = 41284; break;
					// 131630 becomes 40728, the lowest id of the range the second pass empties.
					case 131630: elemento.id_compuesto = 40728; break;
					case 131631: elemento.id_compuesto = 40834; break;
					case 131632: elemento.id_compuesto = 41071; break;
					case 131633: elemento.id_compuesto = 41153; break;
					case 131634: elemento.id_compuesto = 41166; break;
					case 131635: elemento.id_compuesto = 40896; break;
					case 131636: elemento.id_compuesto = 40818; break;
					case 131637: elemento.id_compuesto = 41010; break;
					case 131638: elemento.id_compuesto = 41290; break;
					case 131639: elemento.id_compuesto = 41286; break;
					case 131640: elemento.id_compuesto = 41007; break;
					case 131641: elemento.id_compuesto = 41252; break;
					case 131642: elemento.id_compuesto = 40822; break;
					case 131643: elemento.id_compuesto = 40871; break;
					case 131644: elemento.id_compuesto = 40977; break;
					case 131645: elemento.id_compuesto = 40985; break;
					case 131646: elemento.id_compuesto = 40966; break;
					case 131647: elemento.id_compuesto = 41292; break;
					case 131648: elemento.id_compuesto = 40764; break;
					case 131649: elemento.id_compuesto = 40905; break;
					case 131650: elemento.id_compuesto = 40911; break;
					case 131651: elemento.id_compuesto = 41070; break;
					case 131652: elemento.id_compuesto = 40828; break;
					case 131653: elemento.id_compuesto = 40891; break;
					case 131654: elemento.id_compuesto = 41022; break;
					case 131655: elemento.id_compuesto = 41263; break;
					case 131656: elemento.id_compuesto = 41255; break;
					case 131657: elemento.id_compuesto = 40736; break;
					case 131658: elemento.id_compuesto = 40996; break;
					case 131659: elemento.id_compuesto = 41263; break;
					case 131660: elemento.id_compuesto = 41243; break;
					case 131661: elemento.id_compuesto = 40782; break;
					case 131662: elemento.id_compuesto = 40982; break;
					case 131663: elemento.id_compuesto = 40980; break;
					case 131664: elemento.id_compuesto = 41243; break;
					case 131665: elemento.id_compuesto = 40832; break;
					case 131666: elemento.id_compuesto = 41121; break;
					case 131667: elemento.id_compuesto = 41019; break;
					case 131668: elemento.id_compuesto = 41295; break;
					case 131669: elemento.id_compuesto = 40832; break;
					case 131670: elemento.id_compuesto = 40926; break;
					case 131671: elemento.id_compuesto = 41049; break;
					case 131672: elemento.id_compuesto = 40947; break;
					case 131673: elemento.id_compuesto = 40853; break;
					case 131674: elemento.id_compuesto = 40926; break;
					case 131675: elemento.id_compuesto = 41192; break;
					case 131676: elemento.id_compuesto = 41251; break;
					case 131677: elemento.id_compuesto = 41117; break;
					case 131678: elemento.id_compuesto = 41196; break;
					case 131679: elemento.id_compuesto = 41192; break;
					case 131680: elemento.id_compuesto = 41142; break;
					case 131681: elemento.id_compuesto = 41111; break;
					case 131682: elemento.id_compuesto = 40922; break;
					case 131683: elemento.id_compuesto = 41015; break;
					case 131684: elemento.id_compuesto = 41142; break;
					case 131685: elemento.id_compuesto = 40794; break;
					case 131686: elemento.id_compuesto = 41170; break;
					case 131687: elemento.id_compuesto = 40935; break;
					// 131688 shares 41236 with 131370.
					case 131688: elemento.id_compuesto = 41236; break;
					case 131689: elemento.id_compuesto = 40731; break;
					case 131690: elemento.id_compuesto = 40912; break;
					case 131691: elemento.id_compuesto = 41067; break;
					case 131692: elemento.id_compuesto = 40931; break;
					case 131693: elemento.id_compuesto = 40731; break;
					case 131694: elemento.id_compuesto = 40739; break;
					case 131695: elemento.id_compuesto = 40796; break;
					case 131696: elemento.id_compuesto = 40808; break;
					case 131697: elemento.id_compuesto = 40967; break;
					case 131698: elemento.id_compuesto = 40739; break;
					case 131699: elemento.id_compuesto = 40852; break;
					case 131700: elemento.id_compuesto = 41030; break;
					case 131701: elemento.id_compuesto = 41165; break;
					case 131702: elemento.id_compuesto = 40855; break;
					case 131703: elemento.id_compuesto = 40852; break;
					case 131704: elemento.id_compuesto = 41176; break;
					case 131705: elemento.id_compuesto = 41087; break;
					case 131706: elemento.id_compuesto = 40879; break;
					case 131708: elemento.id_compuesto = 41176; break;
					case 131709: elemento.id_compuesto = 41092; break;
					case 131710: elemento.id_compuesto = 41246; break;
					case 131711: elemento.id_compuesto = 41278; break;
					case 131712: elemento.id_compuesto = 40786; break;
					case 131713: elemento.id_compuesto = 41092; break;
					case 131714: elemento.id_compuesto = 40916; break;
					case 131715: elemento.id_compuesto = 40957; break;
					case 131716: elemento.id_compuesto = 41264; break;
					case 131717: elemento.id_compuesto = 40888; break;
					case 131718: elemento.id_compuesto = 40916; break;
					case 131719: elemento.id_compuesto = 41145; break;
					case 131720: elemento.id_compuesto = 41215; break;
					case 131721: elemento.id_compuesto = 40937; break;
					case 131722: elemento.id_compuesto = 40840; break;
					case 131723: elemento.id_compuesto = 41145; break;
					case 131724: elemento.id_compuesto = 41099; break;
					case 131725: elemento.id_compuesto = 40989; break;
					case 131726: elemento.id_compuesto = 41048; break;
					case 131727: elemento.id_compuesto = 40878; break;
					case 131728: elemento.id_compuesto = 41099; break;
					case 131729: elemento.id_compuesto = 40860; break;
					case 131730: elemento.id_compuesto = 41127; break;
					case 131731: elemento.id_compuesto = 41027; break;
					case 131732: elemento.id_compuesto = 40876; break;
					case 131733: elemento.id_compuesto = 40860; break;
					case 131734: elemento.id_compuesto = 40936; break;
					case 131735: elemento.id_compuesto = 41171; break;
					case 131736: elemento.id_compuesto = 40894; break;
					case 131737: elemento.id_compuesto = 41164; break;
					case 131738: elemento.id_compuesto = 40936; break;
					case 131739: elemento.id_compuesto = 40953; break;
					case 131740: elemento.id_compuesto = 40870; break;
					case 131741: elemento.id_compuesto = 41179; break;
					case 131743: elemento.id_compuesto = 40953; break;
					case 131748: elemento.id_compuesto = 41245; break;
					// 131750 becomes 39480. 131742, 131744 to 131747, 131749 and 131751 to 131754
					// have no case and stay unchanged.
					case 131750: elemento.id_compuesto = 39480; break;
					case 131755: elemento.id_compuesto = 41042; break;
					case 131756: elemento.id_compuesto = 40984; break;
					case 131757: elemento.id_compuesto = 40809; break;
					case 131758: elemento.id_compuesto = 40984; break;
					case 131759: elemento.id_compuesto = 40975; break;
					case 131760: elemento.id_compuesto = 41216; break;
					case 131761: elemento.id_compuesto = 41266; break;
					case 131762: elemento.id_compuesto = 41216; break;
					case 131763: elemento.id_compuesto = 41134; break;
					case 131764: elemento.id_compuesto = 40767; break;
					case 131765: elemento.id_compuesto = 40990; break;
					case 131766: elemento.id_compuesto = 41189; break;
					case 131767: elemento.id_compuesto = 41134; break;
					case 131768: elemento.id_compuesto = 41198; break;
					case 131769: elemento.id_compuesto = 40851; break;
					case 131770: elemento.id_compuesto = 40925; break;
					case 131771: elemento.id_compuesto = 41124; break;
					case 131772: elemento.id_compuesto = 40806; break;
					case 131773: elemento.id_compuesto = 41269; break;
					case 131774: elemento.id_compuesto = 40918; break;
					case 131775: elemento.id_compuesto = 41084; break;
					case 131776: elemento.id_compuesto = 40800; break;
					case 131777: elemento.id_compuesto = 41154; break;
					case 131778: elemento.id_compuesto = 41078; break;
					case 131779: elemento.id_compuesto = 41126; break;
					case 131780: elemento.id_compuesto = 40978; break;
					case 131781: elemento.id_compuesto = 40914; break;
					case 131782: elemento.id_compuesto = 40867; break;
					case 131783: elemento.id_compuesto = 41060; break;
					// 131784 becomes 23797, one of three source ids for that value.
					case 131784: elemento.id_compuesto = 23797; break;
					case 131785: elemento.id_compuesto = 35357; break;
					case 131786: elemento.id_compuesto = 32828; break;
					case 131787: elemento.id_compuesto = 32836; break;
					case 131788: elemento.id_compuesto = 32833; break;
					case 131789: elemento.id_compuesto = 32836; break;
					case 131790: elemento.id_compuesto = 40751; break;
					case 131791: elemento.id_compuesto = 41116; break;
					case 131792: elemento.id_compuesto = 41094; break;
					case 131793: elemento.id_compuesto = 41116; break;
					case 131794: elemento.id_compuesto = 41053; break;
					case 131795: elemento.id_compuesto = 41003; break;
					case 131796: elemento.id_compuesto = 40817; break;
					case 131797: elemento.id_compuesto = 40810; break;
					case 131798: elemento.id_compuesto = 41053; break;
					// 131799 to 131803 map to 32837, 32834, 32830, 32832 and 32829, with the same
					// relative gaps as the 131157 to 131161 block.
					case 131799: elemento.id_compuesto = 32837; break;
					case 131800: elemento.id_compuesto = 32834; break;
					case 131801: elemento.id_compuesto = 32830; break;
					case 131802: elemento.id_compuesto = 32832; break;
					case 131803: elemento.id_compuesto = 32829; break;
					case 131804: elemento.id_compuesto = 40752; break;
					case 131805: elemento.id_compuesto = 41017; break;
					case 131806: elemento.id_compuesto = 41136; break;
					case 131807: elemento.id_compuesto = 40760; break;
					case 131808: elemento.id_compuesto = 40942; break;
					case 131809: elemento.id_compuesto = 40866; break;
					case 131810: elemento.id_compuesto = 41228; break;
					case 131811: elemento.id_compuesto = 40831; break;
					case 131812: elemento.id_compuesto = 41031; break;
					case 131813: elemento.id_compuesto = 41120; break;
					case 131821: elemento.id_compuesto = 40910; break;
					case 131822: elemento.id_compuesto = 40869; break;
					case 131823: elemento.id_compuesto = 41097; break;
					case 131824: elemento.id_compuesto = 40747; break;
					case 131825: elemento.id_compuesto = 41021; break;
					case 131831: elemento.id_compuesto = 32838; break;
					case 131832: elemento.id_compuesto = 32839; break;
					case 131833: elemento.id_compuesto = 32835; break;
					case 131834: elemento.id_compuesto = 32831; break;
					case 131835: elemento.id_compuesto = 32838; break;
					// 131836 shares 41060 with 131783.
					case 131836: elemento.id_compuesto = 41060; break;
					case 131837: elemento.id_compuesto = 40858; break;
					case 131838: elemento.id_compuesto = 41037; break;
					case 131839: elemento.id_compuesto = 40756; break;
					// 131847 and 131850 both become 39997; 131840 to 131846, 131848 and 131849
					// have no case.
					case 131847: elemento.id_compuesto = 39997; break;
					case 131850: elemento.id_compuesto = 39997; break;
					case 131851: elemento.id_compuesto = 41287; break;
					case 131852: elemento.id_compuesto = 41041; break;
					case 131853: elemento.id_compuesto = 40960; break;
					case 131854: elemento.id_compuesto = 40812; break;
					case 131855: elemento.id_compuesto = 41287; break;
					case 131856: elemento.id_compuesto = 39664; break;
					case 131857: elemento.id_compuesto = 13226; break;
					case 131859: elemento.id_compuesto = 15841; break;
					case 131862: elemento.id_compuesto = 40775; break;
					case 131863: elemento.id_compuesto = 41200; break;
					case 131867: elemento.id_compuesto = 40758; break;
					case 131868: elemento.id_compuesto = 41258; break;
					case 131869: elemento.id_compuesto = 13937; break;
					case 131870: elemento.id_compuesto = 41175; break;
					// 131871 is the third id mapped to 23797, after 131368 and 131784.
					case 131871: elemento.id_compuesto = 23797; break;
					case 131872: elemento.id_compuesto = 14029; break;
					case 131873: elemento.id_compuesto = 30707; break;
					case 131874: elemento.id_compuesto = 30696; break;
					// 131875 to 131880 map to 7757, 7754, 7749, 7750, 7752 and 7749, so 131877 and
					// 131880 share 7749.
					case 131875: elemento.id_compuesto = 7757; break;
					case 131876: elemento.id_compuesto = 7754; break;
					case 131877: elemento.id_compuesto = 7749; break;
					case 131878: elemento.id_compuesto = 7750; break;
					case 131879: elemento.id_compuesto = 7752; break;
					case 131880: elemento.id_compuesto = 7749; break;
					case 131881: elemento.id_compuesto = 40789; break;
					case 131883: elemento.id_compuesto = 41001; break;
					case 131884: elemento.id_compuesto = 15960; break;
					case 131885: elemento.id_compuesto = 41194; break;
					case 131886: elemento.id_compuesto = 41032; break;
					case 131888: elemento.id_compuesto = 41208; break;
					case 131889: elemento.id_compuesto = 41083; break;
					case 131890: elemento.id_compuesto = 40964; break;
					case 131891: elemento.id_compuesto = 40729; break;
					case 131892: elemento.id_compuesto = 41265; break;
					case 131894: elemento.id_compuesto = 40793; break;
					case 131895: elemento.id_compuesto = 41148; break;
					case 131896: elemento.id_compuesto = 40781; break;
					case 131897: elemento.id_compuesto = 41085; break;
					case 131898: elemento.id_compuesto = 41068; break;
					case 131899: elemento.id_compuesto = 40999; break;
					case 131900: elemento.id_compuesto = 41253; break;
					case 131901: elemento.id_compuesto = 40757; break;
					case 131902: elemento.id_compuesto = 41210; break;
					case 131903: elemento.id_compuesto = 41020; break;
					case 131904: elemento.id_compuesto = 40836; break;
					case 131905: elemento.id_compuesto = 40757; break;
					case 131906: elemento.id_compuesto = 39394; break;
					case 131907: elemento.id_compuesto = 40804; break;
					case 131910: elemento.id_compuesto = 41184; break;
					case 131911: elemento.id_compuesto = 41201; break;
					case 131912: elemento.id_compuesto = 40892; break;
					case 131913: elemento.id_compuesto = 41197; break;
					case 131914: elemento.id_compuesto = 40890; break;
					case 131915: elemento.id_compuesto = 40887; break;
					case 131916: elemento.id_compuesto = 40733; break;
					// 131917 becomes 11248. 131918 is not listed because the second pass already
					// turned it into 40315.
					case 131917: elemento.id_compuesto = 11248; break;
					// 131919 and 131920 are the highest ids this table handles. Any higher id,
					// apart from 131940 in the second pass, keeps its value.
					case 131919: elemento.id_compuesto = 18240; break;
					case 131920: elemento.id_compuesto = 18237; break;
					// Unmatched ids fall through unchanged. This is the last step of CambiarIds,
					// after which ConvertirEntorno writes the version stamp.
					default: break;
				}
			}


		}
	}
}
