/*
 * Deletes from the FLUJOELEMENTAL table of a DataSetAire each row whose id_compuesto equals one of
 * the integer values written as case labels in BorrarIds. The method walks the rows from last to
 * first. For each row it runs id_compuesto through a switch whose only effect is to set the local
 * flag t, then calls Delete on the row when t is set. Rows with any other value are left as they
 * are. Nothing is returned: the caller sees the result in the dataset it passed in. DataSetAire is
 * taken from the imported AireV3142 namespace.
 */
using ConversionesDatosV3.AireV3142;

namespace ConversionesDatosV3
{
    partial class DS3_1_4_2DS3_1_6_0
    {
		/// <summary>
		/// dsnuevo is passed by ref, but the body never assigns it, so afterwards the caller's
		/// variable still refers to the same dataset; all the work is done on that dataset's
		/// FLUJOELEMENTAL rows. dsnuevo must not be null, because reading its FLUJOELEMENTAL
		/// property is the first thing the loop does. No count of deleted rows comes back, so a
		/// caller that needs one has to compare the table before and after the call.
		/// </summary>
		private static void BorrarIds(ref DataSetAire dsnuevo )
		{
			// Counts down from Count-1 to 0 because DataRow.Delete removes a row still in the
			// Added state from Rows at once, and every later row moves down one index. Going
			// backward means only rows already visited move. Example: rows at 0, 1 and 2, where
			// row 1 is Added and matches. k=2 is checked first. At k=1 the row is deleted and the
			// old row 2 slides to index 1. Next comes k=0, so no row is skipped. With an empty
			// table the start value is -1 and the body never runs.
			for(int k = dsnuevo.FLUJOELEMENTAL.Rows.Count-1;k >= 0;k--)
			{
				// Takes the row now at position k through the typed indexer, already typed as
				// FLUJOELEMENTALRow, so id_compuesto can be read as a property.
				DataSetAire.FLUJOELEMENTALRow nr = dsnuevo.FLUJOELEMENTAL[k];
				
				// t is declared inside the loop, so it starts false for every row, and a match on
				// one row cannot carry over to delete the next. It is the only thing the switch
				// below changes: each listed case sets it to true, and nothing sets it back.
				bool t = false;
				// Each case label is an id_compuesto value whose row is to be deleted. There is no
				// default branch, so any value without a label leaves t false and the row stays.
				// The order of the labels has no effect on the result. C# rejects two identical
				// case labels at compile time, so each value can appear only once. To delete rows
				// for another value, add a label with the same body; to keep rows for a value,
				// remove its label.
				switch (nr.id_compuesto) {
					// The list opens with pairs of neighbouring values, n and n+1, and the first
					// member of each pair climbs by 13: 20536 and 20537, then 20549 and 20550, up
					// to 20770 and 20771. A row with id_compuesto 20549 lands here, t becomes
					// true, break leaves the switch, and the row is deleted. 20538, which lies
					// between the first two pairs, is not one of these labels.
					case 20536:
					t = true;
					break;
					case 20537:
					t = true;
					break;
					case 20549:
					t = true;
					break;
					case 20550:
					t = true;
					break;
					case 20562:
					t = true;
					break;
					case 20563:
					t = true;
					break;
					case 20575:
					t = true;
					break;
					case 20576:
					t = true;
					break;
					case 20588:
					t = true;
					break;
					case 20589:
					t = true;
					break;
					case 20601:
					t = true;
					break;
					case 20602:
					t = true;
					break;
					case 20614:
					t = true;
					break;
					case 20615:
					t = true;
					break;
					case 20627:
					t = true;
					break;
					case 20628:
					t = true;
					break;
					case 20640:
					t = true;
					break;
					case 20641:
					t = true;
					break;
					case 20653:
					t = true;
					break;
					case 20654:
					t = true;
					break;
					case 20666:
					t = true;
					break;
					case 20667:
					t = true;
					break;
					case 20679:
					t = true;
					break;
					case 20680:
					t = true;
					break;
					case 20692:
					t = true;
					break;
					case 20693:
					t = true;
					break;
					case 20705:
					t = true;
					break;
					case 20706:
					t = true;
					break;
					case 20718:
					t = true;
					break;
					case 20719:
					t = true;
					break;
					case 20731:
					t = true;
					break;
					case 20732:
					t = true;
					break;
					case 20744:
					t = true;
					break;
					case 20745:
					t = true;
					break;
					case 20757:
					t = true;
					break;
					case 20758:
					t = true;
					break;
					case 20770:
					t = true;
					break;
					case 20771:
					t = true;
					break;
					// A second run of n, n+1 pairs with the same step of 13, from 21605 and 21606
					// up to 21735 and 21736. A row with 21618 takes the same path as 20549: t is
					// set, the switch is left, and the row is deleted.
					case 21605:
					t = true;
					break;
					case 21606:
					t = true;
					break;
					case 21618:
					t = true;
					break;
					case 21619:
					t = true;
					break;
					case 21631:
					t = true;
					break;
					case 21632:
					t = true;
					break;
					case 21644:
					t = true;
					break;
					case 21645:
					t = true;
					break;
					case 21657:
					t = true;
					break;
					case 21658:
					t = true;
					break;
					case 21670:
					t = true;
					break;
					case 21671:
					t = true;
					break;
					case 21683:
					t = true;
					break;
					case 21684:
					t = true;
					break;
					case 21696:
					t = true;
					break;
					case 21697:
					t = true;
					break;
					case 21709:
					t = true;
					break;
					case 21710:
					t = true;
					break;
					case 21722:
					t = true;
					break;
					case 21723:
					t = true;
					break;
					case 21735:
					t = true;
					break;
					case 21736:
					t = true;
					break;
					// A third run of n, n+1 pairs, again 13 apart, from 32845 and 32846 to 32910
					// and 32911.
					case 32845:
					t = true;
					break;
					case 32846:
					t = true;
					break;
					case 32858:
					t = true;
					break;
					case 32859:
					t = true;
					break;
					case 32871:
					t = true;
					break;
					case 32872:
					t = true;
					break;
					case 32884:
					t = true;
					break;
					case 32885:
					t = true;
					break;
					case 32897:
					t = true;
					break;
					case 32898:
					t = true;
					break;
					case 32910:
					t = true;
					break;
					case 32911:
					t = true;
					break;
					// 40720 stands alone between the ascending pairs and the block that follows;
					// like every other label, it only sets t.
					case 40720:
					t = true;
					break;
					// From 41283 on, the labels are written mostly from high to low, down to the
					// last one, 823. This top stretch is sparse: 41283, 41280, 41279, 41256, 41220
					// and onward, with wide gaps between them.
					case 41283:
					t = true;
					break;
					case 41280:
					t = true;
					break;
					case 41279:
					t = true;
					break;
					case 41256:
					t = true;
					break;
					case 41220:
					t = true;
					break;
					case 41217:
					t = true;
					break;
					case 41206:
					t = true;
					break;
					case 41205:
					t = true;
					break;
					case 41150:
					t = true;
					break;
					case 41135:
					t = true;
					break;
					case 41131:
					t = true;
					break;
					case 41108:
					t = true;
					break;
					case 41075:
					t = true;
					break;
					case 41069:
					t = true;
					break;
					case 41066:
					t = true;
					break;
					case 41014:
					t = true;
					break;
					case 40995:
					t = true;
					break;
					case 40968:
					t = true;
					break;
					case 40963:
					t = true;
					break;
					case 40944:
					t = true;
					break;
					case 40917:
					t = true;
					break;
					case 40883:
					t = true;
					break;
					case 40848:
					t = true;
					break;
					case 40821:
					t = true;
					break;
					case 40805:
					t = true;
					break;
					case 40803:
					t = true;
					break;
					case 40798:
					t = true;
					break;
					case 40787:
					t = true;
					break;
					case 40771:
					t = true;
					break;
					case 40750:
					t = true;
					break;
					case 40745:
					t = true;
					break;
					case 40738:
					t = true;
					break;
					// Another sparse set: 40176, 40171, 40169, 40168, 40166, 40165, 40163, 40161,
					// 40158, then 40130, 40127 and 40122.
					case 40176:
					t = true;
					break;
					case 40171:
					t = true;
					break;
					case 40169:
					t = true;
					break;
					case 40168:
					t = true;
					break;
					case 40166:
					t = true;
					break;
					case 40165:
					t = true;
					break;
					case 40163:
					t = true;
					break;
					case 40161:
					t = true;
					break;
					case 40158:
					t = true;
					break;
					case 40130:
					t = true;
					break;
					case 40127:
					t = true;
					break;
					case 40122:
					t = true;
					break;
					// Every value from 40109 down to 40100 has a label, ten in a row, followed by
					// 40098. So rows with 40104 or with 40100 are both deleted.
					case 40109:
					t = true;
					break;
					case 40108:
					t = true;
					break;
					case 40107:
					t = true;
					break;
					case 40106:
					t = true;
					break;
					case 40105:
					t = true;
					break;
					case 40104:
					t = true;
					break;
					case 40103:
					t = true;
					break;
					case 40102:
					t = true;
					break;
					case 40101:
					t = true;
					break;
					case 40100:
					t = true;
					break;
					case 40098:
					t = true;
					break;
					// Four groups of seven follow, each built the same way below its top value n:
					// n, n-1, n-3, n-4, n-6, n-8, n-11. Call this the seven-label shape. For 40058
					// it gives 40058, 40057, 40055, 40054, 40052, 40050 and 40047. The tops here
					// are 40058, 40046, 40034 and 40022, twelve apart. Many later groups reuse
					// this shape.
					case 40058:
					t = true;
					break;
					case 40057:
					t = true;
					break;
					case 40055:
					t = true;
					break;
					case 40054:
					t = true;
					break;
					case 40052:
					t = true;
					break;
					case 40050:
					t = true;
					break;
					case 40047:
					t = true;
					break;
					case 40046:
					t = true;
					break;
					case 40045:
					t = true;
					break;
					case 40043:
					t = true;
					break;
					case 40042:
					t = true;
					break;
					case 40040:
					t = true;
					break;
					case 40038:
					t = true;
					break;
					case 40035:
					t = true;
					break;
					case 40034:
					t = true;
					break;
					case 40033:
					t = true;
					break;
					case 40031:
					t = true;
					break;
					case 40030:
					t = true;
					break;
					case 40028:
					t = true;
					break;
					case 40026:
					t = true;
					break;
					case 40023:
					t = true;
					break;
					case 40022:
					t = true;
					break;
					case 40021:
					t = true;
					break;
					case 40019:
					t = true;
					break;
					case 40018:
					t = true;
					break;
					case 40016:
					t = true;
					break;
					case 40014:
					t = true;
					break;
					case 40011:
					t = true;
					break;
					// 40010 down to 40006 are all listed. Then come 40004 to 40001, without 40005,
					// and then 39999, 39993, 39990 and 39985.
					case 40010:
					t = true;
					break;
					case 40009:
					t = true;
					break;
					case 40008:
					t = true;
					break;
					case 40007:
					t = true;
					break;
					case 40006:
					t = true;
					break;
					case 40004:
					t = true;
					break;
					case 40003:
					t = true;
					break;
					case 40002:
					t = true;
					break;
					case 40001:
					t = true;
					break;
					case 39999:
					t = true;
					break;
					case 39993:
					t = true;
					break;
					case 39990:
					t = true;
					break;
					case 39985:
					t = true;
					break;
					// 39956, 39953 and 39952 come just before an unbroken run.
					case 39956:
					t = true;
					break;
					case 39953:
					t = true;
					break;
					case 39952:
					t = true;
					break;
					// Every value from 39948 down to 39924 has a label, a run of 25.
					case 39948:
					t = true;
					break;
					case 39947:
					t = true;
					break;
					case 39946:
					t = true;
					break;
					case 39945:
					t = true;
					break;
					case 39944:
					t = true;
					break;
					case 39943:
					t = true;
					break;
					case 39942:
					t = true;
					break;
					case 39941:
					t = true;
					break;
					case 39940:
					t = true;
					break;
					case 39939:
					t = true;
					break;
					case 39938:
					t = true;
					break;
					case 39937:
					t = true;
					break;
					case 39936:
					t = true;
					break;
					case 39935:
					t = true;
					break;
					case 39934:
					t = true;
					break;
					case 39933:
					t = true;
					break;
					case 39932:
					t = true;
					break;
					case 39931:
					t = true;
					break;
					case 39930:
					t = true;
					break;
					case 39929:
					t = true;
					break;
					case 39928:
					t = true;
					break;
					case 39927:
					t = true;
					break;
					case 39926:
					t = true;
					break;
					case 39925:
					t = true;
					break;
					case 39924:
					t = true;
					break;
					// 39843 opens a group in the seven-label shape that ends at 39832. From 39831
					// down to 39818 comes an unbroken run of 14 values.
					case 39843:
					t = true;
					break;
					case 39842:
					t = true;
					break;
					case 39840:
					t = true;
					break;
					case 39839:
					t = true;
					break;
					case 39837:
					t = true;
					break;
					case 39835:
					t = true;
					break;
					case 39832:
					t = true;
					break;
					case 39831:
					t = true;
					break;
					case 39830:
					t = true;
					break;
					case 39829:
					t = true;
					break;
					case 39828:
					t = true;
					break;
					case 39827:
					t = true;
					break;
					case 39826:
					t = true;
					break;
					case 39825:
					t = true;
					break;
					case 39824:
					t = true;
					break;
					case 39823:
					t = true;
					break;
					case 39822:
					t = true;
					break;
					case 39821:
					t = true;
					break;
					case 39820:
					t = true;
					break;
					case 39819:
					t = true;
					break;
					case 39818:
					t = true;
					break;
					// A short set of 39816, 39815, 39813 and 39811 sits between two unbroken runs.
					case 39816:
					t = true;
					break;
					case 39815:
					t = true;
					break;
					case 39813:
					t = true;
					break;
					case 39811:
					t = true;
					break;
					// 39808 down to 39796 is unbroken, 13 values.
					case 39808:
					t = true;
					break;
					case 39807:
					t = true;
					break;
					case 39806:
					t = true;
					break;
					case 39805:
					t = true;
					break;
					case 39804:
					t = true;
					break;
					case 39803:
					t = true;
					break;
					case 39802:
					t = true;
					break;
					case 39801:
					t = true;
					break;
					case 39800:
					t = true;
					break;
					case 39799:
					t = true;
					break;
					case 39798:
					t = true;
					break;
					case 39797:
					t = true;
					break;
					case 39796:
					t = true;
					break;
					// 39782 to 39771 is another group in the seven-label shape.
					case 39782:
					t = true;
					break;
					case 39781:
					t = true;
					break;
					case 39779:
					t = true;
					break;
					case 39778:
					t = true;
					break;
					case 39776:
					t = true;
					break;
					case 39774:
					t = true;
					break;
					case 39771:
					t = true;
					break;
					// 39732 down to 39725 is unbroken, eight values. After it come scattered
					// values from 39712 to 39689.
					case 39732:
					t = true;
					break;
					case 39731:
					t = true;
					break;
					case 39730:
					t = true;
					break;
					case 39729:
					t = true;
					break;
					case 39728:
					t = true;
					break;
					case 39727:
					t = true;
					break;
					case 39726:
					t = true;
					break;
					case 39725:
					t = true;
					break;
					case 39712:
					t = true;
					break;
					case 39709:
					t = true;
					break;
					case 39708:
					t = true;
					break;
					case 39707:
					t = true;
					break;
					case 39706:
					t = true;
					break;
					case 39705:
					t = true;
					break;
					case 39703:
					t = true;
					break;
					case 39701:
					t = true;
					break;
					case 39700:
					t = true;
					break;
					case 39699:
					t = true;
					break;
					case 39697:
					t = true;
					break;
					case 39696:
					t = true;
					break;
					case 39694:
					t = true;
					break;
					case 39689:
					t = true;
					break;
					// 39615 down to 39592 is unbroken, 24 values. A row with 39600, for example,
					// is deleted.
					case 39615:
					t = true;
					break;
					case 39614:
					t = true;
					break;
					case 39613:
					t = true;
					break;
					case 39612:
					t = true;
					break;
					case 39611:
					t = true;
					break;
					case 39610:
					t = true;
					break;
					case 39609:
					t = true;
					break;
					case 39608:
					t = true;
					break;
					case 39607:
					t = true;
					break;
					case 39606:
					t = true;
					break;
					case 39605:
					t = true;
					break;
					case 39604:
					t = true;
					break;
					case 39603:
					t = true;
					break;
					case 39602:
					t = true;
					break;
					case 39601:
					t = true;
					break;
					case 39600:
					t = true;
					break;
					case 39599:
					t = true;
					break;
					case 39598:
					t = true;
					break;
					case 39597:
					t = true;
					break;
					case 39596:
					t = true;
					break;
					case 39595:
					t = true;
					break;
					case 39594:
					t = true;
					break;
					case 39593:
					t = true;
					break;
					case 39592:
					t = true;
					break;
					// 39567 down to 39556 is unbroken, twelve values.
					case 39567:
					t = true;
					break;
					case 39566:
					t = true;
					break;
					case 39565:
					t = true;
					break;
					case 39564:
					t = true;
					break;
					case 39563:
					t = true;
					break;
					case 39562:
					t = true;
					break;
					case 39561:
					t = true;
					break;
					case 39560:
					t = true;
					break;
					case 39559:
					t = true;
					break;
					case 39558:
					t = true;
					break;
					case 39557:
					t = true;
					break;
					case 39556:
					t = true;
					break;
					// Scattered values from 39527 to 39506, then 39391 to 39382 with 39389 and
					// 39385 left out.
					case 39527:
					t = true;
					break;
					case 39524:
					t = true;
					break;
					case 39522:
					t = true;
					break;
					case 39520:
					t = true;
					break;
					case 39518:
					t = true;
					break;
					case 39515:
					t = true;
					break;
					case 39514:
					t = true;
					break;
					case 39512:
					t = true;
					break;
					case 39511:
					t = true;
					break;
					case 39510:
					t = true;
					break;
					case 39508:
					t = true;
					break;
					case 39507:
					t = true;
					break;
					case 39506:
					t = true;
					break;
					case 39391:
					t = true;
					break;
					case 39390:
					t = true;
					break;
					case 39388:
					t = true;
					break;
					case 39387:
					t = true;
					break;
					case 39386:
					t = true;
					break;
					case 39384:
					t = true;
					break;
					case 39383:
					t = true;
					break;
					case 39382:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 39263, 39239 and 39227.
					case 39263:
					t = true;
					break;
					case 39262:
					t = true;
					break;
					case 39260:
					t = true;
					break;
					case 39259:
					t = true;
					break;
					case 39257:
					t = true;
					break;
					case 39255:
					t = true;
					break;
					case 39252:
					t = true;
					break;
					case 39239:
					t = true;
					break;
					case 39238:
					t = true;
					break;
					case 39236:
					t = true;
					break;
					case 39235:
					t = true;
					break;
					case 39233:
					t = true;
					break;
					case 39231:
					t = true;
					break;
					case 39228:
					t = true;
					break;
					case 39227:
					t = true;
					break;
					case 39226:
					t = true;
					break;
					case 39224:
					t = true;
					break;
					case 39223:
					t = true;
					break;
					case 39221:
					t = true;
					break;
					case 39219:
					t = true;
					break;
					case 39216:
					t = true;
					break;
					// 39143 down to 39132 is unbroken, twelve values.
					case 39143:
					t = true;
					break;
					case 39142:
					t = true;
					break;
					case 39141:
					t = true;
					break;
					case 39140:
					t = true;
					break;
					case 39139:
					t = true;
					break;
					case 39138:
					t = true;
					break;
					case 39137:
					t = true;
					break;
					case 39136:
					t = true;
					break;
					case 39135:
					t = true;
					break;
					case 39134:
					t = true;
					break;
					case 39133:
					t = true;
					break;
					case 39132:
					t = true;
					break;
					// Two groups built as n, n-1, n-3, n-4, n-6, n-7, n-10, which differs from the
					// seven-label shape in its last two offsets. Call it the second shape. The
					// tops are 38598 and 38587, eleven apart. For 38598 it gives 38598, 38597,
					// 38595, 38594, 38592, 38591 and 38588.
					case 38598:
					t = true;
					break;
					case 38597:
					t = true;
					break;
					case 38595:
					t = true;
					break;
					case 38594:
					t = true;
					break;
					case 38592:
					t = true;
					break;
					case 38591:
					t = true;
					break;
					case 38588:
					t = true;
					break;
					case 38587:
					t = true;
					break;
					case 38586:
					t = true;
					break;
					case 38584:
					t = true;
					break;
					case 38583:
					t = true;
					break;
					case 38581:
					t = true;
					break;
					case 38580:
					t = true;
					break;
					case 38577:
					t = true;
					break;
					// 38055 to 38045 is one group in the second shape.
					case 38055:
					t = true;
					break;
					case 38054:
					t = true;
					break;
					case 38052:
					t = true;
					break;
					case 38051:
					t = true;
					break;
					case 38049:
					t = true;
					break;
					case 38048:
					t = true;
					break;
					case 38045:
					t = true;
					break;
					// 37836 down to 37825 is unbroken, twelve values.
					case 37836:
					t = true;
					break;
					case 37835:
					t = true;
					break;
					case 37834:
					t = true;
					break;
					case 37833:
					t = true;
					break;
					case 37832:
					t = true;
					break;
					case 37831:
					t = true;
					break;
					case 37830:
					t = true;
					break;
					case 37829:
					t = true;
					break;
					case 37828:
					t = true;
					break;
					case 37827:
					t = true;
					break;
					case 37826:
					t = true;
					break;
					case 37825:
					t = true;
					break;
					// 37737, 37734 and 37729 follow the pattern n, n-3, n-8; call it the
					// three-label shape. Then come two groups in the seven-label shape with tops
					// 37728 and 37704.
					case 37737:
					t = true;
					break;
					case 37734:
					t = true;
					break;
					case 37729:
					t = true;
					break;
					case 37728:
					t = true;
					break;
					case 37727:
					t = true;
					break;
					case 37725:
					t = true;
					break;
					case 37724:
					t = true;
					break;
					case 37722:
					t = true;
					break;
					case 37720:
					t = true;
					break;
					case 37717:
					t = true;
					break;
					case 37704:
					t = true;
					break;
					case 37703:
					t = true;
					break;
					case 37701:
					t = true;
					break;
					case 37700:
					t = true;
					break;
					case 37698:
					t = true;
					break;
					case 37696:
					t = true;
					break;
					case 37693:
					t = true;
					break;
					// Five groups in the seven-label shape, with tops 37548, 37536, 37524, 37512
					// and 37500. Each group ends one above the next top. For example, 37525 ends
					// the second group and 37524 starts the third.
					case 37548:
					t = true;
					break;
					case 37547:
					t = true;
					break;
					case 37545:
					t = true;
					break;
					case 37544:
					t = true;
					break;
					case 37542:
					t = true;
					break;
					case 37540:
					t = true;
					break;
					case 37537:
					t = true;
					break;
					case 37536:
					t = true;
					break;
					case 37535:
					t = true;
					break;
					case 37533:
					t = true;
					break;
					case 37532:
					t = true;
					break;
					case 37530:
					t = true;
					break;
					case 37528:
					t = true;
					break;
					case 37525:
					t = true;
					break;
					case 37524:
					t = true;
					break;
					case 37523:
					t = true;
					break;
					case 37521:
					t = true;
					break;
					case 37520:
					t = true;
					break;
					case 37518:
					t = true;
					break;
					case 37516:
					t = true;
					break;
					case 37513:
					t = true;
					break;
					case 37512:
					t = true;
					break;
					case 37511:
					t = true;
					break;
					case 37509:
					t = true;
					break;
					case 37508:
					t = true;
					break;
					case 37506:
					t = true;
					break;
					case 37504:
					t = true;
					break;
					case 37501:
					t = true;
					break;
					case 37500:
					t = true;
					break;
					case 37499:
					t = true;
					break;
					case 37497:
					t = true;
					break;
					case 37496:
					t = true;
					break;
					case 37494:
					t = true;
					break;
					case 37492:
					t = true;
					break;
					case 37489:
					t = true;
					break;
					// 37452 down to 37441 is unbroken, twelve values.
					case 37452:
					t = true;
					break;
					case 37451:
					t = true;
					break;
					case 37450:
					t = true;
					break;
					case 37449:
					t = true;
					break;
					case 37448:
					t = true;
					break;
					case 37447:
					t = true;
					break;
					case 37446:
					t = true;
					break;
					case 37445:
					t = true;
					break;
					case 37444:
					t = true;
					break;
					case 37443:
					t = true;
					break;
					case 37442:
					t = true;
					break;
					case 37441:
					t = true;
					break;
					// 37384 down to 37361 is unbroken, 24 values.
					case 37384:
					t = true;
					break;
					case 37383:
					t = true;
					break;
					case 37382:
					t = true;
					break;
					case 37381:
					t = true;
					break;
					case 37380:
					t = true;
					break;
					case 37379:
					t = true;
					break;
					case 37378:
					t = true;
					break;
					case 37377:
					t = true;
					break;
					case 37376:
					t = true;
					break;
					case 37375:
					t = true;
					break;
					case 37374:
					t = true;
					break;
					case 37373:
					t = true;
					break;
					case 37372:
					t = true;
					break;
					case 37371:
					t = true;
					break;
					case 37370:
					t = true;
					break;
					case 37369:
					t = true;
					break;
					case 37368:
					t = true;
					break;
					case 37367:
					t = true;
					break;
					case 37366:
					t = true;
					break;
					case 37365:
					t = true;
					break;
					case 37364:
					t = true;
					break;
					case 37363:
					t = true;
					break;
					case 37362:
					t = true;
					break;
					case 37361:
					t = true;
					break;
					// 37318 down to 37309 is unbroken, then 37307, 37303, 37300 and 37295.
					case 37318:
					t = true;
					break;
					case 37317:
					t = true;
					break;
					case 37316:
					t = true;
					break;
					case 37315:
					t = true;
					break;
					case 37314:
					t = true;
					break;
					case 37313:
					t = true;
					break;
					case 37312:
					t = true;
					break;
					case 37311:
					t = true;
					break;
					case 37310:
					t = true;
					break;
					case 37309:
					t = true;
					break;
					case 37307:
					t = true;
					break;
					case 37303:
					t = true;
					break;
					case 37300:
					t = true;
					break;
					case 37295:
					t = true;
					break;
					// Scattered values from 37257 to 37171. The last seven, 37182 to 37171, are in
					// the seven-label shape.
					case 37257:
					t = true;
					break;
					case 37241:
					t = true;
					break;
					case 37238:
					t = true;
					break;
					case 37233:
					t = true;
					break;
					case 37232:
					t = true;
					break;
					case 37216:
					t = true;
					break;
					case 37213:
					t = true;
					break;
					case 37208:
					t = true;
					break;
					case 37207:
					t = true;
					break;
					case 37204:
					t = true;
					break;
					case 37203:
					t = true;
					break;
					case 37201:
					t = true;
					break;
					case 37199:
					t = true;
					break;
					case 37196:
					t = true;
					break;
					case 37195:
					t = true;
					break;
					case 37189:
					t = true;
					break;
					case 37188:
					t = true;
					break;
					case 37184:
					t = true;
					break;
					case 37182:
					t = true;
					break;
					case 37181:
					t = true;
					break;
					case 37179:
					t = true;
					break;
					case 37178:
					t = true;
					break;
					case 37176:
					t = true;
					break;
					case 37174:
					t = true;
					break;
					case 37171:
					t = true;
					break;
					// 37146 down to 37135 is unbroken, twelve values.
					case 37146:
					t = true;
					break;
					case 37145:
					t = true;
					break;
					case 37144:
					t = true;
					break;
					case 37143:
					t = true;
					break;
					case 37142:
					t = true;
					break;
					case 37141:
					t = true;
					break;
					case 37140:
					t = true;
					break;
					case 37139:
					t = true;
					break;
					case 37138:
					t = true;
					break;
					case 37137:
					t = true;
					break;
					case 37136:
					t = true;
					break;
					case 37135:
					t = true;
					break;
					// 36980 to 36977, then 36975 down to 36969 unbroken.
					case 36980:
					t = true;
					break;
					case 36979:
					t = true;
					break;
					case 36978:
					t = true;
					break;
					case 36977:
					t = true;
					break;
					case 36975:
					t = true;
					break;
					case 36974:
					t = true;
					break;
					case 36973:
					t = true;
					break;
					case 36972:
					t = true;
					break;
					case 36971:
					t = true;
					break;
					case 36970:
					t = true;
					break;
					case 36969:
					t = true;
					break;
					// 36846 down to 36835 is unbroken, twelve values.
					case 36846:
					t = true;
					break;
					case 36845:
					t = true;
					break;
					case 36844:
					t = true;
					break;
					case 36843:
					t = true;
					break;
					case 36842:
					t = true;
					break;
					case 36841:
					t = true;
					break;
					case 36840:
					t = true;
					break;
					case 36839:
					t = true;
					break;
					case 36838:
					t = true;
					break;
					case 36837:
					t = true;
					break;
					case 36836:
					t = true;
					break;
					case 36835:
					t = true;
					break;
					// 36659, then 36655 to 36652, then 36650 to 36648.
					case 36659:
					t = true;
					break;
					case 36655:
					t = true;
					break;
					case 36654:
					t = true;
					break;
					case 36653:
					t = true;
					break;
					case 36652:
					t = true;
					break;
					case 36650:
					t = true;
					break;
					case 36649:
					t = true;
					break;
					case 36648:
					t = true;
					break;
					// Nine groups in the second shape, with tops eleven apart from 35941 down to
					// 35853, ending at 35843. For 35930 that gives 35930, 35929, 35927, 35926,
					// 35924, 35923 and 35920. A row with 35925 falls between two of those labels
					// and is not matched here.
					case 35941:
					t = true;
					break;
					case 35940:
					t = true;
					break;
					case 35938:
					t = true;
					break;
					case 35937:
					t = true;
					break;
					case 35935:
					t = true;
					break;
					case 35934:
					t = true;
					break;
					case 35931:
					t = true;
					break;
					case 35930:
					t = true;
					break;
					case 35929:
					t = true;
					break;
					case 35927:
					t = true;
					break;
					case 35926:
					t = true;
					break;
					case 35924:
					t = true;
					break;
					case 35923:
					t = true;
					break;
					case 35920:
					t = true;
					break;
					case 35919:
					t = true;
					break;
					case 35918:
					t = true;
					break;
					case 35916:
					t = true;
					break;
					case 35915:
					t = true;
					break;
					case 35913:
					t = true;
					break;
					case 35912:
					t = true;
					break;
					case 35909:
					t = true;
					break;
					case 35908:
					t = true;
					break;
					case 35907:
					t = true;
					break;
					case 35905:
					t = true;
					break;
					case 35904:
					t = true;
					break;
					case 35902:
					t = true;
					break;
					case 35901:
					t = true;
					break;
					case 35898:
					t = true;
					break;
					case 35897:
					t = true;
					break;
					case 35896:
					t = true;
					break;
					case 35894:
					t = true;
					break;
					case 35893:
					t = true;
					break;
					case 35891:
					t = true;
					break;
					case 35890:
					t = true;
					break;
					case 35887:
					t = true;
					break;
					case 35886:
					t = true;
					break;
					case 35885:
					t = true;
					break;
					case 35883:
					t = true;
					break;
					case 35882:
					t = true;
					break;
					case 35880:
					t = true;
					break;
					case 35879:
					t = true;
					break;
					case 35876:
					t = true;
					break;
					case 35875:
					t = true;
					break;
					case 35874:
					t = true;
					break;
					case 35872:
					t = true;
					break;
					case 35871:
					t = true;
					break;
					case 35869:
					t = true;
					break;
					case 35868:
					t = true;
					break;
					case 35865:
					t = true;
					break;
					case 35864:
					t = true;
					break;
					case 35863:
					t = true;
					break;
					case 35861:
					t = true;
					break;
					case 35860:
					t = true;
					break;
					case 35858:
					t = true;
					break;
					case 35857:
					t = true;
					break;
					case 35854:
					t = true;
					break;
					case 35853:
					t = true;
					break;
					case 35852:
					t = true;
					break;
					case 35850:
					t = true;
					break;
					case 35849:
					t = true;
					break;
					case 35847:
					t = true;
					break;
					case 35846:
					t = true;
					break;
					case 35843:
					t = true;
					break;
					// 35417 down to 35408 is unbroken, then 35406.
					case 35417:
					t = true;
					break;
					case 35416:
					t = true;
					break;
					case 35415:
					t = true;
					break;
					case 35414:
					t = true;
					break;
					case 35413:
					t = true;
					break;
					case 35412:
					t = true;
					break;
					case 35411:
					t = true;
					break;
					case 35410:
					t = true;
					break;
					case 35409:
					t = true;
					break;
					case 35408:
					t = true;
					break;
					case 35406:
					t = true;
					break;
					// 35387, 35382, 35375, 35370, 35363 and 35358 stand apart.
					case 35387:
					t = true;
					break;
					case 35382:
					t = true;
					break;
					case 35375:
					t = true;
					break;
					case 35370:
					t = true;
					break;
					case 35363:
					t = true;
					break;
					case 35358:
					t = true;
					break;
					// 35344 to 35333 is in the seven-label shape. It is followed by 35332 down to
					// 35321, unbroken, twelve values.
					case 35344:
					t = true;
					break;
					case 35343:
					t = true;
					break;
					case 35341:
					t = true;
					break;
					case 35340:
					t = true;
					break;
					case 35338:
					t = true;
					break;
					case 35336:
					t = true;
					break;
					case 35333:
					t = true;
					break;
					case 35332:
					t = true;
					break;
					case 35331:
					t = true;
					break;
					case 35330:
					t = true;
					break;
					case 35329:
					t = true;
					break;
					case 35328:
					t = true;
					break;
					case 35327:
					t = true;
					break;
					case 35326:
					t = true;
					break;
					case 35325:
					t = true;
					break;
					case 35324:
					t = true;
					break;
					case 35323:
					t = true;
					break;
					case 35322:
					t = true;
					break;
					case 35321:
					t = true;
					break;
					// 35283 down to 35272 is unbroken, twelve values.
					case 35283:
					t = true;
					break;
					case 35282:
					t = true;
					break;
					case 35281:
					t = true;
					break;
					case 35280:
					t = true;
					break;
					case 35279:
					t = true;
					break;
					case 35278:
					t = true;
					break;
					case 35277:
					t = true;
					break;
					case 35276:
					t = true;
					break;
					case 35275:
					t = true;
					break;
					case 35274:
					t = true;
					break;
					case 35273:
					t = true;
					break;
					case 35272:
					t = true;
					break;
					// 35151 to 35140 is in the seven-label shape.
					case 35151:
					t = true;
					break;
					case 35150:
					t = true;
					break;
					case 35148:
					t = true;
					break;
					case 35147:
					t = true;
					break;
					case 35145:
					t = true;
					break;
					case 35143:
					t = true;
					break;
					case 35140:
					t = true;
					break;
					// 35103 down to 35090 is unbroken, 14 values, then 35088, 35087, 35085, 35083
					// and 35080.
					case 35103:
					t = true;
					break;
					case 35102:
					t = true;
					break;
					case 35101:
					t = true;
					break;
					case 35100:
					t = true;
					break;
					case 35099:
					t = true;
					break;
					case 35098:
					t = true;
					break;
					case 35097:
					t = true;
					break;
					case 35096:
					t = true;
					break;
					case 35095:
					t = true;
					break;
					case 35094:
					t = true;
					break;
					case 35093:
					t = true;
					break;
					case 35092:
					t = true;
					break;
					case 35091:
					t = true;
					break;
					case 35090:
					t = true;
					break;
					case 35088:
					t = true;
					break;
					case 35087:
					t = true;
					break;
					case 35085:
					t = true;
					break;
					case 35083:
					t = true;
					break;
					case 35080:
					t = true;
					break;
					// 35035 down to 35024 is unbroken, twelve values.
					case 35035:
					t = true;
					break;
					case 35034:
					t = true;
					break;
					case 35033:
					t = true;
					break;
					case 35032:
					t = true;
					break;
					case 35031:
					t = true;
					break;
					case 35030:
					t = true;
					break;
					case 35029:
					t = true;
					break;
					case 35028:
					t = true;
					break;
					case 35027:
					t = true;
					break;
					case 35026:
					t = true;
					break;
					case 35025:
					t = true;
					break;
					case 35024:
					t = true;
					break;
					// 34926 down to 34915 is unbroken, twelve values.
					case 34926:
					t = true;
					break;
					case 34925:
					t = true;
					break;
					case 34924:
					t = true;
					break;
					case 34923:
					t = true;
					break;
					case 34922:
					t = true;
					break;
					case 34921:
					t = true;
					break;
					case 34920:
					t = true;
					break;
					case 34919:
					t = true;
					break;
					case 34918:
					t = true;
					break;
					case 34917:
					t = true;
					break;
					case 34916:
					t = true;
					break;
					case 34915:
					t = true;
					break;
					// 34878 to 34867 is listed with gaps, eight labels.
					case 34878:
					t = true;
					break;
					case 34876:
					t = true;
					break;
					case 34875:
					t = true;
					break;
					case 34873:
					t = true;
					break;
					case 34872:
					t = true;
					break;
					case 34871:
					t = true;
					break;
					case 34869:
					t = true;
					break;
					case 34867:
					t = true;
					break;
					// 34751, 34748 and 34743 are in the three-label shape. After them, 34355 to
					// 34344 is in the seven-label shape.
					case 34751:
					t = true;
					break;
					case 34748:
					t = true;
					break;
					case 34743:
					t = true;
					break;
					case 34355:
					t = true;
					break;
					case 34354:
					t = true;
					break;
					case 34352:
					t = true;
					break;
					case 34351:
					t = true;
					break;
					case 34349:
					t = true;
					break;
					case 34347:
					t = true;
					break;
					case 34344:
					t = true;
					break;
					// 34221 down to 34210 is unbroken, twelve values.
					case 34221:
					t = true;
					break;
					case 34220:
					t = true;
					break;
					case 34219:
					t = true;
					break;
					case 34218:
					t = true;
					break;
					case 34217:
					t = true;
					break;
					case 34216:
					t = true;
					break;
					case 34215:
					t = true;
					break;
					case 34214:
					t = true;
					break;
					case 34213:
					t = true;
					break;
					case 34212:
					t = true;
					break;
					case 34211:
					t = true;
					break;
					case 34210:
					t = true;
					break;
					case 34196:
					t = true;
					break;
					case 34195:
					t = true;
					break;
					case 34193:
					t = true;
					break;
					case 34192:
					t = true;
					break;
					case 34190:
					t = true;
					break;
					case 34185:
					t = true;
					break;
					case 34184:
					t = true;
					break;
					case 34183:
					t = true;
					break;
					case 34181:
					t = true;
					break;
					case 34180:
					t = true;
					break;
					case 34178:
					t = true;
					break;
					case 34176:
					t = true;
					break;
					case 34173:
					t = true;
					break;
					// 34088 down to 34077 is unbroken, twelve values.
					case 34088:
					t = true;
					break;
					case 34087:
					t = true;
					break;
					case 34086:
					t = true;
					break;
					case 34085:
					t = true;
					break;
					case 34084:
					t = true;
					break;
					case 34083:
					t = true;
					break;
					case 34082:
					t = true;
					break;
					case 34081:
					t = true;
					break;
					case 34080:
					t = true;
					break;
					case 34079:
					t = true;
					break;
					case 34078:
					t = true;
					break;
					case 34077:
					t = true;
					break;
					// 33657 to 33646 is in the seven-label shape. Then 33645 down to 33634 is
					// unbroken, twelve values, followed by 33632, 33630, 33627, 33625 and 33622.
					case 33657:
					t = true;
					break;
					case 33656:
					t = true;
					break;
					case 33654:
					t = true;
					break;
					case 33653:
					t = true;
					break;
					case 33651:
					t = true;
					break;
					case 33649:
					t = true;
					break;
					case 33646:
					t = true;
					break;
					case 33645:
					t = true;
					break;
					case 33644:
					t = true;
					break;
					case 33643:
					t = true;
					break;
					case 33642:
					t = true;
					break;
					case 33641:
					t = true;
					break;
					case 33640:
					t = true;
					break;
					case 33639:
					t = true;
					break;
					case 33638:
					t = true;
					break;
					case 33637:
					t = true;
					break;
					case 33636:
					t = true;
					break;
					case 33635:
					t = true;
					break;
					case 33634:
					t = true;
					break;
					case 33632:
					t = true;
					break;
					case 33630:
					t = true;
					break;
					case 33627:
					t = true;
					break;
					case 33625:
					t = true;
					break;
					case 33622:
					t = true;
					break;
					// 33609 down to 33598 is unbroken, twelve values.
					case 33609:
					t = true;
					break;
					case 33608:
					t = true;
					break;
					case 33607:
					t = true;
					break;
					case 33606:
					t = true;
					break;
					case 33605:
					t = true;
					break;
					case 33604:
					t = true;
					break;
					case 33603:
					t = true;
					break;
					case 33602:
					t = true;
					break;
					case 33601:
					t = true;
					break;
					case 33600:
					t = true;
					break;
					case 33599:
					t = true;
					break;
					case 33598:
					t = true;
					break;
					// 33585 down to 33538 is unbroken, 48 values. So a row with any id_compuesto
					// from 33538 to 33585 inclusive is deleted.
					case 33585:
					t = true;
					break;
					case 33584:
					t = true;
					break;
					case 33583:
					t = true;
					break;
					case 33582:
					t = true;
					break;
					case 33581:
					t = true;
					break;
					case 33580:
					t = true;
					break;
					case 33579:
					t = true;
					break;
					case 33578:
					t = true;
					break;
					case 33577:
					t = true;
					break;
					case 33576:
					t = true;
					break;
					case 33575:
					t = true;
					break;
					case 33574:
					t = true;
					break;
					case 33573:
					t = true;
					break;
					case 33572:
					t = true;
					break;
					case 33571:
					t = true;
					break;
					case 33570:
					t = true;
					break;
					case 33569:
					t = true;
					break;
					case 33568:
					t = true;
					break;
					case 33567:
					t = true;
					break;
					case 33566:
					t = true;
					break;
					case 33565:
					t = true;
					break;
					case 33564:
					t = true;
					break;
					case 33563:
					t = true;
					break;
					case 33562:
					t = true;
					break;
					case 33561:
					t = true;
					break;
					case 33560:
					t = true;
					break;
					case 33559:
					t = true;
					break;
					case 33558:
					t = true;
					break;
					case 33557:
					t = true;
					break;
					case 33556:
					t = true;
					break;
					case 33555:
					t = true;
					break;
					case 33554:
					t = true;
					break;
					case 33553:
					t = true;
					break;
					case 33552:
					t = true;
					break;
					case 33551:
					t = true;
					break;
					case 33550:
					t = true;
					break;
					case 33549:
					t = true;
					break;
					case 33548:
					t = true;
					break;
					case 33547:
					t = true;
					break;
					case 33546:
					t = true;
					break;
					case 33545:
					t = true;
					break;
					case 33544:
					t = true;
					break;
					case 33543:
					t = true;
					break;
					case 33542:
					t = true;
					break;
					case 33541:
					t = true;
					break;
					case 33540:
					t = true;
					break;
					case 33539:
					t = true;
					break;
					case 33538:
					t = true;
					break;
					// 33453 down to 33442 is unbroken, twelve values.
					case 33453:
					t = true;
					break;
					case 33452:
					t = true;
					break;
					case 33451:
					t = true;
					break;
					case 33450:
					t = true;
					break;
					case 33449:
					t = true;
					break;
					case 33448:
					t = true;
					break;
					case 33447:
					t = true;
					break;
					case 33446:
					t = true;
					break;
					case 33445:
					t = true;
					break;
					case 33444:
					t = true;
					break;
					case 33443:
					t = true;
					break;
					case 33442:
					t = true;
					break;
					// 33405 down to 33394 is unbroken, twelve values.
					case 33405:
					t = true;
					break;
					case 33404:
					t = true;
					break;
					case 33403:
					t = true;
					break;
					case 33402:
					t = true;
					break;
					case 33401:
					t = true;
					break;
					case 33400:
					t = true;
					break;
					case 33399:
					t = true;
					break;
					case 33398:
					t = true;
					break;
					case 33397:
					t = true;
					break;
					case 33396:
					t = true;
					break;
					case 33395:
					t = true;
					break;
					case 33394:
					t = true;
					break;
					// 33369 down to 33346 is unbroken, 24 values. After it come 33333, 33332,
					// 33330 and 33329.
					case 33369:
					t = true;
					break;
					case 33368:
					t = true;
					break;
					case 33367:
					t = true;
					break;
					case 33366:
					t = true;
					break;
					case 33365:
					t = true;
					break;
					case 33364:
					t = true;
					break;
					case 33363:
					t = true;
					break;
					case 33362:
					t = true;
					break;
					case 33361:
					t = true;
					break;
					case 33360:
					t = true;
					break;
					case 33359:
					t = true;
					break;
					case 33358:
					t = true;
					break;
					case 33357:
					t = true;
					break;
					case 33356:
					t = true;
					break;
					case 33355:
					t = true;
					break;
					case 33354:
					t = true;
					break;
					case 33353:
					t = true;
					break;
					case 33352:
					t = true;
					break;
					case 33351:
					t = true;
					break;
					case 33350:
					t = true;
					break;
					case 33349:
					t = true;
					break;
					case 33348:
					t = true;
					break;
					case 33347:
					t = true;
					break;
					case 33346:
					t = true;
					break;
					case 33333:
					t = true;
					break;
					case 33332:
					t = true;
					break;
					case 33330:
					t = true;
					break;
					case 33329:
					t = true;
					break;
					// 32791 down to 32782 is unbroken. Then, without 32781, 32780 down to 32768 is
					// unbroken too.
					case 32791:
					t = true;
					break;
					case 32790:
					t = true;
					break;
					case 32789:
					t = true;
					break;
					case 32788:
					t = true;
					break;
					case 32787:
					t = true;
					break;
					case 32786:
					t = true;
					break;
					case 32785:
					t = true;
					break;
					case 32784:
					t = true;
					break;
					case 32783:
					t = true;
					break;
					case 32782:
					t = true;
					break;
					case 32780:
					t = true;
					break;
					case 32779:
					t = true;
					break;
					case 32778:
					t = true;
					break;
					case 32777:
					t = true;
					break;
					case 32776:
					t = true;
					break;
					case 32775:
					t = true;
					break;
					case 32774:
					t = true;
					break;
					case 32773:
					t = true;
					break;
					case 32772:
					t = true;
					break;
					case 32771:
					t = true;
					break;
					case 32770:
					t = true;
					break;
					case 32769:
					t = true;
					break;
					case 32768:
					t = true;
					break;
					// 32683 down to 32676 is unbroken, eight values.
					case 32683:
					t = true;
					break;
					case 32682:
					t = true;
					break;
					case 32681:
					t = true;
					break;
					case 32680:
					t = true;
					break;
					case 32679:
					t = true;
					break;
					case 32678:
					t = true;
					break;
					case 32677:
					t = true;
					break;
					case 32676:
					t = true;
					break;
					// 32668, 32665 and 32660 are in the three-label shape. They are followed by
					// 32659 down to 32650 unbroken, and then 32648.
					case 32668:
					t = true;
					break;
					case 32665:
					t = true;
					break;
					case 32660:
					t = true;
					break;
					case 32659:
					t = true;
					break;
					case 32658:
					t = true;
					break;
					case 32657:
					t = true;
					break;
					case 32656:
					t = true;
					break;
					case 32655:
					t = true;
					break;
					case 32654:
					t = true;
					break;
					case 32653:
					t = true;
					break;
					case 32652:
					t = true;
					break;
					case 32651:
					t = true;
					break;
					case 32650:
					t = true;
					break;
					case 32648:
					t = true;
					break;
					// 32634 down to 32622 is unbroken, 13 values.
					case 32634:
					t = true;
					break;
					case 32633:
					t = true;
					break;
					case 32632:
					t = true;
					break;
					case 32631:
					t = true;
					break;
					case 32630:
					t = true;
					break;
					case 32629:
					t = true;
					break;
					case 32628:
					t = true;
					break;
					case 32627:
					t = true;
					break;
					case 32626:
					t = true;
					break;
					case 32625:
					t = true;
					break;
					case 32624:
					t = true;
					break;
					case 32623:
					t = true;
					break;
					case 32622:
					t = true;
					break;
					// 32597 down to 32586 is unbroken, twelve values.
					case 32597:
					t = true;
					break;
					case 32596:
					t = true;
					break;
					case 32595:
					t = true;
					break;
					case 32594:
					t = true;
					break;
					case 32593:
					t = true;
					break;
					case 32592:
					t = true;
					break;
					case 32591:
					t = true;
					break;
					case 32590:
					t = true;
					break;
					case 32589:
					t = true;
					break;
					case 32588:
					t = true;
					break;
					case 32587:
					t = true;
					break;
					case 32586:
					t = true;
					break;
					// 32582, 32579 and 32574 are in the three-label shape. Then come 32571 to
					// 32567 and 32565 to 32561.
					case 32582:
					t = true;
					break;
					case 32579:
					t = true;
					break;
					case 32574:
					t = true;
					break;
					case 32571:
					t = true;
					break;
					case 32570:
					t = true;
					break;
					case 32569:
					t = true;
					break;
					case 32568:
					t = true;
					break;
					case 32567:
					t = true;
					break;
					case 32565:
					t = true;
					break;
					case 32564:
					t = true;
					break;
					case 32563:
					t = true;
					break;
					case 32562:
					t = true;
					break;
					case 32561:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 32547, 32535 and 32523.
					// After them, 32508, 32505 and 32500 are in the three-label shape.
					case 32547:
					t = true;
					break;
					case 32546:
					t = true;
					break;
					case 32544:
					t = true;
					break;
					case 32543:
					t = true;
					break;
					case 32541:
					t = true;
					break;
					case 32539:
					t = true;
					break;
					case 32536:
					t = true;
					break;
					case 32535:
					t = true;
					break;
					case 32534:
					t = true;
					break;
					case 32532:
					t = true;
					break;
					case 32531:
					t = true;
					break;
					case 32529:
					t = true;
					break;
					case 32527:
					t = true;
					break;
					case 32524:
					t = true;
					break;
					case 32523:
					t = true;
					break;
					case 32522:
					t = true;
					break;
					case 32520:
					t = true;
					break;
					case 32519:
					t = true;
					break;
					case 32517:
					t = true;
					break;
					case 32515:
					t = true;
					break;
					case 32512:
					t = true;
					break;
					case 32508:
					t = true;
					break;
					case 32505:
					t = true;
					break;
					case 32500:
					t = true;
					break;
					// 32423 to 32412 is in the seven-label shape.
					case 32423:
					t = true;
					break;
					case 32422:
					t = true;
					break;
					case 32420:
					t = true;
					break;
					case 32419:
					t = true;
					break;
					case 32417:
					t = true;
					break;
					case 32415:
					t = true;
					break;
					case 32412:
					t = true;
					break;
					// 32363 down to 32352 is unbroken, twelve values.
					case 32363:
					t = true;
					break;
					case 32362:
					t = true;
					break;
					case 32361:
					t = true;
					break;
					case 32360:
					t = true;
					break;
					case 32359:
					t = true;
					break;
					case 32358:
					t = true;
					break;
					case 32357:
					t = true;
					break;
					case 32356:
					t = true;
					break;
					case 32355:
					t = true;
					break;
					case 32354:
					t = true;
					break;
					case 32353:
					t = true;
					break;
					case 32352:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 32327 and 32315, then 32264
					// to 32261.
					case 32327:
					t = true;
					break;
					case 32326:
					t = true;
					break;
					case 32324:
					t = true;
					break;
					case 32323:
					t = true;
					break;
					case 32321:
					t = true;
					break;
					case 32319:
					t = true;
					break;
					case 32316:
					t = true;
					break;
					case 32315:
					t = true;
					break;
					case 32314:
					t = true;
					break;
					case 32312:
					t = true;
					break;
					case 32311:
					t = true;
					break;
					case 32309:
					t = true;
					break;
					case 32307:
					t = true;
					break;
					case 32304:
					t = true;
					break;
					case 32264:
					t = true;
					break;
					case 32263:
					t = true;
					break;
					case 32262:
					t = true;
					break;
					case 32261:
					t = true;
					break;
					// 32224 down to 32213 is unbroken, twelve values.
					case 32224:
					t = true;
					break;
					case 32223:
					t = true;
					break;
					case 32222:
					t = true;
					break;
					case 32221:
					t = true;
					break;
					case 32220:
					t = true;
					break;
					case 32219:
					t = true;
					break;
					case 32218:
					t = true;
					break;
					case 32217:
					t = true;
					break;
					case 32216:
					t = true;
					break;
					case 32215:
					t = true;
					break;
					case 32214:
					t = true;
					break;
					case 32213:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 32139, 32127 and 32115.
					case 32139:
					t = true;
					break;
					case 32138:
					t = true;
					break;
					case 32136:
					t = true;
					break;
					case 32135:
					t = true;
					break;
					case 32133:
					t = true;
					break;
					case 32131:
					t = true;
					break;
					case 32128:
					t = true;
					break;
					case 32127:
					t = true;
					break;
					case 32126:
					t = true;
					break;
					case 32124:
					t = true;
					break;
					case 32123:
					t = true;
					break;
					case 32121:
					t = true;
					break;
					case 32119:
					t = true;
					break;
					case 32116:
					t = true;
					break;
					case 32115:
					t = true;
					break;
					case 32114:
					t = true;
					break;
					case 32112:
					t = true;
					break;
					case 32111:
					t = true;
					break;
					case 32109:
					t = true;
					break;
					case 32107:
					t = true;
					break;
					case 32104:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 32055 and 32043.
					case 32055:
					t = true;
					break;
					case 32054:
					t = true;
					break;
					case 32052:
					t = true;
					break;
					case 32051:
					t = true;
					break;
					case 32049:
					t = true;
					break;
					case 32047:
					t = true;
					break;
					case 32044:
					t = true;
					break;
					case 32043:
					t = true;
					break;
					case 32042:
					t = true;
					break;
					case 32040:
					t = true;
					break;
					case 32039:
					t = true;
					break;
					case 32037:
					t = true;
					break;
					case 32035:
					t = true;
					break;
					case 32032:
					t = true;
					break;
					// 30744 down to 30735 is unbroken, then 30733.
					case 30744:
					t = true;
					break;
					case 30743:
					t = true;
					break;
					case 30742:
					t = true;
					break;
					case 30741:
					t = true;
					break;
					case 30740:
					t = true;
					break;
					case 30739:
					t = true;
					break;
					case 30738:
					t = true;
					break;
					case 30737:
					t = true;
					break;
					case 30736:
					t = true;
					break;
					case 30735:
					t = true;
					break;
					case 30733:
					t = true;
					break;
					// 30719 to 30708 is in the seven-label shape. Then 30706 down to 30697 is
					// unbroken, followed by 30695.
					case 30719:
					t = true;
					break;
					case 30718:
					t = true;
					break;
					case 30716:
					t = true;
					break;
					case 30715:
					t = true;
					break;
					case 30713:
					t = true;
					break;
					case 30711:
					t = true;
					break;
					case 30708:
					t = true;
					break;
					case 30706:
					t = true;
					break;
					case 30705:
					t = true;
					break;
					case 30704:
					t = true;
					break;
					case 30703:
					t = true;
					break;
					case 30702:
					t = true;
					break;
					case 30701:
					t = true;
					break;
					case 30700:
					t = true;
					break;
					case 30699:
					t = true;
					break;
					case 30698:
					t = true;
					break;
					case 30697:
					t = true;
					break;
					case 30695:
					t = true;
					break;
					// Eight labels from 30632 to 30623.
					case 30632:
					t = true;
					break;
					case 30631:
					t = true;
					break;
					case 30629:
					t = true;
					break;
					case 30628:
					t = true;
					break;
					case 30627:
					t = true;
					break;
					case 30625:
					t = true;
					break;
					case 30624:
					t = true;
					break;
					case 30623:
					t = true;
					break;
					// 30488 down to 30478 is unbroken, eleven values.
					case 30488:
					t = true;
					break;
					case 30487:
					t = true;
					break;
					case 30486:
					t = true;
					break;
					case 30485:
					t = true;
					break;
					case 30484:
					t = true;
					break;
					case 30483:
					t = true;
					break;
					case 30482:
					t = true;
					break;
					case 30481:
					t = true;
					break;
					case 30480:
					t = true;
					break;
					case 30479:
					t = true;
					break;
					case 30478:
					t = true;
					break;
					// 30446 and 30441, then two groups in the seven-label shape with tops 30427
					// and 30415.
					case 30446:
					t = true;
					break;
					case 30441:
					t = true;
					break;
					case 30427:
					t = true;
					break;
					case 30426:
					t = true;
					break;
					case 30424:
					t = true;
					break;
					case 30423:
					t = true;
					break;
					case 30421:
					t = true;
					break;
					case 30419:
					t = true;
					break;
					case 30416:
					t = true;
					break;
					case 30415:
					t = true;
					break;
					case 30414:
					t = true;
					break;
					case 30412:
					t = true;
					break;
					case 30411:
					t = true;
					break;
					case 30409:
					t = true;
					break;
					case 30407:
					t = true;
					break;
					case 30404:
					t = true;
					break;
					// 29905 down to 29894 is unbroken, twelve values.
					case 29905:
					t = true;
					break;
					case 29904:
					t = true;
					break;
					case 29903:
					t = true;
					break;
					case 29902:
					t = true;
					break;
					case 29901:
					t = true;
					break;
					case 29900:
					t = true;
					break;
					case 29899:
					t = true;
					break;
					case 29898:
					t = true;
					break;
					case 29897:
					t = true;
					break;
					case 29896:
					t = true;
					break;
					case 29895:
					t = true;
					break;
					case 29894:
					t = true;
					break;
					// Groups in the seven-label shape with tops 29857, 29797, 29737, 29713 and
					// 29701.
					case 29857:
					t = true;
					break;
					case 29856:
					t = true;
					break;
					case 29854:
					t = true;
					break;
					case 29853:
					t = true;
					break;
					case 29851:
					t = true;
					break;
					case 29849:
					t = true;
					break;
					case 29846:
					t = true;
					break;
					case 29797:
					t = true;
					break;
					case 29796:
					t = true;
					break;
					case 29794:
					t = true;
					break;
					case 29793:
					t = true;
					break;
					case 29791:
					t = true;
					break;
					case 29789:
					t = true;
					break;
					case 29786:
					t = true;
					break;
					case 29737:
					t = true;
					break;
					case 29736:
					t = true;
					break;
					case 29734:
					t = true;
					break;
					case 29733:
					t = true;
					break;
					case 29731:
					t = true;
					break;
					case 29729:
					t = true;
					break;
					case 29726:
					t = true;
					break;
					case 29713:
					t = true;
					break;
					case 29712:
					t = true;
					break;
					case 29710:
					t = true;
					break;
					case 29709:
					t = true;
					break;
					case 29707:
					t = true;
					break;
					case 29705:
					t = true;
					break;
					case 29702:
					t = true;
					break;
					case 29701:
					t = true;
					break;
					case 29700:
					t = true;
					break;
					case 29698:
					t = true;
					break;
					case 29697:
					t = true;
					break;
					case 29695:
					t = true;
					break;
					case 29693:
					t = true;
					break;
					case 29690:
					t = true;
					break;
					// 29552, 29550 and 29547, then 29546 to 29535 in the seven-label shape.
					case 29552:
					t = true;
					break;
					case 29550:
					t = true;
					break;
					case 29547:
					t = true;
					break;
					case 29546:
					t = true;
					break;
					case 29545:
					t = true;
					break;
					case 29543:
					t = true;
					break;
					case 29542:
					t = true;
					break;
					case 29540:
					t = true;
					break;
					case 29538:
					t = true;
					break;
					case 29535:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 29522, 29510 and 29498.
					case 29522:
					t = true;
					break;
					case 29521:
					t = true;
					break;
					case 29519:
					t = true;
					break;
					case 29518:
					t = true;
					break;
					case 29516:
					t = true;
					break;
					case 29514:
					t = true;
					break;
					case 29511:
					t = true;
					break;
					case 29510:
					t = true;
					break;
					case 29509:
					t = true;
					break;
					case 29507:
					t = true;
					break;
					case 29506:
					t = true;
					break;
					case 29504:
					t = true;
					break;
					case 29502:
					t = true;
					break;
					case 29499:
					t = true;
					break;
					case 29498:
					t = true;
					break;
					case 29497:
					t = true;
					break;
					case 29495:
					t = true;
					break;
					case 29494:
					t = true;
					break;
					case 29492:
					t = true;
					break;
					case 29490:
					t = true;
					break;
					case 29487:
					t = true;
					break;
					// 29450 down to 29427 is unbroken, 24 values.
					case 29450:
					t = true;
					break;
					case 29449:
					t = true;
					break;
					case 29448:
					t = true;
					break;
					case 29447:
					t = true;
					break;
					case 29446:
					t = true;
					break;
					case 29445:
					t = true;
					break;
					case 29444:
					t = true;
					break;
					case 29443:
					t = true;
					break;
					case 29442:
					t = true;
					break;
					case 29441:
					t = true;
					break;
					case 29440:
					t = true;
					break;
					case 29439:
					t = true;
					break;
					case 29438:
					t = true;
					break;
					case 29437:
					t = true;
					break;
					case 29436:
					t = true;
					break;
					case 29435:
					t = true;
					break;
					case 29434:
					t = true;
					break;
					case 29433:
					t = true;
					break;
					case 29432:
					t = true;
					break;
					case 29431:
					t = true;
					break;
					case 29430:
					t = true;
					break;
					case 29429:
					t = true;
					break;
					case 29428:
					t = true;
					break;
					case 29427:
					t = true;
					break;
					// Groups in the seven-label shape with tops 29414, 29390 and 29318.
					case 29414:
					t = true;
					break;
					case 29413:
					t = true;
					break;
					case 29411:
					t = true;
					break;
					case 29410:
					t = true;
					break;
					case 29408:
					t = true;
					break;
					case 29406:
					t = true;
					break;
					case 29403:
					t = true;
					break;
					case 29390:
					t = true;
					break;
					case 29389:
					t = true;
					break;
					case 29387:
					t = true;
					break;
					case 29386:
					t = true;
					break;
					case 29384:
					t = true;
					break;
					case 29382:
					t = true;
					break;
					case 29379:
					t = true;
					break;
					case 29318:
					t = true;
					break;
					case 29317:
					t = true;
					break;
					case 29315:
					t = true;
					break;
					case 29314:
					t = true;
					break;
					case 29312:
					t = true;
					break;
					case 29310:
					t = true;
					break;
					case 29307:
					t = true;
					break;
					// 29210 down to 29185 is unbroken, 26 values. Then come 29183, 29182, 29180
					// and 29178, and after them 29175 down to 29151, unbroken, 25 values.
					case 29210:
					t = true;
					break;
					case 29209:
					t = true;
					break;
					case 29208:
					t = true;
					break;
					case 29207:
					t = true;
					break;
					case 29206:
					t = true;
					break;
					case 29205:
					t = true;
					break;
					case 29204:
					t = true;
					break;
					case 29203:
					t = true;
					break;
					case 29202:
					t = true;
					break;
					case 29201:
					t = true;
					break;
					case 29200:
					t = true;
					break;
					case 29199:
					t = true;
					break;
					case 29198:
					t = true;
					break;
					case 29197:
					t = true;
					break;
					case 29196:
					t = true;
					break;
					case 29195:
					t = true;
					break;
					case 29194:
					t = true;
					break;
					case 29193:
					t = true;
					break;
					case 29192:
					t = true;
					break;
					case 29191:
					t = true;
					break;
					case 29190:
					t = true;
					break;
					case 29189:
					t = true;
					break;
					case 29188:
					t = true;
					break;
					case 29187:
					t = true;
					break;
					case 29186:
					t = true;
					break;
					case 29185:
					t = true;
					break;
					case 29183:
					t = true;
					break;
					case 29182:
					t = true;
					break;
					case 29180:
					t = true;
					break;
					case 29178:
					t = true;
					break;
					case 29175:
					t = true;
					break;
					case 29174:
					t = true;
					break;
					case 29173:
					t = true;
					break;
					case 29172:
					t = true;
					break;
					case 29171:
					t = true;
					break;
					case 29170:
					t = true;
					break;
					case 29169:
					t = true;
					break;
					case 29168:
					t = true;
					break;
					case 29167:
					t = true;
					break;
					case 29166:
					t = true;
					break;
					case 29165:
					t = true;
					break;
					case 29164:
					t = true;
					break;
					case 29163:
					t = true;
					break;
					case 29162:
					t = true;
					break;
					case 29161:
					t = true;
					break;
					case 29160:
					t = true;
					break;
					case 29159:
					t = true;
					break;
					case 29158:
					t = true;
					break;
					case 29157:
					t = true;
					break;
					case 29156:
					t = true;
					break;
					case 29155:
					t = true;
					break;
					case 29154:
					t = true;
					break;
					case 29153:
					t = true;
					break;
					case 29152:
					t = true;
					break;
					case 29151:
					t = true;
					break;
					// 29053 down to 29006 is unbroken, 48 values.
					case 29053:
					t = true;
					break;
					case 29052:
					t = true;
					break;
					case 29051:
					t = true;
					break;
					case 29050:
					t = true;
					break;
					case 29049:
					t = true;
					break;
					case 29048:
					t = true;
					break;
					case 29047:
					t = true;
					break;
					case 29046:
					t = true;
					break;
					case 29045:
					t = true;
					break;
					case 29044:
					t = true;
					break;
					case 29043:
					t = true;
					break;
					case 29042:
					t = true;
					break;
					case 29041:
					t = true;
					break;
					case 29040:
					t = true;
					break;
					case 29039:
					t = true;
					break;
					case 29038:
					t = true;
					break;
					case 29037:
					t = true;
					break;
					case 29036:
					t = true;
					break;
					case 29035:
					t = true;
					break;
					case 29034:
					t = true;
					break;
					case 29033:
					t = true;
					break;
					case 29032:
					t = true;
					break;
					case 29031:
					t = true;
					break;
					case 29030:
					t = true;
					break;
					case 29029:
					t = true;
					break;
					case 29028:
					t = true;
					break;
					case 29027:
					t = true;
					break;
					case 29026:
					t = true;
					break;
					case 29025:
					t = true;
					break;
					case 29024:
					t = true;
					break;
					case 29023:
					t = true;
					break;
					case 29022:
					t = true;
					break;
					case 29021:
					t = true;
					break;
					case 29020:
					t = true;
					break;
					case 29019:
					t = true;
					break;
					case 29018:
					t = true;
					break;
					case 29017:
					t = true;
					break;
					case 29016:
					t = true;
					break;
					case 29015:
					t = true;
					break;
					case 29014:
					t = true;
					break;
					case 29013:
					t = true;
					break;
					case 29012:
					t = true;
					break;
					case 29011:
					t = true;
					break;
					case 29010:
					t = true;
					break;
					case 29009:
					t = true;
					break;
					case 29008:
					t = true;
					break;
					case 29007:
					t = true;
					break;
					case 29006:
					t = true;
					break;
					// 28981 down to 28970 is unbroken, twelve values.
					case 28981:
					t = true;
					break;
					case 28980:
					t = true;
					break;
					case 28979:
					t = true;
					break;
					case 28978:
					t = true;
					break;
					case 28977:
					t = true;
					break;
					case 28976:
					t = true;
					break;
					case 28975:
					t = true;
					break;
					case 28974:
					t = true;
					break;
					case 28973:
					t = true;
					break;
					case 28972:
					t = true;
					break;
					case 28971:
					t = true;
					break;
					case 28970:
					t = true;
					break;
					// Four groups in the seven-label shape, with tops twelve apart: 28909, 28897,
					// 28885 and 28873.
					case 28909:
					t = true;
					break;
					case 28908:
					t = true;
					break;
					case 28906:
					t = true;
					break;
					case 28905:
					t = true;
					break;
					case 28903:
					t = true;
					break;
					case 28901:
					t = true;
					break;
					case 28898:
					t = true;
					break;
					case 28897:
					t = true;
					break;
					case 28896:
					t = true;
					break;
					case 28894:
					t = true;
					break;
					case 28893:
					t = true;
					break;
					case 28891:
					t = true;
					break;
					case 28889:
					t = true;
					break;
					case 28886:
					t = true;
					break;
					case 28885:
					t = true;
					break;
					case 28884:
					t = true;
					break;
					case 28882:
					t = true;
					break;
					case 28881:
					t = true;
					break;
					case 28879:
					t = true;
					break;
					case 28877:
					t = true;
					break;
					case 28874:
					t = true;
					break;
					case 28873:
					t = true;
					break;
					case 28872:
					t = true;
					break;
					case 28870:
					t = true;
					break;
					case 28869:
					t = true;
					break;
					case 28867:
					t = true;
					break;
					case 28865:
					t = true;
					break;
					case 28862:
					t = true;
					break;
					// 28799, 28796, 28794 and 28792, then 28765 to 28754 in the seven-label shape.
					case 28799:
					t = true;
					break;
					case 28796:
					t = true;
					break;
					case 28794:
					t = true;
					break;
					case 28792:
					t = true;
					break;
					case 28765:
					t = true;
					break;
					case 28764:
					t = true;
					break;
					case 28762:
					t = true;
					break;
					case 28761:
					t = true;
					break;
					case 28759:
					t = true;
					break;
					case 28757:
					t = true;
					break;
					case 28754:
					t = true;
					break;
					// 28741 down to 28731 is unbroken, eleven values.
					case 28741:
					t = true;
					break;
					case 28740:
					t = true;
					break;
					case 28739:
					t = true;
					break;
					case 28738:
					t = true;
					break;
					case 28737:
					t = true;
					break;
					case 28736:
					t = true;
					break;
					case 28735:
					t = true;
					break;
					case 28734:
					t = true;
					break;
					case 28733:
					t = true;
					break;
					case 28732:
					t = true;
					break;
					case 28731:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 27488 and 27452. They are
					// followed by 27437, 27434 and 27429 in the three-label shape.
					case 27488:
					t = true;
					break;
					case 27487:
					t = true;
					break;
					case 27485:
					t = true;
					break;
					case 27484:
					t = true;
					break;
					case 27482:
					t = true;
					break;
					case 27480:
					t = true;
					break;
					case 27477:
					t = true;
					break;
					case 27452:
					t = true;
					break;
					case 27451:
					t = true;
					break;
					case 27449:
					t = true;
					break;
					case 27448:
					t = true;
					break;
					case 27446:
					t = true;
					break;
					case 27444:
					t = true;
					break;
					case 27441:
					t = true;
					break;
					case 27437:
					t = true;
					break;
					case 27434:
					t = true;
					break;
					case 27429:
					t = true;
					break;
					// 27378 to 27367 is in the seven-label shape. Then 27363, 27360 and 27355 are
					// in the three-label shape, followed by scattered values down to 27295.
					case 27378:
					t = true;
					break;
					case 27377:
					t = true;
					break;
					case 27375:
					t = true;
					break;
					case 27374:
					t = true;
					break;
					case 27372:
					t = true;
					break;
					case 27370:
					t = true;
					break;
					case 27367:
					t = true;
					break;
					case 27363:
					t = true;
					break;
					case 27360:
					t = true;
					break;
					case 27355:
					t = true;
					break;
					case 27336:
					t = true;
					break;
					case 27331:
					t = true;
					break;
					case 27328:
					t = true;
					break;
					case 27327:
					t = true;
					break;
					case 27325:
					t = true;
					break;
					case 27324:
					t = true;
					break;
					case 27322:
					t = true;
					break;
					case 27317:
					t = true;
					break;
					case 27302:
					t = true;
					break;
					case 27299:
					t = true;
					break;
					case 27297:
					t = true;
					break;
					case 27295:
					t = true;
					break;
					// 27254 to 27250, then 27248 to 27244.
					case 27254:
					t = true;
					break;
					case 27253:
					t = true;
					break;
					case 27252:
					t = true;
					break;
					case 27251:
					t = true;
					break;
					case 27250:
					t = true;
					break;
					case 27248:
					t = true;
					break;
					case 27247:
					t = true;
					break;
					case 27246:
					t = true;
					break;
					case 27245:
					t = true;
					break;
					case 27244:
					t = true;
					break;
					// Two eight-label sets with gaps, from 27204 to 27195 and from 27180 to 27171.
					case 27204:
					t = true;
					break;
					case 27203:
					t = true;
					break;
					case 27201:
					t = true;
					break;
					case 27200:
					t = true;
					break;
					case 27199:
					t = true;
					break;
					case 27197:
					t = true;
					break;
					case 27196:
					t = true;
					break;
					case 27195:
					t = true;
					break;
					case 27180:
					t = true;
					break;
					case 27179:
					t = true;
					break;
					case 27177:
					t = true;
					break;
					case 27176:
					t = true;
					break;
					case 27175:
					t = true;
					break;
					case 27173:
					t = true;
					break;
					case 27172:
					t = true;
					break;
					case 27171:
					t = true;
					break;
					// 27131, 27128 and 27123 are in the three-label shape. They are followed by
					// 27122 down to 27113 unbroken, and then 27111.
					case 27131:
					t = true;
					break;
					case 27128:
					t = true;
					break;
					case 27123:
					t = true;
					break;
					case 27122:
					t = true;
					break;
					case 27121:
					t = true;
					break;
					case 27120:
					t = true;
					break;
					case 27119:
					t = true;
					break;
					case 27118:
					t = true;
					break;
					case 27117:
					t = true;
					break;
					case 27116:
					t = true;
					break;
					case 27115:
					t = true;
					break;
					case 27114:
					t = true;
					break;
					case 27113:
					t = true;
					break;
					case 27111:
					t = true;
					break;
					// 26866 down to 26843 is unbroken, 24 values.
					case 26866:
					t = true;
					break;
					case 26865:
					t = true;
					break;
					case 26864:
					t = true;
					break;
					case 26863:
					t = true;
					break;
					case 26862:
					t = true;
					break;
					case 26861:
					t = true;
					break;
					case 26860:
					t = true;
					break;
					case 26859:
					t = true;
					break;
					case 26858:
					t = true;
					break;
					case 26857:
					t = true;
					break;
					case 26856:
					t = true;
					break;
					case 26855:
					t = true;
					break;
					case 26854:
					t = true;
					break;
					case 26853:
					t = true;
					break;
					case 26852:
					t = true;
					break;
					case 26851:
					t = true;
					break;
					case 26850:
					t = true;
					break;
					case 26849:
					t = true;
					break;
					case 26848:
					t = true;
					break;
					case 26847:
					t = true;
					break;
					case 26846:
					t = true;
					break;
					case 26845:
					t = true;
					break;
					case 26844:
					t = true;
					break;
					case 26843:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 26757 and 26745.
					case 26757:
					t = true;
					break;
					case 26756:
					t = true;
					break;
					case 26754:
					t = true;
					break;
					case 26753:
					t = true;
					break;
					case 26751:
					t = true;
					break;
					case 26749:
					t = true;
					break;
					case 26746:
					t = true;
					break;
					case 26745:
					t = true;
					break;
					case 26744:
					t = true;
					break;
					case 26742:
					t = true;
					break;
					case 26741:
					t = true;
					break;
					case 26739:
					t = true;
					break;
					case 26737:
					t = true;
					break;
					case 26734:
					t = true;
					break;
					case 26733:
					t = true;
					break;
					case 26732:
					t = true;
					break;
					case 26730:
					t = true;
					break;
					case 26729:
					t = true;
					break;
					case 26727:
					t = true;
					break;
					case 26722:
					t = true;
					break;
					// 26721 down to 26700 is unbroken, 22 values.
					case 26721:
					t = true;
					break;
					case 26720:
					t = true;
					break;
					case 26719:
					t = true;
					break;
					case 26718:
					t = true;
					break;
					case 26717:
					t = true;
					break;
					case 26716:
					t = true;
					break;
					case 26715:
					t = true;
					break;
					case 26714:
					t = true;
					break;
					case 26713:
					t = true;
					break;
					case 26712:
					t = true;
					break;
					case 26711:
					t = true;
					break;
					case 26710:
					t = true;
					break;
					case 26709:
					t = true;
					break;
					case 26708:
					t = true;
					break;
					case 26707:
					t = true;
					break;
					case 26706:
					t = true;
					break;
					case 26705:
					t = true;
					break;
					case 26704:
					t = true;
					break;
					case 26703:
					t = true;
					break;
					case 26702:
					t = true;
					break;
					case 26701:
					t = true;
					break;
					case 26700:
					t = true;
					break;
					// Scattered values from 26698 to 26674, then a set with gaps from 26625 to
					// 26601.
					case 26698:
					t = true;
					break;
					case 26697:
					t = true;
					break;
					case 26694:
					t = true;
					break;
					case 26691:
					t = true;
					break;
					case 26686:
					t = true;
					break;
					case 26685:
					t = true;
					break;
					case 26684:
					t = true;
					break;
					case 26682:
					t = true;
					break;
					case 26681:
					t = true;
					break;
					case 26679:
					t = true;
					break;
					case 26677:
					t = true;
					break;
					case 26674:
					t = true;
					break;
					case 26625:
					t = true;
					break;
					case 26623:
					t = true;
					break;
					case 26621:
					t = true;
					break;
					case 26620:
					t = true;
					break;
					case 26619:
					t = true;
					break;
					case 26618:
					t = true;
					break;
					case 26617:
					t = true;
					break;
					case 26616:
					t = true;
					break;
					case 26614:
					t = true;
					break;
					case 26610:
					t = true;
					break;
					case 26609:
					t = true;
					break;
					case 26607:
					t = true;
					break;
					case 26606:
					t = true;
					break;
					case 26605:
					t = true;
					break;
					case 26603:
					t = true;
					break;
					case 26601:
					t = true;
					break;
					// 26576 to 26565 is in the seven-label shape. Then 26551 down to 26544 is
					// unbroken, followed by 26542 and 26540.
					case 26576:
					t = true;
					break;
					case 26575:
					t = true;
					break;
					case 26573:
					t = true;
					break;
					case 26572:
					t = true;
					break;
					case 26570:
					t = true;
					break;
					case 26568:
					t = true;
					break;
					case 26565:
					t = true;
					break;
					case 26551:
					t = true;
					break;
					case 26550:
					t = true;
					break;
					case 26549:
					t = true;
					break;
					case 26548:
					t = true;
					break;
					case 26547:
					t = true;
					break;
					case 26546:
					t = true;
					break;
					case 26545:
					t = true;
					break;
					case 26544:
					t = true;
					break;
					case 26542:
					t = true;
					break;
					case 26540:
					t = true;
					break;
					// Eight labels from 26170 to 26160.
					case 26170:
					t = true;
					break;
					case 26169:
					t = true;
					break;
					case 26167:
					t = true;
					break;
					case 26166:
					t = true;
					break;
					case 26165:
					t = true;
					break;
					case 26163:
					t = true;
					break;
					case 26161:
					t = true;
					break;
					case 26160:
					t = true;
					break;
					// 26123 down to 26112 is unbroken, twelve values.
					case 26123:
					t = true;
					break;
					case 26122:
					t = true;
					break;
					case 26121:
					t = true;
					break;
					case 26120:
					t = true;
					break;
					case 26119:
					t = true;
					break;
					case 26118:
					t = true;
					break;
					case 26117:
					t = true;
					break;
					case 26116:
					t = true;
					break;
					case 26115:
					t = true;
					break;
					case 26114:
					t = true;
					break;
					case 26113:
					t = true;
					break;
					case 26112:
					t = true;
					break;
					// 26061, 26060, 26058, 26056 and 26054, then 25929 to 25920 with gaps.
					case 26061:
					t = true;
					break;
					case 26060:
					t = true;
					break;
					case 26058:
					t = true;
					break;
					case 26056:
					t = true;
					break;
					case 26054:
					t = true;
					break;
					case 25929:
					t = true;
					break;
					case 25928:
					t = true;
					break;
					case 25926:
					t = true;
					break;
					case 25925:
					t = true;
					break;
					case 25924:
					t = true;
					break;
					case 25922:
					t = true;
					break;
					case 25920:
					t = true;
					break;
					// 25814 down to 25791 is unbroken, 24 values.
					case 25814:
					t = true;
					break;
					case 25813:
					t = true;
					break;
					case 25812:
					t = true;
					break;
					case 25811:
					t = true;
					break;
					case 25810:
					t = true;
					break;
					case 25809:
					t = true;
					break;
					case 25808:
					t = true;
					break;
					case 25807:
					t = true;
					break;
					case 25806:
					t = true;
					break;
					case 25805:
					t = true;
					break;
					case 25804:
					t = true;
					break;
					case 25803:
					t = true;
					break;
					case 25802:
					t = true;
					break;
					case 25801:
					t = true;
					break;
					case 25800:
					t = true;
					break;
					case 25799:
					t = true;
					break;
					case 25798:
					t = true;
					break;
					case 25797:
					t = true;
					break;
					case 25796:
					t = true;
					break;
					case 25795:
					t = true;
					break;
					case 25794:
					t = true;
					break;
					case 25793:
					t = true;
					break;
					case 25792:
					t = true;
					break;
					case 25791:
					t = true;
					break;
					// 25778 to 25767 is in the seven-label shape.
					case 25778:
					t = true;
					break;
					case 25777:
					t = true;
					break;
					case 25775:
					t = true;
					break;
					case 25774:
					t = true;
					break;
					case 25772:
					t = true;
					break;
					case 25770:
					t = true;
					break;
					case 25767:
					t = true;
					break;
					// 25742 down to 25719 is unbroken, 24 values.
					case 25742:
					t = true;
					break;
					case 25741:
					t = true;
					break;
					case 25740:
					t = true;
					break;
					case 25739:
					t = true;
					break;
					case 25738:
					t = true;
					break;
					case 25737:
					t = true;
					break;
					case 25736:
					t = true;
					break;
					case 25735:
					t = true;
					break;
					case 25734:
					t = true;
					break;
					case 25733:
					t = true;
					break;
					case 25732:
					t = true;
					break;
					case 25731:
					t = true;
					break;
					case 25730:
					t = true;
					break;
					case 25729:
					t = true;
					break;
					case 25728:
					t = true;
					break;
					case 25727:
					t = true;
					break;
					case 25726:
					t = true;
					break;
					case 25725:
					t = true;
					break;
					case 25724:
					t = true;
					break;
					case 25723:
					t = true;
					break;
					case 25722:
					t = true;
					break;
					case 25721:
					t = true;
					break;
					case 25720:
					t = true;
					break;
					case 25719:
					t = true;
					break;
					// 25694 down to 25671 is unbroken, 24 values.
					case 25694:
					t = true;
					break;
					case 25693:
					t = true;
					break;
					case 25692:
					t = true;
					break;
					case 25691:
					t = true;
					break;
					case 25690:
					t = true;
					break;
					case 25689:
					t = true;
					break;
					case 25688:
					t = true;
					break;
					case 25687:
					t = true;
					break;
					case 25686:
					t = true;
					break;
					case 25685:
					t = true;
					break;
					case 25684:
					t = true;
					break;
					case 25683:
					t = true;
					break;
					case 25682:
					t = true;
					break;
					case 25681:
					t = true;
					break;
					case 25680:
					t = true;
					break;
					case 25679:
					t = true;
					break;
					case 25678:
					t = true;
					break;
					case 25677:
					t = true;
					break;
					case 25676:
					t = true;
					break;
					case 25675:
					t = true;
					break;
					case 25674:
					t = true;
					break;
					case 25673:
					t = true;
					break;
					case 25672:
					t = true;
					break;
					case 25671:
					t = true;
					break;
					// 25634 down to 25599 is unbroken, 36 values.
					case 25634:
					t = true;
					break;
					case 25633:
					t = true;
					break;
					case 25632:
					t = true;
					break;
					case 25631:
					t = true;
					break;
					case 25630:
					t = true;
					break;
					case 25629:
					t = true;
					break;
					case 25628:
					t = true;
					break;
					case 25627:
					t = true;
					break;
					case 25626:
					t = true;
					break;
					case 25625:
					t = true;
					break;
					case 25624:
					t = true;
					break;
					case 25623:
					t = true;
					break;
					case 25622:
					t = true;
					break;
					case 25621:
					t = true;
					break;
					case 25620:
					t = true;
					break;
					case 25619:
					t = true;
					break;
					case 25618:
					t = true;
					break;
					case 25617:
					t = true;
					break;
					case 25616:
					t = true;
					break;
					case 25615:
					t = true;
					break;
					case 25614:
					t = true;
					break;
					case 25613:
					t = true;
					break;
					case 25612:
					t = true;
					break;
					case 25611:
					t = true;
					break;
					case 25610:
					t = true;
					break;
					case 25609:
					t = true;
					break;
					case 25608:
					t = true;
					break;
					case 25607:
					t = true;
					break;
					case 25606:
					t = true;
					break;
					case 25605:
					t = true;
					break;
					case 25604:
					t = true;
					break;
					case 25603:
					t = true;
					break;
					case 25602:
					t = true;
					break;
					case 25601:
					t = true;
					break;
					case 25600:
					t = true;
					break;
					case 25599:
					t = true;
					break;
					// 25538 down to 25527 is unbroken, twelve values.
					case 25538:
					t = true;
					break;
					case 25537:
					t = true;
					break;
					case 25536:
					t = true;
					break;
					case 25535:
					t = true;
					break;
					case 25534:
					t = true;
					break;
					case 25533:
					t = true;
					break;
					case 25532:
					t = true;
					break;
					case 25531:
					t = true;
					break;
					case 25530:
					t = true;
					break;
					case 25529:
					t = true;
					break;
					case 25528:
					t = true;
					break;
					case 25527:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 25454 and 25303.
					case 25454:
					t = true;
					break;
					case 25453:
					t = true;
					break;
					case 25451:
					t = true;
					break;
					case 25450:
					t = true;
					break;
					case 25448:
					t = true;
					break;
					case 25446:
					t = true;
					break;
					case 25443:
					t = true;
					break;
					case 25303:
					t = true;
					break;
					case 25302:
					t = true;
					break;
					case 25300:
					t = true;
					break;
					case 25299:
					t = true;
					break;
					case 25297:
					t = true;
					break;
					case 25295:
					t = true;
					break;
					case 25292:
					t = true;
					break;
					// 25267 down to 25256 is unbroken, twelve values.
					case 25267:
					t = true;
					break;
					case 25266:
					t = true;
					break;
					case 25265:
					t = true;
					break;
					case 25264:
					t = true;
					break;
					case 25263:
					t = true;
					break;
					case 25262:
					t = true;
					break;
					case 25261:
					t = true;
					break;
					case 25260:
					t = true;
					break;
					case 25259:
					t = true;
					break;
					case 25258:
					t = true;
					break;
					case 25257:
					t = true;
					break;
					case 25256:
					t = true;
					break;
					// 25087 down to 25074 is unbroken, 14 values, then 25072, 25071 and 25069.
					case 25087:
					t = true;
					break;
					case 25086:
					t = true;
					break;
					case 25085:
					t = true;
					break;
					case 25084:
					t = true;
					break;
					case 25083:
					t = true;
					break;
					case 25082:
					t = true;
					break;
					case 25081:
					t = true;
					break;
					case 25080:
					t = true;
					break;
					case 25079:
					t = true;
					break;
					case 25078:
					t = true;
					break;
					case 25077:
					t = true;
					break;
					case 25076:
					t = true;
					break;
					case 25075:
					t = true;
					break;
					case 25074:
					t = true;
					break;
					case 25072:
					t = true;
					break;
					case 25071:
					t = true;
					break;
					case 25069:
					t = true;
					break;
					// 25064 down to 25032 is unbroken, 33 values.
					case 25064:
					t = true;
					break;
					case 25063:
					t = true;
					break;
					case 25062:
					t = true;
					break;
					case 25061:
					t = true;
					break;
					case 25060:
					t = true;
					break;
					case 25059:
					t = true;
					break;
					case 25058:
					t = true;
					break;
					case 25057:
					t = true;
					break;
					case 25056:
					t = true;
					break;
					case 25055:
					t = true;
					break;
					case 25054:
					t = true;
					break;
					case 25053:
					t = true;
					break;
					case 25052:
					t = true;
					break;
					case 25051:
					t = true;
					break;
					case 25050:
					t = true;
					break;
					case 25049:
					t = true;
					break;
					case 25048:
					t = true;
					break;
					case 25047:
					t = true;
					break;
					case 25046:
					t = true;
					break;
					case 25045:
					t = true;
					break;
					case 25044:
					t = true;
					break;
					case 25043:
					t = true;
					break;
					case 25042:
					t = true;
					break;
					case 25041:
					t = true;
					break;
					case 25040:
					t = true;
					break;
					case 25039:
					t = true;
					break;
					case 25038:
					t = true;
					break;
					case 25037:
					t = true;
					break;
					case 25036:
					t = true;
					break;
					case 25035:
					t = true;
					break;
					case 25034:
					t = true;
					break;
					case 25033:
					t = true;
					break;
					case 25032:
					t = true;
					break;
					// 24253 to 24243 is in the second shape.
					case 24253:
					t = true;
					break;
					case 24252:
					t = true;
					break;
					case 24250:
					t = true;
					break;
					case 24249:
					t = true;
					break;
					case 24247:
					t = true;
					break;
					case 24246:
					t = true;
					break;
					case 24243:
					t = true;
					break;
					// 23798, then 23784 down to 23775 unbroken, then 23773.
					case 23798:
					t = true;
					break;
					case 23784:
					t = true;
					break;
					case 23783:
					t = true;
					break;
					case 23782:
					t = true;
					break;
					case 23781:
					t = true;
					break;
					case 23780:
					t = true;
					break;
					case 23779:
					t = true;
					break;
					case 23778:
					t = true;
					break;
					case 23777:
					t = true;
					break;
					case 23776:
					t = true;
					break;
					case 23775:
					t = true;
					break;
					case 23773:
					t = true;
					break;
					// Two sets in the three-label shape, 23755, 23752, 23747 and 23743, 23740,
					// 23735. After them come 23728, 23723, 23719, 23716, 23711 and 23710.
					case 23755:
					t = true;
					break;
					case 23752:
					t = true;
					break;
					case 23747:
					t = true;
					break;
					case 23743:
					t = true;
					break;
					case 23740:
					t = true;
					break;
					case 23735:
					t = true;
					break;
					case 23728:
					t = true;
					break;
					case 23723:
					t = true;
					break;
					case 23719:
					t = true;
					break;
					case 23716:
					t = true;
					break;
					case 23711:
					t = true;
					break;
					case 23710:
					t = true;
					break;
					// 23673 down to 23662 is unbroken, twelve values.
					case 23673:
					t = true;
					break;
					case 23672:
					t = true;
					break;
					case 23671:
					t = true;
					break;
					case 23670:
					t = true;
					break;
					case 23669:
					t = true;
					break;
					case 23668:
					t = true;
					break;
					case 23667:
					t = true;
					break;
					case 23666:
					t = true;
					break;
					case 23665:
					t = true;
					break;
					case 23664:
					t = true;
					break;
					case 23663:
					t = true;
					break;
					case 23662:
					t = true;
					break;
					// 23480 to 23469 is in the seven-label shape.
					case 23480:
					t = true;
					break;
					case 23479:
					t = true;
					break;
					case 23477:
					t = true;
					break;
					case 23476:
					t = true;
					break;
					case 23474:
					t = true;
					break;
					case 23472:
					t = true;
					break;
					case 23469:
					t = true;
					break;
					// 23444 down to 23397 is unbroken, 48 values.
					case 23444:
					t = true;
					break;
					case 23443:
					t = true;
					break;
					case 23442:
					t = true;
					break;
					case 23441:
					t = true;
					break;
					case 23440:
					t = true;
					break;
					case 23439:
					t = true;
					break;
					case 23438:
					t = true;
					break;
					case 23437:
					t = true;
					break;
					case 23436:
					t = true;
					break;
					case 23435:
					t = true;
					break;
					case 23434:
					t = true;
					break;
					case 23433:
					t = true;
					break;
					case 23432:
					t = true;
					break;
					case 23431:
					t = true;
					break;
					case 23430:
					t = true;
					break;
					case 23429:
					t = true;
					break;
					case 23428:
					t = true;
					break;
					case 23427:
					t = true;
					break;
					case 23426:
					t = true;
					break;
					case 23425:
					t = true;
					break;
					case 23424:
					t = true;
					break;
					case 23423:
					t = true;
					break;
					case 23422:
					t = true;
					break;
					case 23421:
					t = true;
					break;
					case 23420:
					t = true;
					break;
					case 23419:
					t = true;
					break;
					case 23418:
					t = true;
					break;
					case 23417:
					t = true;
					break;
					case 23416:
					t = true;
					break;
					case 23415:
					t = true;
					break;
					case 23414:
					t = true;
					break;
					case 23413:
					t = true;
					break;
					case 23412:
					t = true;
					break;
					case 23411:
					t = true;
					break;
					case 23410:
					t = true;
					break;
					case 23409:
					t = true;
					break;
					case 23408:
					t = true;
					break;
					case 23407:
					t = true;
					break;
					case 23406:
					t = true;
					break;
					case 23405:
					t = true;
					break;
					case 23404:
					t = true;
					break;
					case 23403:
					t = true;
					break;
					case 23402:
					t = true;
					break;
					case 23401:
					t = true;
					break;
					case 23400:
					t = true;
					break;
					case 23399:
					t = true;
					break;
					case 23398:
					t = true;
					break;
					case 23397:
					t = true;
					break;
					// 22685 to 22675 is in the second shape.
					case 22685:
					t = true;
					break;
					case 22684:
					t = true;
					break;
					case 22682:
					t = true;
					break;
					case 22681:
					t = true;
					break;
					case 22679:
					t = true;
					break;
					case 22678:
					t = true;
					break;
					case 22675:
					t = true;
					break;
					// 22565 down to 22556 is unbroken, ten values. It is followed by a set with
					// gaps down to 22508.
					case 22565:
					t = true;
					break;
					case 22564:
					t = true;
					break;
					case 22563:
					t = true;
					break;
					case 22562:
					t = true;
					break;
					case 22561:
					t = true;
					break;
					case 22560:
					t = true;
					break;
					case 22559:
					t = true;
					break;
					case 22558:
					t = true;
					break;
					case 22557:
					t = true;
					break;
					case 22556:
					t = true;
					break;
					case 22554:
					t = true;
					break;
					case 22553:
					t = true;
					break;
					case 22552:
					t = true;
					break;
					case 22550:
					t = true;
					break;
					case 22549:
					t = true;
					break;
					case 22547:
					t = true;
					break;
					case 22545:
					t = true;
					break;
					case 22542:
					t = true;
					break;
					case 22541:
					t = true;
					break;
					case 22540:
					t = true;
					break;
					case 22538:
					t = true;
					break;
					case 22537:
					t = true;
					break;
					case 22535:
					t = true;
					break;
					case 22533:
					t = true;
					break;
					case 22530:
					t = true;
					break;
					case 22529:
					t = true;
					break;
					case 22528:
					t = true;
					break;
					case 22527:
					t = true;
					break;
					case 22526:
					t = true;
					break;
					case 22525:
					t = true;
					break;
					case 22524:
					t = true;
					break;
					case 22523:
					t = true;
					break;
					case 22522:
					t = true;
					break;
					case 22520:
					t = true;
					break;
					case 22518:
					t = true;
					break;
					case 22515:
					t = true;
					break;
					case 22510:
					t = true;
					break;
					case 22508:
					t = true;
					break;
					// 22456 down to 22419 is unbroken, 38 values.
					case 22456:
					t = true;
					break;
					case 22455:
					t = true;
					break;
					case 22454:
					t = true;
					break;
					case 22453:
					t = true;
					break;
					case 22452:
					t = true;
					break;
					case 22451:
					t = true;
					break;
					case 22450:
					t = true;
					break;
					case 22449:
					t = true;
					break;
					case 22448:
					t = true;
					break;
					case 22447:
					t = true;
					break;
					case 22446:
					t = true;
					break;
					case 22445:
					t = true;
					break;
					case 22444:
					t = true;
					break;
					case 22443:
					t = true;
					break;
					case 22442:
					t = true;
					break;
					case 22441:
					t = true;
					break;
					case 22440:
					t = true;
					break;
					case 22439:
					t = true;
					break;
					case 22438:
					t = true;
					break;
					case 22437:
					t = true;
					break;
					case 22436:
					t = true;
					break;
					case 22435:
					t = true;
					break;
					case 22434:
					t = true;
					break;
					case 22433:
					t = true;
					break;
					case 22432:
					t = true;
					break;
					case 22431:
					t = true;
					break;
					case 22430:
					t = true;
					break;
					case 22429:
					t = true;
					break;
					case 22428:
					t = true;
					break;
					case 22427:
					t = true;
					break;
					case 22426:
					t = true;
					break;
					case 22425:
					t = true;
					break;
					case 22424:
					t = true;
					break;
					case 22423:
					t = true;
					break;
					case 22422:
					t = true;
					break;
					case 22421:
					t = true;
					break;
					case 22420:
					t = true;
					break;
					case 22419:
					t = true;
					break;
					case 22417:
					t = true;
					break;
					case 22416:
					t = true;
					break;
					case 22414:
					t = true;
					break;
					case 22412:
					t = true;
					break;
					case 22409:
					t = true;
					break;
					// Twenty groups in the seven-label shape, with tops twelve apart from 22408
					// down to 22180; the last group ends at 22169. Trace for 22300: it is the top
					// of one group, so t is set and the row is deleted. 22299, 22297 and 22296
					// follow as n-1, n-3 and n-4.
					case 22408:
					t = true;
					break;
					case 22407:
					t = true;
					break;
					case 22405:
					t = true;
					break;
					case 22404:
					t = true;
					break;
					case 22402:
					t = true;
					break;
					case 22400:
					t = true;
					break;
					case 22397:
					t = true;
					break;
					case 22396:
					t = true;
					break;
					case 22395:
					t = true;
					break;
					case 22393:
					t = true;
					break;
					case 22392:
					t = true;
					break;
					case 22390:
					t = true;
					break;
					case 22388:
					t = true;
					break;
					case 22385:
					t = true;
					break;
					case 22384:
					t = true;
					break;
					case 22383:
					t = true;
					break;
					case 22381:
					t = true;
					break;
					case 22380:
					t = true;
					break;
					case 22378:
					t = true;
					break;
					case 22376:
					t = true;
					break;
					case 22373:
					t = true;
					break;
					case 22372:
					t = true;
					break;
					case 22371:
					t = true;
					break;
					case 22369:
					t = true;
					break;
					case 22368:
					t = true;
					break;
					case 22366:
					t = true;
					break;
					case 22364:
					t = true;
					break;
					case 22361:
					t = true;
					break;
					case 22360:
					t = true;
					break;
					case 22359:
					t = true;
					break;
					case 22357:
					t = true;
					break;
					case 22356:
					t = true;
					break;
					case 22354:
					t = true;
					break;
					case 22352:
					t = true;
					break;
					case 22349:
					t = true;
					break;
					case 22348:
					t = true;
					break;
					case 22347:
					t = true;
					break;
					case 22345:
					t = true;
					break;
					case 22344:
					t = true;
					break;
					case 22342:
					t = true;
					break;
					case 22340:
					t = true;
					break;
					case 22337:
					t = true;
					break;
					case 22336:
					t = true;
					break;
					case 22335:
					t = true;
					break;
					case 22333:
					t = true;
					break;
					case 22332:
					t = true;
					break;
					case 22330:
					t = true;
					break;
					case 22328:
					t = true;
					break;
					case 22325:
					t = true;
					break;
					case 22324:
					t = true;
					break;
					case 22323:
					t = true;
					break;
					case 22321:
					t = true;
					break;
					case 22320:
					t = true;
					break;
					case 22318:
					t = true;
					break;
					case 22316:
					t = true;
					break;
					case 22313:
					t = true;
					break;
					case 22312:
					t = true;
					break;
					case 22311:
					t = true;
					break;
					case 22309:
					t = true;
					break;
					case 22308:
					t = true;
					break;
					case 22306:
					t = true;
					break;
					case 22304:
					t = true;
					break;
					case 22301:
					t = true;
					break;
					case 22300:
					t = true;
					break;
					case 22299:
					t = true;
					break;
					case 22297:
					t = true;
					break;
					case 22296:
					t = true;
					break;
					case 22294:
					t = true;
					break;
					case 22292:
					t = true;
					break;
					case 22289:
					t = true;
					break;
					case 22288:
					t = true;
					break;
					case 22287:
					t = true;
					break;
					case 22285:
					t = true;
					break;
					case 22284:
					t = true;
					break;
					case 22282:
					t = true;
					break;
					case 22280:
					t = true;
					break;
					case 22277:
					t = true;
					break;
					case 22276:
					t = true;
					break;
					case 22275:
					t = true;
					break;
					case 22273:
					t = true;
					break;
					case 22272:
					t = true;
					break;
					case 22270:
					t = true;
					break;
					case 22268:
					t = true;
					break;
					case 22265:
					t = true;
					break;
					case 22264:
					t = true;
					break;
					case 22263:
					t = true;
					break;
					case 22261:
					t = true;
					break;
					case 22260:
					t = true;
					break;
					case 22258:
					t = true;
					break;
					case 22256:
					t = true;
					break;
					case 22253:
					t = true;
					break;
					case 22252:
					t = true;
					break;
					case 22251:
					t = true;
					break;
					case 22249:
					t = true;
					break;
					case 22248:
					t = true;
					break;
					case 22246:
					t = true;
					break;
					case 22244:
					t = true;
					break;
					case 22241:
					t = true;
					break;
					case 22240:
					t = true;
					break;
					case 22239:
					t = true;
					break;
					case 22237:
					t = true;
					break;
					case 22236:
					t = true;
					break;
					case 22234:
					t = true;
					break;
					case 22232:
					t = true;
					break;
					case 22229:
					t = true;
					break;
					case 22228:
					t = true;
					break;
					case 22227:
					t = true;
					break;
					case 22225:
					t = true;
					break;
					case 22224:
					t = true;
					break;
					case 22222:
					t = true;
					break;
					case 22220:
					t = true;
					break;
					case 22217:
					t = true;
					break;
					case 22216:
					t = true;
					break;
					case 22215:
					t = true;
					break;
					case 22213:
					t = true;
					break;
					case 22212:
					t = true;
					break;
					case 22210:
					t = true;
					break;
					case 22208:
					t = true;
					break;
					case 22205:
					t = true;
					break;
					case 22204:
					t = true;
					break;
					case 22203:
					t = true;
					break;
					case 22201:
					t = true;
					break;
					case 22200:
					t = true;
					break;
					case 22198:
					t = true;
					break;
					case 22196:
					t = true;
					break;
					case 22193:
					t = true;
					break;
					case 22192:
					t = true;
					break;
					case 22191:
					t = true;
					break;
					case 22189:
					t = true;
					break;
					case 22188:
					t = true;
					break;
					case 22186:
					t = true;
					break;
					case 22184:
					t = true;
					break;
					case 22181:
					t = true;
					break;
					case 22180:
					t = true;
					break;
					case 22179:
					t = true;
					break;
					case 22177:
					t = true;
					break;
					case 22176:
					t = true;
					break;
					case 22174:
					t = true;
					break;
					case 22172:
					t = true;
					break;
					case 22169:
					t = true;
					break;
					// 22156 and 22155, then 22136 down to 22125, unbroken, twelve values.
					case 22156:
					t = true;
					break;
					case 22155:
					t = true;
					break;
					case 22136:
					t = true;
					break;
					case 22135:
					t = true;
					break;
					case 22134:
					t = true;
					break;
					case 22133:
					t = true;
					break;
					case 22132:
					t = true;
					break;
					case 22131:
					t = true;
					break;
					case 22130:
					t = true;
					break;
					case 22129:
					t = true;
					break;
					case 22128:
					t = true;
					break;
					case 22127:
					t = true;
					break;
					case 22126:
					t = true;
					break;
					case 22125:
					t = true;
					break;
					// 22112 down to 22101 is unbroken, twelve values.
					case 22112:
					t = true;
					break;
					case 22111:
					t = true;
					break;
					case 22110:
					t = true;
					break;
					case 22109:
					t = true;
					break;
					case 22108:
					t = true;
					break;
					case 22107:
					t = true;
					break;
					case 22106:
					t = true;
					break;
					case 22105:
					t = true;
					break;
					case 22104:
					t = true;
					break;
					case 22103:
					t = true;
					break;
					case 22102:
					t = true;
					break;
					case 22101:
					t = true;
					break;
					// Four groups in the seven-label shape, with tops 22088, 22028, 22004 and
					// 21484.
					case 22088:
					t = true;
					break;
					case 22087:
					t = true;
					break;
					case 22085:
					t = true;
					break;
					case 22084:
					t = true;
					break;
					case 22082:
					t = true;
					break;
					case 22080:
					t = true;
					break;
					case 22077:
					t = true;
					break;
					case 22028:
					t = true;
					break;
					case 22027:
					t = true;
					break;
					case 22025:
					t = true;
					break;
					case 22024:
					t = true;
					break;
					case 22022:
					t = true;
					break;
					case 22020:
					t = true;
					break;
					case 22017:
					t = true;
					break;
					case 22004:
					t = true;
					break;
					case 22003:
					t = true;
					break;
					case 22001:
					t = true;
					break;
					case 22000:
					t = true;
					break;
					case 21998:
					t = true;
					break;
					case 21996:
					t = true;
					break;
					case 21993:
					t = true;
					break;
					case 21484:
					t = true;
					break;
					case 21483:
					t = true;
					break;
					case 21481:
					t = true;
					break;
					case 21480:
					t = true;
					break;
					case 21478:
					t = true;
					break;
					case 21476:
					t = true;
					break;
					case 21473:
					t = true;
					break;
					// 21400 down to 21377 is unbroken, 24 values.
					case 21400:
					t = true;
					break;
					case 21399:
					t = true;
					break;
					case 21398:
					t = true;
					break;
					case 21397:
					t = true;
					break;
					case 21396:
					t = true;
					break;
					case 21395:
					t = true;
					break;
					case 21394:
					t = true;
					break;
					case 21393:
					t = true;

					break;

					case 21392:
					t = true;
					break;
					case 21391:
					t = true;
					break;
					case 21390:
					t = true;
					break;
					case 21389:
					t = true;
					break;
					case 21388:
					t = true;
					break;
					case 21387:
					t = true;
					break;
					case 21386:
					t = true;
					break;
					case 21385:
					t = true;
					break;
					case 21384:
					t = true;
					break;
					case 21383:
					t = true;
					break;
					case 21382:
					t = true;
					break;
					case 21381:
					t = true;
					break;
					case 21380:
					t = true;
					break;
					case 21379:
					t = true;
					break;
					case 21378:
					t = true;
					break;
					case 21377:
					t = true;
					break;
					// 21364 down to 21341 is unbroken, 24 values.
					case 21364:
					t = true;
					break;
					case 21363:
					t = true;
					break;
					case 21362:
					t = true;
					break;
					case 21361:
					t = true;
					break;
					case 21360:
					t = true;
					break;
					case 21359:
					t = true;
					break;
					case 21358:
					t = true;
					break;
					case 21357:
					t = true;
					break;
					case 21356:
					t = true;
					break;
					case 21355:
					t = true;
					break;
					case 21354:
					t = true;
					break;
					case 21353:
					t = true;
					break;
					case 21352:
					t = true;
					break;
					case 21351:
					t = true;
					break;
					case 21350:
					t = true;
					break;
					case 21349:
					t = true;
					break;
					case 21348:
					t = true;
					break;
					case 21347:
					t = true;
					break;
					case 21346:
					t = true;
					break;
					case 21345:
					t = true;
					break;
					case 21344:
					t = true;
					break;
					case 21343:
					t = true;
					break;
					case 21342:
					t = true;
					break;
					case 21341:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 21268 and 21256.
					case 21268:
					t = true;
					break;
					case 21267:
					t = true;
					break;
					case 21265:
					t = true;
					break;
					case 21264:
					t = true;
					break;
					case 21262:
					t = true;
					break;
					case 21260:
					t = true;
					break;
					case 21257:
					t = true;
					break;
					case 21256:
					t = true;
					break;
					case 21255:
					t = true;
					break;
					case 21253:
					t = true;
					break;
					case 21252:
					t = true;
					break;
					case 21250:
					t = true;
					break;
					case 21248:
					t = true;
					break;
					case 21245:
					t = true;
					break;
					// 20521 down to 20518 is unbroken. It is followed by groups in the seven-label
					// shape with tops 20456, 20180 and 20156.
					case 20521:
					t = true;
					break;
					case 20520:
					t = true;
					break;
					case 20519:
					t = true;
					break;
					case 20518:
					t = true;
					break;
					case 20456:
					t = true;
					break;
					case 20455:
					t = true;
					break;
					case 20453:
					t = true;
					break;
					case 20452:
					t = true;
					break;
					case 20450:
					t = true;
					break;
					case 20448:
					t = true;
					break;
					case 20445:
					t = true;
					break;
					case 20180:
					t = true;
					break;
					case 20179:
					t = true;
					break;
					case 20177:
					t = true;
					break;
					case 20176:
					t = true;
					break;
					case 20174:
					t = true;
					break;
					case 20172:
					t = true;
					break;
					case 20169:
					t = true;
					break;
					case 20156:
					t = true;
					break;
					case 20155:
					t = true;
					break;
					case 20153:
					t = true;
					break;
					case 20152:
					t = true;
					break;
					case 20150:
					t = true;
					break;
					case 20148:
					t = true;
					break;
					case 20145:
					t = true;
					break;
					// 20120, 20119, 20117, 20116, 20114 and 20112: the seven-label shape without
					// its last member.
					case 20120:
					t = true;
					break;
					case 20119:
					t = true;
					break;
					case 20117:
					t = true;
					break;
					case 20116:
					t = true;
					break;
					case 20114:
					t = true;
					break;
					case 20112:
					t = true;
					break;
					// A set with gaps from 19358 to 19339.
					case 19358:
					t = true;
					break;
					case 19357:
					t = true;
					break;
					case 19355:
					t = true;
					break;
					case 19354:
					t = true;
					break;
					case 19352:
					t = true;
					break;
					case 19351:
					t = true;
					break;
					case 19350:
					t = true;
					break;
					case 19349:
					t = true;
					break;
					case 19348:
					t = true;
					break;
					case 19346:
					t = true;
					break;
					case 19345:
					t = true;
					break;
					case 19343:
					t = true;
					break;
					case 19342:
					t = true;
					break;
					case 19339:
					t = true;
					break;
					// Eight groups in the second shape, with tops eleven apart from 18969 down to
					// 18892; the last group ends at 18882.
					case 18969:
					t = true;
					break;
					case 18968:
					t = true;
					break;
					case 18966:
					t = true;
					break;
					case 18965:
					t = true;
					break;
					case 18963:
					t = true;
					break;
					case 18962:
					t = true;
					break;
					case 18959:
					t = true;
					break;
					case 18958:
					t = true;
					break;
					case 18957:
					t = true;
					break;
					case 18955:
					t = true;
					break;
					case 18954:
					t = true;
					break;
					case 18952:
					t = true;
					break;
					case 18951:
					t = true;
					break;
					case 18948:
					t = true;
					break;
					case 18947:
					t = true;
					break;
					case 18946:
					t = true;
					break;
					case 18944:
					t = true;
					break;
					case 18943:
					t = true;
					break;
					case 18941:
					t = true;
					break;
					case 18940:
					t = true;
					break;
					case 18937:
					t = true;
					break;
					case 18936:
					t = true;
					break;
					case 18935:
					t = true;
					break;
					case 18933:
					t = true;
					break;
					case 18932:
					t = true;
					break;
					case 18930:
					t = true;
					break;
					case 18929:
					t = true;
					break;
					case 18926:
					t = true;
					break;
					case 18925:
					t = true;
					break;
					case 18924:
					t = true;
					break;
					case 18922:
					t = true;
					break;
					case 18921:
					t = true;
					break;
					case 18919:
					t = true;
					break;
					case 18918:
					t = true;
					break;
					case 18915:
					t = true;
					break;
					case 18914:
					t = true;
					break;
					case 18913:
					t = true;
					break;
					case 18911:
					t = true;
					break;
					case 18910:
					t = true;
					break;
					case 18908:
					t = true;
					break;
					case 18907:
					t = true;
					break;
					case 18904:
					t = true;
					break;
					case 18903:
					t = true;
					break;
					case 18902:
					t = true;
					break;
					case 18900:
					t = true;
					break;
					case 18899:
					t = true;
					break;
					case 18897:
					t = true;
					break;
					case 18896:
					t = true;
					break;
					case 18893:
					t = true;
					break;
					case 18892:
					t = true;
					break;
					case 18891:
					t = true;
					break;
					case 18889:
					t = true;
					break;
					case 18888:
					t = true;
					break;
					case 18886:
					t = true;
					break;
					case 18885:
					t = true;
					break;
					case 18882:
					t = true;
					break;
					// 18859 to 18849 is in the second shape.
					case 18859:
					t = true;
					break;
					case 18858:
					t = true;
					break;
					case 18856:
					t = true;
					break;
					case 18855:
					t = true;
					break;
					case 18853:
					t = true;
					break;
					case 18852:
					t = true;
					break;
					case 18849:
					t = true;
					break;
					// Scattered values from 18352 to 18335.
					case 18352:
					t = true;
					break;
					case 18351:
					t = true;
					break;
					case 18349:
					t = true;
					break;
					case 18348:
					t = true;
					break;
					case 18347:
					t = true;
					break;
					case 18345:
					t = true;
					break;
					case 18344:
					t = true;
					break;
					case 18343:
					t = true;
					break;
					case 18342:
					t = true;
					break;
					case 18338:
					t = true;
					break;
					case 18335:
					t = true;
					break;
					// 18329 down to 18320 is unbroken, then 18318, 18287 and 18282.
					case 18329:
					t = true;
					break;
					case 18328:
					t = true;
					break;
					case 18327:
					t = true;
					break;
					case 18326:
					t = true;
					break;
					case 18325:
					t = true;
					break;
					case 18324:
					t = true;
					break;
					case 18323:
					t = true;
					break;
					case 18322:
					t = true;
					break;
					case 18321:
					t = true;
					break;
					case 18320:
					t = true;
					break;
					case 18318:
					t = true;
					break;
					case 18287:
					t = true;
					break;
					case 18282:
					t = true;
					break;
					// 18269 to 18267, then 18265 down to 18259 unbroken.
					case 18269:
					t = true;
					break;
					case 18268:
					t = true;
					break;
					case 18267:
					t = true;
					break;
					case 18265:
					t = true;
					break;
					case 18264:
					t = true;
					break;
					case 18263:
					t = true;
					break;
					case 18262:
					t = true;
					break;
					case 18261:
					t = true;
					break;
					case 18260:
					t = true;
					break;
					case 18259:
					t = true;
					break;
					// 18221, then 18219 down to 18214 unbroken, then 18212 and 18210.
					case 18221:
					t = true;
					break;
					case 18219:
					t = true;
					break;
					case 18218:
					t = true;
					break;
					case 18217:
					t = true;
					break;
					case 18216:
					t = true;
					break;
					case 18215:
					t = true;
					break;
					case 18214:
					t = true;
					break;
					case 18212:
					t = true;
					break;
					case 18210:
					t = true;
					break;
					// 18195 down to 18184 is unbroken, twelve values.
					case 18195:
					t = true;
					break;
					case 18194:
					t = true;
					break;
					case 18193:
					t = true;
					break;
					case 18192:
					t = true;
					break;
					case 18191:
					t = true;
					break;
					case 18190:
					t = true;
					break;
					case 18189:
					t = true;
					break;
					case 18188:
					t = true;
					break;
					case 18187:
					t = true;
					break;
					case 18186:
					t = true;
					break;
					case 18185:
					t = true;
					break;
					case 18184:
					t = true;
					break;
					// A set with gaps from 18182 to 18124.
					case 18182:
					t = true;
					break;
					case 18179:
					t = true;
					break;
					case 18178:
					t = true;
					break;
					case 18176:
					t = true;
					break;
					case 18171:
					t = true;
					break;
					case 18170:
					t = true;
					break;
					case 18169:
					t = true;
					break;
					case 18167:
					t = true;
					break;
					case 18166:
					t = true;
					break;
					case 18164:
					t = true;
					break;
					case 18162:
					t = true;
					break;
					case 18159:
					t = true;
					break;
					case 18158:
					t = true;
					break;
					case 18157:
					t = true;
					break;
					case 18155:
					t = true;
					break;
					case 18154:
					t = true;
					break;
					case 18152:
					t = true;
					break;
					case 18150:
					t = true;
					break;
					case 18147:
					t = true;
					break;
					case 18146:
					t = true;
					break;
					case 18145:
					t = true;
					break;
					case 18143:
					t = true;
					break;
					case 18142:
					t = true;
					break;
					case 18140:
					t = true;
					break;
					case 18138:
					t = true;
					break;
					case 18128:
					t = true;
					break;
					case 18126:
					t = true;
					break;
					case 18124:
					t = true;
					break;
					// A set with gaps from 18083 to 18062.
					case 18083:
					t = true;
					break;
					case 18082:
					t = true;
					break;
					case 18080:
					t = true;
					break;
					case 18079:
					t = true;
					break;
					case 18078:
					t = true;
					break;
					case 18076:
					t = true;
					break;
					case 18075:
					t = true;
					break;
					case 18074:
					t = true;
					break;
					case 18071:
					t = true;
					break;
					case 18068:
					t = true;
					break;
					case 18066:
					t = true;
					break;
					case 18064:
					t = true;
					break;
					case 18062:
					t = true;
					break;
					// Groups in the seven-label shape: 18016, then 17980, 17968 and 17956 twelve
					// apart.
					case 18016:
					t = true;
					break;
					case 18015:
					t = true;
					break;
					case 18013:
					t = true;
					break;
					case 18012:
					t = true;
					break;
					case 18010:
					t = true;
					break;
					case 18008:
					t = true;
					break;
					case 18005:
					t = true;
					break;
					case 17980:
					t = true;
					break;
					case 17979:
					t = true;
					break;
					case 17977:
					t = true;
					break;
					case 17976:
					t = true;
					break;
					case 17974:
					t = true;
					break;
					case 17972:
					t = true;
					break;
					case 17969:
					t = true;
					break;
					case 17968:
					t = true;
					break;
					case 17967:
					t = true;
					break;
					case 17965:
					t = true;
					break;
					case 17964:
					t = true;
					break;
					case 17962:
					t = true;
					break;
					case 17960:
					t = true;
					break;
					case 17957:
					t = true;
					break;
					case 17956:
					t = true;
					break;
					case 17955:
					t = true;
					break;
					case 17953:
					t = true;
					break;
					case 17952:
					t = true;
					break;
					case 17950:
					t = true;
					break;
					case 17948:
					t = true;
					break;
					case 17945:
					t = true;
					break;
					// Groups in the seven-label shape with tops 17932 and 17920, then 17872 and
					// 17860.
					case 17932:
					t = true;
					break;
					case 17931:
					t = true;
					break;
					case 17929:
					t = true;
					break;
					case 17928:
					t = true;
					break;
					case 17926:
					t = true;
					break;
					case 17924:
					t = true;
					break;
					case 17921:
					t = true;
					break;
					case 17920:
					t = true;
					break;
					case 17919:
					t = true;
					break;
					case 17917:
					t = true;
					break;
					case 17916:
					t = true;
					break;
					case 17914:
					t = true;
					break;
					case 17912:
					t = true;
					break;
					case 17909:
					t = true;
					break;
					case 17872:
					t = true;
					break;
					case 17871:
					t = true;
					break;
					case 17869:
					t = true;
					break;
					case 17868:
					t = true;
					break;
					case 17866:
					t = true;
					break;
					case 17864:
					t = true;
					break;
					case 17861:
					t = true;
					break;
					case 17860:
					t = true;
					break;
					case 17859:
					t = true;
					break;
					case 17857:
					t = true;
					break;
					case 17856:
					t = true;
					break;
					case 17854:
					t = true;
					break;
					case 17852:
					t = true;
					break;
					case 17849:
					t = true;
					break;
					// 17824 to 17813 is in the seven-label shape. Then 17812 down to 17801 is
					// unbroken, twelve values.
					case 17824:
					t = true;
					break;
					case 17823:
					t = true;
					break;
					case 17821:
					t = true;
					break;
					case 17820:
					t = true;
					break;
					case 17818:
					t = true;
					break;
					case 17816:
					t = true;
					break;
					case 17813:
					t = true;
					break;
					case 17812:
					t = true;
					break;
					case 17811:
					t = true;
					break;
					case 17810:
					t = true;
					break;
					case 17809:
					t = true;
					break;
					case 17808:
					t = true;
					break;
					case 17807:
					t = true;
					break;
					case 17806:
					t = true;
					break;
					case 17805:
					t = true;
					break;
					case 17804:
					t = true;
					break;
					case 17803:
					t = true;
					break;
					case 17802:
					t = true;
					break;
					case 17801:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 17764, 17752 and 17740.
					case 17764:
					t = true;
					break;
					case 17763:
					t = true;
					break;
					case 17761:
					t = true;
					break;
					case 17760:
					t = true;
					break;
					case 17758:
					t = true;
					break;
					case 17756:
					t = true;
					break;
					case 17753:
					t = true;
					break;
					case 17752:
					t = true;
					break;
					case 17751:
					t = true;
					break;
					case 17749:
					t = true;
					break;
					case 17748:
					t = true;
					break;
					case 17746:
					t = true;
					break;
					case 17744:
					t = true;
					break;
					case 17741:
					t = true;
					break;
					case 17740:
					t = true;
					break;
					case 17739:
					t = true;
					break;
					case 17737:
					t = true;
					break;
					case 17736:
					t = true;
					break;
					case 17734:
					t = true;
					break;
					case 17732:
					t = true;
					break;
					case 17729:
					t = true;
					break;
					// 17716 down to 17703 is unbroken, 14 values. It is followed by a set with
					// gaps down to 17681.
					case 17716:
					t = true;
					break;
					case 17715:
					t = true;
					break;
					case 17714:
					t = true;
					break;
					case 17713:
					t = true;
					break;
					case 17712:
					t = true;
					break;
					case 17711:
					t = true;
					break;
					case 17710:
					t = true;
					break;
					case 17709:
					t = true;
					break;
					case 17708:
					t = true;
					break;
					case 17707:
					t = true;
					break;
					case 17706:
					t = true;
					break;
					case 17705:
					t = true;
					break;
					case 17704:
					t = true;
					break;
					case 17703:
					t = true;
					break;
					case 17701:
					t = true;
					break;
					case 17700:
					t = true;
					break;
					case 17698:
					t = true;
					break;
					case 17696:
					t = true;
					break;
					case 17693:
					t = true;
					break;
					case 17692:
					t = true;
					break;
					case 17691:
					t = true;
					break;
					case 17689:
					t = true;
					break;
					case 17688:
					t = true;
					break;
					case 17686:
					t = true;
					break;
					case 17684:
					t = true;
					break;
					case 17681:
					t = true;
					break;
					// A set with gaps from 17643 to 17599, then 17550 to 17539 with gaps.
					case 17643:
					t = true;
					break;
					case 17642:
					t = true;
					break;
					case 17640:
					t = true;
					break;
					case 17638:
					t = true;
					break;
					case 17635:
					t = true;
					break;
					case 17634:
					t = true;
					break;
					case 17633:
					t = true;
					break;
					case 17631:
					t = true;
					break;
					case 17630:
					t = true;
					break;
					case 17628:
					t = true;
					break;
					case 17626:
					t = true;
					break;
					case 17623:
					t = true;
					break;
					case 17622:
					t = true;
					break;
					case 17621:
					t = true;
					break;
					case 17619:
					t = true;
					break;
					case 17618:
					t = true;
					break;
					case 17616:
					t = true;
					break;
					case 17614:
					t = true;
					break;
					case 17611:
					t = true;
					break;
					case 17610:
					t = true;
					break;
					case 17609:
					t = true;
					break;
					case 17607:
					t = true;
					break;
					case 17606:
					t = true;
					break;
					case 17604:
					t = true;
					break;
					case 17602:
					t = true;
					break;
					case 17599:
					t = true;
					break;
					case 17550:
					t = true;
					break;
					case 17549:
					t = true;
					break;
					case 17547:
					t = true;
					break;
					case 17546:
					t = true;
					break;
					case 17544:
					t = true;
					break;
					case 17539:
					t = true;
					break;
					// 17478 down to 17467 is unbroken, twelve values.
					case 17478:
					t = true;
					break;
					case 17477:
					t = true;
					break;
					case 17476:
					t = true;
					break;
					case 17475:
					t = true;
					break;
					case 17474:
					t = true;
					break;
					case 17473:
					t = true;
					break;
					case 17472:
					t = true;
					break;
					case 17471:
					t = true;
					break;
					case 17470:
					t = true;
					break;
					case 17469:
					t = true;
					break;
					case 17468:
					t = true;
					break;
					case 17467:
					t = true;
					break;
					// 17454 down to 17443 is unbroken, twelve values.
					case 17454:
					t = true;
					break;
					case 17453:
					t = true;
					break;
					case 17452:
					t = true;
					break;
					case 17451:
					t = true;
					break;
					case 17450:
					t = true;
					break;
					case 17449:
					t = true;
					break;
					case 17448:
					t = true;
					break;
					case 17447:
					t = true;
					break;
					case 17446:
					t = true;
					break;
					case 17445:
					t = true;
					break;
					case 17444:
					t = true;
					break;
					case 17443:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 17369 and 17357.
					case 17369:
					t = true;
					break;
					case 17368:
					t = true;
					break;
					case 17366:
					t = true;
					break;
					case 17365:
					t = true;
					break;
					case 17363:
					t = true;
					break;
					case 17361:
					t = true;
					break;
					case 17358:
					t = true;
					break;
					case 17357:
					t = true;
					break;
					case 17356:
					t = true;
					break;
					case 17354:
					t = true;
					break;
					case 17353:
					t = true;
					break;
					case 17351:
					t = true;
					break;
					case 17349:
					t = true;
					break;
					case 17346:
					t = true;
					break;
					// 17333 down to 17234 is unbroken, 100 values, the longest run in the list. A
					// row with 17300 or with 17234 is deleted.
					case 17333:
					t = true;
					break;
					case 17332:
					t = true;
					break;
					case 17331:
					t = true;
					break;
					case 17330:
					t = true;
					break;
					case 17329:
					t = true;
					break;
					case 17328:
					t = true;
					break;
					case 17327:
					t = true;
					break;
					case 17326:
					t = true;
					break;
					case 17325:
					t = true;
					break;
					case 17324:
					t = true;
					break;
					case 17323:
					t = true;
					break;
					case 17322:
					t = true;
					break;
					case 17321:
					t = true;
					break;
					case 17320:
					t = true;
					break;
					case 17319:
					t = true;
					break;
					case 17318:
					t = true;
					break;
					case 17317:
					t = true;
					break;
					case 17316:
					t = true;
					break;
					case 17315:
					t = true;
					break;
					case 17314:
					t = true;
					break;
					case 17313:
					t = true;
					break;
					case 17312:
					t = true;
					break;
					case 17311:
					t = true;
					break;
					case 17310:
					t = true;
					break;
					case 17309:
					t = true;
					break;
					case 17308:
					t = true;
					break;
					case 17307:
					t = true;
					break;
					case 17306:
					t = true;
					break;
					case 17305:
					t = true;
					break;
					case 17304:
					t = true;
					break;
					case 17303:
					t = true;
					break;
					case 17302:
					t = true;
					break;
					case 17301:
					t = true;
					break;
					case 17300:
					t = true;
					break;
					case 17299:
					t = true;
					break;
					case 17298:
					t = true;
					break;
					case 17297:
					t = true;
					break;
					case 17296:
					t = true;
					break;
					case 17295:
					t = true;
					break;
					case 17294:
					t = true;
					break;
					case 17293:
					t = true;
					break;
					case 17292:
					t = true;
					break;
					case 17291:
					t = true;
					break;
					case 17290:
					t = true;
					break;
					case 17289:
					t = true;
					break;
					case 17288:
					t = true;
					break;
					case 17287:
					t = true;
					break;
					case 17286:
					t = true;
					break;
					case 17285:
					t = true;
					break;
					case 17284:
					t = true;
					break;
					case 17283:
					t = true;
					break;
					case 17282:
					t = true;
					break;
					case 17281:
					t = true;
					break;
					case 17280:
					t = true;
					break;
					case 17279:
					t = true;
					break;
					case 17278:
					t = true;
					break;
					case 17277:
					t = true;
					break;
					case 17276:
					t = true;
					break;
					case 17275:
					t = true;
					break;
					case 17274:
					t = true;
					break;
					case 17273:
					t = true;
					break;
					case 17272:
					t = true;
					break;
					case 17271:
					t = true;
					break;
					case 17270:
					t = true;
					break;
					case 17269:
					t = true;
					break;
					case 17268:
					t = true;
					break;
					case 17267:
					t = true;
					break;
					case 17266:
					t = true;
					break;
					case 17265:
					t = true;
					break;
					case 17264:
					t = true;
					break;
					case 17263:
					t = true;
					break;
					case 17262:
					t = true;
					break;
					case 17261:
					t = true;
					break;
					case 17260:
					t = true;
					break;
					case 17259:
					t = true;
					break;
					case 17258:
					t = true;
					break;
					case 17257:
					t = true;
					break;
					case 17256:
					t = true;
					break;
					case 17255:
					t = true;
					break;
					case 17254:
					t = true;
					break;
					case 17253:
					t = true;
					break;
					case 17252:
					t = true;
					break;
					case 17251:
					t = true;
					break;
					case 17250:
					t = true;
					break;
					case 17249:
					t = true;
					break;
					case 17248:
					t = true;
					break;
					case 17247:
					t = true;
					break;
					case 17246:
					t = true;
					break;
					case 17245:
					t = true;
					break;
					case 17244:
					t = true;
					break;
					case 17243:
					t = true;
					break;
					case 17242:
					t = true;
					break;
					case 17241:
					t = true;
					break;
					case 17240:
					t = true;
					break;
					case 17239:
					t = true;
					break;
					case 17238:
					t = true;
					break;
					case 17237:
					t = true;
					break;
					case 17236:
					t = true;
					break;
					case 17235:
					t = true;
					break;
					case 17234:
					t = true;
					break;
					// 16233 down to 16222 is unbroken, twelve values.
					case 16233:
					t = true;
					break;
					case 16232:
					t = true;
					break;
					case 16231:
					t = true;
					break;
					case 16230:
					t = true;
					break;
					case 16229:
					t = true;
					break;
					case 16228:
					t = true;
					break;
					case 16227:
					t = true;
					break;
					case 16226:
					t = true;
					break;
					case 16225:
					t = true;
					break;
					case 16224:
					t = true;
					break;
					case 16223:
					t = true;
					break;
					case 16222:
					t = true;
					break;
					// 16173 down to 16160 is unbroken, 14 values, then 16158, 16157, 16155, 16153
					// and 16150.
					case 16173:
					t = true;
					break;
					case 16172:
					t = true;
					break;
					case 16171:
					t = true;
					break;
					case 16170:
					t = true;
					break;
					case 16169:
					t = true;
					break;
					case 16168:
					t = true;
					break;
					case 16167:
					t = true;
					break;
					case 16166:
					t = true;
					break;
					case 16165:
					t = true;
					break;
					case 16164:
					t = true;
					break;
					case 16163:
					t = true;
					break;
					case 16162:
					t = true;
					break;
					case 16161:
					t = true;
					break;
					case 16160:
					t = true;
					break;
					case 16158:
					t = true;
					break;
					case 16157:
					t = true;
					break;
					case 16155:
					t = true;
					break;
					case 16153:
					t = true;
					break;
					case 16150:
					t = true;
					break;
					// 16053 down to 16028 is unbroken, 26 values.
					case 16053:
					t = true;
					break;
					case 16052:
					t = true;
					break;
					case 16051:
					t = true;
					break;
					case 16050:
					t = true;
					break;
					case 16049:
					t = true;
					break;
					case 16048:
					t = true;
					break;
					case 16047:
					t = true;
					break;
					case 16046:
					t = true;
					break;
					case 16045:
					t = true;
					break;
					case 16044:
					t = true;
					break;
					case 16043:
					t = true;
					break;
					case 16042:
					t = true;
					break;
					case 16041:
					t = true;
					break;
					case 16040:
					t = true;
					break;
					case 16039:
					t = true;
					break;
					case 16038:
					t = true;
					break;
					case 16037:
					t = true;
					break;
					case 16036:
					t = true;
					break;
					case 16035:
					t = true;
					break;
					case 16034:
					t = true;
					break;
					case 16033:
					t = true;
					break;
					case 16032:
					t = true;
					break;
					case 16031:
					t = true;
					break;
					case 16030:
					t = true;
					break;
					case 16029:
					t = true;
					break;
					case 16028:
					t = true;
					break;
					// A set with gaps from 16026 to 15999.
					case 16026:
					t = true;
					break;
					case 16025:
					t = true;
					break;
					case 16023:
					t = true;
					break;
					case 16021:
					t = true;
					break;
					case 16018:
					t = true;
					break;
					case 16017:
					t = true;
					break;
					case 16016:
					t = true;
					break;
					case 16014:
					t = true;
					break;
					case 16013:
					t = true;
					break;
					case 16011:
					t = true;
					break;
					case 16006:
					t = true;
					break;
					case 15999:
					t = true;
					break;
					// 15926 to 15915 is in the seven-label shape, followed by scattered values
					// down to 15866.
					case 15926:
					t = true;
					break;
					case 15925:
					t = true;
					break;
					case 15923:
					t = true;
					break;
					case 15922:
					t = true;
					break;
					case 15920:
					t = true;
					break;
					case 15918:
					t = true;
					break;
					case 15915:
					t = true;
					break;
					case 15902:
					t = true;
					break;
					case 15898:
					t = true;
					break;
					case 15895:
					t = true;
					break;
					case 15890:
					t = true;
					break;
					case 15877:
					t = true;
					break;
					case 15875:
					t = true;
					break;
					case 15872:
					t = true;
					break;
					case 15871:
					t = true;
					break;
					case 15870:
					t = true;
					break;
					case 15868:
					t = true;
					break;
					case 15866:
					t = true;
					break;
					// 15739, 15736 and 15731 are in the three-label shape.
					case 15739:
					t = true;
					break;
					case 15736:
					t = true;
					break;
					case 15731:
					t = true;
					break;
					// 15693 down to 15682 is unbroken, twelve values.
					case 15693:
					t = true;
					break;
					case 15692:
					t = true;
					break;
					case 15691:
					t = true;
					break;
					case 15690:
					t = true;
					break;
					case 15689:
					t = true;
					break;
					case 15688:
					t = true;
					break;
					case 15687:
					t = true;
					break;
					case 15686:
					t = true;
					break;
					case 15685:
					t = true;
					break;
					case 15684:
					t = true;
					break;
					case 15683:
					t = true;
					break;
					case 15682:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 15668, 15656 and 15644.
					case 15668:
					t = true;
					break;
					case 15667:
					t = true;
					break;
					case 15665:
					t = true;
					break;
					case 15664:
					t = true;
					break;
					case 15662:
					t = true;
					break;
					case 15660:
					t = true;
					break;
					case 15657:
					t = true;
					break;
					case 15656:
					t = true;
					break;
					case 15655:
					t = true;
					break;
					case 15653:
					t = true;
					break;
					case 15652:
					t = true;
					break;
					case 15650:
					t = true;
					break;
					case 15648:
					t = true;
					break;
					case 15645:
					t = true;
					break;
					case 15644:
					t = true;
					break;
					case 15643:
					t = true;
					break;
					case 15641:
					t = true;
					break;
					case 15640:
					t = true;
					break;
					case 15638:
					t = true;
					break;
					case 15636:
					t = true;
					break;
					case 15633:
					t = true;
					break;
					// 14506 to 14495 is in the seven-label shape. Then 14395, 14392 and 14387 are
					// in the three-label shape.
					case 14506:
					t = true;
					break;
					case 14505:
					t = true;
					break;
					case 14503:
					t = true;
					break;
					case 14502:
					t = true;
					break;
					case 14500:
					t = true;
					break;
					case 14498:
					t = true;
					break;
					case 14495:
					t = true;
					break;
					case 14395:
					t = true;
					break;
					case 14392:
					t = true;
					break;
					case 14387:
					t = true;
					break;
					// Four groups in the seven-label shape, with tops 14386, 14374, 14362 and
					// 14350.
					case 14386:
					t = true;
					break;
					case 14385:
					t = true;
					break;
					case 14383:
					t = true;
					break;
					case 14382:
					t = true;
					break;
					case 14380:
					t = true;
					break;
					case 14378:
					t = true;
					break;
					case 14375:
					t = true;
					break;
					case 14374:
					t = true;
					break;
					case 14373:
					t = true;
					break;
					case 14371:
					t = true;
					break;
					case 14370:
					t = true;
					break;
					case 14368:
					t = true;
					break;
					case 14366:
					t = true;
					break;
					case 14363:
					t = true;
					break;
					case 14362:
					t = true;
					break;
					case 14361:
					t = true;
					break;
					case 14359:
					t = true;
					break;
					case 14358:
					t = true;
					break;
					case 14356:
					t = true;
					break;
					case 14354:
					t = true;
					break;
					case 14351:
					t = true;
					break;
					case 14350:
					t = true;
					break;
					case 14349:
					t = true;
					break;
					case 14347:
					t = true;
					break;
					case 14346:
					t = true;
					break;
					case 14344:
					t = true;
					break;
					case 14342:
					t = true;
					break;
					case 14339:
					t = true;
					break;
					// 14266 to 14255 is in the seven-label shape. Then 14251, 14248 and 14243 are
					// in the three-label shape.
					case 14266:
					t = true;
					break;
					case 14265:
					t = true;
					break;
					case 14263:
					t = true;
					break;
					case 14262:
					t = true;
					break;
					case 14260:
					t = true;
					break;
					case 14258:
					t = true;
					break;
					case 14255:
					t = true;
					break;
					case 14251:
					t = true;
					break;
					case 14248:
					t = true;
					break;
					case 14243:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 14230 and 14206.
					case 14230:
					t = true;
					break;
					case 14229:
					t = true;
					break;
					case 14227:
					t = true;
					break;
					case 14226:
					t = true;
					break;
					case 14224:
					t = true;
					break;
					case 14222:
					t = true;
					break;
					case 14219:
					t = true;
					break;
					case 14206:
					t = true;
					break;
					case 14205:
					t = true;
					break;
					case 14203:
					t = true;
					break;
					case 14202:
					t = true;
					break;
					case 14200:
					t = true;
					break;
					case 14198:
					t = true;
					break;
					case 14195:
					t = true;
					break;
					// 13927, then 13860 and 13855, then 13851, 13848 and 13843 in the three-label
					// shape.
					case 13927:
					t = true;
					break;
					case 13860:
					t = true;
					break;
					case 13855:
					t = true;
					break;
					case 13851:
					t = true;
					break;
					case 13848:
					t = true;
					break;
					case 13843:
					t = true;
					break;
					// 13829 down to 13818 is unbroken, twelve values.
					case 13829:
					t = true;
					break;
					case 13828:
					t = true;
					break;
					case 13827:
					t = true;
					break;
					case 13826:
					t = true;
					break;
					case 13825:
					t = true;
					break;
					case 13824:
					t = true;
					break;
					case 13823:
					t = true;
					break;
					case 13822:
					t = true;
					break;
					case 13821:
					t = true;
					break;
					case 13820:
					t = true;
					break;
					case 13819:
					t = true;
					break;
					case 13818:
					t = true;
					break;
					// A set with gaps from 13792 to 13778.
					case 13792:
					t = true;
					break;
					case 13787:
					t = true;
					break;
					case 13786:
					t = true;
					break;
					case 13784:
					t = true;
					break;
					case 13783:
					t = true;
					break;
					case 13782:
					t = true;
					break;
					case 13780:
					t = true;
					break;
					case 13779:
					t = true;
					break;
					case 13778:
					t = true;
					break;
					// 13739 down to 13728 is unbroken, twelve values, then 13713.
					case 13739:
					t = true;
					break;
					case 13738:
					t = true;
					break;
					case 13737:
					t = true;
					break;
					case 13736:
					t = true;
					break;
					case 13735:
					t = true;
					break;
					case 13734:
					t = true;
					break;
					case 13733:
					t = true;
					break;
					case 13732:
					t = true;
					break;
					case 13731:
					t = true;
					break;
					case 13730:
					t = true;
					break;
					case 13729:
					t = true;
					break;
					case 13728:
					t = true;
					break;
					case 13713:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 13624 and 13599.
					case 13624:
					t = true;
					break;
					case 13623:
					t = true;
					break;
					case 13621:
					t = true;
					break;
					case 13620:
					t = true;
					break;
					case 13618:
					t = true;
					break;
					case 13616:
					t = true;
					break;
					case 13613:
					t = true;
					break;
					case 13599:
					t = true;
					break;
					case 13598:
					t = true;
					break;
					case 13596:
					t = true;
					break;
					case 13595:
					t = true;
					break;
					case 13593:
					t = true;
					break;
					case 13591:
					t = true;
					break;
					case 13588:
					t = true;
					break;
					// 13551 down to 13540 is unbroken, twelve values.
					case 13551:
					t = true;
					break;
					case 13550:
					t = true;
					break;
					case 13549:
					t = true;
					break;
					case 13548:
					t = true;
					break;
					case 13547:
					t = true;
					break;
					case 13546:
					t = true;
					break;
					case 13545:
					t = true;
					break;
					case 13544:
					t = true;
					break;
					case 13543:
					t = true;
					break;
					case 13542:
					t = true;
					break;
					case 13541:
					t = true;
					break;
					case 13540:
					t = true;
					break;
					// 13534 down to 13441 is unbroken, 94 values. A row with 13500 is deleted
					// here.
					case 13534:
					t = true;
					break;
					case 13533:
					t = true;
					break;
					case 13532:
					t = true;
					break;
					case 13531:
					t = true;
					break;
					case 13530:
					t = true;
					break;
					case 13529:
					t = true;
					break;
					case 13528:
					t = true;
					break;
					case 13527:
					t = true;
					break;
					case 13526:
					t = true;
					break;
					case 13525:
					t = true;
					break;
					case 13524:
					t = true;
					break;
					case 13523:
					t = true;
					break;
					case 13522:
					t = true;
					break;
					case 13521:
					t = true;
					break;
					case 13520:
					t = true;
					break;
					case 13519:
					t = true;
					break;
					case 13518:
					t = true;
					break;
					case 13517:
					t = true;
					break;
					case 13516:
					t = true;
					break;
					case 13515:
					t = true;
					break;
					case 13514:
					t = true;
					break;
					case 13513:
					t = true;
					break;
					case 13512:
					t = true;
					break;
					case 13511:
					t = true;
					break;
					case 13510:
					t = true;
					break;
					case 13509:
					t = true;
					break;
					case 13508:
					t = true;
					break;
					case 13507:
					t = true;
					break;
					case 13506:
					t = true;
					break;
					case 13505:
					t = true;
					break;
					case 13504:
					t = true;
					break;
					case 13503:
					t = true;
					break;
					case 13502:
					t = true;
					break;
					case 13501:
					t = true;
					break;
					case 13500:
					t = true;
					break;
					case 13499:
					t = true;
					break;
					case 13498:
					t = true;
					break;
					case 13497:
					t = true;
					break;
					case 13496:
					t = true;
					break;
					case 13495:
					t = true;
					break;
					case 13494:
					t = true;
					break;
					case 13493:
					t = true;
					break;
					case 13492:
					t = true;
					break;
					case 13491:
					t = true;
					break;
					case 13490:
					t = true;
					break;
					case 13489:
					t = true;
					break;
					case 13488:
					t = true;
					break;
					case 13487:
					t = true;
					break;
					case 13486:
					t = true;
					break;
					case 13485:
					t = true;
					break;
					case 13484:
					t = true;
					break;
					case 13483:
					t = true;
					break;
					case 13482:
					t = true;
					break;
					case 13481:
					t = true;
					break;
					case 13480:
					t = true;
					break;
					case 13479:
					t = true;
					break;
					case 13478:
					t = true;
					break;
					case 13477:
					t = true;
					break;
					case 13476:
					t = true;
					break;
					case 13475:
					t = true;
					break;
					case 13474:
					t = true;
					break;
					case 13473:
					t = true;
					break;
					case 13472:
					t = true;
					break;
					case 13471:
					t = true;
					break;
					case 13470:
					t = true;
					break;
					case 13469:
					t = true;
					break;
					case 13468:
					t = true;
					break;
					case 13467:
					t = true;
					break;
					case 13466:
					t = true;
					break;
					case 13465:
					t = true;
					break;
					case 13464:
					t = true;
					break;
					case 13463:
					t = true;
					break;
					case 13462:
					t = true;
					break;
					case 13461:
					t = true;
					break;
					case 13460:
					t = true;
					break;
					case 13459:
					t = true;
					break;
					case 13458:
					t = true;
					break;
					case 13457:
					t = true;
					break;
					case 13456:
					t = true;
					break;
					case 13455:
					t = true;
					break;
					case 13454:
					t = true;
					break;
					case 13453:
					t = true;
					break;
					case 13452:
					t = true;
					break;
					case 13451:
					t = true;
					break;
					case 13450:
					t = true;
					break;
					case 13449:
					t = true;
					break;
					case 13448:
					t = true;
					break;
					case 13447:
					t = true;
					break;
					case 13446:
					t = true;
					break;
					case 13445:
					t = true;
					break;
					case 13444:
					t = true;
					break;
					case 13443:
					t = true;
					break;
					case 13442:
					t = true;
					break;
					case 13441:
					t = true;
					break;
					// A set with gaps from 13439 to 13422.
					case 13439:
					t = true;
					break;
					case 13438:
					t = true;
					break;
					case 13436:
					t = true;
					break;
					case 13434:
					t = true;
					break;
					case 13431:
					t = true;
					break;
					case 13430:
					t = true;
					break;
					case 13429:
					t = true;
					break;
					case 13427:
					t = true;
					break;
					case 13426:
					t = true;
					break;
					case 13424:
					t = true;
					break;
					case 13422:
					t = true;
					break;
					// 13419 down to 13371 is unbroken, 49 values.
					case 13419:
					t = true;
					break;
					case 13418:
					t = true;
					break;
					case 13417:
					t = true;
					break;
					case 13416:
					t = true;
					break;
					case 13415:
					t = true;
					break;
					case 13414:
					t = true;
					break;
					case 13413:
					t = true;
					break;
					case 13412:
					t = true;
					break;
					case 13411:
					t = true;
					break;
					case 13410:
					t = true;
					break;
					case 13409:
					t = true;
					break;
					case 13408:
					t = true;
					break;
					case 13407:
					t = true;
					break;
					case 13406:
					t = true;
					break;
					case 13405:
					t = true;
					break;
					case 13404:
					t = true;
					break;
					case 13403:
					t = true;
					break;
					case 13402:
					t = true;
					break;
					case 13401:
					t = true;
					break;
					case 13400:
					t = true;
					break;
					case 13399:
					t = true;
					break;
					case 13398:
					t = true;
					break;
					case 13397:
					t = true;
					break;
					case 13396:
					t = true;
					break;
					case 13395:
					t = true;
					break;
					case 13394:
					t = true;
					break;
					case 13393:
					t = true;
					break;
					case 13392:
					t = true;
					break;
					case 13391:
					t = true;
					break;
					case 13390:
					t = true;
					break;
					case 13389:
					t = true;
					break;
					case 13388:
					t = true;
					break;
					case 13387:
					t = true;
					break;
					case 13386:
					t = true;
					break;
					case 13385:
					t = true;
					break;
					case 13384:
					t = true;
					break;
					case 13383:
					t = true;
					break;
					case 13382:
					t = true;
					break;
					case 13381:
					t = true;
					break;
					case 13380:
					t = true;
					break;
					case 13379:
					t = true;
					break;
					case 13378:
					t = true;
					break;
					case 13377:
					t = true;
					break;
					case 13376:
					t = true;
					break;
					case 13375:
					t = true;
					break;
					case 13374:
					t = true;
					break;
					case 13373:
					t = true;
					break;
					case 13372:
					t = true;
					break;
					case 13371:
					t = true;
					break;
					// 13355, 13352 and 13347 are in the three-label shape.
					case 13355:
					t = true;
					break;
					case 13352:
					t = true;
					break;
					case 13347:
					t = true;
					break;
					// 13322 down to 13297 is unbroken, 26 values, then 13295, 13294, 13292, 13290
					// and 13287.
					case 13322:
					t = true;
					break;
					case 13321:
					t = true;
					break;
					case 13320:
					t = true;
					break;
					case 13319:
					t = true;
					break;
					case 13318:
					t = true;
					break;
					case 13317:
					t = true;
					break;
					case 13316:
					t = true;
					break;
					case 13315:
					t = true;
					break;
					case 13314:
					t = true;
					break;
					case 13313:
					t = true;
					break;
					case 13312:
					t = true;
					break;
					case 13311:
					t = true;
					break;
					case 13310:
					t = true;
					break;
					case 13309:
					t = true;
					break;
					case 13308:
					t = true;
					break;
					case 13307:
					t = true;
					break;
					case 13306:
					t = true;
					break;
					case 13305:
					t = true;
					break;
					case 13304:
					t = true;
					break;
					case 13303:
					t = true;
					break;
					case 13302:
					t = true;
					break;
					case 13301:
					t = true;
					break;
					case 13300:
					t = true;
					break;
					case 13299:
					t = true;
					break;
					case 13298:
					t = true;
					break;
					case 13297:
					t = true;
					break;
					case 13295:
					t = true;
					break;
					case 13294:
					t = true;
					break;
					case 13292:
					t = true;
					break;
					case 13290:
					t = true;
					break;
					case 13287:
					t = true;
					break;
					// 13274 to 13263 is in the seven-label shape.
					case 13274:
					t = true;
					break;
					case 13273:
					t = true;
					break;
					case 13271:
					t = true;
					break;
					case 13270:
					t = true;
					break;
					case 13268:
					t = true;
					break;
					case 13266:
					t = true;
					break;
					case 13263:
					t = true;
					break;
					// 13262 down to 13251 is unbroken, twelve values.
					case 13262:
					t = true;
					break;
					case 13261:
					t = true;
					break;
					case 13260:
					t = true;
					break;
					case 13259:
					t = true;
					break;
					case 13258:
					t = true;
					break;
					case 13257:
					t = true;
					break;
					case 13256:
					t = true;
					break;
					case 13255:
					t = true;
					break;
					case 13254:
					t = true;
					break;
					case 13253:
					t = true;
					break;
					case 13252:
					t = true;
					break;
					case 13251:
					t = true;
					break;
					// 13238 down to 13227 is unbroken, twelve values.
					case 13238:
					t = true;
					break;
					case 13237:
					t = true;
					break;
					case 13236:
					t = true;
					break;
					case 13235:
					t = true;
					break;
					case 13234:
					t = true;
					break;
					case 13233:
					t = true;
					break;
					case 13232:
					t = true;
					break;
					case 13231:
					t = true;
					break;
					case 13230:
					t = true;
					break;
					case 13229:
					t = true;
					break;
					case 13228:
					t = true;
					break;
					case 13227:
					t = true;
					break;
					// 13201 down to 13188 is unbroken, 14 values. A set with gaps follows, down to
					// 13166.
					case 13201:
					t = true;
					break;
					case 13200:
					t = true;
					break;
					case 13199:
					t = true;
					break;
					case 13198:
					t = true;
					break;
					case 13197:
					t = true;
					break;
					case 13196:
					t = true;
					break;
					case 13195:
					t = true;
					break;
					case 13194:
					t = true;
					break;
					case 13193:
					t = true;
					break;
					case 13192:
					t = true;
					break;
					case 13191:
					t = true;
					break;
					case 13190:
					t = true;
					break;
					case 13189:
					t = true;
					break;
					case 13188:
					t = true;
					break;
					case 13186:
					t = true;
					break;
					case 13185:
					t = true;
					break;
					case 13183:
					t = true;
					break;
					case 13181:
					t = true;
					break;
					case 13178:
					t = true;
					break;
					case 13177:
					t = true;
					break;
					case 13176:
					t = true;
					break;
					case 13174:
					t = true;

					break;

					case 13173:
					t = true;
					break;
					case 13171:
					t = true;
					break;
					case 13169:
					t = true;
					break;
					case 13166:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 13153 and 13141, then 13129,
					// 13128, 13126 and 13125.
					case 13153:
					t = true;
					break;
					case 13152:
					t = true;
					break;
					case 13150:
					t = true;
					break;
					case 13149:
					t = true;
					break;
					case 13147:
					t = true;
					break;
					case 13145:
					t = true;
					break;
					case 13142:
					t = true;
					break;
					case 13141:
					t = true;
					break;
					case 13140:
					t = true;
					break;
					case 13138:
					t = true;
					break;
					case 13137:
					t = true;
					break;
					case 13135:
					t = true;
					break;
					case 13133:
					t = true;
					break;
					case 13130:
					t = true;
					break;
					case 13129:
					t = true;
					break;
					case 13128:
					t = true;
					break;
					case 13126:
					t = true;
					break;
					case 13125:
					t = true;
					break;
					// 12292, 12289 and 12284 are in the three-label shape.
					case 12292:
					t = true;
					break;
					case 12289:
					t = true;
					break;
					case 12284:
					t = true;
					break;
					// 12198 down to 12187 is unbroken, twelve values.
					case 12198:
					t = true;
					break;
					case 12197:
					t = true;
					break;
					case 12196:
					t = true;
					break;
					case 12195:
					t = true;
					break;
					case 12194:
					t = true;
					break;
					case 12193:
					t = true;
					break;
					case 12192:
					t = true;
					break;
					case 12191:
					t = true;
					break;
					case 12190:
					t = true;
					break;
					case 12189:
					t = true;
					break;
					case 12188:
					t = true;
					break;
					case 12187:
					t = true;
					break;
					// 12174 down to 12163 is unbroken, twelve values.
					case 12174:
					t = true;
					break;
					case 12173:
					t = true;
					break;
					case 12172:
					t = true;
					break;
					case 12171:
					t = true;
					break;
					case 12170:
					t = true;
					break;
					case 12169:
					t = true;
					break;
					case 12168:
					t = true;
					break;
					case 12167:
					t = true;
					break;
					case 12166:
					t = true;
					break;
					case 12165:
					t = true;
					break;
					case 12164:
					t = true;
					break;
					case 12163:
					t = true;
					break;
					// 12016 to 12012, then 12010 to 12006, then 12002, 11999, 11997 and 11995.
					case 12016:
					t = true;
					break;
					case 12015:
					t = true;
					break;
					case 12014:
					t = true;
					break;
					case 12013:
					t = true;
					break;
					case 12012:
					t = true;
					break;
					case 12010:
					t = true;
					break;
					case 12009:
					t = true;
					break;
					case 12008:
					t = true;
					break;
					case 12007:
					t = true;
					break;
					case 12006:
					t = true;
					break;
					case 12002:
					t = true;
					break;
					case 11999:
					t = true;
					break;
					case 11997:
					t = true;
					break;
					case 11995:
					t = true;
					break;
					// Sets with gaps from 11930 to 11921 and from 11906 to 11901, then 11899 down
					// to 11891 unbroken.
					case 11930:
					t = true;
					break;
					case 11929:
					t = true;
					break;
					case 11927:
					t = true;
					break;
					case 11926:
					t = true;
					break;
					case 11925:
					t = true;
					break;
					case 11923:
					t = true;
					break;
					case 11922:
					t = true;
					break;
					case 11921:
					t = true;
					break;
					case 11906:
					t = true;
					break;
					case 11905:
					t = true;
					break;
					case 11903:
					t = true;
					break;
					case 11902:
					t = true;
					break;
					case 11901:
					t = true;
					break;
					case 11899:
					t = true;
					break;
					case 11898:
					t = true;
					break;
					case 11897:
					t = true;
					break;
					case 11896:
					t = true;
					break;
					case 11895:
					t = true;
					break;
					case 11894:
					t = true;
					break;
					case 11893:
					t = true;
					break;
					case 11892:
					t = true;
					break;
					case 11891:
					t = true;
					break;
					// 11797, 11796 and 11793, then 11444 to 11436 with gaps.
					case 11797:
					t = true;
					break;
					case 11796:
					t = true;
					break;
					case 11793:
					t = true;
					break;
					case 11444:
					t = true;
					break;
					case 11441:
					t = true;
					break;
					case 11440:
					t = true;
					break;
					case 11438:
					t = true;
					break;
					case 11436:
					t = true;
					break;
					// 11396, 11393 and 11388 are in the three-label shape.
					case 11396:
					t = true;
					break;
					case 11393:
					t = true;
					break;
					case 11388:
					t = true;
					break;
					// 11374 down to 11363 is unbroken, twelve values.
					case 11374:
					t = true;
					break;
					case 11373:
					t = true;
					break;
					case 11372:
					t = true;
					break;
					case 11371:
					t = true;
					break;
					case 11370:
					t = true;
					break;
					case 11369:
					t = true;
					break;
					case 11368:
					t = true;
					break;
					case 11367:
					t = true;
					break;
					case 11366:
					t = true;
					break;
					case 11365:
					t = true;
					break;
					case 11364:
					t = true;
					break;
					case 11363:
					t = true;
					break;
					// 11322, 11319 and 11314 are in the three-label shape, then 11312. After them,
					// 11274 to 11263 is in the seven-label shape, followed by 11249.
					case 11322:
					t = true;
					break;
					case 11319:
					t = true;
					break;
					case 11314:
					t = true;
					break;
					case 11312:
					t = true;
					break;
					case 11274:
					t = true;
					break;
					case 11273:
					t = true;
					break;
					case 11271:
					t = true;
					break;
					case 11270:
					t = true;
					break;
					case 11268:
					t = true;
					break;
					case 11266:
					t = true;
					break;
					case 11263:
					t = true;
					break;
					case 11249:
					t = true;
					break;
					// 11222 down to 11211 is unbroken, twelve values.
					case 11222:
					t = true;
					break;
					case 11221:
					t = true;
					break;
					case 11220:
					t = true;
					break;
					case 11219:
					t = true;
					break;
					case 11218:
					t = true;
					break;
					case 11217:
					t = true;
					break;
					case 11216:
					t = true;
					break;
					case 11215:
					t = true;
					break;
					case 11214:
					t = true;
					break;
					case 11213:
					t = true;
					break;
					case 11212:
					t = true;
					break;
					case 11211:
					t = true;
					break;
					// Scattered values from 10245 down to 10032, with no long runs.
					case 10245:
					t = true;
					break;
					case 10243:
					t = true;
					break;
					case 10242:
					t = true;
					break;
					case 10238:
					t = true;
					break;
					case 10235:
					t = true;
					break;
					case 10234:
					t = true;
					break;
					case 10231:
					t = true;
					break;
					case 10230:
					t = true;
					break;
					case 10222:
					t = true;
					break;
					case 10213:
					t = true;
					break;
					case 10182:
					t = true;
					break;
					case 10172:
					t = true;
					break;
					case 10169:
					t = true;
					break;
					case 10168:
					t = true;
					break;
					case 10167:
					t = true;
					break;
					case 10166:
					t = true;
					break;
					case 10162:
					t = true;
					break;
					case 10159:
					t = true;
					break;
					case 10158:
					t = true;
					break;
					case 10155:
					t = true;
					break;
					case 10153:
					t = true;
					break;
					case 10146:
					t = true;
					break;
					case 10136:
					t = true;
					break;
					case 10107:
					t = true;
					break;
					case 10095:
					t = true;
					break;
					case 10093:
					t = true;
					break;
					case 10092:
					t = true;
					break;
					case 10088:
					t = true;
					break;
					case 10085:
					t = true;
					break;
					case 10084:
					t = true;
					break;
					case 10081:
					t = true;
					break;
					case 10032:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 8913 and 8889.
					case 8913:
					t = true;
					break;
					case 8912:
					t = true;
					break;
					case 8910:
					t = true;
					break;
					case 8909:
					t = true;
					break;
					case 8907:
					t = true;
					break;
					case 8905:
					t = true;
					break;
					case 8902:
					t = true;
					break;
					case 8889:
					t = true;
					break;
					case 8888:
					t = true;
					break;
					case 8886:
					t = true;
					break;
					case 8885:
					t = true;
					break;
					case 8883:
					t = true;
					break;
					case 8881:
					t = true;
					break;
					case 8878:
					t = true;
					break;
					// 8877 down to 8864 is unbroken, 14 values.
					case 8877:
					t = true;
					break;
					case 8876:
					t = true;
					break;
					case 8875:
					t = true;
					break;
					case 8874:
					t = true;
					break;
					case 8873:
					t = true;
					break;
					case 8872:
					t = true;
					break;
					case 8871:
					t = true;
					break;
					case 8870:
					t = true;
					break;
					case 8869:
					t = true;
					break;
					case 8868:
					t = true;
					break;
					case 8867:
					t = true;
					break;
					case 8866:
					t = true;
					break;
					case 8865:
					t = true;
					break;
					case 8864:
					t = true;
					break;
					// A set with gaps from 8862 to 8854, then 8841 to 8830 in the seven-label
					// shape.
					case 8862:
					t = true;
					break;
					case 8861:
					t = true;
					break;
					case 8859:
					t = true;
					break;
					case 8857:
					t = true;
					break;
					case 8854:
					t = true;
					break;
					case 8841:
					t = true;
					break;
					case 8840:
					t = true;
					break;
					case 8838:
					t = true;
					break;
					case 8837:
					t = true;
					break;
					case 8835:
					t = true;
					break;
					case 8833:
					t = true;
					break;
					case 8830:
					t = true;
					break;
					// Three groups in the seven-label shape, with tops 8733, 8709 and 8697.
					case 8733:
					t = true;
					break;
					case 8732:
					t = true;
					break;
					case 8730:
					t = true;
					break;
					case 8729:
					t = true;
					break;
					case 8727:
					t = true;
					break;
					case 8725:
					t = true;
					break;
					case 8722:
					t = true;
					break;
					case 8709:
					t = true;
					break;
					case 8708:
					t = true;
					break;
					case 8706:
					t = true;
					break;
					case 8705:
					t = true;
					break;
					case 8703:
					t = true;
					break;
					case 8701:
					t = true;
					break;
					case 8698:
					t = true;
					break;
					case 8697:
					t = true;
					break;
					case 8696:
					t = true;
					break;
					case 8694:
					t = true;
					break;
					case 8693:
					t = true;
					break;
					case 8691:
					t = true;
					break;
					case 8689:
					t = true;
					break;
					case 8686:
					t = true;
					break;
					// 8661 down to 8648 is unbroken, 14 values.
					case 8661:
					t = true;
					break;
					case 8660:
					t = true;
					break;
					case 8659:
					t = true;
					break;
					case 8658:
					t = true;
					break;
					case 8657:
					t = true;
					break;
					case 8656:
					t = true;
					break;
					case 8655:
					t = true;
					break;
					case 8654:
					t = true;
					break;
					case 8653:
					t = true;
					break;
					case 8652:
					t = true;
					break;

					case 8651:
					t = true;
					break;
					case 8650:
					t = true;
					break;
					case 8649:
					t = true;
					break;
					case 8648:
					t = true;
					break;
					// A set with gaps from 8646 to 8614, then 8577.
					case 8646:
					t = true;
					break;
					case 8645:
					t = true;
					break;
					case 8643:
					t = true;
					break;
					case 8641:
					t = true;
					break;
					case 8638:
					t = true;
					break;
					case 8631:
					t = true;
					break;
					case 8629:
					t = true;
					break;
					case 8626:
					t = true;
					break;
					case 8625:
					t = true;
					break;
					case 8624:
					t = true;
					break;
					case 8622:
					t = true;
					break;
					case 8621:
					t = true;
					break;
					case 8619:
					t = true;
					break;
					case 8617:
					t = true;
					break;
					case 8614:
					t = true;
					break;
					case 8577:
					t = true;
					break;
					// A set with gaps from 8557 to 8549.
					case 8557:
					t = true;
					break;
					case 8556:
					t = true;
					break;
					case 8554:
					t = true;
					break;
					case 8553:
					t = true;
					break;
					case 8552:
					t = true;
					break;
					case 8550:
					t = true;
					break;
					case 8549:
					t = true;
					break;
					// 8548 down to 8537 is unbroken, twelve values.
					case 8548:
					t = true;
					break;
					case 8547:
					t = true;
					break;
					case 8546:
					t = true;
					break;
					case 8545:
					t = true;
					break;
					case 8544:
					t = true;
					break;
					case 8543:
					t = true;
					break;
					case 8542:
					t = true;
					break;
					case 8541:
					t = true;
					break;
					case 8540:
					t = true;
					break;
					case 8539:
					t = true;
					break;
					case 8538:
					t = true;
					break;
					case 8537:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 8200 and 8136.
					case 8200:
					t = true;
					break;
					case 8199:
					t = true;
					break;
					case 8197:
					t = true;
					break;
					case 8196:
					t = true;
					break;
					case 8194:
					t = true;
					break;
					case 8192:
					t = true;
					break;
					case 8189:
					t = true;
					break;
					case 8136:
					t = true;
					break;
					case 8135:
					t = true;
					break;
					case 8133:
					t = true;
					break;
					case 8132:
					t = true;
					break;
					case 8130:
					t = true;
					break;
					case 8128:
					t = true;
					break;
					case 8125:
					t = true;
					break;
					// Two sets in the three-label shape, 8109, 8106, 8101 and 8097, 8094, 8089. A
					// set with gaps follows, from 8087 to 8075.
					case 8109:
					t = true;
					break;
					case 8106:
					t = true;
					break;
					case 8101:
					t = true;
					break;
					case 8097:
					t = true;
					break;
					case 8094:
					t = true;
					break;
					case 8089:
					t = true;
					break;
					case 8087:
					t = true;
					break;
					case 8084:
					t = true;
					break;
					case 8083:
					t = true;
					break;
					case 8081:
					t = true;
					break;
					case 8080:
					t = true;
					break;
					case 8079:
					t = true;
					break;
					case 8077:
					t = true;
					break;
					case 8076:
					t = true;
					break;
					case 8075:
					t = true;
					break;
					// 8043 down to 7964 is unbroken, 80 values. A row with id_compuesto 8000
					// matches here, t is set, and the row is deleted.
					case 8043:
					t = true;
					break;
					case 8042:
					t = true;
					break;
					case 8041:
					t = true;
					break;
					case 8040:
					t = true;
					break;
					case 8039:
					t = true;
					break;
					case 8038:
					t = true;
					break;
					case 8037:
					t = true;
					break;
					case 8036:
					t = true;
					break;
					case 8035:
					t = true;
					break;
					case 8034:
					t = true;
					break;
					case 8033:
					t = true;
					break;
					case 8032:
					t = true;
					break;
					case 8031:
					t = true;
					break;
					case 8030:
					t = true;
					break;
					case 8029:
					t = true;
					break;
					case 8028:
					t = true;
					break;
					case 8027:
					t = true;
					break;
					case 8026:
					t = true;
					break;
					case 8025:
					t = true;
					break;
					case 8024:
					t = true;
					break;
					case 8023:
					t = true;
					break;
					case 8022:
					t = true;
					break;
					case 8021:
					t = true;
					break;
					case 8020:
					t = true;
					break;
					case 8019:
					t = true;
					break;
					case 8018:
					t = true;
					break;
					case 8017:
					t = true;
					break;
					case 8016:
					t = true;
					break;
					case 8015:
					t = true;
					break;
					case 8014:
					t = true;
					break;
					case 8013:
					t = true;
					break;
					case 8012:
					t = true;
					break;
					case 8011:
					t = true;
					break;
					case 8010:
					t = true;
					break;
					case 8009:
					t = true;
					break;
					case 8008:
					t = true;
					break;
					case 8007:
					t = true;
					break;
					case 8006:
					t = true;
					break;
					case 8005:
					t = true;
					break;
					case 8004:
					t = true;
					break;
					case 8003:
					t = true;
					break;
					case 8002:
					t = true;
					break;
					case 8001:
					t = true;
					break;
					case 8000:
					t = true;
					break;
					case 7999:
					t = true;
					break;
					case 7998:
					t = true;
					break;
					case 7997:
					t = true;
					break;
					case 7996:
					t = true;
					break;
					case 7995:
					t = true;
					break;
					case 7994:
					t = true;
					break;
					case 7993:
					t = true;
					break;
					case 7992:
					t = true;
					break;
					case 7991:
					t = true;
					break;
					case 7990:
					t = true;
					break;
					case 7989:
					t = true;
					break;
					case 7988:
					t = true;
					break;
					case 7987:
					t = true;
					break;
					case 7986:
					t = true;
					break;
					case 7985:
					t = true;
					break;
					case 7984:
					t = true;
					break;
					case 7983:
					t = true;
					break;
					case 7982:
					t = true;
					break;
					case 7981:
					t = true;
					break;
					case 7980:
					t = true;
					break;
					case 7979:
					t = true;
					break;
					case 7978:
					t = true;
					break;
					case 7977:
					t = true;
					break;
					case 7976:
					t = true;
					break;
					case 7975:
					t = true;

					break;

					case 7974:
					t = true;
					break;
					case 7973:
					t = true;
					break;
					case 7972:
					t = true;
					break;
					case 7971:
					t = true;
					break;
					case 7970:
					t = true;
					break;
					case 7969:
					t = true;
					break;
					case 7968:
					t = true;
					break;
					case 7967:
					t = true;
					break;
					case 7966:
					t = true;
					break;
					case 7965:
					t = true;
					break;
					case 7964:
					t = true;
					break;
					// 7962 to 7954 is a set with gaps. After it come groups in the seven-label
					// shape with tops 7941 and 7929.
					case 7962:
					t = true;
					break;
					case 7961:
					t = true;
					break;
					case 7959:
					t = true;
					break;
					case 7957:
					t = true;
					break;
					case 7954:
					t = true;
					break;
					case 7941:
					t = true;
					break;
					case 7940:
					t = true;
					break;
					case 7938:
					t = true;
					break;
					case 7937:
					t = true;
					break;
					case 7935:
					t = true;
					break;
					case 7933:
					t = true;
					break;
					case 7930:
					t = true;
					break;
					case 7929:
					t = true;
					break;
					case 7928:
					t = true;
					break;
					case 7926:
					t = true;
					break;
					case 7925:
					t = true;
					break;
					case 7923:
					t = true;
					break;
					case 7921:
					t = true;
					break;
					case 7918:
					t = true;
					break;
					// 7917 down to 7894 is unbroken, 24 values.
					case 7917:
					t = true;
					break;
					case 7916:
					t = true;
					break;
					case 7915:
					t = true;
					break;
					case 7914:
					t = true;
					break;
					case 7913:
					t = true;
					break;
					case 7912:
					t = true;
					break;
					case 7911:
					t = true;
					break;
					case 7910:
					t = true;
					break;
					case 7909:
					t = true;
					break;
					case 7908:
					t = true;
					break;
					case 7907:
					t = true;
					break;
					case 7906:
					t = true;
					break;
					case 7905:
					t = true;
					break;
					case 7904:
					t = true;
					break;
					case 7903:
					t = true;
					break;
					case 7902:
					t = true;
					break;
					case 7901:
					t = true;
					break;
					case 7900:
					t = true;
					break;
					case 7899:
					t = true;
					break;
					case 7898:
					t = true;
					break;
					case 7897:
					t = true;
					break;
					case 7896:
					t = true;
					break;
					case 7895:
					t = true;
					break;
					case 7894:
					t = true;
					break;
					// Eight labels from 7855 to 7846, with gaps.
					case 7855:
					t = true;
					break;
					case 7854:
					t = true;
					break;
					case 7852:
					t = true;
					break;
					case 7851:
					t = true;
					break;
					case 7850:
					t = true;
					break;
					case 7848:
					t = true;
					break;
					case 7847:
					t = true;
					break;
					case 7846:
					t = true;
					break;
					// A set with gaps from 7833 to 7821.
					case 7833:
					t = true;
					break;
					case 7830:
					t = true;
					break;
					case 7829:
					t = true;
					break;
					case 7827:
					t = true;
					break;
					case 7826:
					t = true;
					break;
					case 7825:
					t = true;
					break;
					case 7823:
					t = true;
					break;
					case 7822:
					t = true;
					break;
					case 7821:
					t = true;
					break;
					// Two sets in the three-label shape, 7817, 7814, 7809 and 7805, 7802, 7797.
					case 7817:
					t = true;
					break;
					case 7814:
					t = true;
					break;
					case 7809:
					t = true;
					break;
					case 7805:
					t = true;
					break;
					case 7802:
					t = true;
					break;
					case 7797:
					t = true;
					break;
					// A set with gaps from 7781 to 7772. It is followed by groups in the
					// seven-label shape with tops 7759, 7735 and 7723.
					case 7781:
					t = true;
					break;
					case 7780:
					t = true;
					break;
					case 7778:
					t = true;
					break;
					case 7777:
					t = true;
					break;
					case 7776:
					t = true;
					break;
					case 7774:
					t = true;
					break;
					case 7773:
					t = true;
					break;
					case 7772:
					t = true;
					break;
					case 7759:
					t = true;
					break;
					case 7758:
					t = true;
					break;
					case 7756:
					t = true;
					break;
					case 7755:
					t = true;
					break;
					case 7753:
					t = true;
					break;
					case 7751:
					t = true;
					break;
					case 7748:
					t = true;
					break;
					case 7735:
					t = true;
					break;
					case 7734:
					t = true;
					break;
					case 7732:
					t = true;
					break;
					case 7731:
					t = true;
					break;
					case 7729:
					t = true;
					break;
					case 7727:
					t = true;
					break;
					case 7724:
					t = true;
					break;
					case 7723:
					t = true;
					break;
					case 7722:
					t = true;
					break;
					case 7720:
					t = true;
					break;
					case 7719:
					t = true;
					break;
					case 7717:
					t = true;
					break;
					case 7715:
					t = true;
					break;
					case 7712:
					t = true;
					break;
					// A set with gaps from 7710 to 7699.
					case 7710:
					t = true;
					break;
					case 7709:
					t = true;
					break;
					case 7707:
					t = true;
					break;
					case 7706:
					t = true;
					break;
					case 7704:
					t = true;
					break;
					case 7699:
					t = true;
					break;
					// 7613 down to 7604 is unbroken, ten values, then 7602.
					case 7613:
					t = true;
					break;
					case 7612:
					t = true;
					break;
					case 7611:
					t = true;
					break;
					case 7610:
					t = true;
					break;
					case 7609:
					t = true;
					break;
					case 7608:
					t = true;
					break;
					case 7607:
					t = true;
					break;
					case 7606:
					t = true;
					break;
					case 7605:
					t = true;
					break;
					case 7604:
					t = true;
					break;
					case 7602:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 7575 and 7563.
					case 7575:
					t = true;
					break;
					case 7574:
					t = true;
					break;
					case 7572:
					t = true;
					break;
					case 7571:
					t = true;
					break;
					case 7569:
					t = true;
					break;
					case 7567:
					t = true;
					break;
					case 7564:
					t = true;
					break;
					case 7563:
					t = true;
					break;
					case 7562:
					t = true;
					break;
					case 7560:
					t = true;
					break;
					case 7559:
					t = true;
					break;
					case 7557:
					t = true;
					break;
					case 7555:
					t = true;
					break;
					case 7552:
					t = true;
					break;
					// 7551, then 7547, 7544 and 7539 in the three-label shape. A set with gaps
					// from 7532 to 7514 follows.
					case 7551:
					t = true;
					break;
					case 7547:
					t = true;
					break;
					case 7544:
					t = true;
					break;
					case 7539:
					t = true;
					break;
					case 7532:
					t = true;
					break;
					case 7527:
					t = true;
					break;
					case 7524:
					t = true;
					break;
					case 7523:
					t = true;
					break;
					case 7521:
					t = true;
					break;
					case 7520:
					t = true;
					break;
					case 7519:
					t = true;
					break;
					case 7517:
					t = true;
					break;
					case 7516:
					t = true;
					break;
					case 7515:
					t = true;
					break;
					case 7514:
					t = true;
					break;
					// 7094 down to 7083 is unbroken, twelve values.
					case 7094:
					t = true;
					break;
					case 7093:
					t = true;
					break;
					case 7092:
					t = true;
					break;
					case 7091:
					t = true;
					break;
					case 7090:
					t = true;
					break;
					case 7089:
					t = true;
					break;
					case 7088:
					t = true;
					break;
					case 7087:
					t = true;
					break;
					case 7086:
					t = true;
					break;
					case 7085:
					t = true;
					break;
					case 7084:
					t = true;
					break;
					case 7083:
					t = true;
					break;
					// A set with gaps from 7068 to 7059, then 7033.
					case 7068:
					t = true;
					break;
					case 7067:
					t = true;
					break;
					case 7065:
					t = true;
					break;
					case 7064:
					t = true;
					break;
					case 7063:
					t = true;
					break;
					case 7061:
					t = true;
					break;
					case 7060:
					t = true;
					break;
					case 7059:
					t = true;
					break;
					case 7033:
					t = true;
					break;
					// 6900 to 6889 is in the seven-label shape. Then 6888 down to 6877 is
					// unbroken, twelve values.
					case 6900:
					t = true;
					break;
					case 6899:
					t = true;
					break;
					case 6897:
					t = true;
					break;
					case 6896:
					t = true;
					break;
					case 6894:
					t = true;
					break;
					case 6892:
					t = true;
					break;
					case 6889:
					t = true;
					break;
					case 6888:
					t = true;
					break;
					case 6887:
					t = true;
					break;
					case 6886:
					t = true;
					break;
					case 6885:
					t = true;
					break;
					case 6884:
					t = true;
					break;
					case 6883:
					t = true;
					break;
					case 6882:
					t = true;
					break;
					case 6881:
					t = true;
					break;
					case 6880:
					t = true;
					break;
					case 6879:
					t = true;
					break;
					case 6878:
					t = true;
					break;
					case 6877:
					t = true;
					break;
					// 6828, 6827, 6825, 6824, 6822 and 6820.
					case 6828:
					t = true;
					break;
					case 6827:
					t = true;
					break;
					case 6825:
					t = true;
					break;
					case 6824:
					t = true;
					break;
					case 6822:
					t = true;
					break;
					case 6820:
					t = true;
					break;
					// Three groups in the second shape, with tops 6040, 6029 and 6018, eleven
					// apart.
					case 6040:
					t = true;
					break;
					case 6039:
					t = true;
					break;
					case 6037:
					t = true;
					break;
					case 6036:
					t = true;
					break;
					case 6034:
					t = true;
					break;
					case 6033:
					t = true;
					break;
					case 6030:
					t = true;
					break;
					case 6029:
					t = true;
					break;
					case 6028:
					t = true;
					break;
					case 6026:
					t = true;
					break;
					case 6025:
					t = true;
					break;
					case 6023:
					t = true;
					break;
					case 6022:
					t = true;
					break;
					case 6019:
					t = true;
					break;
					case 6018:
					t = true;
					break;
					case 6017:
					t = true;
					break;
					case 6015:
					t = true;
					break;
					case 6014:
					t = true;
					break;
					case 6012:
					t = true;
					break;
					case 6011:
					t = true;
					break;
					case 6008:
					t = true;
					break;
					// Five groups in the seven-label shape, with tops 5390, 5354, 5294, 5282 and
					// 5270.
					case 5390:
					t = true;
					break;
					case 5389:
					t = true;
					break;
					case 5387:
					t = true;
					break;
					case 5386:
					t = true;
					break;
					case 5384:
					t = true;
					break;
					case 5382:
					t = true;
					break;
					case 5379:
					t = true;
					break;
					case 5354:
					t = true;
					break;
					case 5353:
					t = true;
					break;
					case 5351:
					t = true;
					break;
					case 5350:
					t = true;
					break;
					case 5348:
					t = true;
					break;
					case 5346:
					t = true;
					break;
					case 5343:
					t = true;
					break;
					case 5294:
					t = true;
					break;
					case 5293:
					t = true;
					break;
					case 5291:
					t = true;
					break;
					case 5290:
					t = true;
					break;
					case 5288:
					t = true;
					break;
					case 5286:
					t = true;
					break;
					case 5283:
					t = true;
					break;
					case 5282:
					t = true;
					break;
					case 5281:
					t = true;
					break;
					case 5279:
					t = true;
					break;
					case 5278:
					t = true;
					break;
					case 5276:
					t = true;
					break;
					case 5274:
					t = true;
					break;
					case 5271:
					t = true;
					break;
					case 5270:
					t = true;
					break;
					case 5269:
					t = true;
					break;
					case 5267:
					t = true;
					break;
					case 5266:
					t = true;
					break;
					case 5264:
					t = true;
					break;
					case 5262:
					t = true;
					break;
					case 5259:
					t = true;
					break;
					// 4326 down to 4316 is unbroken, eleven values.
					case 4326:
					t = true;
					break;
					case 4325:
					t = true;
					break;
					case 4324:
					t = true;
					break;
					case 4323:
					t = true;
					break;
					case 4322:
					t = true;
					break;
					case 4321:
					t = true;
					break;
					case 4320:
					t = true;
					break;
					case 4319:
					t = true;
					break;
					case 4318:
					t = true;
					break;
					case 4317:
					t = true;
					break;
					case 4316:
					t = true;
					break;
					// Scattered values from 4276 to 4255.
					case 4276:
					t = true;
					break;
					case 4273:
					t = true;
					break;
					case 4272:
					t = true;
					break;
					case 4270:
					t = true;
					break;
					case 4265:
					t = true;
					break;
					case 4262:
					t = true;
					break;
					case 4259:
					t = true;
					break;
					case 4257:
					t = true;
					break;
					case 4255:
					t = true;
					break;
					// 4096 down to 4085 is unbroken, twelve values.
					case 4096:
					t = true;
					break;
					case 4095:
					t = true;
					break;
					case 4094:
					t = true;
					break;
					case 4093:
					t = true;
					break;
					case 4092:
					t = true;
					break;
					case 4091:
					t = true;
					break;
					case 4090:
					t = true;
					break;
					case 4089:
					t = true;
					break;
					case 4088:
					t = true;
					break;
					case 4087:
					t = true;
					break;
					case 4086:
					t = true;
					break;
					case 4085:
					t = true;
					break;
					// 4000 down to 3990 is unbroken, eleven values. Then, without 3989, 3988 down
					// to 3978 is unbroken, eleven values.
					case 4000:
					t = true;
					break;
					case 3999:
					t = true;
					break;
					case 3998:
					t = true;
					break;
					case 3997:
					t = true;
					break;
					case 3996:
					t = true;
					break;
					case 3995:
					t = true;
					break;
					case 3994:
					t = true;
					break;
					case 3993:
					t = true;
					break;
					case 3992:
					t = true;
					break;
					case 3991:
					t = true;
					break;
					case 3990:
					t = true;
					break;
					case 3988:
					t = true;
					break;
					case 3987:
					t = true;
					break;
					case 3986:
					t = true;
					break;
					case 3985:
					t = true;
					break;
					case 3984:
					t = true;
					break;
					case 3983:
					t = true;
					break;
					case 3982:
					t = true;
					break;
					case 3981:
					t = true;
					break;
					case 3980:
					t = true;
					break;
					case 3979:
					t = true;
					break;
					case 3978:
					t = true;
					break;
					// 3719 stands alone.
					case 3719:
					t = true;
					break;
					// 3621 down to 3610 is unbroken, twelve values.
					case 3621:
					t = true;
					break;
					case 3620:
					t = true;
					break;
					case 3619:
					t = true;
					break;
					case 3618:
					t = true;
					break;
					case 3617:
					t = true;
					break;
					case 3616:
					t = true;
					break;
					case 3615:
					t = true;
					break;
					case 3614:
					t = true;
					break;
					case 3613:
					t = true;
					break;
					case 3612:
					t = true;
					break;
					case 3611:
					t = true;
					break;
					case 3610:
					t = true;
					break;
					// 3597 down to 3586 is unbroken, twelve values.
					case 3597:
					t = true;
					break;
					case 3596:
					t = true;
					break;
					case 3595:
					t = true;
					break;
					case 3594:
					t = true;
					break;
					case 3593:
					t = true;
					break;
					case 3592:
					t = true;
					break;
					case 3591:
					t = true;
					break;
					case 3590:
					t = true;
					break;
					case 3589:
					t = true;
					break;
					case 3588:
					t = true;
					break;
					case 3587:
					t = true;
					break;
					case 3586:
					t = true;
					break;
					// 3369 down to 3366 is unbroken, four values.
					case 3369:
					t = true;
					break;
					case 3368:
					t = true;
					break;
					case 3367:
					t = true;
					break;
					case 3366:
					t = true;
					break;
					// 2348, 2345 and 2340 are in the three-label shape, then 2339.
					case 2348:
					t = true;
					break;
					case 2345:
					t = true;
					break;
					case 2340:
					t = true;
					break;
					case 2339:
					t = true;
					break;
					// 2290 to 2279 is in the seven-label shape.
					case 2290:
					t = true;
					break;
					case 2289:
					t = true;
					break;
					case 2287:
					t = true;
					break;
					case 2286:
					t = true;
					break;
					case 2284:
					t = true;
					break;
					case 2282:
					t = true;
					break;
					case 2279:
					t = true;
					break;
					// 2167, 2164 and 2159 are in the three-label shape. A set with gaps from 2110
					// to 2099 follows.
					case 2167:
					t = true;
					break;
					case 2164:
					t = true;
					break;
					case 2159:
					t = true;
					break;
					case 2110:
					t = true;
					break;
					case 2109:
					t = true;
					break;
					case 2107:
					t = true;
					break;
					case 2106:
					t = true;
					break;
					case 2104:
					t = true;
					break;
					case 2099:
					t = true;
					break;
					// 1853 to 1843 is in the second shape.
					case 1853:
					t = true;
					break;
					case 1852:
					t = true;
					break;
					case 1850:
					t = true;
					break;
					case 1849:
					t = true;
					break;
					case 1847:
					t = true;
					break;
					case 1846:
					t = true;
					break;
					case 1843:
					t = true;
					break;
					// 1644, then two groups in the seven-label shape with tops 1607 and 1571.
					case 1644:
					t = true;
					break;
					case 1607:
					t = true;
					break;
					case 1606:
					t = true;
					break;
					case 1604:
					t = true;
					break;
					case 1603:
					t = true;
					break;
					case 1601:
					t = true;
					break;
					case 1599:
					t = true;
					break;
					case 1596:
					t = true;
					break;
					case 1571:
					t = true;
					break;
					case 1570:
					t = true;
					break;
					case 1568:
					t = true;
					break;
					case 1567:
					t = true;
					break;
					case 1565:
					t = true;
					break;
					case 1563:
					t = true;
					break;
					case 1560:
					t = true;
					break;
					// 1520, 1517 and 1512 are in the three-label shape. Then 1511 to 1500 is in
					// the seven-label shape.
					case 1520:
					t = true;
					break;
					case 1517:
					t = true;
					break;
					case 1512:
					t = true;
					break;
					case 1511:
					t = true;
					break;
					case 1510:
					t = true;
					break;
					case 1508:
					t = true;
					break;
					case 1507:
					t = true;
					break;
					case 1505:
					t = true;
					break;
					case 1503:
					t = true;
					break;
					case 1500:
					t = true;
					break;
					// 1463 to 1452 is in the seven-label shape.
					case 1463:
					t = true;
					break;
					case 1462:
					t = true;
					break;
					case 1460:
					t = true;
					break;
					case 1459:
					t = true;
					break;
					case 1457:
					t = true;
					break;
					case 1455:
					t = true;
					break;
					case 1452:
					t = true;
					break;
					// 1439 down to 1428 is unbroken, twelve values.
					case 1439:
					t = true;
					break;
					case 1438:
					t = true;
					break;
					case 1437:
					t = true;
					break;
					case 1436:
					t = true;
					break;
					case 1435:
					t = true;
					break;
					case 1434:
					t = true;
					break;
					case 1433:
					t = true;
					break;
					case 1432:
					t = true;
					break;
					case 1431:
					t = true;
					break;
					case 1430:
					t = true;
					break;
					case 1429:
					t = true;
					break;
					case 1428:
					t = true;
					break;
					// Two groups in the seven-label shape, with tops 1319 and 1307, then a set
					// with gaps from 1295 to 1284.
					case 1319:
					t = true;
					break;
					case 1318:
					t = true;
					break;
					case 1316:
					t = true;
					break;
					case 1315:
					t = true;
					break;
					case 1313:
					t = true;
					break;
					case 1311:
					t = true;
					break;
					case 1308:
					t = true;
					break;
					case 1307:
					t = true;
					break;
					case 1306:
					t = true;
					break;
					case 1304:
					t = true;
					break;
					case 1303:
					t = true;
					break;
					case 1301:
					t = true;
					break;
					case 1299:
					t = true;
					break;
					case 1296:
					t = true;
					break;
					case 1295:
					t = true;
					break;
					case 1292:
					t = true;
					break;
					case 1291:
					t = true;
					break;
					case 1289:
					t = true;
					break;
					case 1287:
					t = true;
					break;
					case 1284:
					t = true;
					break;
					// 1247 to 1236 is in the seven-label shape.
					case 1247:
					t = true;
					break;
					case 1246:
					t = true;
					break;
					case 1244:
					t = true;
					break;
					case 1243:
					t = true;
					break;
					case 1241:
					t = true;
					break;
					case 1239:
					t = true;
					break;
					case 1236:
					t = true;
					break;
					// 1182 down to 1171 is unbroken, twelve values.
					case 1182:
					t = true;
					break;
					case 1181:
					t = true;
					break;
					case 1180:
					t = true;
					break;
					case 1179:
					t = true;
					break;
					case 1178:
					t = true;
					break;
					case 1177:
					t = true;
					break;
					case 1176:
					t = true;
					break;
					case 1175:
					t = true;
					break;
					case 1174:
					t = true;
					break;
					case 1173:
					t = true;
					break;
					case 1172:
					t = true;
					break;
					case 1171:
					t = true;
					break;
					// 1098 to 1087 is in the seven-label shape. Three more groups follow, with
					// tops 1074, 1062 and 1050.
					case 1098:
					t = true;
					break;
					case 1097:
					t = true;
					break;
					case 1095:
					t = true;
					break;
					case 1094:
					t = true;
					break;
					case 1092:
					t = true;
					break;
					case 1090:
					t = true;
					break;
					case 1087:
					t = true;
					break;
					case 1074:
					t = true;
					break;
					case 1073:
					t = true;
					break;
					case 1071:
					t = true;
					break;
					case 1070:
					t = true;
					break;
					case 1068:
					t = true;
					break;
					case 1066:
					t = true;
					break;
					case 1063:
					t = true;
					break;
					case 1062:
					t = true;
					break;
					case 1061:
					t = true;
					break;
					case 1059:
					t = true;
					break;
					case 1058:
					t = true;
					break;
					case 1056:
					t = true;
					break;
					case 1054:
					t = true;
					break;
					case 1051:
					t = true;
					break;
					case 1050:
					t = true;
					break;
					case 1049:
					t = true;
					break;
					case 1047:
					t = true;
					break;
					case 1046:
					t = true;
					break;
					case 1044:
					t = true;
					break;
					case 1042:
					t = true;
					break;
					case 1039:
					t = true;
					break;
					// 1026 down to 1003 is unbroken, 24 values.
					case 1026:
					t = true;
					break;
					case 1025:
					t = true;
					break;
					case 1024:
					t = true;
					break;
					case 1023:
					t = true;
					break;
					case 1022:
					t = true;
					break;
					case 1021:
					t = true;
					break;
					case 1020:
					t = true;
					break;
					case 1019:
					t = true;
					break;
					case 1018:
					t = true;
					break;
					case 1017:
					t = true;
					break;
					case 1016:
					t = true;
					break;
					case 1015:
					t = true;
					break;
					case 1014:
					t = true;
					break;
					case 1013:
					t = true;
					break;
					case 1012:
					t = true;
					break;
					case 1011:
					t = true;
					break;
					case 1010:
					t = true;
					break;
					case 1009:
					t = true;
					break;
					case 1008:
					t = true;
					break;
					case 1007:
					t = true;
					break;
					case 1006:
					t = true;
					break;
					case 1005:
					t = true;
					break;
					case 1004:
					t = true;
					break;
					case 1003:
					t = true;
					break;
					// 978 to 967 is in the seven-label shape. Three more groups follow, with tops
					// 954, 942 and 930.
					case 978:
					t = true;
					break;
					case 977:
					t = true;
					break;
					case 975:
					t = true;
					break;
					case 974:
					t = true;
					break;
					case 972:
					t = true;
					break;
					case 970:
					t = true;
					break;
					case 967:
					t = true;
					break;
					case 954:
					t = true;
					break;
					case 953:
					t = true;
					break;
					case 951:
					t = true;
					break;
					case 950:
					t = true;
					break;
					case 948:
					t = true;
					break;
					case 946:
					t = true;
					break;
					case 943:
					t = true;
					break;
					case 942:
					t = true;
					break;
					case 941:
					t = true;
					break;
					case 939:
					t = true;
					break;
					case 938:
					t = true;
					break;
					case 936:
					t = true;
					break;
					case 934:
					t = true;
					break;
					case 931:
					t = true;
					break;
					case 930:
					t = true;
					break;
					case 929:
					t = true;
					break;
					case 927:
					t = true;
					break;
					case 926:
					t = true;
					break;
					case 924:
					t = true;
					break;
					case 922:
					t = true;
					break;
					case 919:
					t = true;
					break;
					// Four groups in the seven-label shape, with tops 906, 894, 882 and 870,
					// ending at 859.
					case 906:
					t = true;
					break;
					case 905:
					t = true;
					break;
					case 903:
					t = true;
					break;
					case 902:
					t = true;
					break;
					case 900:
					t = true;
					break;
					case 898:
					t = true;
					break;
					case 895:
					t = true;
					break;
					case 894:
					t = true;
					break;
					case 893:
					t = true;
					break;
					case 891:
					t = true;
					break;
					case 890:
					t = true;
					break;
					case 888:
					t = true;
					break;
					case 886:
					t = true;
					break;
					case 883:
					t = true;
					break;
					case 882:
					t = true;
					break;
					case 881:
					t = true;
					break;
					case 879:
					t = true;
					break;
					case 878:
					t = true;
					break;
					case 876:
					t = true;
					break;
					case 874:
					t = true;
					break;
					case 871:
					t = true;
					break;
					case 870:
					t = true;
					break;
					case 869:
					t = true;
					break;
					case 867:
					t = true;
					break;
					case 866:
					t = true;
					break;
					case 864:
					t = true;
					break;
					case 862:
					t = true;
					break;
					case 859:
					t = true;
					break;
					// 834 down to 823 is unbroken, twelve values, and closes the list. A row with
					// 823 matches this last label and is deleted like any other.
					case 834:
					t = true;
					break;
					case 833:
					t = true;
					break;
					case 832:
					t = true;
					break;
					case 831:
					t = true;
					break;
					case 830:
					t = true;
					break;
					case 829:
					t = true;
					break;
					case 828:
					t = true;
					break;
					case 827:
					t = true;
					break;
					case 826:
					t = true;
					break;
					case 825:
					t = true;
					break;
					case 824:
					t = true;
					break;
					case 823:
					t = true;
						break;
					}
					// Delete is called in one place, after the switch, so every matching label
					// leads to the same single call. A row whose value matched no label reaches
					// this test with t still false and is skipped.
					if(t)
					{
						// DataRow.Delete removes a row in the Added state from the table at once.
						// Any other row is only marked Deleted and stays in Rows until
						// AcceptChanges is called. A later DataAdapter.Update turns such marked
						// rows into deletes against the data source.
						nr.Delete();
					}
				}
			}
		}
	}
