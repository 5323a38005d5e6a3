/*
 * Typed row wrappers for three DataSetAire tables: SERVICIORow, VERSIONRow and ELEMENTORow expose
 * each column as a property that casts the DataRow indexer value to a fixed CLR type on read and
 * stores it through the same indexer on write. Columns that may hold DBNull come with an
 * Is…Null/Set…Null pair, and their getters turn an InvalidCastException into a
 * StrongTypingException, so callers should test Is…Null before reading. Parent links resolve a
 * named relation in Table.ParentRelations through GetParentRow or SetParentRow. ELEMENTORow's
 * child lookups look up a named relation in Table.ChildRelations and return an empty array when
 * that name is absent.
 */
using System;


namespace ConversionesDatosV3.AireV3222
{
    partial class DataSetAire
    {
        public partial class SERVICIORow : System.Data.DataRow
        {
            /// <summary>
            /// SERVICIO has several relations to HOJACALCULOS, each under its own name, so one
            /// SERVICIO row can have a different HOJACALCULOS parent per relation; this one follows
            /// FK_HOJACALCULOS_SERVICIO_idt_cantidad. The getter casts whatever GetParentRow
            /// returns, which is null when no parent row matches the key. The setter copies the
            /// parent's key values into this row's foreign-key columns.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO_idt_cantidad
            {
                get => ((DataSetAire.HOJACALCULOSRow)(GetParentRow(Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_cantidad"])));
                set => SetParentRow(value, Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_cantidad"]);
            }
            /// <summary>
            /// Same pattern as the property above, but it walks FK_HOJACALCULOS_SERVICIO_idt_coste,
            /// so its result can differ from the other HOJACALCULOS parents of this row.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO_idt_coste
            {
                get => ((DataSetAire.HOJACALCULOSRow)(GetParentRow(Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_coste"])));
                set => SetParentRow(value, Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_coste"]);
            }
            /// <summary>
            /// Walks FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua. The relation name is a string key,
            /// so renaming the relation in the schema also requires changing both accessor lines
            /// here.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO_idt_cantidad_ua
            {
                get => ((DataSetAire.HOJACALCULOSRow)(GetParentRow(Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua"])));
                set => SetParentRow(value, Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua"]);
            }
            /// <summary>
            /// Walks FK_HOJACALCULOS_SERVICIO_idt_asignacion and follows the same get and set rules
            /// as the other HOJACALCULOS parent accessors.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO_idt_asignacion
            {
                get => ((DataSetAire.HOJACALCULOSRow)(GetParentRow(Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_asignacion"])));
                set => SetParentRow(value, Table.ParentRelations["FK_HOJACALCULOS_SERVICIO_idt_asignacion"]);
            }
            /// <summary>
            /// Walks the relation named FK_HOJACALCULOS_SERVICIO1. The relation name alone does not
            /// show which column it uses.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO1
            {
                get => ((DataSetAire.HOJACALCULOSRow)(GetParentRow(Table.ParentRelations["FK_HOJACALCULOS_SERVICIO1"])));
                set => SetParentRow(value, Table.ParentRelations["FK_HOJACALCULOS_SERVICIO1"]);
            }
            /// <summary>
            /// Parent ELEMENTO row through FK_ELEMENTO_SERVICIO. ELEMENTORow.GetSERVICIORows walks
            /// the same relation in the opposite direction, so setting this property changes which
            /// ELEMENTO lists this row among its children.
            /// </summary>
            public DataSetAire.ELEMENTORow ELEMENTORow
            {
                get => ((DataSetAire.ELEMENTORow)(GetParentRow(Table.ParentRelations["FK_ELEMENTO_SERVICIO"])));
                set => SetParentRow(value, Table.ParentRelations["FK_ELEMENTO_SERVICIO"]);
            }
            /// <summary>
            /// Returns true when the column holds DBNull. Call it before reading a nullable getter,
            /// which throws StrongTypingException instead of returning a default value.
            /// </summary>
            public bool Isidt_cantidadNull() => IsNull(tableSERVICIO.idt_cantidadColumn);

            /// <summary>
            /// Stores Convert.DBNull, not a CLR null, so the matching Is…Null check reports true
            /// afterwards.
            /// </summary>
            public void Setidt_cantidadNull() => base[tableSERVICIO.idt_cantidadColumn] = Convert.DBNull;

            /// <summary>
            /// Null test for the duracion column. No typed duracion property appears among these
            /// members, so this pair is the only duracion access shown here.
            /// </summary>
            public bool IsduracionNull() => IsNull(tableSERVICIO.duracionColumn);

            public void SetduracionNull() => base[tableSERVICIO.duracionColumn] = Convert.DBNull;

            /// <summary>
            /// Null check and clear for idt_duracion. The typed idt_duracion getter is not among
            /// these members.
            /// </summary>
            public bool Isidt_duracionNull() => IsNull(tableSERVICIO.idt_duracionColumn);

            public void Setidt_duracionNull() => base[tableSERVICIO.idt_duracionColumn] = Convert.DBNull;

            /// <summary>
            /// Pair for idu_duracion. Call it before the getter below to avoid the wrapped
            /// exception.
            /// </summary>
            public bool Isidu_duracionNull() => IsNull(tableSERVICIO.idu_duracionColumn);

            public void Setidu_duracionNull() => base[tableSERVICIO.idu_duracionColumn] = Convert.DBNull;
            /// <summary>
            /// Unboxes the stored value as short. The cast succeeds only when the boxed value is
            /// exactly Int16. DBNull, or any other boxed type, raises InvalidCastException.
            /// </summary>
            public short idu_duracion
            {
                get
                {
                    try
                    {
                        return ((short)(base[tableSERVICIO.idu_duracionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // Any failed cast ends up here, not only a DBNull value. The original
                        // exception is kept as the inner exception so its cause can still be seen.
                        throw new System.Data.StrongTypingException("The value for column \'idu_duracion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set
                {
                    base[tableSERVICIO.idu_duracionColumn] = value;
                }
            }

            /// <summary>
            /// Non-nullable accessor with no try/catch. If the cell ever held DBNull, the caller
            /// would see a plain InvalidCastException, not a StrongTypingException.
            /// </summary>
            public double cantidad_ua
            {
                get
                {
                    return ((double)(base[tableSERVICIO.cantidad_uaColumn]));
                }
                set
                {
                    base[tableSERVICIO.cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Null pair for idt_cantidad_ua, the column linked to HOJACALCULOS through
            /// FK_HOJACALCULOS_SERVICIO_idt_cantidad_ua above.
            /// </summary>
            public bool Isidt_cantidad_uaNull() => IsNull(tableSERVICIO.idt_cantidad_uaColumn);

            public void Setidt_cantidad_uaNull() => base[tableSERVICIO.idt_cantidad_uaColumn] = Convert.DBNull;
            /// <summary>
            /// Unboxes to int. Example: after Setidt_cantidad_uaNull the cell holds DBNull, the
            /// unbox throws, and the catch rethrows it as StrongTypingException naming
            /// idt_cantidad_ua.
            /// </summary>
            public int idt_cantidad_ua
            {
                get
                {
                    try
                    {
                        return ((int)(base[tableSERVICIO.idt_cantidad_uaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'idt_cantidad_ua\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set
                {
                    base[tableSERVICIO.idt_cantidad_uaColumn] = value;
                }
            }
            /// <summary>
            /// Read with a direct short unbox and no wrapping, so the stored value must be a boxed
            /// Int16.
            /// </summary>
            public short idu_cantidad_ua
            {
                get
                {
                    return ((short)(base[tableSERVICIO.idu_cantidad_uaColumn]));
                }
                set
                {
                    base[tableSERVICIO.idu_cantidad_uaColumn] = value;
                }
            }

            /// <summary>
            /// Double accessor for asignacion with no null handling, unlike the idt_asignacion
            /// column that pairs with it.
            /// </summary>
            public double asignacion
            {
                get
                {
                    return ((double)(base[tableSERVICIO.asignacionColumn]));
                }
                set
                {
                    base[tableSERVICIO.asignacionColumn] = value;
                }
            }

            /// <summary>
            /// Null pair for idt_asignacion. Clearing it leaves the row without a match through the
            /// FK_HOJACALCULOS_SERVICIO_idt_asignacion relation, because a DBNull key matches no
            /// parent.
            /// </summary>
            public bool Isidt_asignacionNull() => IsNull(tableSERVICIO.idt_asignacionColumn);

            public void Setidt_asignacionNull() => base[tableSERVICIO.idt_asignacionColumn] = Convert.DBNull;

            /// <summary>
            /// Same guarded int read as idt_cantidad_ua. The setter does not check the value
            /// against HOJACALCULOS. Any constraint on the relation is enforced by the DataSet, not
            /// here.
            /// </summary>
            public int idt_asignacion
            {
                get
                {
                    try
                    {
                        return ((int)(base[tableSERVICIO.idt_asignacionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set
                {
                    base[tableSERVICIO.idt_asignacionColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded double read for coste. The value must be a boxed Double, or the cast
            /// throws.
            /// </summary>
            public double coste
            {
                get
                {
                    return ((double)(base[tableSERVICIO.costeColumn]));
                }
                set
                {
                    base[tableSERVICIO.costeColumn] = value;
                }
            }
            /// <summary>
            /// Unguarded short read for idu_coste, with the same exact-type unboxing rule as
            /// idu_cantidad_ua.
            /// </summary>
            public short idu_coste
            {
                get
                {
                    return ((short)(base[tableSERVICIO.idu_costeColumn]));
                }
                set
                {
                    base[tableSERVICIO.idu_costeColumn] = value;
                }
            }

            /// <summary>
            /// Null pair for idt_coste, the key used by the
            /// HOJACALCULOSRowByFK_HOJACALCULOS_SERVICIO_idt_coste accessor.
            /// </summary>
            public bool Isidt_costeNull() => IsNull(tableSERVICIO.idt_costeColumn);

            public void Setidt_costeNull() => base[tableSERVICIO.idt_costeColumn] = Convert.DBNull;

            /// <summary>
            /// Guarded int read. On DBNull the caller receives a StrongTypingException, so test
            /// Isidt_costeNull first when the column may be empty.
            /// </summary>
            public int idt_coste
            {
                get
                {
                    try
                    {
                        return ((int)(base[tableSERVICIO.idt_costeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'idt_coste\' in table \'SERVICIO\' is DBNull.", e);
                    }
                }
                set
                {
                    base[tableSERVICIO.idt_costeColumn] = value;
                }
            }
            /// <summary>
            /// Unguarded int read for calidad. There is no Is…Null pair for this column among these
            /// members.
            /// </summary>
            public int calidad
            {
                get
                {
                    return ((int)(base[tableSERVICIO.calidadColumn]));
                }
                set
                {
                    base[tableSERVICIO.calidadColumn] = value;
                }
            }
        }
        /// <summary>
        /// Two-column typed row for VERSION. Unlike SERVICIORow, it keeps its own reference to the
        /// table and goes through this[] instead of base[].
        /// </summary>
        public class VERSIONRow : System.Data.DataRow
        {
            /// <summary>
            /// Table reference cast once in the constructor, so each property reaches its column
            /// object without casting Table again.
            /// </summary>
            private VERSIONDataTable tableVERSION;

            /// <summary>
            /// Internal constructor taking a DataRowBuilder. Rows are created through DataTable row
            /// creation, not with new from outside the assembly. The cast fails if the builder's
            /// table is not a VERSIONDataTable.
            /// </summary>
            internal VERSIONRow(System.Data.DataRowBuilder rb) : base(rb)
            {
                this.tableVERSION = ((VERSIONDataTable)(this.Table));
            }

            /// <summary>
            /// String cast of the cell. A DBNull value cannot be cast to string and throws
            /// InvalidCastException, and no null check is provided.
            /// </summary>
            public string id
            {
                get
                {
                    return ((string)(this[this.tableVERSION.idColumn]));
                }
                set
                {
                    this[this.tableVERSION.idColumn] = value;
                }
            }

            /// <summary>
            /// Boolean read of hcarbono. The stored value must be a boxed bool.
            /// </summary>
            public bool hcarbono 
            {
                get
                {
                    return ((bool)(this[this.tableVERSION.hcarbonoColumn]));
                }
                set
                {
                    this[this.tableVERSION.hcarbonoColumn] = value;
                }
            }
        }


        public partial class ELEMENTORow : System.Data.DataRow
        {
            /// <summary>
            /// Cached ELEMENTODataTable, set once in the constructor and used by every column
            /// accessor in this row.
            /// </summary>
            private ELEMENTODataTable tableELEMENTO;

            /// <summary>
            /// Same construction rule as VERSIONRow: the row's table must be an ELEMENTODataTable,
            /// or the cast throws.
            /// </summary>
            internal ELEMENTORow(System.Data.DataRowBuilder rb) : base(rb)
            {
                this.tableELEMENTO = ((ELEMENTODataTable)(this.Table));
            }

            /// <summary>
            /// Int key of the element. Child lookups and ParentRelations links of related tables
            /// resolve against the key columns defined in each relation.
            /// </summary>
            public int id
            {
                get
                {
                    return ((int)(this[this.tableELEMENTO.idColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.idColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to byte, so the stored value must be exactly a boxed Byte, not an int
            /// holding a small number.
            /// </summary>
            public byte tipo
            {
                get
                {
                    return ((byte)(this[this.tableELEMENTO.tipoColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.tipoColumn] = value;
                }
            }

            public double x
            {
                get
                {
                    return ((double)(this[this.tableELEMENTO.xColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.xColumn] = value;
                }
            }

            public double y
            {
                get
                {
                    return ((double)(this[this.tableELEMENTO.yColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.yColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes to uint. The column must store UInt32, and a boxed signed int would fail the
            /// cast.
            /// </summary>
            public uint color
            {
                get
                {
                    return ((uint)(this[this.tableELEMENTO.colorColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.colorColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded string reads for nombre and the text columns that follow. A DBNull cell
            /// throws instead of returning null or an empty string.
            /// </summary>
            public string nombre
            {
                get
                {
                    return ((string)(this[this.tableELEMENTO.nombreColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.nombreColumn] = value;
                }
            }

            public string descripcion
            {
                get
                {
                    return ((string)(this[this.tableELEMENTO.descripcionColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.descripcionColumn] = value;
                }
            }
            /// <summary>
            /// Nullable byte column. Isid_etapaNull and Setid_etapaNull, further down, guard this
            /// getter. The catch rewraps any cast failure as StrongTypingException.
            /// </summary>
            public byte id_etapa
            {
                get
                {
                    try
                    {
                        return ((byte)(this[this.tableELEMENTO.id_etapaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'id_etapa\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableELEMENTO.id_etapaColumn] = value;
                }
            }
            /// <summary>
            /// String accessor for notas with the same DBNull rule as nombre.
            /// </summary>
            public string notas
            {
                get
                {
                    return ((string)(this[this.tableELEMENTO.notasColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.notasColumn] = value;
                }
            }

            /// <summary>
            /// Unguarded double read for the element's asignacion. The nullable link column is
            /// idt_asignacion below.
            /// </summary>
            public double asignacion
            {
                get
                {
                    return ((double)(this[this.tableELEMENTO.asignacionColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.asignacionColumn] = value;
                }
            }

            /// <summary>
            /// Null pair for the element's idt_asignacion, with the same DBNull semantics as
            /// SERVICIORow's pair.
            /// </summary>
            public bool Isidt_asignacionNull() => IsNull(this.tableELEMENTO.idt_asignacionColumn);

            public void Setidt_asignacionNull() => this[this.tableELEMENTO.idt_asignacionColumn] = System.Convert.DBNull;
            /// <summary>
            /// Guarded int read. A DBNull cell surfaces as StrongTypingException naming table
            /// ELEMENTO.
            /// </summary>
            public int idt_asignacion
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableELEMENTO.idt_asignacionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'idt_asignacion\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableELEMENTO.idt_asignacionColumn] = value;
                }
            }
            /// <summary>
            /// Double read for repeticiones, without a null check.
            /// </summary>
            public double repeticiones
            {
                get
                {
                    return ((double)(this[this.tableELEMENTO.repeticionesColumn]));
                }
                set
                {
                    this[this.tableELEMENTO.repeticionesColumn] = value;
                }
            }

            /// <summary>
            /// Null pair for idt_repeticiones. Test it before reading the getter below.
            /// </summary>
            public bool Isidt_repeticionesNull() => IsNull(this.tableELEMENTO.idt_repeticionesColumn);

            public void Setidt_repeticionesNull() => this[this.tableELEMENTO.idt_repeticionesColumn] = System.Convert.DBNull;
            /// <summary>
            /// Same guarded int pattern, reporting failures under column idt_repeticiones.
            /// </summary>
            public int idt_repeticiones
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableELEMENTO.idt_repeticionesColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column \'idt_repeticiones\' in table \'ELEMENTO\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableELEMENTO.idt_repeticionesColumn] = value;
                }
            }
            /// <summary>
            /// Like SERVICIO, ELEMENTO has two separate relations to HOJACALCULOS, so these two
            /// properties can return different rows. This one walks FK_HOJACALCULOS_ELEMENTO.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_ELEMENTO
            {
                get => ((DataSetAire.HOJACALCULOSRow)(this.GetParentRow(this.Table.ParentRelations["FK_HOJACALCULOS_ELEMENTO"])));
                set => this.SetParentRow(value, this.Table.ParentRelations["FK_HOJACALCULOS_ELEMENTO"]);
            }
            /// <summary>
            /// Second HOJACALCULOS parent, through FK_HOJACALCULOS_ELEMENTO1.
            /// </summary>
            public DataSetAire.HOJACALCULOSRow HOJACALCULOSRowByFK_HOJACALCULOS_ELEMENTO1
            {
                get => ((DataSetAire.HOJACALCULOSRow)(this.GetParentRow(this.Table.ParentRelations["FK_HOJACALCULOS_ELEMENTO1"])));
                set => this.SetParentRow(value, this.Table.ParentRelations["FK_HOJACALCULOS_ELEMENTO1"]);
            }
            /// <summary>
            /// Parent ENTORNO_ETAPAS row through FK_ENTORNO_ETAPAS_ELEMENTO. It returns null when
            /// no parent row matches the key.
            /// </summary>
            public DataSetAire.ENTORNO_ETAPASRow ENTORNO_ETAPASRow
            {
                get => ((DataSetAire.ENTORNO_ETAPASRow)(this.GetParentRow(this.Table.ParentRelations["FK_ENTORNO_ETAPAS_ELEMENTO"])));
                set => this.SetParentRow(value, this.Table.ParentRelations["FK_ENTORNO_ETAPAS_ELEMENTO"]);
            }
            /// <summary>
            /// Guard for the id_etapa getter above. Setid_etapaNull writes Convert.DBNull, after
            /// which this returns true.
            /// </summary>
            public bool Isid_etapaNull() => this.IsNull(this.tableELEMENTO.id_etapaColumn);

            public void Setid_etapaNull() => this[this.tableELEMENTO.id_etapaColumn] = System.Convert.DBNull;
            /// <summary>
            /// Each Get…Rows method below follows one pattern: look up a child relation by name
            /// and, when the table has no relation of that name, return an empty array instead of
            /// failing. The result is therefore never null, and callers can loop over it directly.
            /// </summary>
            public DataSetAire.COPRODUCTORow[] GetCOPRODUCTORows()
            {
                // The string indexer is evaluated twice, once for this test and again for the
                // lookup below.
                if ((this.Table.ChildRelations["FK_ELEMENTO_COPRODUCTO"] == null))
                {
                    return new DataSetAire.COPRODUCTORow[0];
                }
                else
                {
                    // GetChildRows returns DataRow[]. This array cast works only when the returned
                    // array's element type is COPRODUCTORow.
                    return ((DataSetAire.COPRODUCTORow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_COPRODUCTO"])));
                }
            }
            /// <summary>
            /// ECOINVENT children through FK_ELEMENTO_ECOINVENT. The result is empty when that
            /// relation name is absent.
            /// </summary>
            public DataSetAire.ECOINVENTRow[] GetECOINVENTRows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_ECOINVENT"] == null))
                {
                    return new DataSetAire.ECOINVENTRow[0];
                }
                else
                {
                    return ((DataSetAire.ECOINVENTRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_ECOINVENT"])));
                }
            }
            /// <summary>
            /// This relation name has no FK_ prefix (ELEMENTO_FLUJOELEMENTAL), so the exact string
            /// matters when the schema changes.
            /// </summary>
            public DataSetAire.FLUJOELEMENTALRow[] GetFLUJOELEMENTALRows()
            {
                if ((this.Table.ChildRelations["ELEMENTO_FLUJOELEMENTAL"] == null))
                {
                    return new DataSetAire.FLUJOELEMENTALRow[0];
                }
                else
                {
                    return ((DataSetAire.FLUJOELEMENTALRow[])(this.GetChildRows(this.Table.ChildRelations["ELEMENTO_FLUJOELEMENTAL"])));
                }
            }
            /// <summary>
            /// RESIDUO children through FK_ELEMENTO_RESIDUO.
            /// </summary>
            public DataSetAire.RESIDUORow[] GetRESIDUORows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_RESIDUO"] == null))
                {
                    return new DataSetAire.RESIDUORow[0];
                }
                else
                {
                    return ((DataSetAire.RESIDUORow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_RESIDUO"])));
                }
            }
            /// <summary>
            /// ALMACEN children through FK_ELEMENTO_ALMACEN.
            /// </summary>
            public DataSetAire.ALMACENRow[] GetALMACENRows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_ALMACEN"] == null))
                {
                    return new DataSetAire.ALMACENRow[0];
                }
                else
                {
                    return ((DataSetAire.ALMACENRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_ALMACEN"])));
                }
            }
            /// <summary>
            /// Inverse of SERVICIORow.ELEMENTORow: both use FK_ELEMENTO_SERVICIO, so a SERVICIO row
            /// returned here reports this element as its parent.
            /// </summary>
            public DataSetAire.SERVICIORow[] GetSERVICIORows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_SERVICIO"] == null))
                {
                    return new DataSetAire.SERVICIORow[0];
                }
                else
                {
                    return ((DataSetAire.SERVICIORow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_SERVICIO"])));
                }
            }
            /// <summary>
            /// USOTERRENO children through ELEMENTO_USOTERRENO, another relation name without the
            /// FK_ prefix.
            /// </summary>
            public DataSetAire.USOTERRENORow[] GetUSOTERRENORows()
            {
                if ((this.Table.ChildRelations["ELEMENTO_USOTERRENO"] == null))
                {
                    return new DataSetAire.USOTERRENORow[0];
                }
                else
                {
                    return ((DataSetAire.USOTERRENORow[])(this.GetChildRows(this.Table.ChildRelations["ELEMENTO_USOTERRENO"])));
                }
            }
            /// <summary>
            /// The relation is named FK_ELEMENTO_CONSUMOENERGIA, although the child rows are typed
            /// as ENERGIARow.
            /// </summary>
            public DataSetAire.ENERGIARow[] GetENERGIARows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_CONSUMOENERGIA"] == null))
                {
                    return new DataSetAire.ENERGIARow[0];
                }
                else
                {
                    return ((DataSetAire.ENERGIARow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_CONSUMOENERGIA"])));
                }
            }
            /// <summary>
            /// DOCUMENTOSADJUNTOS children through FK_ELEMENTO_DOCUMENTOSADJUNTOS.
            /// </summary>
            public DataSetAire.DOCUMENTOSADJUNTOSRow[] GetDOCUMENTOSADJUNTOSRows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_DOCUMENTOSADJUNTOS"] == null))
                {
                    return new DataSetAire.DOCUMENTOSADJUNTOSRow[0];
                }
                else
                {
                    return ((DataSetAire.DOCUMENTOSADJUNTOSRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_DOCUMENTOSADJUNTOS"])));
                }
            }
            /// <summary>
            /// VEHICULO children through ELEMENTO_VEHICULO.
            /// </summary>
            public DataSetAire.VEHICULORow[] GetVEHICULORows()
            {
                if ((this.Table.ChildRelations["ELEMENTO_VEHICULO"] == null))
                {
                    return new DataSetAire.VEHICULORow[0];
                }
                else
                {
                    return ((DataSetAire.VEHICULORow[])(this.GetChildRows(this.Table.ChildRelations["ELEMENTO_VEHICULO"])));
                }
            }
            /// <summary>
            /// SUBENTORNO children through FK_ELEMENTO_SUBENTORNO.
            /// </summary>
            public DataSetAire.SUBENTORNORow[] GetSUBENTORNORows()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_SUBENTORNO"] == null))
                {
                    return new DataSetAire.SUBENTORNORow[0];
                }
                else
                {
                    return ((DataSetAire.SUBENTORNORow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_SUBENTORNO"])));
                }
            }
            /// <summary>
            /// Only the relation named FK_ELEMENTO_RELACION1 is walked here, so RELACION rows
            /// linked to this element through any other relation are not included.
            /// </summary>
            public DataSetAire.RELACIONRow[] GetRELACIONRowsByFK_ELEMENTO_RELACION1()
            {
                if ((this.Table.ChildRelations["FK_ELEMENTO_RELACION1"] == null))
                {
                    return new DataSetAire.RELACIONRow[0];
                }
                else
                {
                    return ((DataSetAire.RELACIONRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ELEMENTO_RELACION1"])));
                }
            }
        }
    }

}
