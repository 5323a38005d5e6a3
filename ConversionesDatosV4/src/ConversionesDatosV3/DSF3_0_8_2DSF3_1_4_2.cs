/*
 * Rewrites integer identifiers in place across sixteen fixed tables of a DataSet, using two
 * hard-coded lookup switches. ConvertirFuentes walks a fixed list of table names and hands each
 * one to CambiarIds. For tables whose names lack "_UPR", CambiarIds converts id_compuesto on every
 * row. For the others it converts id_elemento, but only on rows whose id_tipo prints as "0".
 * CambiarIds first maps 40728..40762 onto three arithmetic runs, then maps scattered keys in
 * 131072..131920 onto lower values, and the second mapping has to run after the first. No state is
 * kept between calls, and every change is written straight into the caller's rows.
 */
using System;
using System.Data;
using System.Linq;

namespace ConversionesDatosV3
{
    /// <summary>
    /// Upgrades the composite-item and process-unit tables of an imported data set by rewriting old
    /// item identifiers to new ones. Rows are edited in place, so each changed row's state moves to
    /// Modified and the old values stay available as the original row version until changes are
    /// accepted.
    /// </summary>
    class DSF3_0_8_2DSF3_1_4_2
    {
        /// <summary>
        /// The reference is never reassigned, so the caller keeps the same DataSet instance. Tables
        /// that are absent from it are skipped, so a partial data set can be converted.
        /// </summary>
        public static void ConvertirFuentes(ref DataSet importado)
		{
			// Each name is matched exactly by the table lookup in CambiarIds. The "_COMPUESTO"
			// tables convert id_compuesto, and the "_UPR" tables convert id_elemento.
			string[] tablas = new string[]
			{
				"ALMACEN_COMPUESTO", "ALMACEN_UPR", "COMBUSTIBLE_COMPUESTO", "COMBUSTIBLE_UPR", "ENERGIA_COMPUESTO", "ENERGIA_UPR", "MATERIAPRIMA_COMPUESTO", "MATERIAPRIMA_UPR", "RESIDUO_COMPUESTO", "RESIDUO_UPR",
				"SERVICIO_COMPUESTO", "SERVICIO_UPR", "USOTERRENO_COMPUESTO", "USOTERRENO_UPR", "VEHICULO_COMPUESTO", "VEHICULO_UPR"
			};
			// Tables are independent of each other, so their order in the array does not affect
			// the result.
			foreach (string tabla in tablas)
			{
				// If any call throws, the loop stops. Tables earlier in the array keep their
				// converted values, and the failing table may be converted up to the row that
				// threw. Later tables are not touched at all. Nothing here rolls those edits back,
				// so a caller that needs all-or-nothing behaviour has to handle the exception and
				// restore the rows itself.
				ConversionesDatosV3.DSF3_0_8_2DSF3_1_4_2.CambiarIds(ref importado, tabla);
			}
		}

