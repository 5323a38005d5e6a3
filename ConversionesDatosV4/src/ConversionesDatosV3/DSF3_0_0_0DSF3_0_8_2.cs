/*
 * Converts the legacy id values used in the source tables of an in-memory DataSet from one fixed
 * set of numbers to another. ConvertirFuentes walks a fixed list of sixteen table names and passes
 * each one to CambiarIds, which changes the same DataSet in place. Any table in the list that the
 * DataSet doesn't contain is skipped. Tables whose name has "_UPR" store the id in id_elemento,
 * and only rows with id_tipo 0 are touched there. The "_COMPUESTO" tables store it in
 * id_compuesto, and every row is checked. Each table goes through two lookup passes, one after the
 * other.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;

namespace ConversionesDatosV3
{
    internal class DSF3_0_0_0DSF3_0_8_2
    {
        static public void ConvertirFuentes(ref System.Data.DataSet importado)
        {
            // Each name is handled on its own and in this order, so adding a table only needs a
            // new entry here, provided it has the same column layout.
            string[] tablas = { "ALMACEN_COMPUESTO", "ALMACEN_UPR", "COMBUSTIBLE_COMPUESTO", "COMBUSTIBLE_UPR", "ENERGIA_COMPUESTO", "ENERGIA_UPR", "MATERIAPRIMA_COMPUESTO", "MATERIAPRIMA_UPR", "RESIDUO_COMPUESTO", "RESIDUO_UPR", "SERVICIO_COMPUESTO", "SERVICIO_UPR", "USOTERRENO_COMPUESTO", "USOTERRENO_UPR", "VEHICULO_COMPUESTO", "VEHICULO_UPR" };
            foreach (var tabla in tablas)
            {
                CambiarIds(ref importado, tabla);
            }
        }

        /// <summary>
        /// Rewrites matching ids in place in one table, using two hard-coded lookup chains. An id
        /// that matches no branch is left as it is, so running it again on already converted data
        /// changes nothing unless a target value is itself a source value.
        /// </summary>
        static void CambiarIds(ref System.Data.DataSet dsnuevo, string tabla)
        {
            //id,id_tipo(0=fuente simple);id_dataset(fuente original) id_elemento(id de simple)
            if (dsnuevo.Tables.IndexOf(tabla) == -1) return;
            // First pass; each row is fully decided before the next one.
            foreach (System.Data.DataRow row in dsnuevo.Tables[tabla].Rows)
            {
                string columna = "id_compuesto";
                // The column is chosen from the table name alone. For example, "VEHICULO_UPR" uses
                // id_elemento and "VEHICULO_COMPUESTO" uses id_compuesto.
                if (tabla.Contains("_UPR"))
                {
                    columna = "id_elemento";
                    // Per the comment above, id_tipo 0 marks a simple source. Other rows point at
                    // other kinds of element, so their ids belong to a different number space and
                    // must not be remapped. Comparing through ToString works whatever integer type
                    // the column holds.
                    if (row["id_tipo"].ToString() != "0") continue;
                }
                var valor = row[columna];
                // Only boxed Int32 values are remapped. DBNull, or a column stored as another
                // numeric type, falls through unchanged and raises no error.
                if (valor is int)
                {
                    // Example: a _UPR row with id_tipo 0 and id_elemento 131617 leaves this pass
                    // with 37265. Only the first branch that matches applies, because the chain is
                    // else-if.
                    if ((int)valor == 131617)
                        row[columna] = 37265;//triptofeno ->etiltolueno
                    else if ((int)valor == 131082)
                        row[columna] = 30450;
                    else if ((int)valor == 131083)
                        row[columna] = 30447;
                    else if ((int)valor == 131147)
                        row[columna] = 25349;
                    else if ((int)valor == 131148)
                        row[columna] = 25346;
                    else if ((int)valor == 131149)
                        row[columna] = 25342;
                    else if ((int)valor == 131150)
                        row[columna] = 25344;
                    else if ((int)valor == 131151)
                        row[columna] = 25341;
                    else if ((int)valor == 131216)
                        row[columna] = 11317;
                    else if ((int)valor == 131223)
                        row[columna] = 37267;
                    else if ((int)valor == 131224)
                        row[columna] = 37268;
                    else if ((int)valor == 131225)
                        row[columna] = 37264;
                    else if ((int)valor == 131226)
                        row[columna] = 37260;
                    else if ((int)valor == 131227)
                        row[columna] = 37267;
                    else if ((int)valor == 131288)
                        row[columna] = 25350;
                    else if ((int)valor == 131289)
                        row[columna] = 25351;
                    else if ((int)valor == 131290)
                        row[columna] = 25347;
                    else if ((int)valor == 131291)
                        row[columna] = 25343;
                    else if ((int)valor == 131292)
                        row[columna] = 25350;
                    else if ((int)valor == 131379)
                        row[columna] = 15903;
                    else if ((int)valor == 131380)
                        row[columna] = 20482;//fenbutatintoxido
                    else if ((int)valor == 131386)//TPN
                        row[columna] = 34332;
                    else if ((int)valor == 131387)
                        row[columna] = 39783;
                    else if ((int)valor == 131389)//BHT
                        row[columna] = 3941;
                    else if ((int)valor == 131390)//benalaxil
                        row[columna] = 3965;
                    else if ((int)valor == 131397)
                        row[columna] = 4339;
                    else if ((int)valor == 131399)
                        row[columna] = 3060;
                    else if ((int)valor == 131402)
                        row[columna] = 27207;
                    else if ((int)valor == 131405)
                        row[columna] = 36690;
                    else if ((int)valor == 131406)
                        row[columna] = 36726;
                    else if ((int)valor == 131412)
                        row[columna] = 1272;
                    else if ((int)valor == 131413)
                        row[columna] = 1380;
                    else if ((int)valor == 131416)
                        row[columna] = 28458;
                    else if ((int)valor == 131418)
                        row[columna] = 31076;
                    else if ((int)valor == 131419)
                        row[columna] = 19526;
                    else if ((int)valor == 131443)
                        row[columna] = 26146;
                    else if ((int)valor == 131444)//bacillus amyloliquefaciens
                        row[columna] = 26147;
                    else if ((int)valor == 131445)
                        row[columna] = 26143;
                    else if ((int)valor == 131446)
                        row[columna] = 26139;
                    else if ((int)valor == 131447)
                        row[columna] = 26146;
                    else if ((int)valor == 131451)
                        row[columna] = 30444;
                    else if ((int)valor == 131483)
                        row[columna] = 11323;
                    else if ((int)valor == 131484)
                        row[columna] = 11320;
                    else if ((int)valor == 131493)
                        row[columna] = 37266;
                    else if ((int)valor == 131494)
                        row[columna] = 37263;
                    else if ((int)valor == 131495)
                        row[columna] = 37258;
                    else if ((int)valor == 131496)
                        row[columna] = 37261;
                    else if ((int)valor == 131497)
                        row[columna] = 37259;
                    else if ((int)valor == 131568)
                        row[columna] = 21434;
                    else if ((int)valor == 131569)
                        row[columna] = 21431;
                    else if ((int)valor == 131570)
                        row[columna] = 21427;
                    else if ((int)valor == 131571)
                        row[columna] = 21429;
                    else if ((int)valor == 131572)
                        row[columna] = 21426;
                    else if ((int)valor == 131602)//dimetoato
                        row[columna] = 32499;
                }
            }
            // Second pass, run only after the first pass has finished on every row. It sees the
            // values the first pass wrote, so an id rewritten there is checked again against this
            // list. For example, 131490 isn't in the first chain, so it reaches this pass
            // unchanged and becomes 40328.
            foreach (System.Data.DataRow row in dsnuevo.Tables[tabla].Rows)
            {
                // The same column and row selection as the first pass, so both passes act on
                // exactly the same cells.
                string columna = "id_compuesto";
                if (tabla.Contains("_UPR"))
                {
                    columna = "id_elemento";
                    if (row["id_tipo"].ToString() != "0") continue;
                }
                var valor = row[columna];
                // The same Int32 guard: null or differently typed cells are skipped here too.
                if (valor is int)
                {
                    if ((int)valor == 131940) //cinmetrina
                        row[columna] = 20199;
                    else if((int)valor == 131216)//fetachina
                        row[columna] = 40315;
                    else if ((int)valor == 131918)//isocianurato -3- hexametildiisocianato -isocianurato de isoforona
                        row[columna] = 40315;
                    else if ((int)valor == 131492)//espirodiclofeno
                        row[columna] = 40327;
                    else if ((int)valor == 131490)//ciflufenamida
                        row[columna] = 40328;
                    else if ((int)valor == 131491)//bifenazato
                        row[columna] = 40329;
                    else if ((int)valor == 131488)//benfuresato
                        row[columna] = 40330;
                    else if ((int)valor == 131489)//lufenuron
                        row[columna] = 40331;
                    else if ((int)valor == 131617)
                        row[columna] = 37265;//triptofeno ->etiltolueno
                    else if ((int)valor == 131618)
                        row[columna] = 37265;
                }
            }
        }



    }



}
