namespace ConversionesDatosV3
{
   
    /// <summary>
    /// Has no fields and only static members, so nothing carries over between calls and every
    /// effect lands on the dataset passed to ConvertirEntorno. ConvertirHojaCalculo is private and
    /// is reached only from the switch in ConvertirEntorno. The class is internal, so it is visible
    /// only inside its own assembly.
    /// </summary>
    internal class DS3_8_0_0DS3_12_0_0
    {
        public static void ConvertirEntorno(ref ConversionesDatosV3.AireV3300.DataSetAire dsantiguo)
        {

            // Visits each ECOINVENT row once, in table order. The body only writes column values
            // on the current row and never adds or removes rows, so the set of rows stays fixed
            // while it is enumerated. If the table is empty nothing is converted, but the version
            // string is still written afterwards.
            foreach (ConversionesDatosV3.AireV3300.DataSetAire.ECOINVENTRow rINVENTARIO in dsantiguo.ECOINVENT)
            {
                // Only rows whose id_tipo_agregado is null are converted. A row that has a value
                // there keeps its id_agregado, cantidad and idt_cantidad exactly as they were,
                // even if its id matches one of the case labels below.
                if (rINVENTARIO.Isid_tipo_agregadoNull())
                {
                    // Each row is matched once, on the id it holds when it reaches the switch. A
                    // case that assigns a new id does not restart the switch, so the action
                    // belonging to the new id does not run. For example, a row entering as 3847
                    // becomes 3869 and is scaled by 0.0407612468580174, not by the
                    // 3.44827586206897 that case 3869 applies. An id that matches no label passes
                    // through unchanged because there is no default branch.
                    switch (rINVENTARIO.id_agregado)
                    {
                        //NO CONVERTIBLE
                        case 11336:
                        // Every label in this group shares one break and runs no statement. A row
                        // with one of these ids keeps its id, its cantidad and any idt_cantidad
                        // link, which is the same result as an id with no label at all. C# rejects
                        // a value that appears under two labels, so an id listed here cannot also
                        // have an action case elsewhere in this switch.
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
                        // Labels in this group are not contiguous and run up to 50175. A switch
                        // matches by value, so their order here has no effect on the result; only
                        // whether an id is listed matters.
                        case 35206:
                        case 35588:
                        case 35794:
                        case 36079:
                        case 36153:
                        case 36217:
                        case 45640:
                        case 46118:
                        case 50175:


                            // Shared exit for the whole group. Because nothing runs before it,
                            // ConvertirHojaCalculo is never called for these rows: cantidad is not
                            // refreshed from HOJACALCULOS and idt_cantidad keeps pointing at its
                            // row.
                            break;

                        //AMPARADOS COMPATIBLES 
                        case 15:
                             // Most cases below follow this pattern. ConvertirHojaCalculo first
                             // replaces cantidad with the linked total and clears idt_cantidad,
                             // then the factor scales that value. Worked: a total of 200 gives
                             // cantidad 200, and 200 times 0.675547510711507 gives about 135.11.
                             // If idt_cantidad is already null, the copy is skipped and the factor
                             // scales the stored cantidad instead. Swapping the two statements
                             // would lose the scaling, because the copy overwrites cantidad. Case
                             // 21647 uses the same factor.
                             ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.675547510711507;  break;
                        case 50:
                            // Same factor as case 23004. Cases 9800 and 22035 use the shorter
                            // 0.939485 instead. For a total of 100 this case gives
                            // 93.9485376182072 while those give 93.9485, a difference of about
                            // 3.8e-5.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.939485376182072; break;
                        case 67:
                            // End point of a small chain: 2825 is rewritten to 67 and multiplied
                            // by this same 0.934414231152414, so a 2825 row ends with the same id
                            // and value as a 67 row linked to the same total. Case 32186 uses this
                            // factor too, and 32275 is rewritten to 32186 with it.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.934414231152414; break;
                        case 124:
                            // Factor 0.669407648360698 also appears under 4670, 4919, 5546, 9129,
                            // 25755, 26486, 30182, 30657 and 31743. Worked: a total of 10 becomes
                            // 6.69407648360698. Cases 961 and 30438 use 0.669407647999999, and
                            // 4106 and 27184 use the rounded 0.66941, so compare the trailing
                            // digits carefully when matching factors across cases.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 458:
                            // The id is rewritten before the lookup. ConvertirHojaCalculo reads
                            // only idt_cantidad, so putting the id change before or after the call
                            // gives the same result; only the multiply must come last. Cases 21127
                            // and 24545 use the same 0.40406914893617. Cases 6900 and 11174 also
                            // end at 4729 but change only the id.
                            rINVENTARIO.id_agregado = 4729; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.40406914893617; break; //aligetado hormigon              
                        case 556:
                            // Roughly halves the linked total: 50 becomes about 25.95. Case 32597
                            // uses the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.519049432724323; break;
                        case 557:
                            // A factor just below 1 trims the linked total slightly: 1000 becomes
                            // about 996.16. Cases 11847 and 22178 share it. The multiply runs even
                            // when idt_cantidad was already null, so a row with no link still has
                            // its stored cantidad reduced by about 0.38 percent.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996158148691786; break;
                        case 571:
                            // Shared with 1772, 26227 and 27095. Cases 3757 and 23917 use
                            // 0.744335683062617, which matches this factor through the tenth
                            // decimal; for 1000 the two results differ by about 2.9e-8.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683033672; break;
                        case 648:
                            // Factor 0.539382005306746, also used by 23174. A total of 200 gives
                            // about 107.88.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.539382005306746; break;
                        case 693:
                            // One of the smaller factors here, shared with 10124, 20190, 29169 and
                            // 32697. A total of 100 becomes about 35.69, a little over a third of
                            // the linked total.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.356922844182938; break;
                        case 743:
                            // A total of 1 becomes 0.715961445957765, the factor itself. The
                            // nearby 0.715884322977811 of cases 10183 and 32196 differs at the
                            // fourth decimal, so these are not the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.715961445957765; break;
                        case 788:
                            // Case 2090 is rewritten to 788 with this same 0.645801270270269, so
                            // both ids end as 788 with equal values when linked to the same total.
                            // Case 29389 carries this factor too, and 32721 is rewritten to 29389
                            // with it.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.645801270270269;break;
                         case 795:
                            // Shared with 14372 and 22848. A total of 50 becomes about 39.97.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.799341102107997;break;
                        case 796:
                            // Shared with 22849. A total of 40 becomes about 13.01, so the
                            // converted quantity is roughly a third of the linked total.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.325279223518948; break;                        
                        case 881:
                            // Rewrites the id to 3268 and scales by 0.863, a factor that appears
                            // together with an id change in many cases in this switch. Worked: a
                            // linked total of 100 leaves the row as id 3268 with cantidad 86.3. A
                            // row with no link instead has its stored cantidad multiplied by
                            // 0.863.
                            rINVENTARIO.id_agregado = 3268; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863; break;
                        case 890:
                            // Shared with 22514. A total of 16 gives about 10.817.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.676062499999999; break;
                        case 914:
                            // Shared with 27153. A total of 100 becomes about 47.08.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.470837213296282; break;
                        case 961:
                            // Differs from the 0.669407648360698 of case 124 from the tenth
                            // decimal on. For 1000 the products are 669.407648 here and about
                            // 669.4076484 there, a difference of about 3.6e-7. Case 30438 uses
                            // this same value.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407647999999; break;
                        case 1062:
                            // One of the factors above 1, so cantidad grows: a total of 10 becomes
                            // 28.57. It is shared with, among others, 5237, 5329, 5459, 5896,
                            // 6837, 7449, 11647 and 20509.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 1094:
                            // Multiplies by 0.55, so a total of 20 becomes 11. Cases 16933 and
                            // 22315 use the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.55; break;
                        case 1141:
                            // Uses 0.485592160409132, like 27429, while 13216 ends in 133. That
                            // one-unit difference in the last printed digit changes a product of
                            // 100 by only about 1e-13.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.485592160409132; break;
                        case 1142:
                            // Shared with 27430. A total of 46 becomes 45 up to floating-point
                            // rounding.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.978260869565217; break;
                        case 1304:
                            // This factor ends in 417 here and in 16002 and 32420; cases 1306 and
                            // 32856 end in 418. Cases 4900 and 27209 use 0.899002217181345, which
                            // departs at the seventh decimal; for 1000 that is a difference of
                            // about 1.4e-4.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002354205417; break;
                        case 1306:
                            // Paired with 1304 but one unit higher in the last printed digit, so
                            // the two cases give results that agree to about fifteen significant
                            // digits.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002354205418; break;
                        case 1324:
                            // 0.704553610045573 appears under many ids, for instance 9993, 11169,
                            // 12673, 17703, 20336 and 23829. Cases 2685, 4137, 15394, 20555 and
                            // 30105 use the same digits ending in 4. Worked: a total of 10 gives
                            // about 7.0455.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 1328:
                            // 0.956002412391814 is shared by, among others, 1733, 5186, 8168,
                            // 9339, 11727, 13714 and 16816. The similar 0.956003495635751 of case
                            // 1724 differs at the sixth decimal: for 10000 the results are about
                            // 9560.024 here and about 9560.035 there.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 1351:
                            // Shared with 22932. A total of 100 becomes about 94.88.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.948831862177405; break;
                        case 1449:
                            // Uses the six-decimal 0.991583, as 22200 does. Cases 5003, 5556,
                            // 30062 and 30500 use 0.991583114440322 instead. For 1000 the two
                            // factors give 991.583 and about 991.5831.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583; break;
                        case 1541:
                            // The digits repeat with period two, so 99 becomes 94 up to rounding.
                            // Case 8047 is rewritten to 1541 with this same factor. Cases 12588
                            // and 22054, and the ids rewritten to them, use it as well.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 1622:
                            // The largest factor in this switch: a total of 10 becomes about
                            // 47.17. It is also used by 7399, 11950, 19680, 20385, 28635, 28885,
                            // 33509, 37252, 48584 and 53080.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                        case 1724:
                            // Shared with 3246, 17443, 21370, 26679 and 27358. The variant ending
                            // in 752 is used by 3434, 15065, 27564, 34898, 35974 and 37983; the
                            // two variants give the same product to about fifteen significant
                            // digits.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751; break;
                        case 1733:
                            // Same factor as 1328 and the other cases listed there. A total of 5
                            // gives about 4.78.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 1740:
                            // No other case in this switch uses 0.932798551488884. A total of 1000
                            // becomes about 932.80.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.932798551488884; break;
                        case 1772:
                            // Same factor as case 571. The two ids stay distinct because neither
                            // case rewrites id_agregado.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683033672; break;
                        case 1853:
                            // Scales to two thirds as printed, so 3 becomes 2 up to rounding. Case
                            // 22248 uses the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.666666666666667; break;
                        case 1882:
                            // A total of 100 becomes about 80.17. The close 0.802377106279106 of
                            // case 25208 differs at the third decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.801721563844243; break;
                        case 2028:
                            // A factor above 3, shared with 17084 and 29426. A total of 10 becomes
                            // about 35.69.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.56895485466914; break;
                        case 2029:
                            // Case 2754 is rewritten to 2029 and uses this same 1.10720866079187.
                            // Cases 29427 and 30897 use 1.10760101236324, which differs at the
                            // fourth decimal; for 1000 the results are about 1107.21 and 1107.60.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.10720866079187; break;
                        case 2030:
                            // Rewrites to 11192 and scales by 0.853447671671606. Case 29428 uses
                            // the same factor with target 26386. A total of 100 becomes about
                            // 85.34.
                            rINVENTARIO.id_agregado = 11192; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.853447671671606; break;
                        case 2031:
                            // An id-only case: there is no lookup and no scaling, so cantidad
                            // keeps its stored value and idt_cantidad, if set, still links the row
                            // to its HOJACALCULOS row after the pass.
                            rINVENTARIO.id_agregado = 326;  break;
                        case 2090:
                            // The target id and the factor both match case 788. The switch is not
                            // re-entered after the id changes, so the factor is applied once and
                            // only because it is written here.
                            rINVENTARIO.id_agregado = 788; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.645801270270269; break;
                        case 2134:
                            // Factor 0.704870865086838 is shared with 8445, 14994, 20792, 21858,
                            // 26372, 34034, 35619 and 36957. It differs from the 0.70455… family
                            // at the fourth decimal: for 1000 the results are about 704.87 and
                            // 704.55.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 2184:
                            // Shared with 25788. A total of 100 becomes about 98.16.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.981579908944118; break;
                        case 2297:
                            // Shared with 25691. A total of 7 becomes about 5.002.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.714570398456783; break;
                        case 2324:
                            // Shared with 16916 and 28269. A total of 100 becomes about 89.64.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.896361176752064; break;
                        case 2390:
                            // Only the id changes. The lookup is skipped, so a set idt_cantidad
                            // stays set and cantidad keeps its value from before the pass.
                            rINVENTARIO.id_agregado = 1012;  break;
                        case 2419:
                            // The row leaves the pass with id 359 and its quantity fields
                            // untouched.
                            rINVENTARIO.id_agregado = 359; break;
                        case 2522:
                            // Case 21975 uses 0.749907487221555, which differs from this
                            // 0.749881444696171 at the fifth decimal; for 1000 the results are
                            // about 749.88 and 749.91.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.749881444696171; break;
                        case 2575:
                            // Cases 3006 and 9791 are rewritten to 2575 with this same factor.
                            // Case 28223 shares it too, and 28765 and 32864 are rewritten to 28223
                            // with it. A total of 100 gives about 67.43.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.674261442109743; break;
                        case 2610:
                            // A factor just below 1: a total of 1000 becomes about 987.42.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.987419318701608; break;
                        case 2615:
                            // Shared with 29376. A total of 1000 becomes about 992.78.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.992777261241806; break;
                        case 2685:
                            // The variant ending in 574 of the factor family described at case
                            // 1324.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 2753:
                            // Rewrites the id to 2455 and leaves both quantity fields as they
                            // were.
                            rINVENTARIO.id_agregado = 2455; break;
                        case 2754:
                            // Rewritten to 2029 with the same factor case 2029 applies, so the
                            // converted row matches a native 2029 row linked to the same total.
                            rINVENTARIO.id_agregado = 2029; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.10720866079187; break;
                        case 2782:
                            // Cases 6140 and 6208 also end at 784, so three source ids merge into
                            // one. None of them touches cantidad.
                            rINVENTARIO.id_agregado = 784; break;
                        case 2792:
                            // Shared with 28118. It differs from the 0.669407648… of case 124 at
                            // the sixth decimal: for 1000 the results are about 669.411 and
                            // 669.408.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669410656681945; break;
                        case 2823:
                            // Rewrites to 9781 and scales by 0.863. A linked total of 50 becomes
                            // 43.15.
                            rINVENTARIO.id_agregado = 9781;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;break;
                        case 2825:
                            // Rewrites to 67 with the factor of case 67.
                            rINVENTARIO.id_agregado = 67; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.934414231152414; break;
                        case 2861:
                            // Shared with 31434. A total of 100 becomes about 50.50.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.505028042586819; break;
                        case 2864:
                            // A factor slightly above 1, shared with 22345. A total of 1000
                            // becomes about 1003.19.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.00318923717126; break;
                        case 2871:
                            // 1388 is the target of several ids: 4965, 6007, 7659 and 9970 change
                            // only the id, while 6740 also does the lookup and scales by
                            // 0.887908847743438.
                            rINVENTARIO.id_agregado = 1388;  break;
                        case 2872:
                            // Rewrites to 1389. The neighbouring case 2873 rewrites to 1390 with
                            // the same 0.996023929694031, so consecutive source ids map to
                            // consecutive targets.
                            rINVENTARIO.id_agregado = 1389; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996023929694031; break;
                        case 2873:
                            rINVENTARIO.id_agregado = 1390; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996023929694031; break;
                        case 2885:
                            // Rewrites to 8447 but scales by 0.0449779275674674, not by the 3.125
                            // that case 8447 itself uses. A linked total of 100 becomes about
                            // 4.498. Cases 19698 and 29205 pair the same small factor with targets
                            // whose own cases apply 3.125.
                            rINVENTARIO.id_agregado = 8447; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.0449779275674674; break;
                        case 2893:
                            // Rewrites to 10444 and scales by 0.863.
                            rINVENTARIO.id_agregado = 10444; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863; break;
                        case 2901:
                            // 1.583 is shared by many cases, for instance 4115, 6808, 6839, 11684,
                            // 17441 and 21055. Case 6354 is rewritten to 2901 with it. A total of
                            // 10 becomes 15.83.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583; break;
                        case 2983:
                            // Shared with 28034. A total of 100 becomes about 78.37.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.783653358543975; break;
                        case 3006:
                            // Rewrites to 2575 with the factor of case 2575.
                            rINVENTARIO.id_agregado = 2575;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.674261442109743;break;
                        case 3140:
                            // The factor is printed with one fewer digit than the
                            // 0.437006086008418 of 5336 and the 0.437006086008419 of 6558. All
                            // three agree to about fourteen significant digits. Cases 12779 and
                            // 28237 use this shorter form.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.43700608600842; break;
                        case 3230:
                            // Shared with 29768. A total of 100 becomes about 67.06.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.670553935860058; break;
                        case 3246:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751; break;
                        case 3265:
                            // Cases 3265 and 3266 use the same factor, as do 19836 and 29836. A
                            // total of 124 becomes 89 up to rounding.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.717741935483871; break;
                        case 3266:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.717741935483871; break;
                        case 3422:
                            // A total of 1000 becomes about 993.02. Case 31492 uses
                            // 0.993031387217424, which differs at the fifth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993024181572539; break;
                        case 3434:
                            // The variant ending in 752 of the family noted at case 1724.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752; break;
                        case 3435:
                            // 0.704506930693069 is shared with 8093, 14364, 19915, 22058, 27512,
                            // 34300, 34927 and 36401. It is close to, but not the same as, the
                            // 0.704553… family.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 3535:
                            // Scales up by 1.85, so a total of 20 becomes 37. Cases 5612, 6748,
                            // 8250, 16161, 16212, 17994 and 25811, among others, use the same
                            // factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85; break;
                        case 3587:
                            // Shared with 14629 and 25229. A total of 100 becomes about 97.92.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.979199251694421; break;
                        case 3625:
                            // Shared with 25324. It differs from 0.956002412… at the fourth
                            // decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956264814113334; break;
                        case 3730:
                            // Rewrites to 2762; the next case, 3731, rewrites to 2763 with the
                            // same 0.863.
                            rINVENTARIO.id_agregado = 2762; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863; break;
                        case 3731:
                            rINVENTARIO.id_agregado = 2763; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;break;
                        case 3757:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683062617; break;
                        case 3803:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.948803229061554; break;
                        case 3847:
                            // Rewrites to 3869 but uses 0.0407612468580174 instead of the
                            // 3.44827586206897 of case 3869. A linked total of 100 becomes about
                            // 4.08. Case 28177 has the same pairing, with target 29433.
                            rINVENTARIO.id_agregado = 3869; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.0407612468580174; break;
                        case 3869:
                            // A total of 29 becomes 100 up to rounding. Cases 14285 and 29433 use
                            // the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.44827586206897; break;
                        case 3885:
                            // Shared with 20619 and 28343. A total of 100 becomes about 56.65.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.566489158778983; break;
                        case 3897:
                            rINVENTARIO.id_agregado = 5383; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863; break;
                        case 3996:
                            // Rewrites to 432 with 0.995718311621172. Case 30948 uses
                            // 0.995717538042381, which differs at the seventh decimal.
                            rINVENTARIO.id_agregado = 432; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.995718311621172; break;
                        case 4023:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.864946221142163; break;
                        case 4106:
                            // Uses the five-decimal 0.66941, as 27184 does. For 1000 this gives
                            // 669.41, about 0.0024 more than the 669.4076 of case 124.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.66941;  break;
                        case 4115:
                            // Target of several rewrites. Cases 5239, 5332 and 7452 reach 4115
                            // with this same 1.583, while 7702 and 8733 reach it with
                            // 1.46177174064912.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;break;
                        case 4137:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 4146:
                            // Shared with 13001 and 31757. A total of 100 becomes about 67.68.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.676789801392956; break;
                        case 4166:
                            rINVENTARIO.id_agregado = 2956; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863; break;
                        case 4239:
                            // Shared with 31800. A total of 100 becomes about 54.16.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.541601291190624; break;
                        case 4260:
                            // Rewrites the id to 3692; quantities stay as they were.
                            rINVENTARIO.id_agregado = 3692; break;
                        case 4350:
                            // Shared with 18319 and 27021. A total of 100 becomes about 82.99.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.829920205810432;  break;
                        case 4377:
                            // Shared with 32419. Case 24303 uses the close but different
                            // 0.688217033717152.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.688638859700777; break;
                        case 4383:
                            // Rewrites to 5329 but scales by 1.28090752788962, not by the 2.857 of
                            // case 5329. A linked total of 10 becomes about 12.81. Case 28630 does
                            // the same with target 25893.
                            rINVENTARIO.id_agregado = 5329; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.28090752788962; break;
                        case 4465:
                            // 4465 and 4466 use the same two factors as 21669 and 21670, and 17655
                            // shares the first of them.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.532841796237462; break;
                        case 4466:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.949802344929739; break;
                        case 4531:
                            // Rewrites to 6676 and scales by 0.870254880655556. A linked total of
                            // 100 becomes about 87.03.
                            rINVENTARIO.id_agregado = 6676; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.870254880655556;  break;
                        case 4626:
                            // Case 7467 is rewritten to 4626 but scales by 3.03080252152668
                            // instead of this 3.34433381685703. Case 27458 pairs the same two
                            // factors with 22227.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.34433381685703; break;
                        case 4633:
                            // 4633 and 4634 differ only in the last printed digit, and 26228 and
                            // 26229 repeat that pair. Case 7018 uses 0.765665413633803, which
                            // differs at the fifth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765606741573034; break;
                        case 4634:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765606741573035; break;
                        case 4670:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 4690:
                            // Shared with 29488. A total of 100 becomes about 86.83.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.868281055743202; break;
                        case 4900:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002217181345; break;
                        case 4919:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 4933:
                             // Shared with 25493. A total of 100 becomes about 51.69.
                             ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.516862488646018; break;
                        case 4945:
                            // Shared with 26562. A total of 100 becomes about 79.46.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.794622517194701; break;
                        case 4954:
                            // Rewrites the id to 2262; quantities are untouched.
                            rINVENTARIO.id_agregado = 2262; break;
                        case 4965:
                            rINVENTARIO.id_agregado = 1388; break;
                        case 4990:
                            // A total of 100 becomes about 61.76.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.617630657688768; break;
                        case 4992:
                             ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.714144048447907; break;
                        case 5003:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583114440322; break;
                        case 5041:
                            rINVENTARIO.id_agregado = 4882; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 5050:
                            // Rewrites to 8250 with 1.5281, while case 8250 itself uses 1.85. A
                            // linked total of 10 becomes 15.281. Case 32533 pairs the same two
                            // factors with 31382.
                            rINVENTARIO.id_agregado = 8250;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.5281;  break;
                        case 5058:
                            // Shared with 15878 and 23071. A total of 1000 becomes about 998.59.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998593453573236; break;
                        case 5095:
                            // Shared with 12308, 22678, 44319 and 46858. A total of 100 becomes
                            // about 89.02.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.890155994947135;  break;
                        case 5132:
                            // Halves the linked total. Case 10614 is rewritten to 5132 with the
                            // same 0.5.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 5133:
                             // Shared with 15034 and 26146. Cases 10615, 17847 and 26910 are
                             // rewritten to one of those ids with this same factor.
                             ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839760134656426; break;
                        case 5176:
                            // Rewrites to 4426, as 10477 also does.
                            rINVENTARIO.id_agregado = 4426;  break;
                        case 5186:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 5237:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 5239:
                            // Rewrites to 4115 with the factor of case 4115, so a linked total of
                            // 10 becomes 15.83.
                            rINVENTARIO.id_agregado = 4115; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583; break;
                        case 5316:
                            // Shared with 25246, 29439, 38790, 39191 and 39947. A total of 100
                            // becomes about 57.83.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578; break;
                        case 5325:
                            // 5234 is also the target of 6833 and 7445; all three change only the
                            // id.
                            rINVENTARIO.id_agregado = 5234; break;
                        case 5328:
                            // Rewrites to 258, as 7448 also does.
                            rINVENTARIO.id_agregado = 258; break;
                        case 5329:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;  break;
                        case 5331:
                            // Rewrites to 7451 and scales by 0.973073506648603. Case 8926 also
                            // reaches 7451 but changes only the id. Case 25895 uses this factor
                            // with target 21873.
                            rINVENTARIO.id_agregado = 7451; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.973073506648603;  break;
                        case 5332:
                            rINVENTARIO.id_agregado = 4115; ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;  break;
                        case 5336:
                            // The variant ending in 418, shared with 21041 and 29418.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008418; break;
                        case 5364:
                            // Shared with 16131 and 26960. A total of 1000 becomes about 976.64.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.976636209031868; break;
                        case 5368:
                            // Rewrites the id to 4804 and leaves quantities alone.
                            rINVENTARIO.id_agregado = 4804;  break;
                        case 5459:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 5477:
                            // Rewrites the id to 1604.
                            rINVENTARIO.id_agregado = 1604; break;
                        case 5524:
                            // 0.956002406121314 is shared with 13721 and 28746. It differs from
                            // 0.956002412391814 at the ninth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002406121314; break;
                        case 5546:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 5554:
                            // Shared with 32065. A total of 100 becomes about 51.17.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.511735660173161; break;
                        case 5556:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583114440322; break;
                        case 5573:
                            // Case 6552 is rewritten to 5573 with this same factor, and 24094 and
                            // 25043 use it too.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.799172298240586; break;
                        case 5584:
                            // Shared with 27183 and 39563. A total of 100 becomes about 62.63.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.626279527559055; break;
                        case 5612:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85; break;
                        case 5628:
                            // 0.956002276036073 is shared with 15591, 29358, 34046, 35511 and
                            // 37070. It is distinct from the other 0.956… factors.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;  break;
                        case 5775:
                            // Shared with 29456. A total of 100 becomes about 84.07.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.8407217981844; break;
                        case 5816:
                            // Shared with 25396. A total of 1000 becomes about 992.46.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.992459643324442; break;
                        case 5896:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 5918:
                            // Rewrites the id to 3681.
                            rINVENTARIO.id_agregado = 3681; break;
                        case 5937:
                            // Printed as 0.699999999999998 rather than 0.7, so a total of 10
                            // becomes 6.99999999999998. Case 27647 uses the same value.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.699999999999998; break;
                        case 5969:
                            // Shared with 22064. A total of 1000 becomes about 996.86.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996860072; break;
                        case 6007:
                            // Case 6007 rewrites to 1388, while 6008 and 6009 rewrite to the
                            // consecutive targets 4966 and 4967.
                            rINVENTARIO.id_agregado = 1388; break;
                        case 6008:
                            rINVENTARIO.id_agregado = 4966;  break;
                        case 6009:
                            rINVENTARIO.id_agregado = 4967;  break;
                        case 6029:
                            // A total of 100 becomes about 70.83.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.708332020310199; break;
                        case 6051:
                            // Shared with 16795 and 27636. A total of 1000 becomes about 993.18.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993183665317374; break;
                        case 6140:
                            // Rewrites to 784, like 2782 and 6208.
                            rINVENTARIO.id_agregado = 784; break;
                        case 6200:
                            // A factor above 2, shared with 12149, 16992 and 27845. A total of 10
                            // becomes 21.44.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.144; break;
                        case 6208:
                            rINVENTARIO.id_agregado = 784; break;
                        case 6290:
                            // Rewrites to 8293 and scales by 0.863.
                            rINVENTARIO.id_agregado = 8293;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 6338:
                            // Rewrites to 8181 with 0.828693790149893. Case 45088 reaches 8181
                            // with the id only. Case 26194 uses this factor with target 31029.
                            rINVENTARIO.id_agregado = 8181;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.828693790149893;  break;
                        case 6354:
                            rINVENTARIO.id_agregado = 2901;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583;  break;
                        case 6424:
                            // 6424, 6538 and 10300 change only the id to 5827, while 9218 reaches
                            // 5827 with a lookup and the factor 0.993256773078535.
                            rINVENTARIO.id_agregado = 5827;  break;
                        case 6538:
                            rINVENTARIO.id_agregado = 5827;  break;
                        case 6552:
                            // Rewrites to 5573 with the factor of case 5573.
                            rINVENTARIO.id_agregado = 5573;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.799172298240586;  break;
                        case 6558:
                            // Cases 6558 and 6559 share the variant ending in 419, as do 30400,
                            // 30401 and 33706, among others.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 6559:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 6580:
                            // Rewrites the id to 2801.
                            rINVENTARIO.id_agregado = 2801; break;
                        case 6655:
                            // Shared with 24062. A total of 100 becomes about 70.33.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.703290678362226; break;
                        case 6740:
                            // Rewrites to 1388 and scales by 0.887908847743438, the same factor
                            // case 24052 uses with target 26745.
                            rINVENTARIO.id_agregado = 1388;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.887908847743438;  break;
                        case 6748:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 6749:
                            // Rewrites the id to 6746.
                            rINVENTARIO.id_agregado = 6746; break;
                        case 6808:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;  break;
                        case 6833:
                            rINVENTARIO.id_agregado = 5234; break;
                        case 6837:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;  break;
                        case 6839:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;  break;
                        case 6867:
                            // Rewrites to 5662 and scales by 0.863.
                            rINVENTARIO.id_agregado = 5662;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 6900:
                            // Reaches 4729 without touching quantities, unlike case 458, which
                            // also reaches 4729 but with a lookup and scaling.
                            rINVENTARIO.id_agregado = 4729;  break;
                        case 7018:
                            // Shared with 28641. It differs from the 0.7656067… of 4633 at the
                            // fifth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765665413633803; break;
                        case 7100:
                            // Shared with 28011. A total of 100 becomes about 70.48.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704837727272727; break;
                        case 7262:
                            // Almost 1: a total of 1,000,000 becomes about 999,999.996. Case 26888
                            // uses the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999999995833333; break;
                        case 7360:
                            // Shared with 26630. A total of 100 becomes about 93.39.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.933912262416136; break;
                        case 7399:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                        case 7445:
                            rINVENTARIO.id_agregado = 5234; break;
                        case 7448:
                            rINVENTARIO.id_agregado = 258; break;
                        case 7449:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 7452:
                            // Rewrites to 4115 with 1.583, like 5239 and 5332.
                            rINVENTARIO.id_agregado = 4115;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583;  break;
                        case 7467:
                            // Rewrites to 4626 with 3.03080252152668, not the 3.34433381685703 of
                            // case 4626.
                            rINVENTARIO.id_agregado = 4626;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 3.03080252152668;  break;
                        case 7545:
                            // Rewrites to 8102 and scales by 0.863.
                            rINVENTARIO.id_agregado = 8102;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 7577:
                            // A total of 1000 becomes about 971.49. Case 28637 uses
                            // 0.971252410060129, which differs at the fourth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.971493463000271; break;
                        case 7637:
                            // Shared with 25707. A total of 100 becomes about 71.25.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.712460410920349; break;
                        case 7659:
                            rINVENTARIO.id_agregado = 1388;  break;
                        case 7702:
                            // Rewrites to 4115 with 1.46177174064912 instead of the 1.583 of case
                            // 4115. Case 8733 does the same, so a linked total of 10 becomes about
                            // 14.62.
                            rINVENTARIO.id_agregado = 4115;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.46177174064912;  break;
                        case 7703:
                            // Rewrites the id to 5852.
                            rINVENTARIO.id_agregado = 5852; break;
                        case 7746:
                            // Case 9023 is rewritten to 7746 with this same factor. Case 31205
                            // shares it too, and 31333 is rewritten to 31205 with it.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.882857142857143; break;
                        case 7809:
                            // Rewrites the id to 3264.
                            rINVENTARIO.id_agregado = 3264; break;
                        case 7811:
                            // Shared with 13241 and 32040. A total of 1000 becomes about 956.34.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956344892988577; break;
                        case 7817:
                            // Shared with 27042. A total of 125 becomes 63.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.504; break;
                        case 7942:
                            // Shared with 23173. A total of 16 becomes exactly 11, since 0.6875
                            // has an exact binary form.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.6875; break;
                        case 8028:
                            // Rewrites to 8696 and scales by 0.863.
                            rINVENTARIO.id_agregado = 8696;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 8046:
                            // Rewrites to 4801, as 8472 also does.
                            rINVENTARIO.id_agregado = 4801; break;
                        case 8047:
                            // Rewrites to 1541 with the factor of case 1541.
                            rINVENTARIO.id_agregado = 1541;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.94949494949495;  break;
                        case 8049:
                            // Case 8475 is rewritten to 8049 with this same factor. Cases 9197,
                            // 11864, 15361, 26547 and 26780 share it, and 19510, 21154 and 29489
                            // are rewritten to ids among them with it.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 8050:
                            // Rewrites to 6761, as 8476 also does.
                            rINVENTARIO.id_agregado = 6761;  break;
                        case 8081:
                            // Shared with 27990. A total of 100 becomes about 84.79.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.847910390484438; break;
                        case 8093:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 8168:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 8195:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.984476399130081; break;
                        case 8205:
                            // 8205 and 8206 rewrite to 3994 and 4242, the same targets as 9542 and
                            // 9543.
                            rINVENTARIO.id_agregado = 3994; break;
                        case 8206:
                            rINVENTARIO.id_agregado = 4242; break;
                        case 8207:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.713652182335413; break;
                        case 8250:
                            // Scales by 1.85. Rows entering as 5050 are rewritten to 8250 but use
                            // 1.5281, because the switch is not re-entered.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85; break;
                        case 8445:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 8447:
                            // A total of 8 becomes 25. Rows entering as 2885 end with this id but
                            // with the far smaller factor written in their own case.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.125; break;
                        case 8472:
                            rINVENTARIO.id_agregado = 4801; break;
                        case 8473:
                            // Shared with 40314. A total of 100 becomes about 56.06.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.560550458715596; break;
                        case 8474:
                            // Rewrites to 8048, and the next case rewrites 8475 to 8049, so
                            // consecutive sources map to consecutive targets.
                            rINVENTARIO.id_agregado = 8048; break;
                        case 8475:
                            rINVENTARIO.id_agregado = 8049;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.600600600600601;  break;
                        case 8476:
                            rINVENTARIO.id_agregado = 6761;  break;
                        case 8514:
                            // Shared with 19032 and 30099. A total of 1000 becomes about 993.87.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993867080415786; break;
                        case 8600:
                            // Rewrites to 4675 with 0.995936376134629. Cases 14879 and 31228 use
                            // the same factor with other targets.
                            rINVENTARIO.id_agregado = 4675;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.995936376134629;  break;
                        case 8669:
                            // Close to the 0.5339… and 0.5342… factors of 8765, 26448 and 32476,
                            // but none of them is equal to this 0.534080455854814.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.534080455854814; break;
                        case 8733:
                            rINVENTARIO.id_agregado = 4115;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.46177174064912;  break;
                        case 8749:
                            // 8749, 8750 and 8751 map to 6473, 6474 and 6475 in order. Case 10064
                            // also ends at 6473.
                            rINVENTARIO.id_agregado = 6473; break;
                        case 8750:
                            rINVENTARIO.id_agregado = 6474; break;
                        case 8751:
                            rINVENTARIO.id_agregado = 6475; break;
                        case 8765:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.533970659527343; break;
                        case 8819:
                            // Rewrites the id to 8361.
                            rINVENTARIO.id_agregado = 8361; break;
                        case 8926:
                            rINVENTARIO.id_agregado = 7451; break;
                        case 8932:
                            rINVENTARIO.id_agregado = 1386; break;
                        case 8939:
                            // Rewrites to 4943 and scales by 0.863.
                            rINVENTARIO.id_agregado = 4943;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 9023:
                            rINVENTARIO.id_agregado = 7746;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.882857142857143;  break;
                        case 9055:
                            // Rewrites the id to 6421.
                            rINVENTARIO.id_agregado = 6421; break;
                        case 9096:
                            // Shared with 19525 and 30714. A total of 10000 becomes about 9996.44.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999644118516098; break;
                        case 9107:
                            // Shared with 25031. It differs from the 0.704553… family at the sixth
                            // decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704550897245138; break;
                        case 9129:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 9197:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 9218:
                            // Rewrites to 5827 with a lookup and 0.993256773078535, while 6424,
                            // 6538 and 10300 reach 5827 through the id only.
                            rINVENTARIO.id_agregado = 5827;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.993256773078535;  break;
                        case 9250:
                            // Shared with 18688 and 25098. A total of 100 becomes about 98.03.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.980272848001932; break;
                        case 9275:
                            // Rewrites the id to 8604.
                            rINVENTARIO.id_agregado = 8604; break;
                        case 9304:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.714914405810529; break;
                        case 9318:
                            // Rewrites to 1676 and scales by 0.863.
                            rINVENTARIO.id_agregado = 1676;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 9320:
                            // Shared with 15469 and 22552. 0.863823898302544 is close to 0.863 but
                            // is a different factor: for 1000 the results are about 863.82 and
                            // 863.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863823898302544; break;
                        case 9339:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 9363:
                            // Shared with 14936 and 23574. A total of 100 becomes about 21.01.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.210065856205816; break;
                        case 9504:
                            // Shared with 21124 and 24944. A total of 100 becomes about 79.87.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.798674692668623; break;
                        case 9542:
                            rINVENTARIO.id_agregado = 3994; break;
                        case 9543:
                            rINVENTARIO.id_agregado = 4242; break;
                        case 9548:
                            // Shared with 13356 and 26067. A total of 100 becomes about 83.78.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.837759440038296; break;
                        case 9573:
                            // Rewrites to 4822 and scales by 0.863.
                            rINVENTARIO.id_agregado = 4822;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 9685:
                            // Shared with 14767 and 32317. A total of 100 becomes about 65.33.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.653286173308379; break;
                        case 9699:
                            // Rewrites the id to 7511.
                            rINVENTARIO.id_agregado = 7511;  break;
                        case 9752:
                            // Shared with 23930. A total of 100 becomes about 90.47.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.904717457268652; break;
                        case 9775:
                            // Shared with 32561. A total of 1000 becomes about 990.72.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.990716066904231; break;
                        case 9791:
                            // Rewrites to 2575 with the factor of case 2575.
                            rINVENTARIO.id_agregado = 2575;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.674261442109743;  break;
                        case 9794:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.89086062712616; break;
                        case 9800:
                            // The short form 0.939485, which gives 93.9485 for a total of 100.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.939485; break;
                        case 9861:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.810391953646056; break;
                        case 9892:
                            // Shared with 31429. A total of 100 becomes about 46.55.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.465525005681379; break;
                        case 9970:
                            // Rewrites the id to 1388 without a lookup.
                            rINVENTARIO.id_agregado = 1388; break;
                        case 9993:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 9994:
                            // Shared with 31543 and 39208. A total of 100 becomes about 89.19.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.89188698630137; break;
                        case 10062:
                            // Shared with 20319 and 24972. A total of 100 becomes about 92.45.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.924471235070325; break;
                        case 10064:
                            rINVENTARIO.id_agregado = 6473; break;
                        case 10104:
                            // Rewrites to 9782 and scales by 0.863.
                            rINVENTARIO.id_agregado = 9782;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 10124:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.356922844182938; break;
                        case 10165:
                            // 10165 and 10166 differ only in the last printed digit, and 31720 and
                            // 31721 repeat that pair.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.827658407079647; break;
                        case 10166:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.827658407079645; break;
                        case 10183:
                            // Shared with 32196. A total of 100 becomes about 71.59.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.715884322977811; break;
                        case 10237:
                            // Shared with 31971. A total of 100 becomes about 60.32.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.603176281697838;break;
                        case 10292:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.835751102926949; break;
                        case 10299:
                            // Rewrites to 6423, as 11159 also does.
                            rINVENTARIO.id_agregado = 6423; break;
                        case 10300:
                            rINVENTARIO.id_agregado = 5827; break;
                        case 10373:
                            // 10373 and 10375 rewrite to 3909 and 3911. Cases 48269, 48618, 48271
                            // and 48620 reach the same two targets.
                            rINVENTARIO.id_agregado = 3909; break;
                        case 10375:
                            rINVENTARIO.id_agregado = 3911; break;
                        case 10411:
                            rINVENTARIO.id_agregado = 3781;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 10477:
                            rINVENTARIO.id_agregado = 4426;  break;
                        case 10548:
                            rINVENTARIO.id_agregado = 5570;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 10614:
                            // Cases 10614 and 10615 are rewritten to 5132 and 5133 with those
                            // cases' factors, while 10616 only becomes 5134. The same three-step
                            // pattern appears for 26909 to 26911.
                            rINVENTARIO.id_agregado = 5132;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 10615:
                            rINVENTARIO.id_agregado = 5133;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839760134656426; break;
                        case 10616:
                            // Id-only, unlike its two neighbours: cantidad and idt_cantidad are
                            // left as they were.
                            rINVENTARIO.id_agregado = 5134;  break;
                        case 10700:
                            // Shared with 26342. A total of 1000 becomes about 977.93.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.977930795202098; break;
                        case 10786:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.838078258454017; break;
                        case 10829:
                            rINVENTARIO.id_agregado = 8949; break;
                        case 10836:
                            // Shared with 21100 and 32398. A total of 100 becomes about 83.93.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.83931175917494; break;
                        case 10864:
                            // Rewrites the id to 10563.
                            rINVENTARIO.id_agregado = 10563; break;
                        case 10879:
                            // Shared with 30036. A total of 1000 becomes about 969.01.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.969012062867923; break;
                        case 10945:
                            // Shared with 14984 and 24436. A total of 100 becomes about 51.54.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.515396144151509;break;
                        case 11002:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.712965261656777;break;
                        case 11041:
                            rINVENTARIO.id_agregado = 7722; break;
                        case 11128:
                            rINVENTARIO.id_agregado = 1643; break;
                        case 11152:
                            rINVENTARIO.id_agregado = 1796; break;
                        case 11159:
                            rINVENTARIO.id_agregado = 6423; break;
                        case 11169:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 11174:
                            rINVENTARIO.id_agregado = 4729; break;
                        case 11198:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.713079699105008; break;
                        case 11225:
                            rINVENTARIO.id_agregado = 8075; break;
                        case 11266:
                            // Shared with 21569 and 32871. A total of 1000 becomes about 989.48.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.989479599516442;break;
                        case 11303:
                            rINVENTARIO.id_agregado = 2211; break;
                        case 11319:
                            // Shared with 24800. A total of 100 becomes about 91.13.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.911326674673882; break;
                        case 11554:
                            // Rewrites to 17596, an id above the source, and scales by 0.863.
                            rINVENTARIO.id_agregado = 17596;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 11567:
                            rINVENTARIO.id_agregado = 14284;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 11647:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857; break;
                        case 11684:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583; break;
                        case 11727:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 11781:
                            rINVENTARIO.id_agregado = 15026;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 11847:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996158148691786; break;
                        case 11864:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 11950:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                        case 12146:
                            // Quarters the linked total, so 12 becomes 3. Cases 14796, 15502,
                            // 20495, 39186 and 39651 use the same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 12149:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.144; break;
                        case 12151:
                            // Scales by 3.125. Case 17526 is rewritten to 12151 but multiplies by
                            // 3.44827586206897, so it does not end with this factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.125; break;
                        case 12308:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.890155994947135; break;
                        case 12387:
                            rINVENTARIO.id_agregado = 17615;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 12538:
                            // Rewrites the id to 11911.
                            rINVENTARIO.id_agregado = 11911; break;
                        case 12588:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 12667:
                            rINVENTARIO.id_agregado = 13229;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 12673:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 12779:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.43700608600842; break;
                        case 13001:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.676789801392956; break;
                        case 13216:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.485592160409133; break;
                        case 13241:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956344892988577; break;
                        case 13356:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.837759440038296; break;
                        case 13460:
                            // Rewrites the id to 11880.
                            rINVENTARIO.id_agregado = 11880; break;
                        case 13619:
                            rINVENTARIO.id_agregado = 14065;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 13714:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 13721:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002406121314; break;
                        case 13791:
                            rINVENTARIO.id_agregado = 11590; break;
                        case 14075:
                            // Rewrites to 21322, as 45751 also does.
                            rINVENTARIO.id_agregado = 21322; break;
                        case 14191:
                            // Rewrites to 14032, as 15275 also does.
                            rINVENTARIO.id_agregado = 14032;  break;
                        case 14285:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.44827586206897; break;
                        case 14364:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 14370:
                            // Rewrites the id to 13341.
                            rINVENTARIO.id_agregado = 13341;  break;
                        case 14372:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.799341102107997; break;
                        case 14629:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.979199251694421;break;
                        case 14669:
                            // Rewrites the id to 11355.
                            rINVENTARIO.id_agregado = 11355;  break;
                        case 14767:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.653286173308379; break;
                        case 14796:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 14879:
                            // Rewrites to 18828 with 0.995936376134629, the factor also used by
                            // 8600 and 31228.
                            rINVENTARIO.id_agregado = 18828;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.995936376134629; break;
                        case 14907:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814;break;
                        case 14936:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.210065856205816; break;
                        case 14967:
                            // Scales by 3.125. Rows entering as 19698 are rewritten to 14967 but
                            // keep their own 0.0449779275674674.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.125; break;
                        case 14984:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.515396144151509; break;
                        case 14994:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 15034:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839760134656426; break;
                        case 15065:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752;break;
                        case 15068:
                            rINVENTARIO.id_agregado = 12847;  break;
                        case 15071:
                            // The target 13003 is one of the labels in the group that changes
                            // nothing. Since the switch is not re-entered, that group has no
                            // effect on this row during this pass.
                            rINVENTARIO.id_agregado = 13003;  break;
                        case 15198:
                            rINVENTARIO.id_agregado = 14077;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 15251:
                            rINVENTARIO.id_agregado = 15533;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 15275:
                            rINVENTARIO.id_agregado = 14032;  break;
                        case 15353:
                            rINVENTARIO.id_agregado = 12782;  break;
                        case 15359:
                            // Rewrites to 12588 with the factor of 12588. Cases 17209 and 19508 do
                            // the same.
                            rINVENTARIO.id_agregado = 12588;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.94949494949495;  break;
                        case 15361:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 15362:
                            // Rewrites to 11357, as 19511 also does.
                            rINVENTARIO.id_agregado = 11357;  break;
                        case 15394:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 15397:
                            rINVENTARIO.id_agregado = 14237;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 15440:
                            // The target 11503 is also a label in the group that changes nothing.
                            // The row simply leaves with the new id and unchanged quantities.
                            rINVENTARIO.id_agregado = 11503;  break;
                        case 15459:
                            rINVENTARIO.id_agregado = 14168;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 15469:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863823898302544; break;
                        case 15479:
                            // Rewrites to 12732, as 36016 also does.
                            rINVENTARIO.id_agregado = 12732;  break;
                        case 15502:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 15591:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;break;
                        case 15706:
                            // 12292 is also the target of 16319 and 19568.
                            rINVENTARIO.id_agregado = 12292; break;
                        case 15875:
                            rINVENTARIO.id_agregado = 14617; break;
                        case 15878:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998593453573236;  break;
                        case 16002:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002354205417;  break;
                        case 16057:
                            // Rewrites to 11737, as 18077 also does. 11737 is also listed in the
                            // group that changes nothing.
                            rINVENTARIO.id_agregado = 11737; break;
                        case 16063:
                            rINVENTARIO.id_agregado = 14623; break;
                        case 16069:
                            // Halves the linked total.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 16131:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.976636209031868; break;
                        case 16161:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 16197:
                            // Rewrites to 12924, as 16895 also does. Case 21127 reaches 12924 with
                            // a lookup and scaling.
                            rINVENTARIO.id_agregado = 12924;  break;
                        case 16212:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85; break;
                        case 16319:
                            rINVENTARIO.id_agregado = 12292; break;
                        case 16520:
                            // 16520 rewrites to 13350 and 16531 to 12132. Both targets are labels
                            // in the group that changes nothing.
                            rINVENTARIO.id_agregado = 13350; break;
                        case 16531:
                            rINVENTARIO.id_agregado = 12132; break;
                        case 16716:
                            rINVENTARIO.id_agregado = 13640; break;
                        case 16795:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993183665317374; break;
                        case 16816:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 16895:
                            rINVENTARIO.id_agregado = 12924; break;
                        case 16916:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.896361176752064; break;
                        case 16933:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.55;break;
                        case 16955:
                            // Rewrites the id to 11631.
                            rINVENTARIO.id_agregado = 11631; break;
                        case 16992:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.144; break;
                        case 17084:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.56895485466914; break;
                        case 17209:
                            rINVENTARIO.id_agregado = 12588;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 17360:
                            rINVENTARIO.id_agregado = 20956;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 17441:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;  break;
                        case 17443:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751; break;
                        case 17526:
                            // Rewrites to 12151 but multiplies by 3.44827586206897, not the 3.125
                            // of case 12151, so a linked total of 29 becomes about 100.
                            rINVENTARIO.id_agregado = 12151;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 3.44827586206897; break;
                        case 17531:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814;break;
                        case 17623:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 17655:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.532841796237462; break;
                        case 17703:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 17761:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.622979462275157; break;
                        case 17832:
                            // Rewrites to 16751, as 18276 also does.
                            rINVENTARIO.id_agregado = 16751; break;
                        case 17847:
                            // Rewrites to 15034 with the factor of 15034.
                            rINVENTARIO.id_agregado = 15034;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839760134656426; break;
                        case 17919:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 17994:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85; break;
                        case 18043:
                            // 15358 is also the target of 18785 and 19507.
                            rINVENTARIO.id_agregado = 15358; break;
                        case 18061:
                            rINVENTARIO.id_agregado = 13093; break;
                        case 18077:
                            rINVENTARIO.id_agregado = 11737; break;
                        case 18276:
                            rINVENTARIO.id_agregado = 16751; break;
                        case 18299:
                            // Rewrites to 14494 and scales by 0.863.
                            rINVENTARIO.id_agregado = 14494;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 18319:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.829920205810432;break;
                        case 18351:
                            rINVENTARIO.id_agregado = 21540;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 18456:
                            rINVENTARIO.id_agregado = 14703; break;
                        case 18629:
                            // Rewrites to 14645 with 0.996023929694031, the factor also used by
                            // 2872, 2873, 27223 and 27224.
                            rINVENTARIO.id_agregado = 14645;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996023929694031; break;
                        case 18688:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.980272848001932; break;
                        case 18785:
                            rINVENTARIO.id_agregado = 15358; break;
                        case 18878:
                            rINVENTARIO.id_agregado = 11923; break;
                        case 18926:
                            rINVENTARIO.id_agregado = 20018;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 19032:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993867080415786; break;
                        case 19319:
                            // Rewrites to 14285 with 0.0407612468580173, while case 14285
                            // multiplies by 3.44827586206897. The factor here ends in 3, where
                            // 3847 and 28177 end in 4.
                            rINVENTARIO.id_agregado = 14285;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.0407612468580173; break;
                        case 19355:
                            // Rewrites to 18166, as 19672 also does.
                            rINVENTARIO.id_agregado = 18166; break;
                        case 19484:
                            rINVENTARIO.id_agregado = 16745; break;
                        case 19507:
                            rINVENTARIO.id_agregado = 15358; break;
                        case 19508:
                            // 19507 to 19511 form a block: 19507, 19509 and 19511 change only the
                            // id, while 19508 and 19510 also do a lookup and scale.
                            rINVENTARIO.id_agregado = 12588;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 19509:
                            rINVENTARIO.id_agregado = 15360; break;
                        case 19510:
                            rINVENTARIO.id_agregado = 15361;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 19511:
                            rINVENTARIO.id_agregado = 11357; break;
                        case 19525:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999644118516098; break;
                        case 19568:
                            rINVENTARIO.id_agregado = 12292; break;
                        case 19672:
                            rINVENTARIO.id_agregado = 18166; break;
                        case 19680:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182;break;
                        case 19698:
                            // Rewrites to 14967 with 0.0449779275674674; a linked total of 1000
                            // becomes about 44.98.
                            rINVENTARIO.id_agregado = 14967;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.0449779275674674;  break;
                        case 19711:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419;  break;
                        case 19731:
                            // Rewrites to 14173, as 21157 also does.
                            rINVENTARIO.id_agregado = 14173; break;
                        case 19825:
                            rINVENTARIO.id_agregado = 19402;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 19836:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.717741935483871; break;
                        case 19915:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 20031:
                            rINVENTARIO.id_agregado = 15172; break;
                        case 20076:
                            rINVENTARIO.id_agregado = 12926; break;
                        case 20096:
                            // Rewrites to 11684 with the 1.583 that case 11684 uses.
                            rINVENTARIO.id_agregado = 11684;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583; break;
                        case 20190:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.356922844182938; break;
                        case 20195:
                            rINVENTARIO.id_agregado = 14572; break;
                        case 20311:
                            rINVENTARIO.id_agregado = 14567; break;
                        case 20319:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.924471235070325;break;
                        case 20336:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 20354:
                            rINVENTARIO.id_agregado = 12741; break;
                        case 20378:
                            rINVENTARIO.id_agregado = 11334; break;
                        case 20385:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182;break;
                        case 20495:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 20509:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 20550:
                            rINVENTARIO.id_agregado = 13379; break;
                        case 20555:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 20619:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.566489158778983; break;
                        case 20792:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 20819:
                            rINVENTARIO.id_agregado = 17945;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 21041:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008418; break;
                        case 21055:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583; break;
                        case 21100:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.83931175917494; break;
                        case 21124:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.798674692668623; break;
                        case 21127:
                            // Rewrites to 12924 with 0.40406914893617, the factor of case 458. A
                            // linked total of 100 becomes about 40.41.
                            rINVENTARIO.id_agregado = 12924;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.40406914893617; break;
                        case 21144:
                            rINVENTARIO.id_agregado = 11849; break;
                        case 21154:
                            // Rewrites to 11864 with the factor of 11864.
                            rINVENTARIO.id_agregado = 11864;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 21157:
                            rINVENTARIO.id_agregado = 14173; break;
                        case 21259:
                            rINVENTARIO.id_agregado = 17997; break;
                        case 21286:
                            rINVENTARIO.id_agregado = 19974; break;
                        case 21370:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751; break;
                        case 21474:
                            rINVENTARIO.id_agregado = 17876; break;
                        case 21569:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.989479599516442;break;
                        case 21647:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.675547510711507; break;
                        case 21669:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.532841796237462; break;
                        case 21670:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.949802344929739; break;
                        case 21772:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 21858:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 21859:
                            // Shared with 26373 and 36956. A total of 100 becomes about 77.94.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.77942987033116; break;
                        case 21949:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.984410836451583; break;
                        case 21975:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.749907487221555; break;
                        case 22035:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.939485;break;
                        case 22054:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 22058:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 22059:
                            // Shared with 27513 and 36400. It differs from 0.77942987… at the
                            // fourth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779218729656473; break;
                        case 22064:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996860072;break;
                        case 22144:
                            rINVENTARIO.id_agregado = 28247;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 22178:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.996158148691786;break;
                        case 22200:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583;break;
                        case 22227:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.34433381685703; break;
                        case 22236:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 22238:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;break;
                        case 22248:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.666666666666667;break;
                        case 22287:
                            // A total of 100 becomes about 73.13.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.731297487926717; break;
                        case 22293:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;break;
                        case 22315:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.55;break;
                        case 22345:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.00318923717126;break;
                        case 22463:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 22514:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.676062499999999; break;
                        case 22552:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863823898302544; break;
                        case 22595:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.714291100209872; break;
                        case 22649:
                            // Rewrites the id to 22084.
                            rINVENTARIO.id_agregado = 22084;  break;
                        case 22678:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.890155994947135;break;
                        case 22804:
                            // A total of 100 becomes about 68.58.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.685786704948615; break;
                        case 22848:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.799341102107997; break;
                        case 22849:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.325279223518948; break;
                        case 22932:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.948831862177405; break;
                        case 23004:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.939485376182072; break;
                        case 23071:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998593453573236; break;
                        case 23144:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 23173:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.6875; break;
                        case 23174:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.539382005306746; break;
                        case 23574:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.210065856205816;  break;
                        case 23607:
                            rINVENTARIO.id_agregado = 22095; break;
                        case 23664:
                            // Rewrites to 22238 with 1.46177174064912. Cases 23821, 25896 and
                            // 28019 reach 22238 with 1.583, and 32181 with 1.46177174064912.
                            rINVENTARIO.id_agregado = 22238;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.46177174064912; break;
                        case 23817:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583; break;
                        case 23821:
                            rINVENTARIO.id_agregado = 22238;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583; break;
                        case 23829:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 23856:
                            rINVENTARIO.id_agregado = 31896;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 23917:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683062617;break;
                        case 23930:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.904717457268652;break;
                        case 24052:
                            rINVENTARIO.id_agregado = 26745;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.887908847743438;  break;
                        case 24062:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.703290678362226; break;
                        case 24094:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.799172298240586; break;
                        case 24179:
                            rINVENTARIO.id_agregado = 21990;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 24221:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.715115173816884; break;
                        case 24259:
                            rINVENTARIO.id_agregado = 24888;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 24303:
                            // Close to the 0.688638859700777 of 4377 and 32419 but a different
                            // value; a total of 100 gives about 68.82.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.688217033717152; break;
                        case 24434:
                            rINVENTARIO.id_agregado = 22955; break;
                        case 24436:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.515396144151509; break;
                        case 24475:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 24545:
                            // Rewrites to 22337 with 0.40406914893617. Cases 31306 and 31758 reach
                            // 22337 through the id only.
                            rINVENTARIO.id_agregado = 22337;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.40406914893617; break;
                        case 24565:
                            rINVENTARIO.id_agregado = 23141;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 24568:
                            // 24568 and 24570 rewrite to 24444 and 24446. Cases 52308, 52310,
                            // 52331 and 52333 use the same targets.
                            rINVENTARIO.id_agregado = 24444; break;
                        case 24570:
                            rINVENTARIO.id_agregado = 24446; break;
                        case 24627:
                            rINVENTARIO.id_agregado = 23900;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 24800:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.911326674673882; break;
                        case 24944:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.798674692668623; break;
                        case 24972:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.924471235070325; break;
                        case 25031:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704550897245138;break;
                        case 25043:
                            // Rewrites to 24094 with the 0.799172298240586 that 24094 uses.
                            rINVENTARIO.id_agregado = 24094;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.799172298240586;break;
                        case 25093:
                            rINVENTARIO.id_agregado = 28956;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 25098:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.980272848001932;break;
                        case 25208:
                            // A total of 100 becomes about 80.24.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.802377106279106; break;
                        case 25229:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.979199251694421;break;
                        case 25246:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578;break;
                        case 25256:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814;break;
                        case 25324:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956264814113334; break;
                        case 25396:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.992459643324442; break;
                        case 25436:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.948803229061554; break;
                        case 25493:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.516862488646018;break;
                        case 25529:
                            rINVENTARIO.id_agregado = 22998;  break;
                        case 25583:
                            // Rewrites to 24098, as 25698 and 31520 also do.
                            rINVENTARIO.id_agregado = 24098;  break;
                        case 25691:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.714570398456783;break;
                        case 25698:
                            rINVENTARIO.id_agregado = 24098;  break;
                        case 25707:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.712460410920349;break;
                        case 25728:
                            rINVENTARIO.id_agregado = 22025;  break;
                        case 25755:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698;break;
                        case 25788:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.981579908944118; break;
                        case 25811:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 25832:
                            // Rewrites to 22095 with 0.800992347321121. Cases 23607, 29737 and
                            // 30744 reach 22095 without scaling.
                            rINVENTARIO.id_agregado = 22095;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.800992347321121; break;
                        case 25875:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.986946596818152; break;
                        case 25889:
                            // 22233 is also the target of 28012 and 32647.
                            rINVENTARIO.id_agregado = 22233;  break;
                        case 25893:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 25895:
                            rINVENTARIO.id_agregado = 21873;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.973073506648603;break;
                        case 25896:
                            rINVENTARIO.id_agregado = 22238;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583;  break;
                        case 25904:
                            rINVENTARIO.id_agregado = 29830;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 25921:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 25923:
                            // Rewrites to 25434, as 27584 also does.
                            rINVENTARIO.id_agregado = 25434;  break;
                        case 26067:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.837759440038296;break;
                        case 26100:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 26145:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 26146:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839760134656426;break;
                        case 26194:
                            // Rewrites to 31029 with 0.828693790149893, the factor of case 6338.
                            // Case 47138 reaches 31029 through the id only.
                            rINVENTARIO.id_agregado = 31029;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.828693790149893; break;
                        case 26227:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683033672; break;
                        case 26228:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765606741573034; break;
                        case 26229:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765606741573035;break;
                        case 26342:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.977930795202098;break;
                        case 26372:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 26373:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.77942987033116; break;
                        case 26448:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.534292867019402; break;
                        case 26486:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 26545:
                            rINVENTARIO.id_agregado = 22054;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.94949494949495; break;
                        case 26547:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601; break;
                        case 26562:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.794622517194701;break;
                        case 26630:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.933912262416136; break;
                        case 26679:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751;break;
                        case 26705:
                            // Rewrites to 22094, as 30743 also does.
                            rINVENTARIO.id_agregado = 22094;  break;
                        case 26731:
                            // 26731 and 26781 both rewrite to 26548, 26777 to 26544, and 26779 to
                            // 26413.
                            rINVENTARIO.id_agregado = 26548;  break;
                        case 26777:
                            rINVENTARIO.id_agregado = 26544;  break;
                        case 26779:
                            rINVENTARIO.id_agregado = 26413;  break;
                        case 26780:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.600600600600601;break;
                        case 26781:
                            rINVENTARIO.id_agregado = 26548;  break;
                        case 26837:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.570067423704518; break;
                        case 26888:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999999995833333; break;
                        case 26909:
                            // Rewritten to 26145 with the 0.5 of case 26145. Cases 26910 and 26911
                            // follow with 26146 and 26147, repeating the pattern of 10614 to
                            // 10616.
                            rINVENTARIO.id_agregado = 26145;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.5; break;
                        case 26910:
                            rINVENTARIO.id_agregado = 26146;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.839760134656426; break;
                        case 26911:
                            rINVENTARIO.id_agregado = 26147;  break;
                        case 26949:
                            rINVENTARIO.id_agregado = 27808;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 26960:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.976636209031868; break;
                        case 27021:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.829920205810432;break;
                        case 27042:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.504; break;
                        case 27095:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.744335683033672; break;
                        case 27153:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.470837213296282; break;
                        case 27155:
                            rINVENTARIO.id_agregado = 26878;  break;
                        case 27183:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.626279527559055; break;
                        case 27184:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.66941; break;
                        case 27209:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002217181345;break;
                        case 27222:
                            // 26745 is the target of 27222, 27936, 29072, 29875 and 31728 without
                            // scaling, and of 24052 with a lookup.
                            rINVENTARIO.id_agregado = 26745;  break;
                        case 27223:
                            // 27223 and 27224 rewrite to 29073 and 29074 with the same factor, so
                            // neighbours stay neighbours.
                            rINVENTARIO.id_agregado = 29073;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.996023929694031; break;
                        case 27224:
                            rINVENTARIO.id_agregado = 29074;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.996023929694031; break;
                        case 27358:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635751;break;
                        case 27389:
                            // Rewrites the id to 27387.
                            rINVENTARIO.id_agregado = 27387;  break;
                        case 27429:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.485592160409132; break;
                        case 27430:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.978260869565217; break;
                        case 27458:
                            // Rewrites to 22227 with 3.03080252152668, while case 22227 uses
                            // 3.34433381685703.
                            rINVENTARIO.id_agregado = 22227;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 3.03080252152668; break;
                        case 27512:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 27513:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779218729656473; break;
                        case 27554:
                            // A total of 100 becomes about 88.23.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.88225243829932; break;
                        case 27563:
                            // Shared with 37984. 28747 and 30183 use 0.958159492545615, and 29357
                            // and 37071 use 0.958159368326487; all three differ after the sixth
                            // decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958160479374432;break;
                        case 27564:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752;break;
                        case 27584:
                            rINVENTARIO.id_agregado = 25434;  break;
                        case 27636:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993183665317374; break;
                        case 27647:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.699999999999998;break;
                        case 27680:
                            rINVENTARIO.id_agregado = 32764;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 27718:
                            rINVENTARIO.id_agregado = 26878;  break;
                        case 27719:
                            // 27719 and 27720 rewrite to 27156 and 27157. Cases 27155 and 27718
                            // both reach 26878.
                            rINVENTARIO.id_agregado = 27156;  break;
                        case 27720:
                            rINVENTARIO.id_agregado = 27157;  break;
                        case 27845:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.144; break;
                        case 27936:
                            // 27936, 27937 and 27938 map to 26745, 26746 and 26747 in order, with
                            // no scaling.
                            rINVENTARIO.id_agregado = 26745;  break;
                        case 27937:
                            rINVENTARIO.id_agregado = 26746;  break;
                        case 27938:
                            rINVENTARIO.id_agregado = 26747;  break;
                        case 27990:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.847910390484438; break;
                        case 28011:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704837727272727; break;
                        case 28012:
                            rINVENTARIO.id_agregado = 22233; break;
                        case 28015:
                            // Rewrites to 25892, as 30770 also does.
                            rINVENTARIO.id_agregado = 25892;  break;
                        case 28016:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 28018:
                            rINVENTARIO.id_agregado = 21873;  break;
                        case 28019:
                            rINVENTARIO.id_agregado = 22238;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583; break;
                        case 28034:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.783653358543975; break;
                        case 28101:
                            rINVENTARIO.id_agregado = 26544;  break;
                        case 28118:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669410656681945; break;
                        case 28177:
                            // Rewrites to 29433 with 0.0407612468580174, while case 29433 itself
                            // multiplies by 3.44827586206897.
                            rINVENTARIO.id_agregado = 29433;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.0407612468580174;  break;
                        case 28223:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.674261442109743;break;
                        case 28237:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.43700608600842; break;
                        case 28241:
                            rINVENTARIO.id_agregado = 24923;  break;
                        case 28269:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.896361176752064; break;
                        case 28343:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.566489158778983; break;
                        case 28532:
                            // A total of 100 becomes about 93.22.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.932178460838653;break;
                        case 28533:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 28630:
                            // Rewrites to 25893 with 1.28090752788962, while case 25893 uses
                            // 2.857. Case 4383 has the same pairing.
                            rINVENTARIO.id_agregado = 25893;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.28090752788962; break;
                        case 28635:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                        case 28637:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.971252410060129; break;
                        case 28641:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.765665413633803; break;
                        case 28669:
                            rINVENTARIO.id_agregado = 26066;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 28746:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002406121314; break;
                        case 28747:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958159492545615; break;
                        case 28765:
                            // Rewrites to 28223 with its factor, as 32864 also does.
                            rINVENTARIO.id_agregado = 28223;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.674261442109743;break;
                        case 28885:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182;break;
                        case 28919:
                            // Rewrites the id to 22986.
                            rINVENTARIO.id_agregado = 22986;  break;
                        case 28991:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814;break;
                        case 29072:
                            rINVENTARIO.id_agregado = 26745;  break;
                        case 29129:
                            // A total of 100 becomes about 58.58.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.585832049990603;break;
                        case 29169:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.356922844182938; break;
                        case 29205:
                            // Rewrites to 31253 with 0.0449779275674674, while case 31253 itself
                            // uses 3.125.
                            rINVENTARIO.id_agregado = 31253;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.0449779275674674; break;
                        case 29235:
                            // Rewrites to 25863, as 30249 also does.
                            rINVENTARIO.id_agregado = 25863;  break;
                        case 29357:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958159368326487;break;
                        case 29358:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;break;
                        case 29376:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.992777261241806;break;
                        case 29389:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.645801270270269;break;
                        case 29418:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008418;break;
                        case 29426:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.56895485466914;break;
                        case 29427:
                            // 1.10760101236324 is also applied by 30897, which is rewritten to
                            // 29427 first.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.10760101236324;  break;
                        case 29428:
                            // Rewrites to 26386 with 0.853447671671606, the factor of case 2030.
                            rINVENTARIO.id_agregado = 26386;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.853447671671606; break;
                        case 29433:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.44827586206897; break;
                        case 29439:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578;break;
                        case 29456:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.8407217981844;break;
                        case 29488:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.868281055743202;break;
                        case 29489:
                            // Rewrites to 26780 with the factor of 26780.
                            rINVENTARIO.id_agregado = 26780;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.600600600600601;break;
                        case 29513:
                            // Rewrites the id to 22621.
                            rINVENTARIO.id_agregado = 22621;   break;
                        case 29737:
                            rINVENTARIO.id_agregado = 22095;  break;
                        case 29768:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.670553935860058; break;
                        case 29781:
                            // A total of 100 becomes about 83.91.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.839083427647215; break;
                        case 29836:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.717741935483871; break;
                        case 29875:
                            rINVENTARIO.id_agregado = 26745; break;
                        case 29886:
                            rINVENTARIO.id_agregado = 25091;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;break;
                        case 29970:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 29982:
                            // A total of 100 becomes about 62.04.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.620400054596144; break;
                        case 30036:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.969012062867923; break;
                        case 30062:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583114440322; break;
                        case 30099:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993867080415786;break;
                        case 30105:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045574; break;
                        case 30148:
                            // Rewrites the id to 25494.
                            rINVENTARIO.id_agregado = 25494;  break;
                        case 30182:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 30183:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958159492545615; break;
                        case 30184:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 30200:
                            // 30200 rewrites to 25549 and 30229 to 25399. Cases 30248 and 30946
                            // both reach 29234.
                            rINVENTARIO.id_agregado = 25549;  break;
                        case 30229:
                            rINVENTARIO.id_agregado = 25399;  break;
                        case 30248:
                            rINVENTARIO.id_agregado = 29234;  break;
                        case 30249:
                            rINVENTARIO.id_agregado = 25863;  break;
                        case 30370:
                            rINVENTARIO.id_agregado = 23934;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 30384:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.810147032579861;break;
                        case 30400:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 30401:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 30437:
                            // Rewrites the id to 24715.
                            rINVENTARIO.id_agregado = 24715;  break;
                        case 30438:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407647999999; break;
                        case 30454:
                            // Rewrites to 22293 with the 1.583 that 22293 uses.
                            rINVENTARIO.id_agregado = 22293;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.583; break;
                        case 30459:
                            // Rewrites the id to 26193.
                            rINVENTARIO.id_agregado = 26193;  break;
                        case 30500:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.991583114440322; break;
                        case 30513:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.864946221142163; break;
                        case 30536:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 30657:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 30714:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999644118516098; break;
                        case 30743:
                            // 30743 and 30744 rewrite to 22094 and 22095.
                            rINVENTARIO.id_agregado = 22094; break;
                        case 30744:
                            rINVENTARIO.id_agregado = 22095; break;
                        case 30770:
                            rINVENTARIO.id_agregado = 25892;  break;
                        case 30897:
                            // Rewrites to 29427 with 1.10760101236324, the factor of case 29427.
                            rINVENTARIO.id_agregado = 29427;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.10760101236324; break;
                        case 30946:
                            rINVENTARIO.id_agregado = 29234;  break;
                        case 30948:
                            // Rewrites to 26224 with 0.995717538042381, which differs from the
                            // 0.995718311621172 of case 3996 at the seventh decimal.
                            rINVENTARIO.id_agregado = 26224;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.995717538042381; break;
                        case 31055:
                            // Rewrites the id to 24560.
                            rINVENTARIO.id_agregado = 24560;  break;
                        case 31125:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 31205:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.882857142857143; break;
                        case 31227:
                            // Rewrites the id to 22011.
                            rINVENTARIO.id_agregado = 22011;  break;
                        case 31228:
                            // Rewrites to 23516 with 0.995936376134629.
                            rINVENTARIO.id_agregado = 23516;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.995936376134629; break;
                        case 31253:
                            // Scales by 3.125, so a total of 4 becomes 12.5.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 3.125;break;
                        case 31289:
                            // Rewrites the id to 28383.
                            rINVENTARIO.id_agregado = 28383;  break;
                        case 31306:
                            rINVENTARIO.id_agregado = 22337;  break;
                        case 31333:
                            // Rewrites to 31205 with the 0.882857142857143 of case 31205.
                            rINVENTARIO.id_agregado = 31205;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.882857142857143;  break;
                        case 31382:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 31429:
                            // The break sits on the next line; the effect is the same as the
                            // one-line cases. Case 9892 uses this same factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.465525005681379;
                            break;
                        case 31434:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.505028042586819; break;
                        case 31492:
                            // A total of 1000 becomes about 993.03.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.993031387217424;break;
                        case 31494:
                            // Rewrites the id to 25568.
                            rINVENTARIO.id_agregado = 25568;  break;
                        case 31505:
                            rINVENTARIO.id_agregado = 31750;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 31520:
                            rINVENTARIO.id_agregado = 24098;  break;
                        case 31543:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.89188698630137;break;
                        case 31545:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.85;break;
                        case 31605:
                            // Rewrites the id to 26809.
                            rINVENTARIO.id_agregado = 26809;  break;
                        case 31707:
                            rINVENTARIO.id_agregado = 25884;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 31720:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.827658407079647; break;
                        case 31721:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.827658407079645; break;
                        case 31728:
                            rINVENTARIO.id_agregado = 26745;  break;
                        case 31743:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.669407648360698; break;
                        case 31757:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.676789801392956; break;
                        case 31758:
                            rINVENTARIO.id_agregado = 22337;  break;
                        case 31800:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.541601291190624; break;
                        case 31923:
                            // Rewrites the id to 29429.
                            rINVENTARIO.id_agregado = 29429;  break;
                        case 31971:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.603176281697838;break;
                        case 32040:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956344892988577; break;
                        case 32045:
                            // 32045 rewrites to 28255 and 32052 to 26928.
                            rINVENTARIO.id_agregado = 28255;  break;
                        case 32052:
                            rINVENTARIO.id_agregado = 26928;  break;
                        case 32065:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.511735660173161;break;
                        case 32181:
                            // Rewrites to 22238 with 1.46177174064912.
                            rINVENTARIO.id_agregado = 22238;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.46177174064912;break;
                        case 32186:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.934414231152414; break;
                        case 32196:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.715884322977811;break;
                        case 32217:
                            rINVENTARIO.id_agregado = 27159;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 32218:
                            rINVENTARIO.id_agregado = 27160;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 32234:
                            // Rewrites the id to 22245.
                            rINVENTARIO.id_agregado = 22245;  break;
                        case 32275:
                            // Rewrites to 32186 with the factor of case 32186.
                            rINVENTARIO.id_agregado = 32186;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.934414231152414; break;
                        case 32317:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.653286173308379; break;
                        case 32398:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.83931175917494; break;
                        case 32419:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.688638859700777; break;
                        case 32420:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002354205417; break;
                        case 32421:
                            // Shared with 32854. A total of 100 becomes about 90.89.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.908914932808709; break;
                        case 32476:
                            // A total of 100 becomes about 53.40.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.533999311057494; break;
                        case 32533:
                            // Rewrites to 31382 with 1.5281, while case 31382 uses 1.85.
                            rINVENTARIO.id_agregado = 31382;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 1.5281;  break;
                        case 32561:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.990716066904231;break;
                        case 32597:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.519049432724323; break;
                        case 32647:
                            rINVENTARIO.id_agregado = 22233;  break;
                        case 32651:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 2.857;break;
                        case 32653:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 1.583;break;
                        case 32697:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.356922844182938; break;
                        case 32721:
                            rINVENTARIO.id_agregado = 29389;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.645801270270269; break;
                        case 32729:
                            // Rewrites the id to 25866.
                            rINVENTARIO.id_agregado = 25866;  break;
                        case 32768:
                            rINVENTARIO.id_agregado = 31131;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 32848:
                            // A total of 100 becomes about 83.05.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.83046738746466; break;
                        case 32854:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.908914932808709; break;
                        case 32856:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.899002354205418; break;
                        case 32864:
                            rINVENTARIO.id_agregado = 28223;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.674261442109743;break;
                        case 32871:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.989479599516442;break;
                        case 32949:
                            rINVENTARIO.id_agregado = 34384;   ConvertirHojaCalculo(dsantiguo, rINVENTARIO);  rINVENTARIO.cantidad *= 0.863;  break;
                        case 32962:
                            // A total of 100 becomes about 69.07.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.690749277800582;break;
                        case 32989:
                            // 32989 and 32990 use the same factor, as do 36011 and 36515.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.955768690129429; break;
                        case 32990:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.955768690129429; break;
                        case 33004:
                            // 0.704551382308089 is shared with 34680, 35347, 35813, 36385 and
                            // 38138.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089; break;
                        case 33017:
                            // Shared with 36870. A total of 100 becomes about 71.38.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.713755656065128; break;
                        case 33191:
                            // Shared with 35771 and 38042. A total of 100 becomes about 70.08.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.70075657371669; break;
                        case 33234:
                            // 33234 and 33235 share the factor, as do 35650 and 38032.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779718872127083; break;
                        case 33235:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779718872127083; break;
                        case 33256:
                            // 33256 and 33257 rewrite to 33847 and 33848 with 0.863. The same
                            // paired layout repeats for 33339/33340, 33889/33890, 34040/34041 and
                            // 36610/36611, among others.
                            rINVENTARIO.id_agregado = 33847;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33257:
                            rINVENTARIO.id_agregado = 33848;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33339:
                            rINVENTARIO.id_agregado = 33173;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33340:
                            rINVENTARIO.id_agregado = 33174;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33509:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182;break;
                        case 33577:
                            // Shared with 34330 and 37440. A total of 100 becomes about 70.18.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.701760174108569;break;
                        case 33705:
                            // Shared with 36162 and 37854. A total of 100 becomes about 92.94.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.929390102256621; break;
                        case 33706:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 33814:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 33889:
                            rINVENTARIO.id_agregado = 33790;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33890:
                            rINVENTARIO.id_agregado = 33791;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 33898:
                            // Shared with 37401. A total of 10000 becomes about 9998.72.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999872232235569; break;
                        case 33998:
                            // 0.956002675001303 is shared with 34308, 35851, 35928, 36866 and
                            // 37585.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 34034:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 34039:
                            // Shared with 35566 and 37374. A total of 1000 becomes about 998.38.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998383442426466; break;
                        case 34040:
                            rINVENTARIO.id_agregado = 33318;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 34041:
                            rINVENTARIO.id_agregado = 33319;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 34046:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;break;
                        case 34052:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 34053:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 34102:
                            rINVENTARIO.id_agregado = 34594;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 34300:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 34308:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 34330:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.701760174108569;break;
                        case 34338:
                            // Shared with 38209. A total of 100 becomes about 71.62.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.716222511799954; break;
                        case 34340:
                            // 34340 and 34341 share the factor, as do 36235 and 38210.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.698768794826763; break;
                        case 34341:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.698768794826763; break;
                        case 34381:
                            // Shared with 36701. Case 34757 and its partner 36356 use
                            // 0.947026555334727, which differs at the fifth decimal.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.946943122798469;break;
                        case 34578:
                            // 34578 and 34579 pair 0.817792923211544 with 0.437006086008419, as do
                            // 36762 and 36763. Case 35333 shares the first factor.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.817792923211544; break;
                        case 34579:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 34680:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089;break;
                        case 34699:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814;break;
                        case 34700:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 34757:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.947026555334727;break;
                        case 34898:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752;break;
                        case 34921:
                            rINVENTARIO.id_agregado = 35948;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 34927:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 35082:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 35108:
                            rINVENTARIO.id_agregado = 35541;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 35333:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.817792923211544; break;
                        case 35347:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089; break;
                        case 35511:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;break;
                        case 35566:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998383442426466; break;
                        case 35578:
                            rINVENTARIO.id_agregado = 35505;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 35619:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 35650:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779718872127083; break;
                        case 35689:
                            rINVENTARIO.id_agregado = 35145;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 35706:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 35743:
                            rINVENTARIO.id_agregado = 36097;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 35771:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.70075657371669; break;
                        case 35813:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089; break;
                        case 35851:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 35928:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 35968:
                            // Rewrites to 35708, as 39574 also does.
                            rINVENTARIO.id_agregado = 35708; break;
                        case 35974:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752;break;
                        case 36011:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.955768690129429; break;
                        case 36016:
                            // Rewrites to 12732, like 15479.
                            rINVENTARIO.id_agregado = 12732; break;
                        case 36162:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.929390102256621;break;
                        case 36235:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.698768794826763;break;
                        case 36346:
                            rINVENTARIO.id_agregado = 37704;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 36356:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.947026555334727;break;
                        case 36385:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089;break;
                        case 36400:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779218729656473;break;
                        case 36401:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704506930693069; break;
                        case 36515:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.955768690129429; break;
                        case 36610:
                            rINVENTARIO.id_agregado = 37151;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 36611:
                            rINVENTARIO.id_agregado = 37152;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 36669:
                            rINVENTARIO.id_agregado = 36541;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 36670:
                            rINVENTARIO.id_agregado = 36542;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 36701:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.946943122798469;break;
                        case 36762:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.817792923211544; break;
                        case 36763:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 36866:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 36870:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.713755656065128; break;
                        case 36956:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.77942987033116; break;
                        case 36957:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704870865086838; break;
                        case 37070:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002276036073;break;
                        case 37071:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958159368326487;break;
                        case 37186:
                            rINVENTARIO.id_agregado = 37088;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 37187:
                            rINVENTARIO.id_agregado = 37089;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 37211:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704553610045573; break;
                        case 37252:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182;break;
                        case 37349:
                            rINVENTARIO.id_agregado = 36651;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 37350:
                            rINVENTARIO.id_agregado = 36652;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 37374:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.998383442426466; break;
                        case 37401:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.999872232235569; break;
                        case 37414:
                            rINVENTARIO.id_agregado = 37923;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 37439:
                            // Shared with 37441 but not with 37440, which sits between them and
                            // uses 0.701760174108569.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779251171526901; break;
                        case 37440:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.701760174108569;break;
                        case 37441:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779251171526901; break;
                        case 37585:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002675001303;break;
                        case 37603:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.5; break;
                        case 37854:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.929390102256621; break;
                        case 37855:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.437006086008419; break;
                        case 37916:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956002412391814; break;
                        case 37983:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.956003495635752;break;
                        case 37984:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.958160479374432;break;
                        case 38032:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.779718872127083;break;
                        case 38042:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.70075657371669;break;
                        case 38138:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.704551382308089; break;
                        case 38209:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.716222511799954; break;
                        case 38210:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.698768794826763;break;
                        case 38790:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578;break;
                        case 39103:
                            // Rewrites to 39337 and scales by 0.863.
                            rINVENTARIO.id_agregado = 39337;  ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.863;  break;
                        case 39186:
                            // Quarters the linked total.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 39191:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578;break;
                        case 39208:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.89188698630137;break;
                        case 39563:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.626279527559055; break;
                        case 39574:
                            rINVENTARIO.id_agregado = 35708;  break;
                        case 39651:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.25; break;
                        case 39947:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.578347578347578;break;
                        case 40075:
                            // Rewrites the id to 24083.
                            rINVENTARIO.id_agregado = 24083;  break;
                        case 40314:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.560550458715596; break;
                        case 41389:
                            // 41389, 43025 and 43671 each change only their id.
                            rINVENTARIO.id_agregado = 41095;  break;
                        case 43025:
                            rINVENTARIO.id_agregado = 42447;  break;
                        case 43671:
                            rINVENTARIO.id_agregado = 43480;  break;
                        case 44319:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.890155994947135; break;
                        case 44662:
                            // A short factor: a total of 1000 becomes 712.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.712;break;
                        case 44811:
                            // Rewrites the id to 6836.
                            rINVENTARIO.id_agregado = 6836;  break;
                        case 45088:
                            // Rewrites to 8181 without the lookup that case 6338 performs.
                            rINVENTARIO.id_agregado = 8181;  break;
                        case 45751:
                            rINVENTARIO.id_agregado = 21322;  break;
                        case 46858:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.890155994947135; break;
                        case 46869:
                            // Rewrites the id to 32650.
                            rINVENTARIO.id_agregado = 32650;  break;
                        case 47138:
                            rINVENTARIO.id_agregado = 31029;  break;
                        case 47728:
                            // A third as printed, so 3 becomes 0.999999999999999 up to rounding.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.333333333333333; break;
                        case 48269:
                            // 48269 and 48618 both rewrite to 3909, and the cases after them,
                            // 48271 and 48620, to 3911.
                            rINVENTARIO.id_agregado = 3909;  break;
                        case 48271:
                            rINVENTARIO.id_agregado = 3911;  break;
                        case 48584:
                            // Scales by the largest factor in this switch, 4.71699972156182.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                        case 48618:
                            rINVENTARIO.id_agregado = 3909;  break;
                        case 48620:
                            rINVENTARIO.id_agregado = 3911;  break;
                        case 49171:
                            // Rewrites the id to 9237.
                            rINVENTARIO.id_agregado = 9237;  break;
                        case 49239:
                            // Shared with 52124. A total of 1000 becomes about 964.02.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.964020252448864; break;
                        case 50843:
                            // Rewrites the id to 50513.
                            rINVENTARIO.id_agregado = 50513;  break;
                        case 52124:
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 0.964020252448864; break;
                        case 52308:
                            // 52308 and 52331 rewrite to 24444, and 52310 and 52333 to 24446.
                            rINVENTARIO.id_agregado = 24444;  break;
                        case 52310:
                            rINVENTARIO.id_agregado = 24446;  break;
                        case 52331:
                            rINVENTARIO.id_agregado = 24444;  break;
                        case 52333:
                            rINVENTARIO.id_agregado = 24446;  break;
                        case 53080:
                            // Last case. After the switch closes, the loop moves to the next row,
                            // and only after every row does the method write the version string.
                            ConvertirHojaCalculo(dsantiguo, rINVENTARIO); rINVENTARIO.cantidad *= 4.71699972156182; break;
                    }
                }
            }

            //VERSION A PONER 
            dsantiguo.VERSION.Rows[0][0] = "3.12.0.0";
        }

        /// <summary>
        /// Needs the same dataset the row belongs to, because the linked total is read from that
        /// dataset's HOJACALCULOS table. The row's id_agregado is never read here, so callers may
        /// change it before or after this call with the same outcome.
        /// </summary>
        private static void ConvertirHojaCalculo(ConversionesDatosV3.AireV3300.DataSetAire dsantiguo, ConversionesDatosV3.AireV3300.DataSetAire.ECOINVENTRow r)
        {
            // A row without a link keeps its cantidad. Callers then scale that stored value, so a
            // null link does not skip the factor.
            if (!r.Isidt_cantidadNull())
            {
                // FindByid looks up HOJACALCULOS by key using idt_cantidad, and that row's total
                // replaces cantidad outright rather than being added to it. Setidt_cantidadNull
                // then removes the link, so a second call on the same row finds a null link and
                // leaves cantidad alone. Worked: idt_cantidad 7 pointing at a row whose total is
                // 42.5 leaves cantidad 42.5 and idt_cantidad null.
                r.cantidad = dsantiguo.HOJACALCULOS.FindByid(r.idt_cantidad).total; r.Setidt_cantidadNull();
            }
        }
    }
}