		/// <summary>
		/// Runs two separate passes over the same rows. The first pass rewrites 40728..40762, and
		/// the second rewrites 131072..131920. The order matters because the second pass produces
		/// values inside 40728..40762 (for example 131630 becomes 40728, and 131891 becomes 40729).
		/// If the passes were swapped or merged, those new values would be rewritten again by the
		/// first table.
		/// </summary>
		private static void CambiarIds(ref DataSet dsnuevo, string tabla)
		{
			// A missing table is not an error. The method returns without touching anything.
			if (dsnuevo.Tables.IndexOf(tabla) == -1)
			{
				// The names in the list are fixed. A table stored under a different spelling is
				// therefore treated as absent here and is left unconverted, with no signal to the
				// caller.
				return;
			}
			// Assigning a field while enumerating Rows is allowed, because no rows are added or
			// removed. Adding or deleting rows inside this loop would break the enumeration.
			foreach (DataRow dataRow in dsnuevo.Tables[tabla].Rows)
			{
				// An empty table makes both this loop and the second one run zero times, so
				// nothing changes. The column name depends only on tabla. Every row of a given
				// table therefore uses the same column, even though the variable is reset for each
				// row.
				string text = "id_compuesto";
				// The check is a substring match on the table name. Any name containing "_UPR" is
				// treated as a unit table and must have both id_tipo and id_elemento columns, or
				// the indexer throws.
				if (tabla.Contains("_UPR"))
				{
					// For unit tables the id_compuesto column is never read or written, even if
					// the table has one. Only id_elemento is converted, and only on rows that pass
					// the type test below.
					text = "id_elemento";
					// Only unit rows whose id_tipo prints as "0" are converted, and all other
					// types are left alone. Comparing strings lets an int 0 or a string "0" both
					// qualify, while a DBNull prints as an empty string and is skipped.
					if (dataRow["id_tipo"].ToString() != "0")
					{
						// A skipped row is neither read nor written, so its row state stays as it
						// was. A type "0" row whose id_elemento matches no case is read but
						// likewise left unchanged.
						continue;
					}
				}
				// This is a direct unboxing cast, so a DBNull or any non-int value in the column
				// throws InvalidCastException and stops the conversion. The second pass guards
				// against this with an "is int" check, but this pass does not. Values outside the
				// listed cases are kept unchanged.
				switch ((int)dataRow[text])
				{
				// The first group steps by 1 on the input side and by 13 on the output side. For
				// example, 40728 becomes 20534, 40729 becomes 20547 (20534 + 13), and 40746
				// becomes 20768 (20534 + 18 × 13).
				case 40728:
					// Worked example: a composite row holding 40728 becomes 20534 here. The second
					// pass then reads 20534, which is below its smallest key of 131072, so the
					// value stays 20534 at the end of the method.
					dataRow[text] = 20534;
					break;
				case 40729:
					dataRow[text] = 20547;
					break;
				case 40730:
					dataRow[text] = 20560;
					break;
				case 40731:
					dataRow[text] = 20573;
					break;
				case 40732:
					dataRow[text] = 20586;
					break;
				case 40733:
					dataRow[text] = 20599;
					break;
				case 40734:
					dataRow[text] = 20612;
					break;
				case 40735:
					dataRow[text] = 20625;
					break;
				case 40736:
					dataRow[text] = 20638;
					break;
				case 40737:
					dataRow[text] = 20651;
					break;
				case 40738:
					dataRow[text] = 20664;
					break;
				case 40739:
					dataRow[text] = 20677;
					break;
				case 40740:
					dataRow[text] = 20690;
					break;
				case 40741:
					dataRow[text] = 20703;
					break;
				case 40742:
					dataRow[text] = 20716;
					break;
				case 40743:
					dataRow[text] = 20729;
					break;
				case 40744:
					dataRow[text] = 20742;
					break;
				case 40745:
					dataRow[text] = 20755;
					break;
				case 40746:
					// Last key of the first group. The next key, 40747, does not continue the run
					// to 20781 (20768 + 13) but starts again at 21603.
					dataRow[text] = 20768;
					break;
				// The second group follows the same step of 13 from a new base. 40747 becomes
				// 21603, and 40757 becomes 21733 (21603 + 10 × 13).
				case 40747:
					dataRow[text] = 21603;
					break;
				case 40748:
					dataRow[text] = 21616;
					break;
				case 40749:
					dataRow[text] = 21629;
					break;
				case 40750:
					dataRow[text] = 21642;
					break;
				case 40751:
					dataRow[text] = 21655;
					break;
				case 40752:
					dataRow[text] = 21668;
					break;
				case 40753:
					dataRow[text] = 21681;
					break;
				case 40754:
					dataRow[text] = 21694;
					break;
				case 40755:
					dataRow[text] = 21707;
					break;
				case 40756:
					dataRow[text] = 21720;
					break;
				// Last key of the second group. The third group does not continue to 21746 but
				// jumps to a new base of 32843.
				case 40757:
					dataRow[text] = 21733;
					break;
				// The third group also steps by 13. 40758 becomes 32843, and 40762 becomes 32895
				// (32843 + 4 × 13).
				case 40758:
					dataRow[text] = 32843;
					break;
				case 40759:
					dataRow[text] = 32856;
					break;
				case 40760:
					dataRow[text] = 32869;
					break;
				case 40761:
					dataRow[text] = 32882;
					break;
				// 40762 is the highest key in this switch. Any larger value falls through
				// unchanged. That includes 40763, which the second pass writes for 131357 and
				// 131361, because it lies just past this range.
				case 40762:
					dataRow[text] = 32895;
					break;
				}
			}
			// The second pass repeats the row filtering of the first pass. It must start only
			// after the first pass has finished over every row; see the note on ordering above.
			foreach (DataRow dataRow2 in dsnuevo.Tables[tabla].Rows)
			{
				// The column choice is recomputed per row in the same way as in the first pass, so
				// both passes always touch the same column.
				string text2 = "id_compuesto";
				if (tabla.Contains("_UPR"))
				{
					text2 = "id_elemento";
					if (dataRow2["id_tipo"].ToString() != "0")
					{
						// Neither pass writes id_tipo, so the set of rows skipped here is exactly
						// the set skipped in the first pass.
						continue;
					}
				}
				// The value is read once into a local variable. A non-int value, including DBNull,
				// falls through and is left untouched, unlike in the first pass.
				object valor = dataRow2[text2];
				// The is-test matches only a boxed Int32. A column typed as Int64 or Int16 holding
				// 131072 would not match, and its value would stay unchanged.
				if (valor is int)
				{
					// This mapping is many-to-one in several places. For example, 131203 and
					// 131207 both become 6863, 131847 and 131850 both become 39997, and 131368,
					// 131784 and 131871 all become 23797. After conversion, the old identifier
					// cannot be recovered from the new one. Gaps in the case list (such as 131081
					// to 131083) are simply keys that keep their value.
					switch ((int)valor)
					{
					// Every output of this switch lies between 3720 and 41296, which is below the
					// smallest key. A value written here can therefore never match a case of this
					// switch again. No output equals any value the first pass writes
					// (20534..20768, 21603..21733 and 32843..32895, in steps of 13). After both
					// passes, the two switches' results therefore never share a value.
					case 131072:
						dataRow2[text2] = 40830;
						break;
					case 131073:
						dataRow2[text2] = 41207;
						break;
					case 131074:
						dataRow2[text2] = 41240;
						break;
					case 131075:
						dataRow2[text2] = 40889;
						break;
					case 131076:
						dataRow2[text2] = 41223;
						break;
					case 131077:
						dataRow2[text2] = 41214;
						break;
					case 131078:
						dataRow2[text2] = 41273;
						break;
					case 131079:
						dataRow2[text2] = 41178;
						break;
					case 131080:
						dataRow2[text2] = 40783;
						break;
					case 131084:
						dataRow2[text2] = 30443;
						break;
					case 131085:
						dataRow2[text2] = 30445;
						break;
					case 131086:
						dataRow2[text2] = 30442;
						break;
					case 131087:
						dataRow2[text2] = 41144;
						break;
					case 131088:
						dataRow2[text2] = 41055;
						break;
					case 131089:
						dataRow2[text2] = 41139;
						break;
					case 131090:
						dataRow2[text2] = 40932;
						break;
					case 131091:
						dataRow2[text2] = 40825;
						break;
					case 131092:
						dataRow2[text2] = 41119;
						break;
					case 131093:
						dataRow2[text2] = 41045;
						break;
					case 131094:
						dataRow2[text2] = 41296;
						break;
					case 131095:
						dataRow2[text2] = 40847;
						break;
					case 131097:
						dataRow2[text2] = 40991;
						break;
					case 131098:
						dataRow2[text2] = 40773;
						break;
					case 131099:
						dataRow2[text2] = 40934;
						break;
					case 131100:
						dataRow2[text2] = 40969;
						break;
					case 131102:
						dataRow2[text2] = 41275;
						break;
					case 131103:
						dataRow2[text2] = 40983;
						break;
					case 131104:
						dataRow2[text2] = 41033;
						break;
					case 131105:
						dataRow2[text2] = 41123;
						break;
					case 131106:
						dataRow2[text2] = 41147;
						break;
					case 131107:
						dataRow2[text2] = 40899;
						break;
					case 131108:
						dataRow2[text2] = 41140;
						break;
					case 131109:
						dataRow2[text2] = 41173;
						break;
					case 131110:
						dataRow2[text2] = 41244;
						break;
					case 131111:
						dataRow2[text2] = 41011;
						break;
					case 131112:
						dataRow2[text2] = 41219;
						break;
					case 131113:
						dataRow2[text2] = 40958;
						break;
					case 131114:
						dataRow2[text2] = 41081;
						break;
					case 131115:
						dataRow2[text2] = 40956;
						break;
					case 131117:
						dataRow2[text2] = 40813;
						break;
					case 131118:
						dataRow2[text2] = 41180;
						break;
					case 131119:
						dataRow2[text2] = 40863;
						break;
					case 131120:
						dataRow2[text2] = 40780;
						break;
					case 131121:
						dataRow2[text2] = 41080;
						break;
					case 131122:
						dataRow2[text2] = 40954;
						break;
					case 131123:
						dataRow2[text2] = 41155;
						break;
					case 131124:
						dataRow2[text2] = 41006;
						break;
					case 131125:
						dataRow2[text2] = 41002;
						break;
					case 131127:
						dataRow2[text2] = 41242;
						break;
					case 131128:
						dataRow2[text2] = 40844;
						break;
					case 131129:
						dataRow2[text2] = 41195;
						break;
					case 131130:
						dataRow2[text2] = 40880;
						break;
					case 131131:
						dataRow2[text2] = 40941;
						break;
					case 131132:
						dataRow2[text2] = 40791;
						break;
					case 131133:
						dataRow2[text2] = 41038;
						break;
					case 131134:
						dataRow2[text2] = 41163;
						break;
					case 131135:
						dataRow2[text2] = 40838;
						break;
					case 131136:
						dataRow2[text2] = 41191;
						break;
					case 131137:
						dataRow2[text2] = 40859;
						break;
					case 131138:
						dataRow2[text2] = 41100;
						break;
					case 131139:
						dataRow2[text2] = 41248;
						break;
					case 131140:
						dataRow2[text2] = 41000;
						break;
					case 131142:
						dataRow2[text2] = 40927;
						break;
					case 131143:
						dataRow2[text2] = 41282;
						break;
					case 131144:
						dataRow2[text2] = 40929;
						break;
					case 131145:
						dataRow2[text2] = 41040;
						break;
					case 131146:
						dataRow2[text2] = 40988;
						break;
					case 131152:
						dataRow2[text2] = 41235;
						break;
					case 131153:
						dataRow2[text2] = 41237;
						break;
					case 131154:
						dataRow2[text2] = 40882;
						break;
					case 131155:
						dataRow2[text2] = 41073;
						break;
					case 131156:
						dataRow2[text2] = 40987;
						break;
					case 131157:
						// Five consecutive keys map into the small cluster 39301..39309 in a
						// non-monotonic order: 39309, 39306, 39302, 39304, 39301. No formula
						// reproduces these pairs, so each key and value must be kept exactly as
						// listed.
						dataRow2[text2] = 39309;
						break;
					case 131158:
						dataRow2[text2] = 39306;
						break;
					case 131159:
						dataRow2[text2] = 39302;
						break;
					case 131160:
						dataRow2[text2] = 39304;
						break;
					case 131161:
						dataRow2[text2] = 39301;
						break;
					case 131162:
						dataRow2[text2] = 41168;
						break;
					case 131163:
						dataRow2[text2] = 40785;
						break;
					case 131164:
						dataRow2[text2] = 41222;
						break;
					case 131165:
						dataRow2[text2] = 41274;
						break;
					case 131166:
						dataRow2[text2] = 41185;
						break;
					case 131167:
						dataRow2[text2] = 41277;
						break;
					case 131168:
						dataRow2[text2] = 41291;
						break;
					case 131169:
						// 40744 lies in the first pass's input range, as do other outputs below
						// (131182 gives 40737, 131196 gives 40761, 131209 gives 40759). If
						// ConvertirFuentes ran a second time over already converted data, its
						// first pass would turn 40744 into 20742 (20534 + 16 × 13). The conversion
						// is therefore meant to be applied once.
						dataRow2[text2] = 40744;
						break;
					case 131170:
						dataRow2[text2] = 40970;
						break;
					case 131171:
						dataRow2[text2] = 41249;
						break;
					case 131172:
						dataRow2[text2] = 41141;
						break;
					case 131173:
						dataRow2[text2] = 40979;
						break;
					case 131174:
						dataRow2[text2] = 41224;
						break;
					case 131175:
						dataRow2[text2] = 41012;
						break;
					case 131176:
						dataRow2[text2] = 41132;
						break;
					case 131177:
						dataRow2[text2] = 40895;
						break;
					case 131178:
						dataRow2[text2] = 40862;
						break;
					case 131179:
						dataRow2[text2] = 41106;
						break;
					case 131180:
						dataRow2[text2] = 41152;
						break;
					case 131181:
						dataRow2[text2] = 41112;
						break;
					case 131182:
						dataRow2[text2] = 40737;
						break;
					case 131183:
						dataRow2[text2] = 40790;
						break;
					case 131184:
						dataRow2[text2] = 41088;
						break;
					case 131185:
						dataRow2[text2] = 41158;
						break;
					case 131186:
						dataRow2[text2] = 41114;
						break;
					case 131187:
						// 131187, 131188, 131189 and 131191 give 26948, 26945, 26942 and 26941.
						// 131190, which sits between them, goes to 40930 instead. The nearby value
						// 26949 is reached from two unrelated keys, 131197 and 131313.
						dataRow2[text2] = 26948;
						break;
					case 131188:
						dataRow2[text2] = 26945;
						break;
					case 131189:
						dataRow2[text2] = 26942;
						break;
					case 131190:
						dataRow2[text2] = 40930;
						break;
					case 131191:
						dataRow2[text2] = 26941;
						break;
					case 131192:
						dataRow2[text2] = 41182;
						break;
					case 131193:
						dataRow2[text2] = 41104;
						break;
					case 131194:
						dataRow2[text2] = 41227;
						break;
					case 131195:
						dataRow2[text2] = 41065;
						break;
					case 131196:
						dataRow2[text2] = 40761;
						break;
					case 131197:
						dataRow2[text2] = 26949;
						break;
					case 131198:
						dataRow2[text2] = 40884;
						break;
					case 131199:
						dataRow2[text2] = 40921;
						break;
					case 131200:
						dataRow2[text2] = 41059;
						break;
					case 131201:
						dataRow2[text2] = 40807;
						break;
					case 131202:
						// This is the second key mapped to 40884, after 131198. Once converted, a
						// 40884 can come from either key.
						dataRow2[text2] = 40884;
						break;
					case 131203:
						dataRow2[text2] = 6863;
						break;
					case 131204:
						dataRow2[text2] = 6864;
						break;
					case 131205:
						dataRow2[text2] = 6860;
						break;
					case 131206:
						dataRow2[text2] = 6856;
						break;
					case 131207:
						dataRow2[text2] = 6863;
						break;
					case 131208:
						// Many later blocks of five consecutive keys share a shape where the first
						// and fifth key give the same value. Examples are 131208 and 131212
						// (40959), 131218 and 131222 (41217), and 131233 and 131237 (40886). Each
						// entry is separate, so editing one key of such a pair does not change its
						// partner.
						dataRow2[text2] = 40959;
						break;
					case 131209:
						dataRow2[text2] = 40759;
						break;
					case 131210:
						dataRow2[text2] = 41186;
						break;
					case 131211:
						dataRow2[text2] = 40920;
						break;
					case 131212:
						dataRow2[text2] = 40959;
						break;
					case 131213:
						dataRow2[text2] = 11324;
						break;
					case 131214:
						dataRow2[text2] = 11325;
						break;
					case 131215:
						dataRow2[text2] = 11321;
						break;
					// There is no case for 131216, so a stored 131216 stays as it is. 131213 and
					// 131217 both give 11324.
					case 131217:
						dataRow2[text2] = 11324;
						break;
					case 131218:
						dataRow2[text2] = 41217;
						break;
					case 131219:
						dataRow2[text2] = 40750;
						break;
					case 131220:
						dataRow2[text2] = 41205;
						break;
					case 131221:
						dataRow2[text2] = 40805;
						break;
					case 131222:
						dataRow2[text2] = 41217;
						break;
					// Both 131228 and 131232 produce 40748, which falls in the first pass's second
					// group. A repeated run would turn both into 21616 (21603 + 13).
					case 131228:
						dataRow2[text2] = 40748;
						break;
					case 131229:
						dataRow2[text2] = 41272;
						break;
					case 131230:
						dataRow2[text2] = 41156;
						break;
					case 131231:
						dataRow2[text2] = 40868;
						break;
					case 131232:
						dataRow2[text2] = 40748;
						break;
					case 131233:
						dataRow2[text2] = 40886;
						break;
					case 131234:
						dataRow2[text2] = 40885;
						break;
					case 131235:
						dataRow2[text2] = 40823;
						break;
					case 131236:
						dataRow2[text2] = 40777;
						break;
					case 131237:
						dataRow2[text2] = 40886;
						break;
					case 131238:
						dataRow2[text2] = 41280;
						break;
					case 131239:
						dataRow2[text2] = 40738;
						break;
					case 131240:
						dataRow2[text2] = 40745;
						break;
					case 131241:
						dataRow2[text2] = 40787;
						break;
					case 131242:
						dataRow2[text2] = 41280;
						break;
					case 131243:
						dataRow2[text2] = 40908;
						break;
					case 131244:
						dataRow2[text2] = 41043;
						break;
					case 131245:
						dataRow2[text2] = 40898;
						break;
					case 131246:
						dataRow2[text2] = 40762;
						break;
					case 131247:
						dataRow2[text2] = 40908;
						break;
					// Keys 131248 to 131252 have no case, nor do 131223 to 131227 above. Values in
					// those gaps pass through unchanged.
					case 131253:
						dataRow2[text2] = 40915;
						break;
					case 131254:
						dataRow2[text2] = 41231;
						break;
					case 131255:
						dataRow2[text2] = 40776;
						break;
					case 131256:
						dataRow2[text2] = 40857;
						break;
					case 131257:
						dataRow2[text2] = 40915;
						break;
					case 131263:
						// Several blocks follow one offset pattern. Measured from the first
						// output, the next outputs are +1, -3 and -7, and the fifth repeats the
						// first. So 131263..131267 give 11931, 11932, 11928, 11924, 11931.
						// 131293..131297 (39310, 39311, 39307, 39303, 39310) and 131332..131336
						// (18292, 18293, 18289, 18285, 18292) follow the same shape. The pattern
						// only describes the table: each value is hard-coded and must be edited on
						// its own.
						dataRow2[text2] = 11931;
						break;
					case 131264:
						dataRow2[text2] = 11932;
						break;
					case 131265:
						dataRow2[text2] = 11928;
						break;
					case 131266:
						dataRow2[text2] = 11924;
						break;
					case 131267:
						dataRow2[text2] = 11931;
						break;
					case 131268:
						dataRow2[text2] = 41187;
						break;
					case 131269:
						dataRow2[text2] = 41133;
						break;
					case 131270:
						dataRow2[text2] = 41143;
						break;
					case 131272:
						dataRow2[text2] = 41187;
						break;
					case 131273:
						dataRow2[text2] = 40849;
						break;
					case 131274:
						dataRow2[text2] = 40992;
						break;
					case 131275:
						dataRow2[text2] = 40778;
						break;
					case 131276:
						dataRow2[text2] = 40902;
						break;
					case 131277:
						dataRow2[text2] = 40849;
						break;
					case 131283:
						dataRow2[text2] = 40735;
						break;
					case 131284:
						dataRow2[text2] = 41250;
						break;
					case 131285:
						dataRow2[text2] = 40829;
						break;
					case 131286:
						dataRow2[text2] = 40906;
						break;
					case 131287:
						dataRow2[text2] = 40735;
						break;
					case 131293:
						dataRow2[text2] = 39310;
						break;
					case 131294:
						dataRow2[text2] = 39311;
						break;
					case 131295:
						dataRow2[text2] = 39307;
						break;
					case 131296:
						dataRow2[text2] = 39303;
						break;
					case 131297:
						dataRow2[text2] = 39310;
						break;
					case 131298:
						dataRow2[text2] = 41261;
						break;
					case 131299:
						dataRow2[text2] = 41058;
						break;
					case 131300:
						dataRow2[text2] = 41260;
						break;
					case 131301:
						dataRow2[text2] = 41052;
						break;
					case 131302:
						dataRow2[text2] = 41261;
						break;
					case 131303:
						dataRow2[text2] = 40827;
						break;
					case 131304:
						dataRow2[text2] = 40856;
						break;
					case 131305:
						dataRow2[text2] = 41054;
						break;
					case 131306:
						dataRow2[text2] = 41105;
						break;
					case 131307:
						dataRow2[text2] = 40827;
						break;
					case 131308:
						dataRow2[text2] = 41028;
						break;
					case 131309:
						dataRow2[text2] = 40981;
						break;
					case 131310:
						dataRow2[text2] = 41130;
						break;
					case 131311:
						dataRow2[text2] = 40788;
						break;
					case 131312:
						dataRow2[text2] = 41028;
						break;
					case 131313:
						// This block only partly follows the +1, -3 pattern. 131313..131316 give
						// 26949, 26950, 26946 and then 26943, a step of -6 rather than -7. There
						// is no fifth repeat either, because 131317 maps to 40995.
						dataRow2[text2] = 26949;
						break;
					case 131314:
						dataRow2[text2] = 26950;
						break;
					case 131315:
						dataRow2[text2] = 26946;
						break;
					case 131316:
						dataRow2[text2] = 26943;
						break;
					case 131317:
						dataRow2[text2] = 40995;
						break;
					case 131318:
						dataRow2[text2] = 41220;
						break;
					case 131319:
						dataRow2[text2] = 40883;
						break;
					case 131320:
						dataRow2[text2] = 40968;
						break;
					case 131321:
						dataRow2[text2] = 40995;
						break;
					case 131322:
						dataRow2[text2] = 41125;
						break;
					case 131323:
						dataRow2[text2] = 40901;
						break;
					case 131324:
						dataRow2[text2] = 41023;
						break;
					case 131325:
						dataRow2[text2] = 40797;
						break;
					case 131326:
						dataRow2[text2] = 41125;
						break;
					case 131327:
						dataRow2[text2] = 40848;
						break;
					case 131328:
						dataRow2[text2] = 40944;
						break;
					case 131329:
						dataRow2[text2] = 41075;
						break;
					case 131330:
						dataRow2[text2] = 40821;
						break;
					case 131331:
						dataRow2[text2] = 40848;
						break;
					case 131332:
						dataRow2[text2] = 18292;
						break;
					case 131333:
						dataRow2[text2] = 18293;
						break;
					case 131334:
						dataRow2[text2] = 18289;
						break;
					case 131335:
						dataRow2[text2] = 18285;
						break;
					case 131336:
						dataRow2[text2] = 18292;
						break;
					case 131337:
						dataRow2[text2] = 41241;
						break;
					case 131338:
						dataRow2[text2] = 40839;
						break;
					case 131339:
						dataRow2[text2] = 41009;
						break;
					case 131340:
						dataRow2[text2] = 40945;
						break;
					case 131341:
						dataRow2[text2] = 41241;
						break;
					case 131342:
						dataRow2[text2] = 41066;
						break;
					case 131343:
						dataRow2[text2] = 41283;
						break;
					case 131344:
						dataRow2[text2] = 41131;
						break;
					case 131345:
						dataRow2[text2] = 41108;
						break;
					case 131346:
						dataRow2[text2] = 41066;
						break;
					case 131347:
						dataRow2[text2] = 41149;
						break;
					case 131348:
						dataRow2[text2] = 41202;
						break;
					case 131349:
						dataRow2[text2] = 40792;
						break;
					case 131350:
						dataRow2[text2] = 40861;
						break;
					case 131351:
						dataRow2[text2] = 41149;
						break;
					case 131352:
						dataRow2[text2] = 41206;
						break;
					case 131353:
						dataRow2[text2] = 41150;
						break;
					case 131354:
						dataRow2[text2] = 41256;
						break;
					case 131355:
						dataRow2[text2] = 40963;
						break;
					case 131356:
						dataRow2[text2] = 41206;
						break;
					case 131357:
						dataRow2[text2] = 40763;
						break;
					case 131358:
						dataRow2[text2] = 40801;
						break;
					case 131359:
						dataRow2[text2] = 40841;
						break;
					case 131360:
						dataRow2[text2] = 40993;
						break;
					case 131361:
						dataRow2[text2] = 40763;
						break;
					case 131362:
						dataRow2[text2] = 41004;
						break;
					case 131363:
						dataRow2[text2] = 41199;
						break;
					case 131364:
						dataRow2[text2] = 41018;
						break;
					case 131365:
						dataRow2[text2] = 40949;
						break;
					case 131366:
						dataRow2[text2] = 41004;
						break;
					case 131367:
						dataRow2[text2] = 41061;
						break;
					case 131368:
						dataRow2[text2] = 23797;
						break;
					case 131369:
						dataRow2[text2] = 41271;
						break;
					case 131370:
						dataRow2[text2] = 41236;
						break;
					case 131372:
						dataRow2[text2] = 30782;
						break;
					case 131373:
						dataRow2[text2] = 40772;
						break;
					case 131374:
						dataRow2[text2] = 40835;
						break;
					case 131375:
						dataRow2[text2] = 41050;
						break;
					case 131376:
						// Here the repeated value comes from two keys only two apart: 131374 and
						// 131376 both give 40835, while 131375 goes to 41050.
						dataRow2[text2] = 40835;
						break;
					case 131377:
						dataRow2[text2] = 41072;
						break;
					case 131378:
						dataRow2[text2] = 40815;
						break;
					case 131379:
						dataRow2[text2] = 41118;
						break;
					case 131380:
						dataRow2[text2] = 40971;
						break;
					case 131381:
						dataRow2[text2] = 40811;
						break;
					case 131382:
						dataRow2[text2] = 40900;
						break;
					case 131383:
						dataRow2[text2] = 40843;
						break;
					case 131384:
						dataRow2[text2] = 41234;
						break;
					case 131385:
						dataRow2[text2] = 34089;
						break;
					case 131386:
						dataRow2[text2] = 40322;
						break;
					case 131387:
						dataRow2[text2] = 40933;
						break;
					case 131388:
						dataRow2[text2] = 40938;
						break;
					case 131389:
						dataRow2[text2] = 40877;
						break;
					case 131390:
						dataRow2[text2] = 40322;
						break;
					case 131391:
						dataRow2[text2] = 40820;
						break;
					case 131392:
						dataRow2[text2] = 40909;
						break;
					case 131393:
						dataRow2[text2] = 41057;
						break;
					case 131394:
						dataRow2[text2] = 41151;
						break;
					case 131395:
						dataRow2[text2] = 41102;
						break;
					case 131396:
						dataRow2[text2] = 40854;
						break;
					case 131398:
						dataRow2[text2] = 40943;
						break;
					case 131400:
						dataRow2[text2] = 8428;
						break;
					case 131401:
						dataRow2[text2] = 41005;
						break;
					case 131402:
						// 40326 is also the result for 131481. The outputs 40322 to 40326 come
						// from keys scattered through the table: 131386, 131390, 131443, 131418,
						// 131419, 131402 and 131481.
						dataRow2[text2] = 40326;
						break;
					case 131403:
						dataRow2[text2] = 41089;
						break;
					case 131404:
						dataRow2[text2] = 41157;
						break;
					case 131405:
						dataRow2[text2] = 41209;
						break;
					case 131406:
						// Outputs just above 7700 also come from scattered keys. 131406, 131412,
						// 131413 and 131416 give 7701, 7703, 7705 and 7708, and 131598 gives 7698.
						dataRow2[text2] = 7701;
						break;
					case 131407:
						dataRow2[text2] = 40994;
						break;
					case 131408:
						dataRow2[text2] = 41091;
						break;
					case 131409:
						dataRow2[text2] = 40814;
						break;
					case 131410:
						dataRow2[text2] = 40874;
						break;
					case 131411:
						dataRow2[text2] = 41057;
						break;
					case 131412:
						dataRow2[text2] = 7703;
						break;
					case 131413:
						dataRow2[text2] = 7705;
						break;
					case 131414:
						dataRow2[text2] = 41254;
						break;
					case 131415:
						dataRow2[text2] = 41281;
						break;
					case 131416:
						dataRow2[text2] = 7708;
						break;
					case 131417:
						dataRow2[text2] = 40961;
						break;
					case 131418:
						dataRow2[text2] = 40324;
						break;
					case 131419:
						dataRow2[text2] = 40325;
						break;
					case 131420:
						dataRow2[text2] = 41138;
						break;
					case 131421:
						dataRow2[text2] = 41101;
						break;
					case 131422:
						dataRow2[text2] = 41096;
						break;
					case 131423:
						dataRow2[text2] = 41212;
						break;
					case 131424:
						dataRow2[text2] = 40816;
						break;
					case 131425:
						dataRow2[text2] = 41109;
						break;
					case 131426:
						dataRow2[text2] = 40755;
						break;
					case 131427:
						// In this block the repeat is between the second and fourth key.
						// 131427..131430 give 13676, 13684, 13681, 13684, which is offsets 0, +8,
						// +5, +8 from the first output.
						dataRow2[text2] = 13676;
						break;
					case 131428:
						dataRow2[text2] = 13684;
						break;
					case 131429:
						dataRow2[text2] = 13681;
						break;
					case 131430:
						dataRow2[text2] = 13684;
						break;
					case 131431:
						dataRow2[text2] = 40864;
						break;
					case 131432:
						dataRow2[text2] = 40865;
						break;
					case 131433:
						dataRow2[text2] = 18234;
						break;
					case 131434:
						dataRow2[text2] = 41013;
						break;
					case 131435:
						dataRow2[text2] = 41211;
						break;
					case 131436:
						dataRow2[text2] = 41188;
						break;
					case 131437:
						dataRow2[text2] = 41103;
						break;
					case 131438:
						dataRow2[text2] = 41204;
						break;
					case 131439:
						dataRow2[text2] = 40845;
						break;
					case 131440:
						dataRow2[text2] = 40872;
						break;
					case 131441:
						dataRow2[text2] = 40833;
						break;
					case 131442:
						dataRow2[text2] = 41204;
						break;
					case 131443:
						dataRow2[text2] = 40323;
						break;
					case 131448:
						dataRow2[text2] = 30451;
						break;
					case 131449:
						dataRow2[text2] = 30452;
						break;
					case 131450:
						dataRow2[text2] = 30448;
						break;
					// This block has the same +1, -3 shape as above, but the fourth key, 131451,
					// has no case. 131448 and 131452 therefore both give 30451, and a stored
					// 131451 stays unchanged.
					case 131452:
						dataRow2[text2] = 30451;
						break;
					case 131458:
						dataRow2[text2] = 41082;
						break;
					case 131459:
						dataRow2[text2] = 41293;
						break;
					case 131460:
						dataRow2[text2] = 41218;
						break;
					case 131461:
						dataRow2[text2] = 40919;
						break;
					case 131462:
						dataRow2[text2] = 41082;
						break;
					case 131463:
						dataRow2[text2] = 40873;
						break;
					case 131464:
						dataRow2[text2] = 41137;
						break;
					case 131465:
						dataRow2[text2] = 40779;
						break;
					case 131466:
						dataRow2[text2] = 40923;
						break;
					case 131468:
						// A second recurring shape has outputs stepping 0, -3, -7, -5, -8 from the
						// first, here 6862, 6859, 6855, 6857, 6854. 131157..131161, 131518..131522
						// (13685 down to 13677) and 131799..131803 (32837 down to 32829) follow it
						// too. These outputs sit beside those of the other pattern without
						// colliding. The values here are 6854, 6855, 6857, 6859 and 6862, while
						// 131203..131206 give 6856, 6860, 6863 and 6864.
						dataRow2[text2] = 6862;
						break;
					case 131469:
						dataRow2[text2] = 6859;
						break;
					case 131470:
						dataRow2[text2] = 6855;
						break;
					case 131471:
						dataRow2[text2] = 6857;
						break;
					case 131472:
						dataRow2[text2] = 6854;
						break;
					case 131473:
						dataRow2[text2] = 41225;
						break;
					case 131474:
						dataRow2[text2] = 40904;
						break;
					case 131475:
						dataRow2[text2] = 40946;
						break;
					case 131476:
						dataRow2[text2] = 41008;
						break;
					case 131478:
						dataRow2[text2] = 41229;
						break;
					case 131479:
						dataRow2[text2] = 40784;
						break;
					case 131480:
						dataRow2[text2] = 41029;
						break;
					case 131481:
						dataRow2[text2] = 40326;
						break;
					case 131482:
						dataRow2[text2] = 41025;
						break;
					case 131485:
						dataRow2[text2] = 11316;
						break;
					case 131486:
						dataRow2[text2] = 11318;
						break;
					case 131487:
						dataRow2[text2] = 11315;
						break;
					case 131498:
						// Keys 131488 to 131497 have no case, so those ten values are kept
						// unchanged. Conversion resumes at 131498.
						dataRow2[text2] = 41063;
						break;
					case 131499:
						dataRow2[text2] = 41239;
						break;
					case 131500:
						dataRow2[text2] = 40734;
						break;
					case 131501:
						dataRow2[text2] = 40976;
						break;
					case 131502:
						dataRow2[text2] = 41110;
						break;
					case 131503:
						dataRow2[text2] = 41064;
						break;
					case 131504:
						dataRow2[text2] = 41046;
						break;
					case 131505:
						dataRow2[text2] = 41190;
						break;
					case 131506:
						dataRow2[text2] = 41213;
						break;
					case 131507:
						dataRow2[text2] = 41095;
						break;
					case 131508:
						dataRow2[text2] = 40952;
						break;
					case 131509:
						dataRow2[text2] = 40940;
						break;
					case 131510:
						dataRow2[text2] = 41232;
						break;
					case 131511:
						dataRow2[text2] = 41181;
						break;
					case 131512:
						dataRow2[text2] = 41221;
						break;
					case 131513:
						dataRow2[text2] = 40875;
						break;
					case 131514:
						dataRow2[text2] = 41074;
						break;
					case 131515:
						dataRow2[text2] = 41294;
						break;
					case 131516:
						dataRow2[text2] = 41076;
						break;
					case 131517:
						dataRow2[text2] = 41262;
						break;
					case 131518:
						dataRow2[text2] = 13685;
						break;
					case 131519:
						dataRow2[text2] = 13682;
						break;
					case 131520:
						dataRow2[text2] = 13678;
						break;
					case 131521:
						dataRow2[text2] = 13680;
						break;
					case 131522:
						dataRow2[text2] = 13677;
						break;
					case 131523:
						dataRow2[text2] = 40897;
						break;
					case 131524:
						dataRow2[text2] = 41077;
						break;
					case 131525:
						dataRow2[text2] = 40842;
						break;
					case 131526:
						dataRow2[text2] = 40997;
						break;
					case 131527:
						// 40730 is another output that the first pass would rewrite, here to
						// 20560, if the whole conversion were run again on its own result.
						dataRow2[text2] = 40730;
						break;
					case 131528:
						dataRow2[text2] = 40965;
						break;
					case 131529:
						dataRow2[text2] = 41036;
						break;
					case 131530:
						dataRow2[text2] = 41086;
						break;
					case 131531:
						dataRow2[text2] = 40846;
						break;
					case 131532:
						dataRow2[text2] = 40768;
						break;
					case 131533:
						dataRow2[text2] = 40907;
						break;
					case 131534:
						dataRow2[text2] = 41129;
						break;
					case 131535:
						dataRow2[text2] = 41167;
						break;
					case 131536:
						dataRow2[text2] = 40893;
						break;
					case 131538:
						dataRow2[text2] = 40765;
						break;
					case 131539:
						dataRow2[text2] = 40948;
						break;
					case 131540:
						dataRow2[text2] = 41047;
						break;
					case 131541:
						dataRow2[text2] = 41115;
						break;
					case 131542:
						dataRow2[text2] = 41288;
						break;
					case 131543:
						dataRow2[text2] = 41160;
						break;
					case 131544:
						dataRow2[text2] = 41276;
						break;
					case 131545:
						dataRow2[text2] = 40837;
						break;
					case 131546:
						dataRow2[text2] = 41062;
						break;
					case 131547:
						dataRow2[text2] = 41247;
						break;
					case 131548:
						dataRow2[text2] = 40753;
						break;
					case 131549:
						dataRow2[text2] = 40939;
						break;
					case 131550:
						dataRow2[text2] = 41051;
						break;
					case 131551:
						dataRow2[text2] = 41034;
						break;
					case 131552:
						dataRow2[text2] = 40742;
						break;
					case 131553:
						dataRow2[text2] = 41146;
						break;
					case 131554:
						dataRow2[text2] = 41128;
						break;
					case 131555:
						dataRow2[text2] = 40903;
						break;
					case 131556:
						dataRow2[text2] = 40955;
						break;
					case 131557:
						dataRow2[text2] = 40913;
						break;
					case 131558:
						dataRow2[text2] = 41161;
						break;
					case 131559:
						dataRow2[text2] = 41039;
						break;
					case 131560:
						dataRow2[text2] = 40754;
						break;
					case 131561:
						dataRow2[text2] = 41169;
						break;
					case 131562:
						dataRow2[text2] = 41113;
						break;
					case 131563:
						dataRow2[text2] = 40928;
						break;
					case 131564:
						dataRow2[text2] = 40732;
						break;
					case 131565:
						dataRow2[text2] = 40769;
						break;
					case 131566:
						dataRow2[text2] = 40743;
						break;
					case 131567:
						dataRow2[text2] = 40881;
						break;
					case 131573:
						dataRow2[text2] = 41035;
						break;
					case 131574:
						dataRow2[text2] = 41257;
						break;
					case 131575:
						dataRow2[text2] = 41268;
						break;
					case 131576:
						dataRow2[text2] = 40951;
						break;
					case 131577:
						dataRow2[text2] = 40972;
						break;
					case 131579:
						dataRow2[text2] = 41162;
						break;
					case 131580:
						dataRow2[text2] = 40749;
						break;
					case 131581:
						dataRow2[text2] = 40774;
						break;
					case 131582:
						dataRow2[text2] = 41016;
						break;
					case 131583:
						dataRow2[text2] = 40766;
						break;
					case 131584:
						dataRow2[text2] = 41079;
						break;
					case 131585:
						dataRow2[text2] = 41090;
						break;
					case 131586:
						dataRow2[text2] = 41098;
						break;
					case 131587:
						dataRow2[text2] = 40850;
						break;
					case 131588:
						dataRow2[text2] = 40950;
						break;
					case 131589:
						dataRow2[text2] = 40799;
						break;
					case 131590:
						dataRow2[text2] = 41289;
						break;
					case 131591:
						dataRow2[text2] = 40795;
						break;
					case 131592:
						dataRow2[text2] = 41177;
						break;
					case 131593:
						dataRow2[text2] = 40826;
						break;
					case 131594:
						dataRow2[text2] = 40973;
						break;
					case 131595:
						dataRow2[text2] = 8576;
						break;
					case 131596:
						dataRow2[text2] = 34727;
						break;
					case 131597:
						dataRow2[text2] = 3720;
						break;
					case 131598:
						dataRow2[text2] = 7698;
						break;
					case 131599:
						dataRow2[text2] = 34209;
						break;
					case 131600:
						dataRow2[text2] = 39844;
						break;
					// The block 131595..131601 spans seven keys, and its first and last both give
					// 8576. The middle keys spread widely: 34727, 3720, 7698, 34209 and 39844.
					// 3720 is the smallest value this switch writes.
					case 131601:
						dataRow2[text2] = 8576;
						break;
					case 131603:
						dataRow2[text2] = 41014;
						break;
					case 131604:
						dataRow2[text2] = 40803;
						break;
					case 131605:
						dataRow2[text2] = 41279;
						break;
					case 131606:
						dataRow2[text2] = 40771;
						break;
					case 131607:
						dataRow2[text2] = 41014;
						break;
					case 131608:
						dataRow2[text2] = 41193;
						break;
					case 131609:
						dataRow2[text2] = 41174;
						break;
					case 131610:
						dataRow2[text2] = 41107;
						break;
					case 131611:
						dataRow2[text2] = 40924;
						break;
					case 131612:
						dataRow2[text2] = 41193;
						break;
					case 131613:
						dataRow2[text2] = 40917;
						break;
					case 131614:
						dataRow2[text2] = 41135;
						break;
					case 131615:
						dataRow2[text2] = 41069;
						break;
					case 131616:
						dataRow2[text2] = 40798;
						break;
					case 131617:
						dataRow2[text2] = 40917;
						break;
					// 40848 is already produced by 131327 and 131331, so three keys end up with
					// the same identifier.
					case 131619:
						dataRow2[text2] = 40848;
						break;
					case 131620:
						dataRow2[text2] = 41270;
						break;
					case 131621:
						dataRow2[text2] = 40824;
						break;
					case 131622:
						dataRow2[text2] = 41259;
						break;
					case 131623:
						dataRow2[text2] = 41233;
						break;
					case 131624:
						dataRow2[text2] = 41159;
						break;
					case 131625:
						dataRow2[text2] = 41226;
						break;
					case 131626:
						dataRow2[text2] = 40819;
						break;
					case 131627:
						dataRow2[text2] = 41172;
						break;
					case 131628:
						dataRow2[text2] = 41183;
						break;
					case 131629:
						dataRow2[text2] = 41284;
						break;
					// The result 40728 lies in the range handled by the first pass. It is correct
					// only because that pass has already finished, and it must not be remapped to
					// 20534.
					case 131630:
						dataRow2[text2] = 40728;
						break;
					case 131631:
						dataRow2[text2] = 40834;
						break;
					case 131632:
						dataRow2[text2] = 41071;
						break;
					case 131633:
						dataRow2[text2] = 41153;
						break;
					case 131634:
						dataRow2[text2] = 41166;
						break;
					case 131635:
						dataRow2[text2] = 40896;
						break;
					case 131636:
						dataRow2[text2] = 40818;
						break;
					case 131637:
						dataRow2[text2] = 41010;
						break;
					case 131638:
						dataRow2[text2] = 41290;
						break;
					case 131639:
						dataRow2[text2] = 41286;
						break;
					case 131640:
						dataRow2[text2] = 41007;
						break;
					case 131641:
						dataRow2[text2] = 41252;
						break;
					case 131642:
						dataRow2[text2] = 40822;
						break;
					case 131643:
						dataRow2[text2] = 40871;
						break;
					case 131644:
						dataRow2[text2] = 40977;
						break;
					case 131645:
						dataRow2[text2] = 40985;
						break;
					case 131646:
						dataRow2[text2] = 40966;
						break;
					case 131647:
						dataRow2[text2] = 41292;
						break;
					case 131648:
						dataRow2[text2] = 40764;
						break;
					case 131649:
						dataRow2[text2] = 40905;
						break;
					case 131650:
						dataRow2[text2] = 40911;
						break;
					case 131651:
						dataRow2[text2] = 41070;
						break;
					case 131652:
						dataRow2[text2] = 40828;
						break;
					case 131653:
						dataRow2[text2] = 40891;
						break;
					case 131654:
						dataRow2[text2] = 41022;
						break;
					case 131655:
						dataRow2[text2] = 41263;
						break;
					case 131656:
						dataRow2[text2] = 41255;
						break;
					case 131657:
						// 40736 falls in the first pass's first group and would become 20638 if
						// the conversion were applied again.
						dataRow2[text2] = 40736;
						break;
					case 131658:
						dataRow2[text2] = 40996;
						break;
					case 131659:
						dataRow2[text2] = 41263;
						break;
					case 131660:
						dataRow2[text2] = 41243;
						break;
					case 131661:
						dataRow2[text2] = 40782;
						break;
					case 131662:
						dataRow2[text2] = 40982;
						break;
					case 131663:
						dataRow2[text2] = 40980;
						break;
					case 131664:
						dataRow2[text2] = 41243;
						break;
					case 131665:
						dataRow2[text2] = 40832;
						break;
					case 131666:
						dataRow2[text2] = 41121;
						break;
					case 131667:
						dataRow2[text2] = 41019;
						break;
					case 131668:
						dataRow2[text2] = 41295;
						break;
					case 131669:
						dataRow2[text2] = 40832;
						break;
					case 131670:
						dataRow2[text2] = 40926;
						break;
					case 131671:
						dataRow2[text2] = 41049;
						break;
					case 131672:
						dataRow2[text2] = 40947;
						break;
					case 131673:
						dataRow2[text2] = 40853;
						break;
					case 131674:
						dataRow2[text2] = 40926;
						break;
					case 131675:
						dataRow2[text2] = 41192;
						break;
					case 131676:
						dataRow2[text2] = 41251;
						break;
					case 131677:
						dataRow2[text2] = 41117;
						break;
					case 131678:
						dataRow2[text2] = 41196;
						break;
					case 131679:
						dataRow2[text2] = 41192;
						break;
					case 131680:
						dataRow2[text2] = 41142;
						break;
					case 131681:
						dataRow2[text2] = 41111;
						break;
					case 131682:
						dataRow2[text2] = 40922;
						break;
					case 131683:
						dataRow2[text2] = 41015;
						break;
					case 131684:
						dataRow2[text2] = 41142;
						break;
					case 131685:
						dataRow2[text2] = 40794;
						break;
					case 131686:
						dataRow2[text2] = 41170;
						break;
					case 131687:
						dataRow2[text2] = 40935;
						break;
					// 41236 is also the output for 131370, far earlier in the table.
					case 131688:
						dataRow2[text2] = 41236;
						break;
					// 131689 and 131693 both give 40731, and the next pair, 131694 and 131698,
					// both give 40739. All four results are inside the first pass's range. On a
					// second run they would become 20573 and 20677 respectively.
					case 131689:
						dataRow2[text2] = 40731;
						break;
					case 131690:
						dataRow2[text2] = 40912;
						break;
					case 131691:
						dataRow2[text2] = 41067;
						break;
					case 131692:
						dataRow2[text2] = 40931;
						break;
					case 131693:
						dataRow2[text2] = 40731;
						break;
					case 131694:
						dataRow2[text2] = 40739;
						break;
					case 131695:
						dataRow2[text2] = 40796;
						break;
					case 131696:
						dataRow2[text2] = 40808;
						break;
					case 131697:
						dataRow2[text2] = 40967;
						break;
					case 131698:
						dataRow2[text2] = 40739;
						break;
					case 131699:
						dataRow2[text2] = 40852;
						break;
					case 131700:
						dataRow2[text2] = 41030;
						break;
					case 131701:
						dataRow2[text2] = 41165;
						break;
					case 131702:
						dataRow2[text2] = 40855;
						break;
					case 131703:
						dataRow2[text2] = 40852;
						break;
					case 131704:
						dataRow2[text2] = 41176;
						break;
					case 131705:
						dataRow2[text2] = 41087;
						break;
					case 131706:
						dataRow2[text2] = 40879;
						break;
					case 131708:
						dataRow2[text2] = 41176;
						break;
					case 131709:
						dataRow2[text2] = 41092;
						break;
					case 131710:
						dataRow2[text2] = 41246;
						break;
					case 131711:
						dataRow2[text2] = 41278;
						break;
					case 131712:
						dataRow2[text2] = 40786;
						break;
					case 131713:
						dataRow2[text2] = 41092;
						break;
					case 131714:
						dataRow2[text2] = 40916;
						break;
					case 131715:
						dataRow2[text2] = 40957;
						break;
					case 131716:
						dataRow2[text2] = 41264;
						break;
					case 131717:
						dataRow2[text2] = 40888;
						break;
					case 131718:
						dataRow2[text2] = 40916;
						break;
					case 131719:
						dataRow2[text2] = 41145;
						break;
					case 131720:
						dataRow2[text2] = 41215;
						break;
					case 131721:
						dataRow2[text2] = 40937;
						break;
					case 131722:
						dataRow2[text2] = 40840;
						break;
					case 131723:
						dataRow2[text2] = 41145;
						break;
					case 131724:
						dataRow2[text2] = 41099;
						break;
					case 131725:
						dataRow2[text2] = 40989;
						break;
					case 131726:
						dataRow2[text2] = 41048;
						break;
					case 131727:
						dataRow2[text2] = 40878;
						break;
					case 131728:
						dataRow2[text2] = 41099;
						break;
					case 131729:
						dataRow2[text2] = 40860;
						break;
					case 131730:
						dataRow2[text2] = 41127;
						break;
					case 131731:
						dataRow2[text2] = 41027;
						break;
					case 131732:
						dataRow2[text2] = 40876;
						break;
					case 131733:
						dataRow2[text2] = 40860;
						break;
					case 131734:
						dataRow2[text2] = 40936;
						break;
					case 131735:
						dataRow2[text2] = 41171;
						break;
					case 131736:
						dataRow2[text2] = 40894;
						break;
					case 131737:
						dataRow2[text2] = 41164;
						break;
					case 131738:
						dataRow2[text2] = 40936;
						break;
					case 131739:
						dataRow2[text2] = 40953;
						break;
					case 131740:
						dataRow2[text2] = 40870;
						break;
					case 131741:
						dataRow2[text2] = 41179;
						break;
					case 131743:
						dataRow2[text2] = 40953;
						break;
					// 131748 and 131750 are isolated keys. 131744 to 131747, 131749 and 131751 to
					// 131754 have no case, so those values stay unchanged.
					case 131748:
						dataRow2[text2] = 41245;
						break;
					case 131750:
						dataRow2[text2] = 39480;
						break;
					case 131755:
						dataRow2[text2] = 41042;
						break;
					case 131756:
						dataRow2[text2] = 40984;
						break;
					case 131757:
						dataRow2[text2] = 40809;
						break;
					case 131758:
						dataRow2[text2] = 40984;
						break;
					case 131759:
						dataRow2[text2] = 40975;
						break;
					case 131760:
						dataRow2[text2] = 41216;
						break;
					case 131761:
						dataRow2[text2] = 41266;
						break;
					case 131762:
						dataRow2[text2] = 41216;
						break;
					case 131763:
						dataRow2[text2] = 41134;
						break;
					case 131764:
						dataRow2[text2] = 40767;
						break;
					case 131765:
						dataRow2[text2] = 40990;
						break;
					case 131766:
						dataRow2[text2] = 41189;
						break;
					case 131767:
						dataRow2[text2] = 41134;
						break;
					case 131768:
						dataRow2[text2] = 41198;
						break;
					case 131769:
						dataRow2[text2] = 40851;
						break;
					case 131770:
						dataRow2[text2] = 40925;
						break;
					case 131771:
						dataRow2[text2] = 41124;
						break;
					case 131772:
						dataRow2[text2] = 40806;
						break;
					case 131773:
						dataRow2[text2] = 41269;
						break;
					case 131774:
						dataRow2[text2] = 40918;
						break;
					case 131775:
						dataRow2[text2] = 41084;
						break;
					case 131776:
						dataRow2[text2] = 40800;
						break;
					case 131777:
						dataRow2[text2] = 41154;
						break;
					case 131778:
						dataRow2[text2] = 41078;
						break;
					case 131779:
						dataRow2[text2] = 41126;
						break;
					case 131780:
						dataRow2[text2] = 40978;
						break;
					case 131781:
						dataRow2[text2] = 40914;
						break;
					case 131782:
						dataRow2[text2] = 40867;
						break;
					case 131783:
						dataRow2[text2] = 41060;
						break;
					case 131784:
						dataRow2[text2] = 23797;
						break;
					case 131785:
						dataRow2[text2] = 35357;
						break;
					// This block has the same 0, +8, +5, +8 shape as 131427..131430.
					// 131786..131789 give 32828, 32836, 32833, 32836, so the second and fourth key
					// share a result.
					case 131786:
						dataRow2[text2] = 32828;
						break;
					case 131787:
						dataRow2[text2] = 32836;
						break;
					case 131788:
						dataRow2[text2] = 32833;
						break;
					case 131789:
						dataRow2[text2] = 32836;
						break;
					case 131790:
						dataRow2[text2] = 40751;
						break;
					case 131791:
						dataRow2[text2] = 41116;
						break;
					case 131792:
						dataRow2[text2] = 41094;
						break;
					case 131793:
						dataRow2[text2] = 41116;
						break;
					case 131794:
						dataRow2[text2] = 41053;
						break;
					case 131795:
						dataRow2[text2] = 41003;
						break;
					case 131796:
						dataRow2[text2] = 40817;
						break;
					case 131797:
						dataRow2[text2] = 40810;
						break;
					case 131798:
						dataRow2[text2] = 41053;
						break;
					case 131799:
						dataRow2[text2] = 32837;
						break;
					case 131800:
						dataRow2[text2] = 32834;
						break;
					case 131801:
						dataRow2[text2] = 32830;
						break;
					case 131802:
						dataRow2[text2] = 32832;
						break;
					case 131803:
						dataRow2[text2] = 32829;
						break;
					case 131804:
						dataRow2[text2] = 40752;
						break;
					case 131805:
						dataRow2[text2] = 41017;
						break;
					case 131806:
						dataRow2[text2] = 41136;
						break;
					case 131807:
						dataRow2[text2] = 40760;
						break;
					case 131808:
						dataRow2[text2] = 40942;
						break;
					case 131809:
						dataRow2[text2] = 40866;
						break;
					case 131810:
						dataRow2[text2] = 41228;
						break;
					case 131811:
						dataRow2[text2] = 40831;
						break;
					case 131812:
						dataRow2[text2] = 41031;
						break;
					case 131813:
						dataRow2[text2] = 41120;
						break;
					case 131821:
						dataRow2[text2] = 40910;
						break;
					case 131822:
						dataRow2[text2] = 40869;
						break;
					case 131823:
						dataRow2[text2] = 41097;
						break;
					case 131824:
						dataRow2[text2] = 40747;
						break;
					case 131825:
						dataRow2[text2] = 41021;
						break;
					case 131831:
						dataRow2[text2] = 32838;
						break;
					case 131832:
						dataRow2[text2] = 32839;
						break;
					case 131833:
						dataRow2[text2] = 32835;
						break;
					case 131834:
						dataRow2[text2] = 32831;
						break;
					case 131835:
						dataRow2[text2] = 32838;
						break;
					// 41060 is also the result for 131783, so two keys that are not neighbours map
					// to one identifier.
					case 131836:
						dataRow2[text2] = 41060;
						break;
					case 131837:
						dataRow2[text2] = 40858;
						break;
					case 131838:
						dataRow2[text2] = 41037;
						break;
					case 131839:
						dataRow2[text2] = 40756;
						break;
					case 131847:
						dataRow2[text2] = 39997;
						break;
					case 131850:
						dataRow2[text2] = 39997;
						break;
					case 131851:
						dataRow2[text2] = 41287;
						break;
					case 131852:
						dataRow2[text2] = 41041;
						break;
					case 131853:
						dataRow2[text2] = 40960;
						break;
					case 131854:
						dataRow2[text2] = 40812;
						break;
					case 131855:
						dataRow2[text2] = 41287;
						break;
					case 131856:
						dataRow2[text2] = 39664;
						break;
					case 131857:
						dataRow2[text2] = 13226;
						break;
					case 131859:
						dataRow2[text2] = 15841;
						break;
					case 131862:
						dataRow2[text2] = 40775;
						break;
					case 131863:
						dataRow2[text2] = 41200;
						break;
					case 131867:
						dataRow2[text2] = 40758;
						break;
					case 131868:
						dataRow2[text2] = 41258;
						break;
					case 131869:
						dataRow2[text2] = 13937;
						break;
					case 131870:
						dataRow2[text2] = 41175;
						break;
					case 131871:
						dataRow2[text2] = 23797;
						break;
					case 131872:
						dataRow2[text2] = 14029;
						break;
					case 131873:
						dataRow2[text2] = 30707;
						break;
					case 131874:
						dataRow2[text2] = 30696;
						break;
					// Six consecutive keys give 7757, 7754, 7749, 7750, 7752 and 7749. The third
					// and sixth key repeat the same value.
					case 131875:
						dataRow2[text2] = 7757;
						break;
					case 131876:
						dataRow2[text2] = 7754;
						break;
					case 131877:
						dataRow2[text2] = 7749;
						break;
					case 131878:
						dataRow2[text2] = 7750;
						break;
					case 131879:
						dataRow2[text2] = 7752;
						break;
					case 131880:
						dataRow2[text2] = 7749;
						break;
					case 131881:
						dataRow2[text2] = 40789;
						break;
					case 131883:
						dataRow2[text2] = 41001;
						break;
					case 131884:
						dataRow2[text2] = 15960;
						break;
					case 131885:
						dataRow2[text2] = 41194;
						break;
					case 131886:
						dataRow2[text2] = 41032;
						break;
					case 131888:
						dataRow2[text2] = 41208;
						break;
					case 131889:
						dataRow2[text2] = 41083;
						break;
					case 131890:
						dataRow2[text2] = 40964;
						break;
					// The result 40729 also overlaps the first pass's input range. It stays as
					// 40729 only because the passes run in this order.
					case 131891:
						dataRow2[text2] = 40729;
						break;
					case 131892:
						dataRow2[text2] = 41265;
						break;
					case 131894:
						dataRow2[text2] = 40793;
						break;
					case 131895:
						dataRow2[text2] = 41148;
						break;
					case 131896:
						dataRow2[text2] = 40781;
						break;
					case 131897:
						dataRow2[text2] = 41085;
						break;
					case 131898:
						dataRow2[text2] = 41068;
						break;
					case 131899:
						dataRow2[text2] = 40999;
						break;
					case 131900:
						dataRow2[text2] = 41253;
						break;
					case 131901:
						dataRow2[text2] = 40757;
						break;
					case 131902:
						dataRow2[text2] = 41210;
						break;
					case 131903:
						dataRow2[text2] = 41020;
						break;
					case 131904:
						dataRow2[text2] = 40836;
						break;
					case 131905:
						dataRow2[text2] = 40757;
						break;
					case 131906:
						dataRow2[text2] = 39394;
						break;
					case 131907:
						dataRow2[text2] = 40804;
						break;
					case 131910:
						dataRow2[text2] = 41184;
						break;
					case 131911:
						dataRow2[text2] = 41201;
						break;
					case 131912:
						dataRow2[text2] = 40892;
						break;
					case 131913:
						dataRow2[text2] = 41197;
						break;
					case 131914:
						dataRow2[text2] = 40890;
						break;
					case 131915:
						dataRow2[text2] = 40887;
						break;
					case 131916:
						// 40733 is the last output in this switch that falls inside the first
						// pass's input range. On a second run it would be rewritten to 20599.
						dataRow2[text2] = 40733;
						break;
					case 131917:
						dataRow2[text2] = 11248;
						break;
					case 131919:
						dataRow2[text2] = 18240;
						break;
					// 131920 is the highest key. 131918 has no case, and any value above 131920 is
					// left as it is. After this switch the loop simply moves on to the next row,
					// and no further step runs on the table once every row has been visited.
					case 131920:
						dataRow2[text2] = 18237;
						break;
					}
				}
			}
		}
	}
}
