/*
 * Moves aggregate data out of ECOINVENT into a new ECOINVENT_AGREGADO table for 3.16.2.0. Each
 * ecoinvent row with an aggregate type becomes one aggregate row with a sequential id. For type
 * 11, a base ecoinvent dataset is picked through the conversion database, and the row's cost also
 * becomes a new elemental flow. Afterwards the aggregate rows leave ECOINVENT, the remaining rows
 * get their id in a new id_ecoinvent column, and the aggregate columns are dropped, so that block
 * must run after the loop that reads them.
 */
using ConversionesDatosV3.AireV3_16_1_2;
using ConversionesDatosV3.BasesDatos.Exportados;
using System;
using System.Collections.Generic;
using DataSetsBase3_17_3_2.Ecoinvent;
using System.Linq;
using System.Data;

namespace ConversionesDatosV3
{
    class DS3_16_0_0DS3_16_2_0
    {
        public static void ConvertirEntorno(ref AireV3_16_1_2.DataSetAire dsantiguo)
        {
            //Recrear tabla de agregados con detalle por año
            System.Data.DataTable dscosteecoinvent = new AireV3_16_2_0.DataSetAire.ECOINVENT_AGREGADODataTable();
            // The new table is added to the dataset itself, so it is part of what the caller holds
            // through the ref parameter.
            dsantiguo.Tables.Add(dscosteecoinvent);
            // Aggregate row ids start at 0 and grow by one per converted row, independent of the
            // source row ids.
            int id = 0;
            using (CConversiones dbconversiones = new CConversiones())
            {
                foreach (DataSetAire.ECOINVENTRow ecoinvent in dsantiguo.ECOINVENT)
                {
                    if (!ecoinvent.Isid_tipo_agregadoNull())
                    {
                        // Values are positional and must follow the column order of
                        // ECOINVENT_AGREGADO; the zeros for the second quantity and the idt
                        // columns are placeholders that the null checks further down replace.
                        AireV3_16_2_0.DataSetAire.ECOINVENT_AGREGADORow agregado = (AireV3_16_2_0.DataSetAire.ECOINVENT_AGREGADORow)dscosteecoinvent.Rows.Add(new object[]
                        {
                            id,
                            ecoinvent.id_elemento,
                            ecoinvent.id_agregado,
                            0,
                            ecoinvent.interno,
                            ecoinvent.electricidad,
                            ecoinvent.cantidad,
                            0, // AÑADIDO EN idt_cantidad
                            ecoinvent.idu_cantidad,
                            0, // idt_cantidad2
                            0, // cantidad2
                            0, // idu_cantidad2
                            ecoinvent.cantidad_ua,
                            0, // idt_cantidad_ua
                            ecoinvent.idu_cantidad_ua,
                            ecoinvent.asignacion,
                            0, // idt_asignacion
                            ecoinvent.calidad
                        });
                        // Only aggregates of type 11 get a base ecoinvent and an extra elemental
                        // flow; all other types get a null base.
                        if (ecoinvent.id_tipo_agregado == 11)
                        {
                            Ecoinvent baseeco = null;
                            Dictionary<ulong, Ecoinvent> ecosencontrados = new Dictionary<ulong, Ecoinvent>();
                            int nami = 0, namicorreg = 0, nugget = 0;
                            //Cargar ecoinvent correspondiente al agregado
                            {
                                List<ulong> ecosacargar = new List<ulong>();
                                foreach (DataSetAire.ECOINVENTRow br in dsantiguo.ECOINVENT)
                                    if (br.id_elemento == ecoinvent.id_elemento && ecoinvent.Isid_tipo_agregadoNull())
                                    {
                                        ecosacargar.Add((ulong)ecoinvent.id_agregado);
                                        ecosencontrados.Add((ulong)ecoinvent.id_agregado, null);
                                    }
                                if (ecosacargar.Count > 0)
                                    dbconversiones.Eco_Cargar(ecosacargar, ref ecosencontrados);
                                //Comprobar discrepancias en el tratamiento de ecoinvent
                                foreach (var vv in ecosencontrados)
                                {
                                    if (vv.Value == null) //Si no se ha podido cargar el ecoinvent por alguna razón
                                    {
                                        uint version = InternalGEnums.VersionEcoinvent.GetVersion(vv.Key);
                                        // The version is packed one byte per part from bit 16
                                        // down, so 0x030701 is shown as 3.7.1.
                                        throw new Exception($"Ecoinvent {(version >> 16) & 0xff}.{(version >> 8) & 0xff}.{version & 0xff} {CTraductor.GetEcoRequired()}");
                                    }
                                    // Each loaded dataset is counted by source: sources 1 and 2
                                    // have their own counters, and any other value counts toward
                                    // the third.
                                    if (vv.Value.Fuente == 1)
                                        ++namicorreg;
                                    else if (vv.Value.Fuente == 2)
                                        ++nugget;
                                    else
                                        ++nami;
                                }
                                if (ecosencontrados.Count > 0)
                                {
                                    byte nnec; //Nos quedamos con el ecoinvent del ganador
                                    // The source with the most datasets wins, and ties go to the
                                    // counter tested first: with counts 2, 2 and 1, the result is
                                    // 0.
                                    if (nami >= namicorreg && nami >= nugget)
                                        nnec = 0;
                                    else if (namicorreg >= nami && namicorreg >= nugget)
                                        nnec = 1;
                                    else
                                        nnec = 2;
                                    // Loops count down by index so that i stays inside the
                                    // dictionary as entries are removed; after this step only
                                    // datasets whose source equals the winner remain.
                                    for (int i = ecosencontrados.Count - 1; i >= 0; --i)
                                        if (ecosencontrados.ElementAt(i).Value.Fuente != nnec)
                                            ecosencontrados.Remove(ecosencontrados.ElementAt(i).Key);
                                    //Eliminamos los ecoinvent inferiores a la máxima versión
                                    for (int i = ecosencontrados.Count - 1; i >= 0; --i)
                                        if (InternalGEnums.VersionEcoinvent.GetVersion(ecosencontrados.ElementAt(i).Value.Id) < ecosencontrados.Max(x => InternalGEnums.VersionEcoinvent.GetVersion(x.Value.Id)))
                                            ecosencontrados.Remove(ecosencontrados.ElementAt(i).Key);
                                    //Si hay ecoinvent de diferentes países, cargamos .000 como principal y si no, Europa, y si no el primero que haya
                                    int nfil = 0;
                                    foreach(var y in ecosencontrados)
                                    {
                                        // nfil ends as the size of the largest group of datasets
                                        // that share one location.
                                        int mm = ecosencontrados.Where(x => x.Value.IdUbicacion == y.Value.IdUbicacion).Count();
                                        if (mm > nfil)
                                            nfil = mm;
                                    }
                                    // Datasets in smaller location groups are dropped. With
                                    // locations 2, 2 and 3, nfil is 2 and the single dataset at 3
                                    // goes; equal-sized groups all stay.
                                    for (int i = ecosencontrados.Count - 1; i >= 0; --i)
                                    {
                                        int nnn = ecosencontrados.Where(x => x.Value.IdUbicacion == ecosencontrados.ElementAt(i).Value.IdUbicacion).Count();
                                        if (nnn < nfil)
                                            ecosencontrados.Remove(ecosencontrados.ElementAt(i).Key);
                                    }
                                    foreach (var v in ecosencontrados)
                                        if (v.Value.IdUbicacion == 3) //0.00
                                        {
                                            baseeco = v.Value;
                                            break;
                                        }
                                    if (baseeco == null)
                                        foreach (var v in ecosencontrados)
                                            if (v.Value.IdUbicacion == 2) //Europa
                                            {
                                                baseeco = v.Value;
                                                break;
                                            }
                                    if (baseeco == null)
                                        baseeco = ecosencontrados.Values.First();
                                }
                            }
                            // baseeco stays null when nothing was found, and the base column is
                            // then set to DBNull.
                            if (baseeco != null)
                                agregado["id_ecoinvent_base"] = baseeco.Id;
                            else
                                agregado.Setid_ecoinvent_baseNull();
                            //Convertir agregado en flujo elemental en entorno
                            DataSetAire.FLUJOELEMENTALRow fe = dsantiguo.FLUJOELEMENTAL.NewFLUJOELEMENTALRow();
                            // Ids continue after the highest existing flow id. With an empty table
                            // the nullable Max gives null, so the first id is 0; with a maximum of
                            // 4, the new id is 5.
                            fe.id = 1 + (dsantiguo.FLUJOELEMENTAL.Max(x => (int?)x.id) ?? -1);
                            // The flow is attached to the aggregate's own id, and its quantity
                            // fields are taken from the aggregate's cost fields.
                            fe.id_elemento = ecoinvent.id_agregado;
                            fe.nombre = "#" + CTraductor.Getsf32() + "#";
                            fe.descripcion = "";
                            fe.id_flujoelemental = 0x00100000;
                            fe.interno = ecoinvent.interno;
                            fe.cantidad = ecoinvent.coste;
                            // When the cost has no idt value, the flow's idt_cantidad is left
                            // unset.
                            if (!ecoinvent.Isidt_costeNull())
                                fe.idt_cantidad = ecoinvent.idt_coste;
                            fe.idu_cantidad = ecoinvent.idu_coste;
                            fe.calidad = ecoinvent.calidad;
                            dsantiguo.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(fe);
                        }
                        else
                        {
                            agregado.Setid_ecoinvent_baseNull();   

                        }

                        // These checks replace the placeholder zeros given when the row was added,
                        // so a null in the source stays null in the aggregate row instead of
                        // becoming 0.
                        if (ecoinvent.Isidt_cantidadNull())
                            agregado.Setidt_cantidadNull();
                        else
                            agregado.idt_cantidad = ecoinvent.idt_cantidad;

                        if (ecoinvent.Iscantidad2Null())
                            agregado.Setcantidad2Null();
                        else
                            agregado.cantidad2 = ecoinvent.cantidad2;

                        if (ecoinvent.Isidt_cantidad2Null())
                            agregado.Setidt_cantidad2Null();
                        else
                            agregado.idt_cantidad2 = ecoinvent.idt_cantidad2;

                        if (ecoinvent.Isidu_cantidad2Null())
                            agregado.Setidu_cantidad2Null();
                        else
                            agregado.idu_cantidad2 = ecoinvent.idu_cantidad2;

                        if (ecoinvent.Isidt_cantidad_uaNull())
                            agregado.Setidt_cantidad_uaNull();
                        else
                            agregado.idt_cantidad_ua = ecoinvent.idt_cantidad_ua;

                        if (ecoinvent.Isidt_asignacionNull())
                            agregado.Setidt_asignacionNull();
                        else
                            agregado.idt_asignacion = ecoinvent.idt_asignacion;

                        // The id only advances for rows that produced an aggregate row.
                        ++id;
                    }
                }
            }
            {
                //Lo del agregado ahora se trata en Ecoinvent_Agregado
                dsantiguo.ECOINVENT.Columns.Add("id_ecoinvent", typeof(UInt64));
                // Counting down keeps RemoveAt from shifting rows still to be visited. Aggregate
                // rows are removed because their data now lives in ECOINVENT_AGREGADO, and each
                // remaining row gets its id_agregado copied into id_ecoinvent.
                for (int i = dsantiguo.ECOINVENT.Rows.Count - 1; i >= 0; --i)
                    if (!dsantiguo.ECOINVENT[i].Isid_tipo_agregadoNull())
                        dsantiguo.ECOINVENT.Rows.RemoveAt(i);
                    else
                        dsantiguo.ECOINVENT[i]["id_ecoinvent"] = (UInt64)dsantiguo.ECOINVENT[i].id_agregado;
                // The old aggregate columns can only be dropped after the loop above has read
                // id_agregado and id_tipo_agregado.
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.id_agregadoColumn);
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.id_tipo_agregadoColumn);
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.nombre_agregadoColumn);
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.descripcion_agregadoColumn);
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.idu_agregadoColumn);
                dsantiguo.ECOINVENT.Columns.Remove(dsantiguo.ECOINVENT.idu_agregado2Column);
            }

            dsantiguo.VERSION[0].id = "3.16.2.0";
        }
    }
}
