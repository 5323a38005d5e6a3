/*
 * Rewrites identifier columns in an imported DataSet so that its rows point at a new numbering,
 * then drops rows whose identifier is on a fixed removal list. ConvertirFuentes walks a fixed list
 * of 16 table names and, for each one present, calls CambiarIds and then BorrarIds, so the removal
 * pass always sees ids already rewritten by the first pass. Both passes pick the cell the same
 * way: tables whose name contains "_UPR" use id_elemento and only rows whose id_tipo reads "0",
 * while the others use id_compuesto on every row. The DataSet is changed in place, nothing is
 * returned, and names missing from it are skipped.
 */
using System;
using System.Data;

namespace ConversionesDatosV3
{
    /// <summary>
    /// Has no fields; the static methods work only on the DataSet they are handed, so calls on
    /// different DataSets do not affect each other.
    /// </summary>
    internal class DSF3_3_0_0DSF3_7_0_0
    {
        /// <summary>
        /// importado must not be null, since its Tables collection is read straight away. The
        /// caller sees the changes through the same reference. Example: a VEHICULO_COMPUESTO row
        /// with id_compuesto 131077 comes out holding 76496, and a row holding 860 is gone. A
        /// second call re-tests the new ids against the same labels, so any new id that equals a
        /// label would be rewritten or removed again.
        /// </summary>
        public static void ConvertirFuentes(ref DataSet importado)
        {
            // The 16 names form eight pairs, one "_UPR" and one "_COMPUESTO" name per category.
            // The "_UPR" suffix is what switches both passes to id_elemento and the id_tipo
            // filter, so a name added here without it is handled through id_compuesto. The same id
            // map applies to every listed table, so an id listed under one heading below is
            // rewritten in whichever of these tables it appears.
            string[] tablas = { "ALMACEN_UPR",
                    "ALMACEN_COMPUESTO",
                    "COMBUSTIBLE_UPR",
                    "COMBUSTIBLE_COMPUESTO",
                    "ENERGIA_UPR",
                    "ENERGIA_COMPUESTO",
                    "MATERIAPRIMA_UPR",
                    "MATERIAPRIMA_COMPUESTO",
                    "RESIDUO_UPR",
                    "RESIDUO_COMPUESTO",
                    "SERVICIO_UPR",
                    "SERVICIO_COMPUESTO",
                    "USOTERRENO_UPR",
                    "USOTERRENO_COMPUESTO",
                    "VEHICULO_UPR",
                     "VEHICULO_COMPUESTO"};

            // Each table is rewritten and then pruned before the next one starts. Tables never
            // read one another, so the order of the names changes only the order of work, not the
            // result.
            foreach (string tabla in tablas)
            {
                // Must run before BorrarIds. The removal check tests whatever value this pass
                // leaves in the cell, so a row whose new id is one of BorrarIds' labels is removed
                // as well.
                CambiarIds(ref importado, tabla);
                // Uses the same choice of cell as CambiarIds, so a UPR row whose id_tipo is not
                // "0" is never removed, whatever its id_elemento holds.
                BorrarIds(ref importado, tabla);
            }
        }

