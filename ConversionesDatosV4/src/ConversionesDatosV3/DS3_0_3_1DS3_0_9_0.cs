using System;
using System.Collections.Generic;
using System.Data;
using ConversionesDatosV3.BasesDatos.Exportados;
using ConversionesDatosV3.AireV3031;
using static ConversionesDatosV3.AireV3031.DataSetAire;

namespace ConversionesDatosV3
{
	/// <summary>
	/// Has only static methods and no fields; all state passes through the DataSet arguments.
	/// </summary>
	class DS3_0_3_1DS3_0_9_0
	{
        /// <summary>
        /// Returns false without touching vnueva when CambiarColumnas fails, though dsnuevo may
        /// already be partly rewritten by then. On success dsnuevo is left in converted form and
        /// vnueva gains a copy of each of its rows. Rows are matched only by TableName and
        /// ColumnName, so every table and column left in dsnuevo must exist under the same name in
        /// vnueva. Columns that exist only in vnueva keep the defaults from NewRow.
        /// </summary>
        public static bool ConvertirEntorno(DataSet datosImportados, 
                                            ref DataSetAire dsnuevo,
                                            ref AireV3090.DataSetAire vnueva)
        {
            // Must run before the copy, because it removes and adds columns; the column loop below
            // only meets the columns left after the rewrite.
            if (!CambiarColumnas(datosImportados, ref dsnuevo))
            {
                return false;
            }

            dsnuevo.VERSION.Rows[0][0] = "3.0.9.0";

            // Child tables (COMBUSTIBLE) come before ELEMENTO: the keys are checked once all rows are in.
            vnueva.EnforceConstraints = false;
            foreach (DataTable tabla in dsnuevo.Tables)
            {
                foreach (DataRow r in tabla.Rows)
                {
                    // NewRow takes vnueva's schema and defaults; only the columns that dsnuevo has
                    // are overwritten next.
                    DataRow rNuevo = vnueva.Tables[tabla.TableName].NewRow();
                    foreach (DataColumn c in tabla.Columns)
                    {
                        // Values move as boxed objects by name, so DBNull carries over and each
                        // value must fit the type of the target column.
                        rNuevo[c.ColumnName] = r[c.ColumnName];
                    }
                    vnueva.Tables[tabla.TableName].Rows.Add(rNuevo);
                }
            }
            // Turning constraints back on checks all copied rows at once; a broken key or unique
            // value surfaces here as a ConstraintException, not as a false return.
            vnueva.EnforceConstraints = true;

            return true;
        }

        /// <summary>
        /// Reads a number that may be typed directly or taken from a calculation sheet. When
        /// idt_&lt;column&gt; is null, the column's own value is returned; otherwise it returns the
        /// total of the HOJACALCULOS row whose id is stored in idt_&lt;column&gt;. The row's table
        /// needs that idt_ column and must belong to a DataSetAire of this version. For example,
        /// cantidad 5 with a null idt_cantidad gives 5, while idt_cantidad 12 gives the total of
        /// sheet row 12.
        /// </summary>
        public static double GetValor(DataRow r, DataColumn c)
        {
            if (r.IsNull("idt_" + c.ColumnName))
            {
                // A direct unbox to double, so the column must hold a double; a DBNull in the
                // column makes this cast throw.
                return (double)r[c.ColumnName];
            }

            // The linked sheet total wins even when the column itself also holds a number.
            return ((DataSetAire)r.Table.DataSet).HOJACALCULOS.FindByid((int)r["idt_" + c.ColumnName]).total;
        }

