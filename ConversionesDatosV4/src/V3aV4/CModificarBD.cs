/*
 * Prepares a V3 data set for export to V4. The constructor merges the matching source tables into
 * a typed DataSetFuentes, retyping any column whose type differs, and resets the export target's
 * user data sets. Procesar then loads the fixed conversion list from an embedded JSON resource and
 * runs the phases in order. Fase1 drops the new rows from the link tables, normalizes each row's
 * tipo and calls ActualizarIds. ActualizarIds gives qualifying negative ids fresh positive
 * numbers, records each old-to-new pair in conv and rewrites the references that point to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace V3aV4
{
    internal partial class CModificarBD
    {
        private readonly List<DataSetAire> entornos;
        /// <summary>
        /// The eight source tables; each also has a companion table named with the "_UPR" suffix
        /// that Fase1 and ActualizarIds walk.
        /// </summary>
        readonly string[] tablas = new string[] { "ALMACEN", "ENERGIA", "MATERIAPRIMA", "RESIDUO", "SERVICIO", "USOTERRENO", "VEHICULO", "COMBUSTIBLE" };
        /// <summary>
        /// Old-to-new id pairs, filled by ActualizarIds and then used to translate the references
        /// in the link tables.
        /// </summary>
        List<ModeloConv> conv = new List<ModeloConv>();
        List<ModeloConv> convFijos = new List<ModeloConv>();
        DataSetFuentes dsFuentes = new DataSetFuentes();
        /// <summary>
        /// Export target; the constructor replaces its Datasets with a new, empty DatasetsUsuario.
        /// </summary>
        private readonly DataSetsBase.ModeloExportar ctxV4;

        public CModificarBD(List<DataSetAire> entornos, DataSet datos, DataSetsBase.ModeloExportar v4)
        {
            this.entornos = entornos;
            dsFuentes.CompletarEsquema();

            //Copiamos las tablas relevantes del datset original en el nuevo
            foreach (DataTable tabla in dsFuentes.Tables)
                if (datos.Tables.IndexOf(tabla.TableName) != -1)
                {
                    // The V2 import leaves its unit ids as Int32 where these tables hold Int16, and
                    // Merge refuses a column of another type: such a column is retyped first.
                    foreach (DataColumn c in tabla.Columns)
                        if (datos.Tables[tabla.TableName].Columns[c.ColumnName] is DataColumn o && o.DataType != c.DataType)
                        {
                            // The copy is added under the name plus "2", so the add throws if a
                            // column with that name already exists. The old column is removed and
                            // the copy renamed, because Merge matches columns by name.
                            DataColumn n = datos.Tables[tabla.TableName].Columns.Add(c.ColumnName + "2", c.DataType);
                            foreach (DataRow r in datos.Tables[tabla.TableName].Rows)
                                r[n] = r[o];
                            datos.Tables[tabla.TableName].Columns.Remove(o);
                            n.ColumnName = c.ColumnName;
                        }
                    tabla.Merge(datos.Tables[tabla.TableName]);
                }
            ctxV4 = v4;
            ctxV4.Datasets = new ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.DatasetsUsuario();
        }


        public void Procesar()
        {
            try
            {
                // Must load before the phases run, since convFijos is read only after this point.
                using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("ImportarExportar.V3aV4.ConvFijos.conversiones.json"))!)
                    convFijos = JsonSerializer.Deserialize<List<ModeloConv>>(sr.ReadToEnd());

                Fase1();
                Fase2();
                Fase3();
                Fase4();
                Fase5();
                Fase6();
            }
            catch
            {
                throw;
            }
        }

        private void Fase1()
        {
            //Recorremos todas las tablas borrando los registros nuevos USUARIO
            foreach (var tabla in tablas)
                for (int i = dsFuentes.Tables[tabla + "_UPR"].Rows.Count - 1; i >= 0; i--)
                    if (((DataSetFuentes.UPRRow)dsFuentes.Tables[$"{tabla}_UPR"].Rows[i]).nueva)
                        dsFuentes.Tables[tabla + "_UPR"].Rows.RemoveAt(i);

            //Marcamos los españoles como editables
            foreach (string tabla in tablas)
                foreach (DataRow dr in dsFuentes.Tables[tabla].Rows)
                {
                    // The rules run in sequence on the current tipo, so a later rule sees what an
                    // earlier one wrote. For example, id -17 with tipo 16: 17 & 15 is 1, so tipo
                    // becomes 0, and the 16/15 rule no longer matches.
                    if (((byte)dr["tipo"]) == 1 ||
                    ((byte)dr["tipo"]) == 4)
                        dr["tipo"] = (byte)0;

                    // For a negative id, the low four bits of its negation pick the case: -33
                    // gives 33 & 15 = 1, and -15 gives 15.
                    if (((int)dr["id"] < 0) && ((-(int)dr["id"] & 15) == 1))
                        dr["tipo"] = (byte)0;

                    if (((int)dr["id"] < 0) && ((-(int)dr["id"] & 15) == 15))
                        dr["tipo"] = (byte)1;


                    if (((byte)dr["tipo"] == 16) || ((byte)dr["tipo"] == 15))
                        dr["tipo"] = (byte)1;

                    if (((int)dr["id"] >= 0) && ((byte)dr["tipo"] == 2))
                        dr["tipo"] = (byte)0;
                    if (((int)dr["id"] >= 0) && ((byte)dr["tipo"] == 3))
                        dr["tipo"] = (byte)1;
                }
            // Runs after the tipo pass because it replaces exactly the negative ids that pass
            // tests on.
            ActualizarIds();
        }

        private void ActualizarIds()
        {
            (Tablas, string)[] tablasConvertir = [
            (Tablas.ALMACEN, "ALMACEN"),
            (Tablas.ENERGIA, "ENERGIA"),
            (Tablas.MATERIAPRIMA, "MATERIAPRIMA"),
            (Tablas.RESIDUO, "RESIDUO"),
            (Tablas.SERVICIO, "SERVICIO"),
            (Tablas.USOTERRENO, "USOTERRENO"),
            (Tablas.VEHICULO, "VEHICULO")];

            foreach ((Tablas, string) tabla in tablasConvertir)
            {
                // Numbering continues above the largest existing id. If the maximum is 40, rows
                // -17 and -33 become 41 and 42, in row order.
                int i = 1 + GetSiguienteId(tabla.Item2);
                foreach (DataRow drE in dsFuentes.Tables[tabla.Item2].Rows)
                {
                    int id = (int)drE["id"];
                    if ((id < 0) && ((-id & 15) == 1))
                    {
                        drE["id"] = i++;
                        // The new id is always positive here, so the uint cast keeps its value.
                        conv.Add(new ModeloConv() { Id = id, IdNuevo = (uint)(int)drE["id"], Tabla = tabla.Item1, Tipo = 255 });
                    }
                }
            }

            //Combustibles
            int icomb = 1 + GetSiguienteId("COMBUSTIBLE");
            foreach (DataRow drEECC in dsFuentes.Tables["COMBUSTIBLE"].Rows)
            {
                int id = (int)drEECC["id"];
                if ((id < 0) && ((-id & 15) == 1))
                {
                    drEECC["id"] = icomb++;
                    conv.Add(new ModeloConv() { Id = id, IdNuevo = (uint)(int)drEECC["id"], Tabla = Tablas.COMBUSTIBLE, Tipo = 255 });
                    foreach (DataRow drV in dsFuentes.Tables["VEHICULO"].Rows)
                        if (!drV.IsNull("id_combustible") && (int)drV["id_combustible"] == id)
                            drV["id_combustible"] = drEECC["id"];
                }
            }


            //Recorremos todas las tablas de enlace actualizando los ids con las nuevas conversiones
            foreach ((Tablas, string) tabla in tablasConvertir.Append((Tablas.COMBUSTIBLE, "COMBUSTIBLE")))
                foreach (DataSetFuentes.UPRRow drE in dsFuentes.Tables[tabla.Item2 + "_UPR"].Rows)
                {
                    // Only ids that were renumbered have an entry; unmatched ids, including
                    // positive ones, are left as they are. The lookup is matched by table as well,
                    // since different tables can share the same old id.
                    ModeloConv drConv = conv.Find(x => x.Id == drE.id_dataset && x.Tabla == tabla.Item1)!;
                    if (drConv != null)
                        drE.id_dataset = (int)drConv.IdNuevo;
                    // Each foreign-id column is optional, so it is translated only when it is not
                    // null.
                    if (!drE.Isid_almacenNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_almacen && x.Tabla == Tablas.ALMACEN)!;
                        if (drConv != null)
                            drE.id_almacen = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_combustibleNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)!;
                        if (drConv != null)
                            drE.id_combustible = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_energiaNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_energia && x.Tabla == Tablas.ENERGIA)!;
                        if (drConv != null)
                            drE.id_energia = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_materiaprimaNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_materiaprima && x.Tabla == Tablas.MATERIAPRIMA)!;
                        if (drConv != null)
                            drE.id_materiaprima = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_residuoNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_residuo && x.Tabla == Tablas.RESIDUO)!;
                        if (drConv != null)
                            drE.id_residuo = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_servicioNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_servicio && x.Tabla == Tablas.SERVICIO)!;
                        if (drConv != null)
                            drE.id_servicio = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_usoterrenoNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_usoterreno && x.Tabla == Tablas.USOTERRENO)!;
                        if (drConv != null)
                            drE.id_usoterreno = (int)drConv.IdNuevo;
                    }
                    if (!drE.Isid_vehiculoNull())
                    {
                        drConv = conv.Find(x => x.Id == drE.id_vehiculo && x.Tabla == Tablas.VEHICULO)!;
                        if (drConv != null)
                            drE.id_vehiculo = (int)drConv.IdNuevo;
                    }
                }
        }

        /// <summary>
        /// Devuelve el mayor identificador de la tabla (0 si no hay ninguno positivo).
        /// </summary>
        /// <param name="tabla">Tabla de referencia.</param>
        private int GetSiguienteId(string tabla)
        {
            // Starting at 0 means negative ids are never counted, and an empty table yields 0, so
            // numbering there starts at 1.
            int mayor = 0;
            foreach (DataRow dr in dsFuentes.Tables[tabla].Rows)
                if ((int)dr["id"] > mayor)
                    mayor = (int)dr["id"];
            return mayor;
        }


        /// <summary>
        /// True when the two strings are equal under the current culture, ignoring case and
        /// diacritics: "Camión" matches "camion". The result can therefore change with the culture
        /// of the running thread.
        /// </summary>
        static private bool FMismoNombre(string s1, string s2)
        {
            return string.Compare(s1, s2, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
        }
    }
}