        /// <summary>
        /// Overwrites the chosen id cell of a row whenever its value is one of the case labels,
        /// using the paired literal as the new id. C# rejects duplicate case labels, so each old id
        /// has exactly one target. Several old ids can share a target, for example 131150 and
        /// 131151, which both become 89733, and after that the two can no longer be told apart.
        /// </summary>
        private static void CambiarIds(ref DataSet dsnuevo, string tabla)
        {
            //sustituimos los que corresponda si la tabla no existe o esta vacia saltamos
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;

            // Only cell values are assigned inside this loop, and no rows are added or removed, so
            // enumerating Rows with foreach is enough here. BorrarIds, which removes rows, uses an
            // index loop instead.
            foreach (DataRow r in dsnuevo.Tables[tabla].Rows)
            {
                // For tables without "_UPR" in the name, this column is read and written on every
                // row, with no filter on id_tipo.
                string nombreColumnaId = "id_compuesto";
                // Contains is an ordinal, case-sensitive test, so only the upper-case suffix used
                // in the names above matches. A "_COMPUESTO" table never reaches the id_tipo
                // check.
                if (tabla.Contains("_UPR")) //En las tablas upr añade 1º elemento / 2º compuesto y en cada consulta hay que indicarlo
                {
                    // The comparison is on text. An int 0 or the string "0" lets the row through,
                    // while DBNull or any other value skips it untouched. The id_tipo column must
                    // exist in UPR tables, or the indexer throws.
                    if (r["id_tipo"].ToString() != "0")
                        continue;
                    // For UPR rows that pass the filter, the id lives in id_elemento. A UPR row's
                    // id_compuesto is never read or changed by this method.
                    nombreColumnaId = "id_elemento";
                }
                // Reading a column by name throws if the table lacks it. Every listed table that
                // is present must therefore have the column chosen for it.
                var ob = r[nombreColumnaId];
                // Only a boxed int matches this pattern. A DBNull, a string such as "883", or a
                // long or short value stored in a column of another type fails it, and the row is
                // left as it is.
                if (ob is int iden) //Si se puede convertir
                {
                    // Each row goes through the switch once and the assigned value is not fed back
                    // into it. If a new id happens to equal another case label, it still stays as
                    // the new id; there are no chains. Values without a label go to default.
                    switch (iden)
                    {
                        // Almacen

                        case 883: // NH4NO3 (s) Nitrato amónico sólido; a 16 °C in situ -- En fibra de vidrio barril
                            // Example: a compound row holding 883 leaves with 39899. Assigning the
                            // cell marks an Unchanged row as Modified, so the rewrite shows up in
                            // GetChanges until AcceptChanges is called.
                            r[nombreColumnaId] = 39899;
                            break;

                        case 2840: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 200-250 l
                            // In the barrel group 2840–2843 the new id is the old one plus 1125:
                            // 2840 + 1125 = 3965, up to 2843 → 3968.
                            r[nombreColumnaId] = 3965;
                            break;

                        case 2841: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 500-600 l
                            r[nombreColumnaId] = 3966;
                            break;

                        case 2842: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 700 l
                            r[nombreColumnaId] = 3967;
                            break;

                        case 2843: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 1000 l
                            r[nombreColumnaId] = 3968;
                            break;

                        case 2844: // Nitrato amónico Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilíndrico acero inox 1,5 m3
                            // From 2844 the difference is 1126 instead of 1125: 2844 + 1126 = 3970
                            // and 2850 + 1126 = 3976. No source in this group yields 3969.
                            r[nombreColumnaId] = 3970;
                            break;

                        case 2845: // NH4NO3 (l) Nitrato amónico líquido ; a 100 ºC in situ - En tanque acero inox 2-4 m3
                            r[nombreColumnaId] = 3971;
                            break;

                        case 2846: // NH4NO3 (l) Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilíndrico acero inox 5 m3
                            r[nombreColumnaId] = 3972;
                            break;

                        case 2847: // NH4NO3 (l) Nitrato amónico líquido ; a 100 ºC in situ - En tambor acero inox 200 kg
                            r[nombreColumnaId] = 3973;
                            break;

                        case 2848: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 200-250 l
                            r[nombreColumnaId] = 3974;
                            break;

                        case 2849: // Nitrato amónico Nitrato amónico sólido/líquido (65/35) ; a 100 ºC in situ - En fibra de vidrio barril 200-250 l
                            r[nombreColumnaId] = 3975;
                            break;

                        case 2850: // NH4NO3 (l) Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilíndrico acero inox vertical 1000 m3
                            r[nombreColumnaId] = 3976;
                            break;

                        // PobKM

                        case 4943:
                            // Ids 4943–4946 map with a difference of 15298: 4943 + 15298 = 20241,
                            // and 4946 gives 20244.
                            r[nombreColumnaId] = 20241;
                            break;

                        case 4944:
                            r[nombreColumnaId] = 20242;
                            break;

                        case 4945:
                            r[nombreColumnaId] = 20243;
                            break;

                        case 4946:
                            r[nombreColumnaId] = 20244;
                            break;

                        case 4947:
                            // From 4947 the difference rises to 15299: 4947 gives 20246, not
                            // 20245, and the run ends with 4953 giving 20252. No case here yields
                            // 20245.
                            r[nombreColumnaId] = 20246;
                            break;

                        case 4948:
                            r[nombreColumnaId] = 20247;
                            break;

                        case 4949:
                            r[nombreColumnaId] = 20248;
                            break;

                        case 4950:
                            r[nombreColumnaId] = 20249;
                            break;

                        case 4951:
                            r[nombreColumnaId] = 20250;
                            break;

                        case 4952:
                            r[nombreColumnaId] = 20251;
                            break;

                        case 4953:
                            r[nombreColumnaId] = 20252;
                            break;

                        // PobEO

                        case 11276: // 28-0-0 44 Nitrato amónico cálcico + ácido nítrico
                            // This group keeps one difference of 28414: 11276 → 39690, 11279 →
                            // 39693, 11284 → 39698. Ids between them that have no label, such as
                            // 11278 or 11280, fall to default and keep their value.
                            r[nombreColumnaId] = 39690;
                            break;

                        case 11277: // Nitrato amónico 30-0-0 44 Disolución de nitrato amónico con urea + ácido nítrico
                            r[nombreColumnaId] = 39691;
                            break;

                        case 11279: // 30-0-0 44 Nitrato amónico puro líquido

                            r[nombreColumnaId] = 39693;
                            break;

                        case 11281: // Nitrato amónico 34,4-0-0 44 Nitrato amónico líquido fuertemente diluido con agua
                            r[nombreColumnaId] = 39695;
                            break;

                        case 11284: // otras Nitrato amónico Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilindrico acero inox 1,5 m3

                            r[nombreColumnaId] = 39698;
                            break;

                        case 11933: // NPK 27-14-14+6% SO3+0,7% B
                            // 11933–11936 map with a difference of 19594 (11933 → 31527). 11937
                            // has no label, and from 11938 the difference is 19593 (11938 → 31531,
                            // 11944 → 31537), so the targets 31527–31537 stay consecutive.
                            r[nombreColumnaId] = 31527;
                            break;

                        case 11934: // NPK 30-10-10+6% SO3+0,7% B
                            r[nombreColumnaId] = 31528;
                            break;

                        case 11935: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 200-250 l
                            r[nombreColumnaId] = 31529;
                            break;

                        case 11936: // NPK 12-24-8

                            r[nombreColumnaId] = 31530;
                            break;

                        case 11938: // NPK 20-8-8

                            r[nombreColumnaId] = 31531;
                            break;

                        case 11939: // NPK 11-15-10

                            r[nombreColumnaId] = 31532;
                            break;

                        case 11940: // NPK 16-16-16

                            r[nombreColumnaId] = 31533;
                            break;

                        case 11941: // NPK 13-13-21

                            r[nombreColumnaId] = 31534;
                            break;

                        case 11942: // NPK 12-12-17-2

                            r[nombreColumnaId] = 31535;
                            break;

                        case 11943: // NPK 15-15-15-2

                            r[nombreColumnaId] = 31536;
                            break;

                        case 11944: // NPK 26-10-10+0,8%B2O3+5,5%SO3
                            r[nombreColumnaId] = 31537;
                            break;

                        // PobEY

                        case 12043: // 28-0-0 44 Nitrato amónico cálcico + ácido nítrico

                            // The twelve consecutive ids 12043–12054 all map with a difference of
                            // 12, onto 12055–12066; 12047 → 12059 follows the same step. None of
                            // the targets is a label, and since no row is switched twice, chaining
                            // could not happen anyway.
                            r[nombreColumnaId] = 12055;
                            break;

                        case 12044: // Nitrato amónico O 34,4-0-0 44 Nitrato amónico líquido fuertemente diluido con agua

                            r[nombreColumnaId] = 12056;
                            break;

                        case 12045: // Nitrato amónico O 30-0-0 44 Nitrato amónico puro líquido (técnico)

                            r[nombreColumnaId] = 12057;
                            break;

                        case 12046: //30-0-0 44 Disolvente de nitrato amónico con urea + ácido nítrico

                            r[nombreColumnaId] = 12058;
                            break;

                        case 12047:
                            r[nombreColumnaId] = 12059;
                            break;

                        case 12048: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ - En fibra de vidrio barril 200-250 l
                            r[nombreColumnaId] = 12060;
                            break;

                        case 12049: // Nitrato amónico Nitrato amónico líquido ; a 100 ºC in situ - En fibra de vidrio barril 200-250 l
                            r[nombreColumnaId] = 12061;
                            break;

                        case 12050: // Nitrato amónico Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilíndrico vertical acero inox 2-4 m3

                            r[nombreColumnaId] = 12062;
                            break;

                        case 12051: // Nitrato amónico Nitrato amónico líquido ; a 100 ºC in situ - En tanque cilindrico acero inox 5 m3
                            r[nombreColumnaId] = 12063;
                            break;

                        case 12052: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ- En fibra de vidrio barril 500-600 l
                            r[nombreColumnaId] = 12064;
                            break;

                        case 12053: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ- En fibra de vidrio barril 700 l
                            r[nombreColumnaId] = 12065;
                            break;

                        case 12054: // NH4NO3 (s) Nitrato amónico sólido; a 16 ºC in situ- En fibra de vidrio barril 1000 l
                            r[nombreColumnaId] = 12066;
                            break;


                        // MATERIA PRIMA

                        case 21618: // Nh4no3
                            // In this group the new ids are lower than the old ones. 21618 and
                            // 21619 map to the consecutive 7491 and 7492, while 21631 → 7496 and
                            // 21632 → 7499 follow no common step.
                            r[nombreColumnaId] = 7491;
                            break;

                        case 21619: // Nitrato amónico; NH4NO3; sustancia sólida; composición de referencia
                            r[nombreColumnaId] = 7492;
                            break;

                        case 21631: // Nitrato amónico; NH4NO3; sustancia líquida; composición de referencia
                            r[nombreColumnaId] = 7496;
                            break;

                        case 21632: // Nitrato amónico; NH4NO3; aqueous solution; volume computed at the reference state of 15 °C and 1 atm; compositional reference

                            r[nombreColumnaId] = 7499;
                            break;

                        case 23664: // Fertilizante NITRAMMONICUM


                            r[nombreColumnaId] = 23731;
                            break;


                        // Usoterreno futbol
                        case 36859:
                            // 36859–36862 map with a difference of 2992 (36859 → 33867). 36863 has
                            // no label, and 36864–36870 use 2993 (36864 → 33871, 36870 → 33877),
                            // so the eleven targets 33867–33877 are consecutive.
                            r[nombreColumnaId] = 33867;
                            break;

                        case 36860:
                            r[nombreColumnaId] = 33868;
                            break;

                        case 36861:
                            r[nombreColumnaId] = 33869;
                            break;

                        case 36862:
                            r[nombreColumnaId] = 33870;
                            break;

                        case 36864:
                            r[nombreColumnaId] = 33871;
                            break;

                        case 36865:
                            r[nombreColumnaId] = 33872;
                            break;

                        case 36866:
                            r[nombreColumnaId] = 33873;
                            break;

                        case 36867:
                            r[nombreColumnaId] = 33874;
                            break;

                        case 36868:
                            r[nombreColumnaId] = 33875;
                            break;

                        case 36869:
                            r[nombreColumnaId] = 33876;
                            break;

                        case 36870:
                            r[nombreColumnaId] = 33877;
                            break;

                        // Combustible

                        case 40938:
                            // Single mapping: 40938 becomes 39893. Neighbours such as 40937 have
                            // no label in either switch and are kept as they are.
                            r[nombreColumnaId] = 39893;
                            break;

                        // Material de envasado

                        case 40961:
                            // Single mapping 40961 → 14835, whose target is far below its source.
                            r[nombreColumnaId] = 14835;
                            break;

                        // --- Well-to-tank --- for Spanish electricity
                        // (after exchanging Spanish electricity for the British one)

                        // Well-to-tank
                        case 8593:
                            // Unlike the groups above, the targets from here on follow no fixed
                            // difference. 8593 becomes 76653 while 8594, further down, becomes
                            // 113725, so each pair has to be read on its own when editing.
                            r[nombreColumnaId] = 76653;
                            break;

                        // Added, in May-2022, for Tid+p and for cars
                        case 29309:
                            // The labels in this block are not in numeric order (29309, 29316,
                            // 29313). A switch matches by value, so the listing order has no
                            // effect on which case runs.
                            r[nombreColumnaId] = 116805;
                            break;
                        case 29316:
                            r[nombreColumnaId] = 113163;
                            break;
                        case 29313:
                            r[nombreColumnaId] = 80420;
                            break;

                        case 26139:
                            // 26139, 26147, 26146 and 26143 each get their own target. The nearby
                            // 26185 appears only among BorrarIds' labels, so a row holding it is
                            // removed rather than rewritten.
                            r[nombreColumnaId] = 103479;
                            break;
                        case 26147:
                            r[nombreColumnaId] = 83918;
                            break;
                        case 26146:
                            r[nombreColumnaId] = 126559;
                            break;
                        case 26143:
                            r[nombreColumnaId] = 106836;
                            break;

                        case 25168:
                            r[nombreColumnaId] = 109923;
                            break;
                        case 25171:
                            r[nombreColumnaId] = 78632;
                            break;
                        case 29308:
                            r[nombreColumnaId] = 78956;
                            break;
                        case 40756:
                            r[nombreColumnaId] = 124722;
                            break;
                        case 29311:
                            // Within 29307–29318 the ids alternate between the two passes. 29308,
                            // 29309, 29311, 29313 and 29316 are rewritten here, while 29307,
                            // 29310, 29312, 29314, 29315, 29317 and 29318 are removed by
                            // BorrarIds.
                            r[nombreColumnaId] = 92827;
                            break;
                        case 29734:
                            r[nombreColumnaId] = 83175;
                            break;
                        case 40900:
                            r[nombreColumnaId] = 84324;
                            break;
                        case 25165:
                            r[nombreColumnaId] = 87131;
                            break;
                        case 40868:
                            r[nombreColumnaId] = 89974;
                            break;
                        case 40874:
                            r[nombreColumnaId] = 111406;
                            break;
                        case 27253:
                            r[nombreColumnaId] = 92792;
                            break;
                        case 29793:
                            r[nombreColumnaId] = 93915;
                            break;
                        case 25164:
                            r[nombreColumnaId] = 94428;
                            break;
                        case 29791:
                            r[nombreColumnaId] = 94575;
                            break;
                        case 8595:
                            r[nombreColumnaId] = 95595;
                            break;
                        case 8600:
                            r[nombreColumnaId] = 97722;
                            break;
                        case 8597:
                            r[nombreColumnaId] = 98937;
                            break;
                        case 25167:
                            r[nombreColumnaId] = 99453;
                            break;
                        case 25170:
                            r[nombreColumnaId] = 100201;
                            break;
                        case 29733:
                            r[nombreColumnaId] = 103581;
                            break;
                        case 8590:
                            r[nombreColumnaId] = 103704;
                            break;
                        case 29737:
                            r[nombreColumnaId] = 103993;
                            break;
                        case 18955:
                            // 18955 → 114776. 18957, two above it, is among the ids BorrarIds
                            // removes, so the exact value decides between rewrite and removal.
                            r[nombreColumnaId] = 114776;
                            break;
                        case 29786:
                            r[nombreColumnaId] = 107021;
                            break;
                        case 8598:
                            r[nombreColumnaId] = 113066;
                            break;
                        case 8594:
                            r[nombreColumnaId] = 113725;
                            break;
                        case 29794:
                            r[nombreColumnaId] = 118952;
                            break;
                        case 8601:
                            r[nombreColumnaId] = 119738;
                            break;
                        case 30409:
                            r[nombreColumnaId] = 121301;
                            break;
                        case 29789:
                            r[nombreColumnaId] = 122739;
                            break;
                        case 29736:
                            // Last pair of this block: 29736 → 128749. Every target from the 8593
                            // pair down to here is above 76000.
                            r[nombreColumnaId] = 128749;
                            break;


                        // -- Tank-to-Combustion --

                        //Combustibles líquido
                        case 131073:
                            // Every source in this block lies between 131073 and 131753, and every
                            // target is below 131072, so rows matched here always move to a lower
                            // id.
                            r[nombreColumnaId] = 102654;
                            break; //solfo

                        case 131076:
                            r[nombreColumnaId] = 85926;
                            break; //Gasoline EURO 5 with 10% ethanol

                        case 131077:
                            r[nombreColumnaId] = 76496;
                            break; //Gasoline EURO 5

                        case 131080:
                            r[nombreColumnaId] = 94356;
                            break; //Diesel corriente >= 2010

                        case 131081:
                            r[nombreColumnaId] = 41214;
                            break; //Diesel corriente >= 2010 con biodiesel

                        case 131084:
                            r[nombreColumnaId] = 89263;
                            break; //Diesel corriente < 2010

                        case 131086:
                            // 131086 → 13937, far below the block's other targets. 13937 is not a
                            // BorrarIds label, so a row rewritten here survives the removal pass.
                            r[nombreColumnaId] = 13937; //pob: AS/2007 Diesel corriente < 2010
                            break;

                        case 131087:
                            r[nombreColumnaId] = 102248;
                            break; //GPLc

                        case 131089:
                            r[nombreColumnaId] = 104470;
                            break;

                        case 131091:
                            r[nombreColumnaId] = 13932; //pob: "Diesel carretera por carrete"
                            break;

                        case 131094:
                            r[nombreColumnaId] = 109848;
                            break; //Gasoil de automoción

                        case 131095:
                            r[nombreColumnaId] = 116170;
                            break; //Gasoil

                        case 131096:
                            r[nombreColumnaId] = 84556;
                            break; //bioetanol

                        case 131097:
                            r[nombreColumnaId] = 79493;
                            break; //Nafta-Disolvente

                        case 131098:
                            r[nombreColumnaId] = 107256;
                            break; //Gasolina 98

                        case 131100:
                            r[nombreColumnaId] = 105130;
                            break; //Gasolina 95

                        case 131101:
                            r[nombreColumnaId] = 40991;
                            break; //Gasoline EURO 5

                        case 131102:
                            r[nombreColumnaId] = 80125;
                            break; //Gasolina sin plomo

                        case 131103:
                            r[nombreColumnaId] = 82460;
                            break; //Gasolina sin plomo < 2000

                        case 131104:
                            r[nombreColumnaId] = 96108;
                            break; //Diesel corriente (Galicia)

                        case 131105:
                            r[nombreColumnaId] = 104559;
                            break; //biodiesel

                        case 131108:
                            r[nombreColumnaId] = 128483;
                            break; //ACEITE VEGETAL PURO

                        case 131112:
                            r[nombreColumnaId] = 111014;
                            break; //biogas

                        case 131114:
                            r[nombreColumnaId] = 119691;
                            break; //Gas Natural Licuado (GNL)

                        case 131116:
                            r[nombreColumnaId] = 41219;
                            break; //Gasoline EURO 5 With 5% bioethanol

                        case 131117:
                            r[nombreColumnaId] = 105972;
                            break; //Gasoline EURO 5 with 10% bioethanol

                        case 131119:
                            r[nombreColumnaId] = 97377;
                            break; //HVO

                        case 131121:
                            r[nombreColumnaId] = 109476;
                            break; //Gas Natural Combustible (3)

                        case 131123:
                            r[nombreColumnaId] = 117527;
                            break; //Gas Natural Combustible (2)

                        case 131125:
                            r[nombreColumnaId] = 78855;
                            break; //Fuel-oil

                        case 131126:
                            r[nombreColumnaId] = 120314;
                            break; //Gas Natural Combustible (1)

                        case 131127:
                            r[nombreColumnaId] = 79197;
                            break; //Fuel-oil bajo en azufre

                        case 131129:
                            r[nombreColumnaId] = 97173;
                            break; //Diesel-C

                        case 131130:
                            r[nombreColumnaId] = 112104;
                            break; //MARPOL Anexo VI: Fuelóleo ligero de destilación

                        case 131136:
                            r[nombreColumnaId] = 104104;
                            break; //9V: Gas Natural Combustible (1)

                        case 131138:
                            r[nombreColumnaId] = 91845;
                            break; //12V & 14V: Diesel corriente < 2010

                        case 131141:
                            r[nombreColumnaId] = 102831;
                            break; //17V: Gasolina 98

                        case 131144:
                            r[nombreColumnaId] = 76345;
                            break; //Queroseno

                        case 131145:
                            r[nombreColumnaId] = 125116;
                            break; //Gasolina 95 E10

                        case 131149:
                            r[nombreColumnaId] = 100910;
                            break; //Biogás (UPC): Gas Natural Combustible (3)

                        case 131150:
                            r[nombreColumnaId] = 89733;
                            break; //Biogás (ICAEN) HTP PFG: Diesel corriente < 2010

                        case 131151:
                            // 131150 and 131151 share the target 89733, making this mapping
                            // many-to-one.
                            r[nombreColumnaId] = 89733;
                            break; //Biogás (ICAEN) HTP MFP: Diesel corriente < 2010

                        case 131154:
                            r[nombreColumnaId] = 92101;
                            break; //Biogás (ICAEN) MESO Lab: Fuel-oil

                        case 131155:
                            r[nombreColumnaId] = 84873;
                            break; //Biogás (ICAEN) TES 1: Gas Natural Combustible (1)

                        case 131157:
                            r[nombreColumnaId] = 86312;
                            break; //Biogás (ICAEN) TGP Gallecs: Gas Natural Combustible (1)

                        case 131158:
                            r[nombreColumnaId] = 108552;
                            break; //Biogás (ICAEN) Terrassa E-15: Queroseno

                        case 131160:
                            r[nombreColumnaId] = 116958;
                            break; //Hydrogen compressed gaseous

                        case 131161:
                            r[nombreColumnaId] = 87024;
                            break; //Hydrogen liquified

                        case 131168:
                            r[nombreColumnaId] = 76868;
                            break; //9V-16V: Fuelóleo ligero de destilación

                        case 131226:
                            r[nombreColumnaId] = 120651;
                            break; //13V: Gasolina 95 E10

                        case 131227:
                            r[nombreColumnaId] = 91748;
                            break; //ID17V: Diesel ocio

                        case 131288:
                            r[nombreColumnaId] = 95383;
                            break; //Biogás (ICAEN) MESO-Monte Independencia) 2020

                        case 131289:
                            r[nombreColumnaId] = 84853;
                            break; //Biogás (ICAEN) RSU E-15: Gas Natural Combustible (1)

                        case 131290:
                            // 131289 and 131290 likewise both become 84853.
                            r[nombreColumnaId] = 84853;
                            break; //Biogás (ICAEN) RSU E-30: Gas Natural Combustible (1)

                        case 131371:
                            r[nombreColumnaId] = 40170;
                            break; //Methanol

                        case 131467:
                            r[nombreColumnaId] = 78298;
                            break; //rendering-line oil

                        case 131477:
                            r[nombreColumnaId] = 83338;
                            break; //Fuel-oil doméstico

                        case 131537:
                            r[nombreColumnaId] = 99701;
                            break; //Gasoil Leña

                        case 131753:
                            // 131753 is the highest source in this block. Any id above it, or any
                            // id between these labels without a case of its own, such as 131074,
                            // falls to default unchanged.
                            r[nombreColumnaId] = 81361;
                            break; //Leña madera Encina

                        // From BDPASSTHROUGH to BDFUNETES - New DB (For Industrial Waste)

                        // Added in May-2022
                        case 262209:
                            // 262209, 262210 and 262211 all become 262144: three old ids collapse
                            // onto one new id.
                            r[nombreColumnaId] = 262144;
                            break; // "OPERACIONES A MEDIDA"->"Residuos peligrosos en ud físiva, composición indeterminada, en granza"
                        case 262210:
                            r[nombreColumnaId] = 262144;
                            break; // "OPERACIONES A MEDIDA"->"Residuos peligrosos en ud físiva, composición indeterminada, en granza"
                        case 262211:
                            r[nombreColumnaId] = 262144;
                            break; // "OPERACIONES A MEDIDA"->"Residuos peligrosos en ud físiva, composición indeterminada, en granza"

                        case 262216:
                            // Each of 262216–262219 gets its own target: 262146, 262165, 262168
                            // and 262169 in that order.
                            r[nombreColumnaId] = 262146;
                            break; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %"->"Residuos industriales en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 1,65%."
                        case 262217:
                            r[nombreColumnaId] = 262165;
                            break; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %"->"Residuos industriales en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 7,14 %."
                        case 262218:
                            r[nombreColumnaId] = 262168;
                            break; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %."->"Residuos industriales en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 8,34%."
                        case 262219:
                            r[nombreColumnaId] = 262169;
                            break; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %"->"Residuos industriales en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 9,51%."

                        case 262214:
                            // 262214 and 262215 become 262180 and 262181, consecutive targets for
                            // consecutive sources.
                            r[nombreColumnaId] = 262180; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %. Sólido y líquido."->"Residuos industriales en solución, ud física desconocida, sólido y líquido, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 1,65 %."
                            break;
                        case 262215:
                            r[nombreColumnaId] = 262181; //"Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 3,57 %. Sólido y líquido."->"Residuos industriales en solución, ud física desconocida, sólido y líquido, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en un porcentaje en masas w(NH4NO3) = 5,08 %"
                            break;

                        case 262221:
                            // En lugar de "Residuos peligrosos en solución, ud física desconocida, mezcla de materiales en una solución acuosa que contiene Nitrato amónico en w(NH4NO3) = 3,57 %. Contiene piel de manzana con una concentración de 0,1 ."
                            r[nombreColumnaId] = 262220;
                            break;
                        default:
                            // continue moves to the next row. Nothing follows the switch in the
                            // loop body, so here it has the same effect as break.
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Removes rows whose chosen cell holds one of this switch's labels. It applies the same
        /// rules for "_UPR", id_tipo and column choice as CambiarIds, so both passes look at the
        /// same cell of a row, and the labels here are matched against ids that CambiarIds may
        /// already have rewritten.
        /// </summary>
        private static void BorrarIds(ref DataSet dsnuevo, string tabla)
        {
            //sustituimos los que corresponda si la tabla no existe o esta vacia saltamos
            if (dsnuevo.Tables.IndexOf(tabla) == -1)
                return;

            // Count is read once, before the first removal. Going from the last index down means
            // RemoveAt(pos) only shifts rows above pos, which have already been checked. Example
            // with three rows where rows 1 and 2 match: pos 2 is removed, then pos 1, then pos 0
            // is tested. A forward loop would skip the row that follows each removed one. With no
            // rows, the start value is -1 and the loop body never runs.
            for (int pos = dsnuevo.Tables[tabla].Rows.Count - 1; pos >= 0; pos--)
            {
                // The row is fetched by index on each turn because the collection shrinks during
                // the loop, which a foreach enumeration would not survive.
                DataRow r = dsnuevo.Tables[tabla].Rows[pos];
                // Same choice of cell as in CambiarIds. The two must stay in step, or the passes
                // would test different cells of the same row.
                string nombreColumnaId = "id_compuesto";
                if (tabla.Contains("_UPR")) //En las tablas upr añade 1º elemento / 2º compuesto y en cada consulta hay que indicarlo
                {
                    // A UPR row whose id_tipo is not "0" is always kept, whatever id it holds.
                    if (r["id_tipo"].ToString() != "0")
                    {
                        continue;
                    }
                    nombreColumnaId = "id_elemento";
                }
                // Reading a column the table lacks throws. Every listed table that is present
                // needs id_compuesto, or id_tipo and id_elemento for the UPR tables.
                var ob = r[nombreColumnaId];
                // Non-int values, such as DBNull, strings or long values, never match, and those
                // rows are kept.
                if (ob is int iden) //Si se puede convertir
                {
                    // All labels share the single RemoveAt body. Stacked case labels with no
                    // statements of their own fall through to it, which is the only fall-through
                    // C# allows.
                    switch (iden)
                    {
                        // Example: a COMPUESTO row whose id_compuesto is 860 is removed, while one
                        // holding 864 has no label, goes to default and stays.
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
                        // 1009 stands alone: 979 through 1039 have no labels, so rows holding them
                        // stay.
                        case 1009:
                        // Many runs follow one spacing, offsets 0, 1, 3, 5 and 8 from their first
                        // id: 1040, 1041, 1043, 1045, 1048, and again 1064–1072 and 1088–1096. Ids
                        // in the gaps of that spacing, such as 1042, are kept.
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
                        // 1289–1296 is a run of eight consecutive ids, all removed.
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
                        // 1428–1439 and 1452–1463 are two runs of twelve consecutive ids, starting
                        // 24 apart. The ids 1440–1451 between them are kept.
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
                        // 1606–1619 forms an unbroken run of fourteen ids. 1605 has no label, so a
                        // row holding it stays.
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
                        case 2107: //Ácido fosfórico y Ácido fosfórico hemihidratado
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
                        // 3586–3597 and 3610–3621 are again two runs of twelve whose starts lie 24
                        // apart.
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
                        // 3978–3986 (nine ids), 3994–4000 (seven) and 4085–4093 (nine) are
                        // unbroken runs. 3987–3993 and 4001–4084 are kept.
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
                        // Runs starting at 5260, 5272, 5284, 5344 and 5380 all repeat the 0, 1, 3,
                        // 5, 8 spacing. For example 5260, 5261, 5263, 5265 and 5268 are removed,
                        // while 5262 is kept.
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
                        // 9907–9913, 9943–9949, 9979–9985 and 10015–10021 are four runs of seven
                        // consecutive ids, each starting 36 after the previous one.
                        case 9907:
                        case 9908: // Ut. comb
                        case 9909:
                        case 9910:
                        case 9911:
                        case 9912:
                        case 9913:
                        case 9943:
                        case 9944: // Ut. comb
                        case 9945:
                        case 9946:
                        case 9947:
                        case 9948:
                        case 9949:
                        case 9979:
                        case 9980: // Ut. comb
                        case 9981:
                        case 9982:
                        case 9983:
                        case 9984:
                        case 9985:
                        case 10015:
                        case 10016: // Ut. comb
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
                        // 13521–13524 and 13526–13534 leave 13525 out, so a row holding 13525 is
                        // kept. 13540–13551 is a full run of twelve.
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
                        // 13588, 13591, 13593, 13595, 13596, 13598 and 13599 follow a second
                        // spacing, offsets 0, 3, 5, 7, 8, 10 and 11. The runs starting at 13166,
                        // 13613, 14195, 29690 and 29846 repeat it.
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
                        // 14339–14351 (thirteen ids) and 14361–14379 (nineteen) are unbroken.
                        // Between them only 14354, 14356, 14358 and 14359 are removed.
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
                        // 20397–20408 is a run of twelve consecutive ids. The same length recurs
                        // in 29379–29390, 29403–29414, 29582–29593, 32586–32597 and 34197–34208.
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
                        // 29427–29450 is unbroken (twenty-four ids), followed by 29487–29522
                        // (thirty-six) and 29535–29552 (eighteen). The ids 29451–29486 and
                        // 29523–29534 are kept.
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
                        // The labels here are 30404, 30407, 30412, then 30414–30423 and 30425.
                        // 30413 and 30424 have no label, so those rows stay.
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
                        // From 40739 up, the labels are scattered with no repeating spacing, so
                        // each id is matched only by its exact value.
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
                        // 41284 is the highest label. Any id above it, such as 131074, reaches
                        // default and the row stays.
                        case 41284:
                            // RemoveAt takes the row out of the table at once instead of marking
                            // it Deleted, as DataRow.Delete would. No deleted-row record remains
                            // for GetChanges, RejectChanges or an adapter's Update, and the row
                            // cannot be restored from the table afterwards.
                            dsnuevo.Tables[tabla].Rows.RemoveAt(pos);
                            // break leaves only the switch. The for loop then moves to pos - 1, an
                            // index that RemoveAt did not shift.
                            break;

                        default:
                            // As in CambiarIds, this moves on to the next lower index, with the
                            // same effect as break, and the row stays in the table.
                            continue;
                    }
                }
            }
        }

    }

}