        /// <summary>
        /// Returns false only when the unit tables fail to start or a vehicle's per-passenger flag
        /// cannot be read. Sections handled before that stay changed. In each section all rows are
        /// costed first and the old columns are dropped afterwards, because GetValor needs those
        /// columns and their idt_ links while computing.
        /// </summary>
        static bool CambiarColumnas(DataSet datosImportados,
                                    ref DataSetAire dsnuevo)
        {
            //Inicializar unidades
            CUnidades unidades = new CUnidades();
            // Every unit multiplier below comes from this CUnidades instance, so nothing in
            // dsnuevo changes if it fails to start.
            if (!unidades.Iniciar())
            {
                return false;
            }

            //----Entorno----
            dsnuevo.ENTORNO.Columns.Remove(dsnuevo.ENTORNO.unidad_costeColumn);

            //----Almacen----
            foreach (ALMACENRow r in dsnuevo.ALMACEN.Rows)
            {
                // v becomes the quantity in SI units. ConvertirSI(unit, 1.0) is used throughout as
                // the multiplier for a unit: a cantidad of 2 with a multiplier of 1000 gives 2000.
                double v = GetValor(r, dsnuevo.ALMACEN.cantidadColumn);
                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.ALMACEN.coste_cantidadColumn) / unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                // In ALMACEN the duration cost stands apart from the quantity cost: v is replaced
                // by the duration, not multiplied by it, unlike RESIDUO, SERVICIO and USOTERRENO
                // below. A null duracion adds nothing, and coste_duracion is then not read.
                if (!r.IsduracionNull())
                {
                    v = GetValor(r, dsnuevo.ALMACEN.duracionColumn);
                    v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                    // Each price is divided by the multiplier of its own unit, so a price and an
                    // amount in different units meet in SI. With multipliers of 1, duracion 4 and
                    // coste_duracion 2.5 add 10.
                    dCoste += v * GetValor(r, dsnuevo.ALMACEN.coste_duracionColumn) / unidades.ConvertirSI(r.idu_coste_duracion, 1.0);
                }

                //sumamos el coste que ya tenía
                dCoste += GetValor(r, dsnuevo.ALMACEN.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    // asignacion is a percentage, so 40 scales the cost by 0.4. Aggregated rows
                    // skip both this step and FactorUAaUF and keep the full sum.
                    dCoste *= GetValor(r, dsnuevo.ALMACEN.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                // The computed total replaces coste. Its idt_ links are cleared next so that the
                // stored number, not a linked sheet total, is the value from now on.
                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    // Keeps the first 255 characters, so a 300-character description loses its
                    // last 45.
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            // Each old price goes as a group: its value, its unit and its idt_ link. The
            // foreign-key constraint and the relation to HOJACALCULOS are removed before the idt_
            // column, because DataTable refuses to remove a column still used by a constraint or
            // relation.
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.coste_cantidadColumn);
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idu_coste_cantidadColumn);
            // Constraints and relations are removed by name; the name must match the one in this
            // version's schema or Remove throws.
            dsnuevo.ALMACEN.Constraints.Remove("FK_HOJACALCULOS_ALMACEN5");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ALMACEN5");
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idt_coste_cantidadColumn);

            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.coste_duracionColumn);
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idu_coste_duracionColumn);
            dsnuevo.ALMACEN.Constraints.Remove("FK_HOJACALCULOS_ALMACEN6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ALMACEN6");
            dsnuevo.ALMACEN.Columns.Remove(dsnuevo.ALMACEN.idt_coste_duracionColumn);

            // Adds the cost-unit column as Int16 with code 9 as the default for rows added later;
            // the loop then writes 9 into every row already present.
            dsnuevo.ALMACEN.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.ALMACEN.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Combustible----
            foreach (COMBUSTIBLERow r in dsnuevo.COMBUSTIBLE.Rows)
            {
                // Here cantidad is a rate. Its unit multiplier is divided by the divisor unit's
                // multiplier and the result is scaled by the converted duration, so the consumed
                // amount is rate times time. With multipliers of 1, cantidad 2 and duracion 3 give
                // v = 6.
                double v = GetValor(r, dsnuevo.COMBUSTIBLE.cantidadColumn);

                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0) / unidades.ConvertirSI(r.idu_cantidad_divisor, 1.0);
                v *= GetValor(r, dsnuevo.COMBUSTIBLE.duracionColumn) * unidades.ConvertirSI(r.idu_duracion, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.COMBUSTIBLE.coste_cantidadColumn) / unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                // Unlike ALMACEN, duracion is read here without a null check, just as it was for
                // the rate above.
                v = GetValor(r, dsnuevo.COMBUSTIBLE.duracionColumn);
                v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                dCoste += v * GetValor(r, dsnuevo.COMBUSTIBLE.coste_duracionColumn) / unidades.ConvertirSI(r.idu_coste_duracion, 1.0);

                //sumamos el coste que ya tenía el elemento
                dCoste += GetValor(r, dsnuevo.COMBUSTIBLE.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    // Only rows that are not aggregated get the repetitions multiplier. For
                    // aggregated rows, repeticiones is dropped below without ever entering the
                    // cost.
                    dCoste *= GetValor(r, dsnuevo.COMBUSTIBLE.asignacionColumn) / 100.0;

                    //también se multiplica por la repetición que antes se revisaba
                    dCoste *= GetValor(r, dsnuevo.COMBUSTIBLE.repeticionesColumn);

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);

                    //la repetición se incluye dentro de la duración
                    r.duracion = GetValor(r, dsnuevo.COMBUSTIBLE.duracionColumn) *
                                GetValor(r, dsnuevo.COMBUSTIBLE.repeticionesColumn);
                    // duracion now holds duration times repetitions, so 3 and 4 give 12. The sheet
                    // link is cleared so the old linked value is no longer read through
                    // idt_duracion.
                    r.Setidt_duracionNull();
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            // Same removal order as ALMACEN: value and unit columns, then the constraint, then the
            // relation, then the idt_ column.
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.coste_cantidadColumn);
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.idu_coste_cantidadColumn);
            dsnuevo.COMBUSTIBLE.Constraints.Remove("FK_HOJACALCULOS_COMBUSTIBLE6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_COMBUSTIBLE6");
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.idt_coste_cantidadColumn);

            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.coste_duracionColumn);
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.idu_coste_duracionColumn);
            dsnuevo.COMBUSTIBLE.Constraints.Remove("FK_HOJACALCULOS_COMBUSTIBLE7");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_COMBUSTIBLE7");
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.idt_coste_duracionColumn);

            // repeticiones goes last, after the cost loop has read it for every row, since the
            // repetitions now live inside duracion for non-aggregated rows.
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.repeticionesColumn);
            dsnuevo.COMBUSTIBLE.Constraints.Remove("FK_HOJACALCULOS_COMBUSTIBLE4");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_COMBUSTIBLE4");
            dsnuevo.COMBUSTIBLE.Columns.Remove(dsnuevo.COMBUSTIBLE.idt_repeticionesColumn);

            // Same idu_coste column and code 9 as the other sections.
            dsnuevo.COMBUSTIBLE.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.COMBUSTIBLE.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Energía----
            foreach (ENERGIARow r in dsnuevo.ENERGIA.Rows)
            {
                // Same steps as COMBUSTIBLE: the quantity unit is divided by its divisor unit,
                // then scaled by the converted duration.
                double v = GetValor(r, dsnuevo.ENERGIA.cantidadColumn);

                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0) / unidades.ConvertirSI(r.idu_cantidad_divisor, 1.0);
                v *= GetValor(r, dsnuevo.ENERGIA.duracionColumn) * unidades.ConvertirSI(r.idu_duracion, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.ENERGIA.coste_cantidadColumn) / unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                v = GetValor(r, dsnuevo.ENERGIA.duracionColumn);
                v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                dCoste += v * GetValor(r, dsnuevo.ENERGIA.coste_duracionColumn) / unidades.ConvertirSI(r.idu_coste_duracion, 1.0);

                //sumamos el coste que ya tenía el elemento
                dCoste += GetValor(r, dsnuevo.ENERGIA.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    // As in COMBUSTIBLE, the allocation, the repetitions and the unit factor apply
                    // only to non-aggregated rows.
                    dCoste *= GetValor(r, dsnuevo.ENERGIA.asignacionColumn) / 100.0;

                    //también se multiplica por la repetición que antes se revisaba
                    dCoste *= GetValor(r, dsnuevo.ENERGIA.repeticionesColumn);

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);

                    //la repetición se incluye dentro de la duración
                    r.duracion = GetValor(r, dsnuevo.ENERGIA.duracionColumn) *
                                GetValor(r, dsnuevo.ENERGIA.repeticionesColumn);
                    // Clearing idt_duracion keeps the new duration-times-repetitions value from
                    // being shadowed by the old sheet link.
                    r.Setidt_duracionNull();
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.coste_cantidadColumn);
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.idu_coste_cantidadColumn);
            dsnuevo.ENERGIA.Constraints.Remove("FK_HOJACALCULOS_ENERGIA6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ENERGIA6");
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.idt_coste_cantidadColumn);

            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.coste_duracionColumn);
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.idu_coste_duracionColumn);
            dsnuevo.ENERGIA.Constraints.Remove("FK_HOJACALCULOS_ENERGIA7");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ENERGIA7");
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.idt_coste_duracionColumn);

            // Removed only after the loop, because every ENERGIA row reads repeticiones while
            // being costed.
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.repeticionesColumn);
            dsnuevo.ENERGIA.Constraints.Remove("FK_HOJACALCULOS_ENERGIA4");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ENERGIA4");
            dsnuevo.ENERGIA.Columns.Remove(dsnuevo.ENERGIA.idt_repeticionesColumn);

            dsnuevo.ENERGIA.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.ENERGIA.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Flujo elemental----
            foreach (FLUJOELEMENTALRow r in dsnuevo.FLUJOELEMENTAL.Rows)
            {
                // Elemental flows have no quantity or duration prices, so the new cost is just the
                // existing coste, scaled when not aggregated. This section removes no columns.
                double dCoste = GetValor(r, dsnuevo.FLUJOELEMENTAL.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    dCoste *= GetValor(r, dsnuevo.FLUJOELEMENTAL.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                // Only the coste link is cleared here, since this section computes from coste
                // alone.
                r.Setidt_costeNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }
            dsnuevo.FLUJOELEMENTAL.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.FLUJOELEMENTAL.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Materia prima----
            foreach (MATERIAPRIMARow r in dsnuevo.MATERIAPRIMA.Rows)
            {
                // Same as FLUJOELEMENTAL: only coste, allocation and the unit factor take part.
                double dCoste = GetValor(r, dsnuevo.MATERIAPRIMA.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    dCoste *= GetValor(r, dsnuevo.MATERIAPRIMA.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                r.Setidt_costeNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            dsnuevo.MATERIAPRIMA.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.MATERIAPRIMA.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Residuo----
            foreach (RESIDUORow r in dsnuevo.RESIDUO.Rows)
            {
                // The quantity part matches ALMACEN; the duration part below differs.
                double v = GetValor(r, dsnuevo.RESIDUO.cantidadColumn);
                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.RESIDUO.coste_cantidadColumn) /
                                unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                // Here v keeps the quantity and is multiplied by the duration, so the duration
                // price is charged per quantity per unit of time. With multipliers of 1, cantidad
                // 2 and duracion 5 give v = 10 for coste_duracion, while the quantity cost already
                // used v = 2.
                if (!r.IsduracionNull())
                {
                    v *= GetValor(r, dsnuevo.RESIDUO.duracionColumn);
                    v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                    dCoste += v * GetValor(r, dsnuevo.RESIDUO.coste_duracionColumn) /
                                    unidades.ConvertirSI(r.idu_coste_duracion, 1.0);
                }

                //sumamos el coste que ya tenía
                dCoste += GetValor(r, dsnuevo.RESIDUO.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    dCoste *= GetValor(r, dsnuevo.RESIDUO.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.coste_cantidadColumn);
            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.idu_coste_cantidadColumn);
            dsnuevo.RESIDUO.Constraints.Remove("FK_HOJACALCULOS_RESIDUO5");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_RESIDUO5");
            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.idt_coste_cantidadColumn);

            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.coste_duracionColumn);
            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.idu_coste_duracionColumn);
            dsnuevo.RESIDUO.Constraints.Remove("FK_HOJACALCULOS_RESIDUO6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_RESIDUO6");
            dsnuevo.RESIDUO.Columns.Remove(dsnuevo.RESIDUO.idt_coste_duracionColumn);

            dsnuevo.RESIDUO.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.RESIDUO.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Servicio----
            foreach (SERVICIORow r in dsnuevo.SERVICIO.Rows)
            {
                // Same formula as RESIDUO: quantity cost first, then the duration cost on quantity
                // times duration.
                double v = GetValor(r, dsnuevo.SERVICIO.cantidadColumn);
                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.SERVICIO.coste_cantidadColumn) /
                                unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                // A null duracion leaves only the quantity cost and the old coste.
                if (!r.IsduracionNull())
                {
                    v *= GetValor(r, dsnuevo.SERVICIO.duracionColumn);
                    v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                    dCoste += v * GetValor(r, dsnuevo.SERVICIO.coste_duracionColumn) /
                                    unidades.ConvertirSI(r.idu_coste_duracion, 1.0);
                }

                //sumamos el coste que ya tenía
                dCoste += GetValor(r, dsnuevo.SERVICIO.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    dCoste *= GetValor(r, dsnuevo.SERVICIO.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.coste_cantidadColumn);
            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.idu_coste_cantidadColumn);
            dsnuevo.SERVICIO.Constraints.Remove("FK_HOJACALCULOS_SERVICIO5");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_SERVICIO5");
            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.idt_coste_cantidadColumn);

            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.coste_duracionColumn);
            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.idu_coste_duracionColumn);
            dsnuevo.SERVICIO.Constraints.Remove("FK_HOJACALCULOS_SERVICIO6");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_SERVICIO6");
            dsnuevo.SERVICIO.Columns.Remove(dsnuevo.SERVICIO.idt_coste_duracionColumn);

            dsnuevo.SERVICIO.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.SERVICIO.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Uso Terreno----
            foreach (USOTERRENORow r in dsnuevo.USOTERRENO.Rows)
            {
                double v = GetValor(r, dsnuevo.USOTERRENO.cantidadColumn);
                v *= unidades.ConvertirSI(r.idu_cantidad, 1.0);

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.USOTERRENO.coste_cantidadColumn) /
                                unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                if (!r.IsduracionNull())
                {
                    // The duration cost grows with quantity times duration, and the cost unit
                    // factor divides the cost.
                    v *= GetValor(r, dsnuevo.USOTERRENO.duracionColumn);
                    v *= unidades.ConvertirSI(r.idu_duracion, 1.0);
                    dCoste += v * GetValor(r, dsnuevo.USOTERRENO.coste_duracionColumn) /
                                    unidades.ConvertirSI(r.idu_coste_duracion, 1.0);
                }

                //sumamos el coste que ya tenía
                dCoste += GetValor(r, dsnuevo.USOTERRENO.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    dCoste *= GetValor(r, dsnuevo.USOTERRENO.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_duracionNull();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.coste_cantidadColumn);
            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.idu_coste_cantidadColumn);
            dsnuevo.USOTERRENO.Constraints.Remove("FK_HOJACALCULOS_USOTERRENO5");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_USOTERRENO5");
            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.idt_coste_cantidadColumn);

            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.coste_duracionColumn);
            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.idu_coste_duracionColumn);
            // USOTERRENO's duration-price link uses constraint FK_HOJACALCULOS_USOTERRENO4, not
            // the numbering used by the other sections; the name must match the schema.
            dsnuevo.USOTERRENO.Constraints.Remove("FK_HOJACALCULOS_USOTERRENO4");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_USOTERRENO4");
            dsnuevo.USOTERRENO.Columns.Remove(dsnuevo.USOTERRENO.idt_coste_duracionColumn);

            dsnuevo.USOTERRENO.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.USOTERRENO.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Vehiculo----
            using (CConversiones ent = new CConversiones())
            {
                // CConversiones is opened once for the whole vehicle loop and disposed when the
                // loop ends, including on the early false return.
                foreach (VEHICULORow r in dsnuevo.VEHICULO.Rows)
                {
                    // v stays 0 for rows without fuel, so their cost is only the distance cost
                    // plus the old coste.
                    double v = 0.0;

                    //primero calculamos la distancia
                    double dDistancia = unidades.ConvertirSI(r.idu_distancia,
                                                            GetValor(r, dsnuevo.VEHICULO.distanciaColumn));
                    // distancia_vuelta is added when there is no fuel, or when GetTipoTiempo is
                    // false for the fuel's divisor unit. Only a fuel row whose divisor unit makes
                    // GetTipoTiempo true uses the outbound distance alone.
                    if (r.Isid_combustibleNull())
                    {
                        dDistancia += unidades.ConvertirSI(r.idu_distancia_vuelta,
                                                            GetValor(r, dsnuevo.VEHICULO.distancia_vueltaColumn));
                    }
                    else if(!unidades.GetTipoTiempo(r.idu_cantidad_divisor))
                    {
                        dDistancia += unidades.ConvertirSI(r.idu_distancia_vuelta,
                                                            GetValor(r, dsnuevo.VEHICULO.distancia_vueltaColumn));
                    }
                    // The distance then covers all trips: with multipliers of 1, distancia 10,
                    // distancia_vuelta 10 and viajes 3 give 60.
                    dDistancia *= GetValor(r, dsnuevo.VEHICULO.viajesColumn);

                    // The fuel cost uses the same rate conversion as COMBUSTIBLE, but multiplies
                    // by the travelled distance instead of a duration, then by the fuel price over
                    // its unit multiplier.
                    if (!r.Isid_combustibleNull())
                    {
                        //con el combustible pasa igual que antes
                        v = GetValor(r, dsnuevo.VEHICULO.cantidadColumn);
                        v *= unidades.ConvertirSI(r.idu_cantidad, 1.0) / unidades.ConvertirSI(r.idu_cantidad_divisor, 1.0);
                        v *= dDistancia;
                        v *= GetValor(r, dsnuevo.VEHICULO.coste_cantidadColumn) /
                             unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);
                    }

                    //después el coste por distancia
                    double dCoste = dDistancia;
                    // The distance cost applies to every row, with or without fuel.
                    dCoste *= GetValor(r, dsnuevo.VEHICULO.coste_distanciaColumn) /
                                unidades.ConvertirSI(r.idu_coste_distancia, 1.0);

                    v += dCoste;

                    //sumamos el coste que ya tenía
                    v += GetValor(r, dsnuevo.VEHICULO.costeColumn);

                    //si no está agregado se toma la asignación
                    double dAsignacion = GetValor(r, dsnuevo.VEHICULO.asignacionColumn);

                    // The allocation rule depends on what the row refers to. A row with a vehicle
                    // uses that vehicle's per-passenger flag, a row with only a fuel uses its own
                    // por_pasajero, and a row with neither uses the plain percentage. In the
                    // per-passenger case asignacion is ignored and 1.0 is used.
                    if (!r.Isid_vehiculoNull())
                    {
                        //si tiene un vehículo se mira si es por vehículo o por pasajero
                        bool? bPorPasajero = null;
                        // The flag is fetched through CConversiones when there is no imported
                        // DataSet, or when id_vehiculo is negative and the low four bits of its
                        // negation are not all set; otherwise it is read from the imported
                        // VEHICULO table. For example, id -5 gives 5 & 0xf = 5 and goes to
                        // CConversiones, while id -31 gives 31 & 0xf = 15 and is looked up in
                        // datosImportados.
                        if (datosImportados == null ||      //optimizar conversión
                            (r.id_vehiculo < 0 && (-r.id_vehiculo & 0xf) != 0xf))   //era un elemento de la BD
                        { 
                            if (!ent.DS3_0_3_1DS3_0_9_0_Get_por_pasajero(r.id_vehiculo, ref bPorPasajero))
                            {
                                // A failed lookup aborts the whole conversion; the sections
                                // already rewritten stay as they are in dsnuevo.
                                return false;
                            }
                        }
                        else
                        {
                            // Rows.Find searches by primary key, so the imported VEHICULO table
                            // needs one; the found value is unboxed straight to bool.
                            bPorPasajero = (bool)datosImportados.Tables["VEHICULO"].Rows.Find(r.id_vehiculo)["por_pasajero"];
                        }

                        if (bPorPasajero != null)
                        {
                            if (!((bool)bPorPasajero))
                            {
                                dAsignacion = dAsignacion / 100.0;
                            }
                            else
                            {
                                dAsignacion = 1.0;
                            }
                        }
                        else
                        {
                            // A flag still null after the lookup is treated like a per-passenger
                            // vehicle, so the allocation becomes 1.0.
                            dAsignacion = 1.0;
                        }
                    }
                    else if (!r.Isid_combustibleNull())
                    {
                        // With no vehicle but with a fuel, the row's own por_pasajero flag
                        // decides.
                        if (!r.por_pasajero)
                        {
                            dAsignacion = dAsignacion / 100.0;
                        }
                        else
                        {
                            dAsignacion = 1.0;
                        }
                    }
                    else
                    {
                        // With neither, asignacion is a percentage, as in the other sections.
                        dAsignacion = dAsignacion / 100.0;
                    }

                    // dAsignacion is already a fraction or 1.0 here, so unlike in the other
                    // sections nothing is divided by 100 at this point.
                    if (!EstaAgregado(r))
                    {
                        v *= dAsignacion;
                        //pasamos el coste a UF
                        v *= unidades.FactorUAaUF(r);
                    }

                    // The links cleared match the price columns removed below; VEHICULO has
                    // coste_distancia where other sections have coste_duracion.
                    r.coste = v;
                    r.Setidt_costeNull();
                    r.Setidt_coste_cantidadNull();
                    r.Setidt_coste_distanciaNull();

                    //si la descripción es superior a 255 caracteres la recortamos
                    if (r.descripcion.Length > 255)
                    {
                        r.descripcion = r.descripcion.Substring(0, 255);
                    }
                }
            }
            
            // Each price column is removed with its unit column, constraint, relation and idt_
            // link, in the same order as the other sections.
            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.coste_cantidadColumn);
            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.idu_coste_cantidadColumn);
            dsnuevo.VEHICULO.Constraints.Remove("FK_HOJACALCULOS_VEHICULO7");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_VEHICULO7");
            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.idt_coste_cantidadColumn);

            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.coste_distanciaColumn);
            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.idu_coste_distanciaColumn);
            dsnuevo.VEHICULO.Constraints.Remove("FK_HOJACALCULOS_VEHICULO8");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_VEHICULO8");
            dsnuevo.VEHICULO.Columns.Remove(dsnuevo.VEHICULO.idt_coste_distanciaColumn);

            dsnuevo.VEHICULO.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.VEHICULO.Rows)
            {
                r["idu_coste"] = 9;
            }

            //----Ecoinvent 3----
            foreach (ECOINVENTRow r in dsnuevo.ECOINVENT.Rows)
            {
                // ConvertirSI receives the value itself here rather than 1.0, so v is the
                // converted cantidad directly.
                double v = unidades.ConvertirSI(r.idu_cantidad, 
                                                GetValor(r, dsnuevo.ECOINVENT.cantidadColumn));

                //calculamos el nuevo coste
                double dCoste = v * GetValor(r, dsnuevo.ECOINVENT.coste_cantidadColumn) /
                                unidades.ConvertirSI(r.idu_coste_cantidad, 1.0);

                // A second quantity, when present, multiplies v, so its price is charged per first
                // quantity times second quantity. With multipliers of 1, cantidad 2 and cantidad2
                // 3 give 6 for coste_cantidad2.
                if (!r.Iscantidad2Null())
                {
                    v *= unidades.ConvertirSI(r.idu_cantidad2,
                                                GetValor(r, dsnuevo.ECOINVENT.cantidad2Column));
                    dCoste += v * GetValor(r, dsnuevo.ECOINVENT.coste_cantidad2Column) /
                                unidades.ConvertirSI(r.idu_coste_cantidad2, 1.0);
                }

                //sumamos el coste que ya tenía
                dCoste += GetValor(r, dsnuevo.ECOINVENT.costeColumn);

                //si no está agregado se toma la asignación
                if (!EstaAgregado(r))
                {
                    // ECOINVENT rows are themselves checked by EstaAgregado, so an ECOINVENT
                    // element named in another ECOINVENT row's id_agregado counts as aggregated.
                    dCoste *= GetValor(r, dsnuevo.ECOINVENT.asignacionColumn) / 100.0;

                    //pasamos el coste a UF
                    dCoste *= unidades.FactorUAaUF(r);
                }

                r.coste = dCoste;
                r.Setidt_costeNull();
                r.Setidt_coste_cantidadNull();
                r.Setidt_coste_cantidad2Null();

                //si la descripción es superior a 255 caracteres la recortamos
                if (r.descripcion.Length > 255)
                {
                    r.descripcion = r.descripcion.Substring(0, 255);
                }
            }

            // The second-quantity price columns go the same way as the first, each with its own
            // constraint and relation.
            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.coste_cantidadColumn);
            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.idu_coste_cantidadColumn);
            dsnuevo.ECOINVENT.Constraints.Remove("FK_HOJACALCULOS_ECOINVENT4");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ECOINVENT4");
            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.idt_coste_cantidadColumn);

            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.coste_cantidad2Column);
            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.idu_coste_cantidad2Column);
            dsnuevo.ECOINVENT.Constraints.Remove("FK_HOJACALCULOS_ECOINVENT5");
            dsnuevo.Relations.Remove("FK_HOJACALCULOS_ECOINVENT5");
            dsnuevo.ECOINVENT.Columns.Remove(dsnuevo.ECOINVENT.idt_coste_cantidad2Column);

            dsnuevo.ECOINVENT.Columns.Add("idu_coste", typeof(Int16)).DefaultValue = 9;
            foreach (DataRow r in dsnuevo.ECOINVENT.Rows)
            {
                r["idu_coste"] = 9;
            }

            // Reached only when every section was rewritten; ConvertirEntorno then copies the
            // result.
            return true;
        }

        /// <summary>
        /// Indica si el elemento pasado está agregado dentro de otro
        /// </summary>
        /// <param name="r">El elemento a comprobar</param>
        static bool EstaAgregado(DataRow r)
        {
            // A row counts as aggregated when some ECOINVENT row has a non-null id_tipo_agregado
            // and an id_agregado equal to the row's id_elemento. Both ids are unboxed to int, so
            // they must be stored as Int32. Only these id columns are read, and the conversion
            // removes none of them, so the answer is the same before and after any section is
            // rewritten.
            bool bResultado = false;

            // Scans every ECOINVENT row on each call, reached through r.Table.DataSet, so r must
            // belong to a DataSet with an ECOINVENT table. An empty ECOINVENT table makes every
            // row non-aggregated.
            foreach (DataRow e in r.Table.DataSet.Tables["ECOINVENT"].Rows)
            {
                //en el caso de la BD de ecoinvent el true es si es agregado
                if (!e.IsNull("id_tipo_agregado") && (int)e["id_agregado"] == (int)r["id_elemento"])
                {
                    // Stops at the first match; further matching rows do not change the result.
                    bResultado = true;
                    break;
                }
            }

            return bResultado;
        }

    }
}
