/*
 * Fills the cost fields of the rows in a V2.DataSetAire from the cost catalogue tables of a second
 * DataSet, origen. ProcesarCostes handles each catalogue only when origen contains it:
 * MATERIAPRIMA feeds COMPONENTEMATERIA and EMISION, SERVICIO feeds SERVICIO, TIPOENERGIA feeds
 * CONSUMOENERGIA, and TIPOTRANSPORTE together with MATERIAPRIMA feeds TRANSPORTADOR. Each
 * catalogue gets its id column set as primary key before Rows.Find looks up rows by the id they
 * carry. The rows of ds are changed in place, and origen changes only in those primary keys.
 */
using System;
using System.Data;

namespace V2aV3
{
    class CDataSetV2
    {

        public CDataSetV2() : base()
        {
        }
        #region REGION PROCESAR COSTES
        public void ProcesarCostes(DataSet origen, V2.DataSetAire ds)
        {
            if (origen.Tables.IndexOf("MATERIAPRIMA") >= 0)
            {
                DataTable dtMaterial = origen.Tables["MATERIAPRIMA"];
                // Rows.Find needs a primary key on the table and throws MissingPrimaryKeyException
                // without one, so the key is set here before any lookup.
                dtMaterial.PrimaryKey = new DataColumn[] { dtMaterial.Columns["id_materia_prima"] };
                foreach (V2.DataSetAire.COMPONENTEMATERIARow row in ds.COMPONENTEMATERIA)
                {
                    if (row.idu_coste == 0)
                    {
                        if (row.idt_coste == 2)
                        {
                            row.idt_coste = 0;
                            // With idt_coste 2, coste holds an integer key into HOJACALCULOS
                            // rather than an amount. It is truncated to int, looked up and
                            // replaced by that row's total, and idt_coste drops to 0 before the
                            // catalogue cost is added below.
                            row.coste = (double)ds.HOJACALCULOS.Rows.Find((int)row.coste)["total"];
                        }
                        DataRow r = dtMaterial.Rows.Find(row.id_materia_prima);
                        // Adds the converted quantity times the converted catalogue cost to
                        // whatever coste holds. For example, a sheet total of 10, a converted
                        // quantity of 2 and a converted cost of 3 give 10 + 2 * 3 = 16. The
                        // (short)(int) cast unboxes the cell as int first, since unboxing a boxed
                        // int straight to short throws InvalidCastException.
                        row.coste += CUnidades.ConvertirSI(row.idu_cantidad, row.cantidad) * CUnidades.ConvertirSI((short)(int)r["id_unidad_coste"], (double)r["coste"]);
                        // Marking the row with idu_coste 1 makes the test above skip it on a later
                        // call, so the catalogue cost is not added twice.
                        row.idu_coste = 1;
                    }
                }
                foreach (V2.DataSetAire.EMISIONRow row in ds.EMISION)
                {
                    DataRow r = dtMaterial.Rows.Find(row.id_materia_prima);
                    // Only a consumption cost flagged with idt_coste_consumo 1 is copied from the
                    // catalogue, with its unit; other flag values leave the row unchanged.
                    if (row.idu_coste == 0)
                    {
                        if (row.idt_coste_consumo == 1)
                        {
                            row.idt_coste_consumo = 0;
                            row.coste_consumo = (double)r["coste"];
                            row.idu_coste_consumo = (short)(int)r["id_unidad_coste"];
                        }
                    }
                    else
                    {
                        // For a nonzero idu_coste, the consumption and period costs and their type
                        // flags are reset to 0, and the units are left as they are.
                        row.idt_coste_consumo = 0;
                        row.coste_consumo = 0;
                        row.idt_coste_periodo = 0;
                        row.coste_periodo = 0;
                    }
                }
            }
            if (origen.Tables.IndexOf("SERVICIO") >= 0)
            {
                DataTable dtServicio = origen.Tables["SERVICIO"];
                dtServicio.PrimaryKey = new DataColumn[] { dtServicio.Columns["id_servicio"] };
                foreach (V2.DataSetAire.SERVICIORow row in ds.SERVICIO)
                {
                    if (row.idu_coste == 0)
                    {
                        if (row.idt_coste == 2)
                        {
                            row.idt_coste = 0;
                            row.coste = (double)ds.HOJACALCULOS.Rows.Find((int)row.coste)["total"];
                        }
                        DataRow r = dtServicio.Rows.Find(row.id_servicio);
                        row.coste += CUnidades.ConvertirSI(row.idu_cantidad, row.cantidad) * CUnidades.ConvertirSI((short)(int)r["id_unidad_coste"], (double)r["coste"]);
                        row.idu_coste = 1;
                    }
                }
            }
            if (origen.Tables.IndexOf("TIPOENERGIA") >= 0)
            {
                DataTable dtEnergia = origen.Tables["TIPOENERGIA"];
                dtEnergia.PrimaryKey = new DataColumn[] { dtEnergia.Columns["id_tipo_energia"] };
                foreach (V2.DataSetAire.CONSUMOENERGIARow row in ds.CONSUMOENERGIA)
                {
                    DataRow r = dtEnergia.Rows.Find(row.id_tipo_energia);
                    if (row.idu_coste == 0)
                    {
                        if (row.idt_coste_consumo == 1)
                        {
                            row.idt_coste_consumo = 0;
                            row.coste_consumo = (double)r["coste_consumo"];
                            row.idu_coste_consumo = (short)(int)r["unidad_coste_consumo"];
                        }
                        // The period cost is checked separately from the consumption cost, so a
                        // row can take one, both or neither from the TIPOENERGIA row.
                        if (row.idt_coste_periodo == 1)
                        {
                            row.idt_coste_periodo = 0;
                            row.coste_periodo = (double)r["coste_periodo"];
                            row.idu_coste_periodo = (short)(int)r["unidad_coste_periodo"];
                        }
                    }
                    else
                    {
                        row.idt_coste_consumo = 0;
                        row.coste_consumo = 0;
                        row.idt_coste_periodo = 0;
                        row.coste_periodo = 0;
                    }
                }
            }
            {
                // Each of the two catalogues stays null when it is absent. MATERIAPRIMA gets its
                // key set again because this block does not depend on the earlier one having run.
                DataTable dtTransp = null;
                if (origen.Tables.IndexOf("TIPOTRANSPORTE") >= 0)
                {
                    dtTransp = origen.Tables["TIPOTRANSPORTE"];
                    dtTransp.PrimaryKey = new DataColumn[] { dtTransp.Columns["id_tipo_transporte"] };
                }
                {
                    DataTable dtMaterial = null;
                    if (origen.Tables.IndexOf("MATERIAPRIMA") >= 0)
                    {
                        dtMaterial = origen.Tables["MATERIAPRIMA"];
                        dtMaterial.PrimaryKey = new DataColumn[] { dtMaterial.Columns["id_materia_prima"] };
                    }
                    // The loop runs when either table exists; each catalogue is read only when
                    // it is present.
                    if (dtTransp != null || dtMaterial != null)
                    {
                        foreach (V2.DataSetAire.TRANSPORTADORRow row in ds.TRANSPORTADOR)
                        {
                            DataRow r = dtMaterial != null ? dtMaterial.Rows.Find(row.id_materia_prima) : null;
                            if (row.idu_coste == 0)
                            {
                                // An id_tipo_transporte of 0 takes the consumption cost from the
                                // raw-material catalogue. Any other value takes it from
                                // TIPOTRANSPORTE, and such a row is left unchanged when that table
                                // is absent.
                                if (row.id_tipo_transporte == 0)
                                {
                                    if (row.idt_coste_consumo == 1 && dtMaterial != null)
                                    {
                                        row.idt_coste_consumo = 0;
                                        row.coste_consumo = (double)r["coste"];
                                        row.idu_coste_consumo = (short)(int)r["id_unidad_coste"];
                                    }
                                }
                                else if (dtTransp != null)
                                {
                                    DataRow rt = dtTransp.Rows.Find(row.id_tipo_transporte);

                                    if (row.idt_coste_consumo == 1)
                                    {
                                        row.idt_coste_consumo = 0;
                                        row.coste_consumo = (double)rt["coste_consumo"];
                                        row.idu_coste_consumo = (short)(int)rt["id_unidad_coste_consumo"];
                                    }

                                    if (row.idt_coste_capacidad == 1)
                                    {
                                        row.idt_coste_capacidad = 0;
                                        row.coste_capacidad = (double)rt["coste_capacidad"];
                                        row.idu_coste_capacidad = (short)(int)rt["id_unidad_coste_capacidad"];
                                    }

                                    // Unlike the costs, the capacity and its unit are copied for
                                    // every such row regardless of flags, and idt_capacidad is set
                                    // to 0.
                                    row.capacidad = (double)rt["capacidad"];
                                    row.idt_capacidad = 0;
                                    row.idu_capacidad = (short)(int)rt["id_unidad_capacidad"];
                                }
                            }
                            else
                            {
                                row.idt_coste_consumo = 0;
                                row.coste_consumo = 0;
                                row.idt_coste_capacidad = 0;
                                row.coste_capacidad = 0;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
