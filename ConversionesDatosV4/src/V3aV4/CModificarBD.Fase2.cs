/*
 * Converts the V3 source tables held in dsFuentes into V4 datasets, categories and component rows
 * inside ctxV4.Datasets. Fase2 walks the tables in a fixed order: ALMACEN, COMBUSTIBLE, ENERGIA,
 * MATERIAPRIMA, RESIDUO, SERVICIO, USOTERRENO, VEHICULO. Each row with a non-negative id gets the
 * next value of one shared counter, and the old-to-new mapping is recorded in conv. Source names
 * and category names are merged across all tables with FMismoNombre, and each row's components are
 * copied from its matching *_COMPUESTO table. Fuels are rescaled by heating value and density, and
 * vehicles take their components from their fuel scaled by consumption, so COMBUSTIBLE must be
 * converted and added before VEHICULO.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using static V3aV4.DataSetFuentes;
using static Globales.Unidades;
using Microsoft.EntityFrameworkCore;
using System.Data;
using V3aV4.BDFuentes.BDEnMemoria.SytaLia;
using V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo;
using V4 = ConversionesDatosV4.AireV3_18_0_0;
using ModeloV4 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;
using Categoria = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes.Categoria;
using DatasetCategoria = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes.DatasetCategoria;

namespace V3aV4
{
    internal partial class CModificarBD
    {
        /// <summary>
        /// Pasa el resultado de la consulta a datasets válidos.
        /// <br/>También incluye alguna consitencia que V3 no tiene.
        /// </summary>
        private void Fase2()
        {
            // The cast throws if ctxV4.Datasets is not a DatasetsUsuario; every dataset, category
            // and component built below ends up in this object.
            DatasetsUsuario Datasets = (DatasetsUsuario)ctxV4.Datasets;

            // One counter serves all eight tables, so new dataset ids are unique across sections
            // and consecutive in processing order. Example: ALMACEN rows with ids 0, 5 and -1 get
            // 1 and 2, the negative row being skipped without using an id, and the first
            // COMBUSTIBLE row then gets 3.
            uint IdNuevo = 1;
            // Next category id, starting at 1 and shared by all tables, so a category name seen in
            // several sections gets a single id.
            ushort IdNueva = 1;
            // The category, source-name and link lists live across all section loops, which is
            // what lets names be merged between sections.
            List<Categoria> Categorias = [];
            List<string> fuentes = [];
            // Each converted row adds at most one link here; the links are attached to their
            // datasets at the end of the method.
            List<DatasetCategoria> DatasetsCat = [];
            // Sorting by the old id makes the new ids follow the old id order within each table.
            DataView dvAlmacen = new(dsFuentes.Tables["ALMACEN"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvAlmacen)
            {
                // ALMACEN rows are typed FUENTE_DURACIONRow, which carry the optional duration
                // unit read into IdUnidadPara2.
                FUENTE_DURACIONRow r = (FUENTE_DURACIONRow)item.Row;
                // Only rows with a non-negative id are converted; the others get no new id, no
                // mapping entry and no dataset.
                if (r.id >= 0)
                {
                    // IdNuevo++ stores the current value and then advances it, so IdNuevo - 1
                    // further down is the id just given to this row. The conv entry keeps the
                    // table and type next to the old id so the vehicle loop can resolve fuel
                    // references.
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.ALMACEN,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    // Reuses the first stored source name that FMismoNombre matches; otherwise the
                    // trimmed name is stored, and later matching rows get that stored string.
                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    // Unlike the later sections, ALMACEN datasets and their components are added
                    // to Datasets straight away rather than buffered until the loop ends.
                    ModeloV4.Fuentes.Dataset dt = new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.Almacen,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        IdUnidadPara2 = (r.Isidu_duracionNull() ? null : r.idu_duracion),
                        Dqr = r.dqr
                    };

                    Datasets.Datasets.Añadir(dt.Id, dt);

                    // The lookup runs before the emptiness check. A new category is created only
                    // for a non-empty trimmed name that no stored category matches, and its id
                    // comes from IdNueva.
                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    // When no category was found or created for the row, the dataset gets no
                    // category link.
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    // Component ids restart at 1 for every dataset and follow the sorted order of
                    // the component table.
                    ushort id_compuesto = 1;
                    // The view is built and scanned in full for each parent row, keeping only
                    // component rows whose id_dataset equals the parent's old id.
                    DataView dvACompuesto = new(dsFuentes.Tables["ALMACEN_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            // Store component quantities and units are copied unchanged; only
                            // fuels and fuel-based vehicles rescale them.
                            Datasets.Flujos.Compuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }

            // COMBUSTIBLE is converted right after ALMACEN, so fuel ids follow the store ids.
            DataView dvCombustible = new(dsFuentes.Tables["COMBUSTIBLE"])
            {
                Sort = "id"
            };
            // These buffers hold one section at a time: each section fills them, adds them to
            // Datasets after its loop, and then they are cleared.
            List<DatasetCompuesto> dcompuestos = [];
            List<ModeloV4.Fuentes.Dataset> datasets = [];
            foreach (DataRowView item in dvCombustible)
            {
                // Fuel rows are typed COMBUSTIBLERow, which carry heating value, density and their
                // units.
                COMBUSTIBLERow r = (COMBUSTIBLERow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.COMBUSTIBLE,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    // With no heating value the fuel keeps idu_para as its reference unit and a
                    // factor of 1, so its components are copied unchanged.
                    short idUnidadPara = r.idu_para;
                    double CteRPC = 1;
                    // Both conversions need poder_calorifico; density is used only together with
                    // it.
                    if (!r.Ispoder_calorificoNull())
                    {
                        if (r.IsdensidadNull())
                        {
                            // Without density the reference unit becomes the heating value's
                            // divisor unit, and CteRPC is the heating value through ConvertirSI
                            // divided by one idu_para unit through ConvertirSI. Example:
                            // ConvertirSI(idu_para, 1) = 2 and ConvertirSI(dividend unit,
                            // poder_calorifico) = 80 give CteRPC = 80 / 2 = 40.
                            idUnidadPara = r.idu_poder_calorifico_divisor;
                            CteRPC = 1 / GCUnidades.ConvertirSI(r.idu_para, 1) * GCUnidades.ConvertirSI(r.idu_poder_calorifico_dividendo, r.poder_calorifico);
                        }
                        else
                        {
                            // With density the reference unit becomes the density's divisor unit,
                            // and the heating value per unit of its divisor is multiplied by the
                            // density. Example: one idu_para unit giving 1, heating value giving
                            // 40 over a divisor giving 1, and density giving 0.8 yield CteRPC = 1
                            // × 40 × 0.8 = 32.
                            idUnidadPara = r.idu_densidad_divisor;
                            CteRPC = 1 / GCUnidades.ConvertirSI(r.idu_para, 1)
                                * (GCUnidades.ConvertirSI(r.idu_poder_calorifico_dividendo, r.poder_calorifico) / GCUnidades.ConvertirSI(r.idu_poder_calorifico_divisor, 1))
                                * GCUnidades.ConvertirSI(r.idu_densidad_dividendo, r.densidad);
                        }
                    }

                    // Fuel source names are merged into the same list as the stores, so a name
                    // already seen in ALMACEN is reused here.
                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    // The dataset gets the possibly changed reference unit, so it and the
                    // components scaled by CteRPC below are expressed in the same unit. Fuel
                    // datasets get no IdUnidadPara2.
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.Combustible,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = idUnidadPara,
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["COMBUSTIBLE_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            // Each component quantity is multiplied by CteRPC: for example 0.5
                            // with CteRPC = 40 becomes 20, and with no heating value the factor 1
                            // leaves it as is.
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad * CteRPC,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            // Fuels are added here, before VEHICULO is read, because the vehicle loop looks up
            // their IdUnidadPara and components in Datasets.
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            // Fuel components are added in one batch after all fuel datasets.
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            // Clearing the shared buffers keeps the previous section's items from being added a
            // second time.
            datasets.Clear();
            dcompuestos.Clear();
            DataView dvEnergia = new(dsFuentes.Tables["ENERGIA"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvEnergia)
            {
                // ENERGIA rows are typed FUENTE_NORMALRow, so these datasets get no IdUnidadPara2,
                // and their components are copied without scaling.
                FUENTE_NORMALRow r = (FUENTE_NORMALRow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.ENERGIA,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.Energia,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["ENERGIA_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            datasets.Clear();
            dcompuestos.Clear();
            // MATERIAPRIMA follows the same steps as ENERGIA, with the MateriaPrima section and
            // its own component table.
            DataView dvMateriaPrima = new(dsFuentes.Tables["MATERIAPRIMA"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvMateriaPrima)
            {
                FUENTE_NORMALRow r = (FUENTE_NORMALRow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.MATERIAPRIMA,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.MateriaPrima,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["MATERIAPRIMA_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            datasets.Clear();
            dcompuestos.Clear();
            DataView dvResiduo = new(dsFuentes.Tables["RESIDUO"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvResiduo)
            {
                // RESIDUO, like SERVICIO and USOTERRENO below, uses FUENTE_DURACIONRow and so sets
                // IdUnidadPara2 from the optional duration unit.
                FUENTE_DURACIONRow r = (FUENTE_DURACIONRow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.RESIDUO,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    // IdUnidadPara2 stays null when the duration unit column is null.
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.Residuo,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        IdUnidadPara2 = (r.Isidu_duracionNull() ? null : r.idu_duracion),
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["RESIDUO_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            datasets.Clear();
            dcompuestos.Clear();
            DataView dvServicio = new(dsFuentes.Tables["SERVICIO"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvServicio)
            {
                // SERVICIO repeats the RESIDUO steps for the Servicio section and the
                // SERVICIO_COMPUESTO table.
                FUENTE_DURACIONRow r = (FUENTE_DURACIONRow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.SERVICIO,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.Servicio,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        IdUnidadPara2 = (r.Isidu_duracionNull() ? null : r.idu_duracion),
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["SERVICIO_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            datasets.Clear();
            dcompuestos.Clear();
            DataView dvUsoTerreno = new(dsFuentes.Tables["USOTERRENO"])
            {
                Sort = "id"
            };
            foreach (DataRowView item in dvUsoTerreno)
            {
                // USOTERRENO repeats the same steps for the UsoTerreno section and
                // USOTERRENO_COMPUESTO.
                FUENTE_DURACIONRow r = (FUENTE_DURACIONRow)item.Row;
                if (r.id >= 0)
                {
                    conv.Add(new ModeloConv()
                    {
                        Id = r.id,
                        Tabla = Tablas.USOTERRENO,
                        Tipo = r.tipo,
                        IdNuevo = IdNuevo++
                    });

                    string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                    if (fuente == null)
                    {
                        fuente = r.fuente.Trim();
                        fuentes.Add(fuente);
                    }
                    datasets.Add(new()
                    {
                        Id = IdNuevo - 1,
                        Seccion = TipoSeccion.UsoTerreno,
                        Tipo = (TipoFuente)r.tipo,
                        Nombre = r.nombre,
                        Descripcion = r.descripcion,
                        Fuente = fuente,
                        IdUnidadPara = r.idu_para,
                        IdUnidadPara2 = (r.Isidu_duracionNull() ? null : r.idu_duracion),
                        Dqr = r.dqr
                    });

                    Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                    if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                    {
                        cat = new()
                        {
                            Id = IdNueva++,
                            Nombre = r.categoria.Trim()
                        };
                        Categorias.Add(cat);
                    }
                    if (cat != null)
                    {
                        DatasetsCat.Add(new()
                        {
                            IdDataset = IdNuevo - 1,
                            IdCategoria = cat.Id
                        });
                    }

                    ushort id_compuesto = 1;
                    DataView dvACompuesto = new(dsFuentes.Tables["USOTERRENO_COMPUESTO"])
                    {
                        Sort = "id"
                    };
                    foreach (var item2 in dvACompuesto)
                    {
                        COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                        if (rc.id_dataset == r.id)
                        {
                            dcompuestos.Add(new DatasetCompuesto()
                            {
                                Id = id_compuesto++,
                                IdDataset = IdNuevo - 1,
                                IdCompuesto = rc.id_compuesto,
                                Cantidad = rc.cantidad,
                                IduCantidad = rc.idu_cantidad
                            });
                        }
                    }
                }
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            datasets.Clear();
            dcompuestos.Clear();
            // Receives exactly one vehicle record per converted VEHICULO row, in the same order as
            // datasets; the pairing after the loop depends on that.
            List<DatasetVehiculo> vehiculos = [];
            // This context is used to read fixed fuel datasets by their new id, and it is disposed
            // once the vehicle loop ends.
            using (DBContextCifrado ctxV = new())
            {
                DataView dvVehiculo = new(dsFuentes.Tables["VEHICULO"])
                {
                    Sort = "id"
                };
                foreach (DataRowView item in dvVehiculo)
                {
                    VEHICULORow r = (VEHICULORow)item.Row;
                    // Negative vehicle ids are skipped as in the other tables, so they add nothing
                    // to datasets or vehiculos.
                    if (r.id >= 0)
                    {
                        conv.Add(new ModeloConv()
                        {
                            Id = r.id,
                            Tabla = Tablas.VEHICULO,
                            Tipo = r.tipo,
                            IdNuevo = IdNuevo++
                        });

                        string fuente = fuentes.FirstOrDefault(x => FMismoNombre(r.fuente.Trim(), x));
                        if (fuente == null)
                        {
                            fuente = r.fuente.Trim();
                            fuentes.Add(fuente);
                        }
                        // Vehicle datasets are buffered so that their vehicle record can be
                        // attached before they are added to Datasets.
                        datasets.Add(new()
                        {
                            Id = IdNuevo - 1,
                            Seccion = TipoSeccion.Vehiculo,
                            Tipo = (TipoFuente)r.tipo,
                            Nombre = r.nombre,
                            Descripcion = r.descripcion,
                            Fuente = fuente,
                            IdUnidadPara = r.idu_para,
                            Dqr = r.dqr
                        });

                        // A vehicle links either a user fuel through idCombustible or a fixed fuel
                        // through idCombustibleSF, never both.
                        uint? idCombustible = null;
                        uint? idCombustibleSF = null;
                        if (!r.Isid_combustibleNull())
                        {
                            // A negative fuel id points to a fixed fuel resolved through
                            // convFijos; if nothing matches, the value stays null.
                            if (r.id_combustible < 0)
                            {
                                idCombustibleSF = convFijos.FirstOrDefault(x => x.Id == r.id_combustible)?.IdNuevo;
                            }
                            else
                            {
                                // The table filter is needed because conv holds ids from every
                                // table, and the same old id can appear in several of them.
                                idCombustible = conv.FirstOrDefault(x => x.Id == r.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)?.IdNuevo;
                            }
                        }
                        // A null fuel column or an unresolved fuel gives a vehicle with no fuel,
                        // no consumption and no consumption unit.
                        if (idCombustible == null && idCombustibleSF == null)
                        {
                            vehiculos.Add(new()
                            {
                                Id = IdNuevo - 1,
                                PorPasajero = r.por_pasajero,
                                Aereo = r.aereo
                            });
                        }
                        else
                        {
                            short? idu_consumo = (r.Isidu_consumoNull() ? null : r.idu_consumo);
                            // A null consumption is taken as 0.
                            double consumo = (r.IsconsumoNull() ? 0 : r.consumo);
                            // Without its own consumption unit the vehicle uses the fuel's
                            // reference unit, read from Datasets for a user fuel or from the
                            // encrypted context for a fixed one.
                            if (idu_consumo == null)
                            {
                                if (idCombustible != null)
                                {
                                    // This reads the fuel dataset already added to Datasets; the
                                    // ?. leaves the unit null if no dataset matches.
                                    idu_consumo = Datasets.Datasets.Select(x => x.Value).FirstOrDefault(x => x.Id == idCombustible)?.IdUnidadPara;
                                }
                                else if (idCombustibleSF != null)
                                {
                                    // AsNoTracking reads the fixed dataset without the context
                                    // tracking it.
                                    idu_consumo = ctxV.Datasets.AsNoTracking().FirstOrDefault(x => x.Id == idCombustibleSF)?.IdUnidadPara;
                                }
                            }
                            if (idu_consumo != null)
                            {
                                // A vehicle with a resolved fuel and unit stores both fuel ids,
                                // one of them null, plus the consumption and its unit.
                                vehiculos.Add(new()
                                {
                                    Id = IdNuevo - 1,
                                    IdCombustible = idCombustible,
                                    IdCombustibleSF = idCombustibleSF,
                                    Consumo = consumo,
                                    IduConsumo = idu_consumo.Value,
                                    PorPasajero = r.por_pasajero,
                                    Aereo = r.aereo
                                });
                            }
                            else
                            {
                                // If no unit can be found the fuel link is dropped by resetting
                                // both ids, which also sends this row to the VEHICULO_COMPUESTO
                                // branch below.
                                idCombustible = null;
                                idCombustibleSF = null;
                                vehiculos.Add(new()
                                {
                                    Id = IdNuevo - 1,
                                    PorPasajero = r.por_pasajero,
                                    Aereo = r.aereo
                                });
                            }
                        }

                        // Vehicle categories follow the same merge rules as the other sections.
                        Categoria cat = Categorias.FirstOrDefault(x => FMismoNombre(r.categoria.Trim(), x.Nombre));
                        if (!string.IsNullOrEmpty(r.categoria.Trim()) && cat == null)
                        {
                            cat = new()
                            {
                                Id = IdNueva++,
                                Nombre = r.categoria.Trim()
                            };
                            Categorias.Add(cat);
                        }
                        if (cat != null)
                        {
                            DatasetsCat.Add(new()
                            {
                                IdDataset = IdNuevo - 1,
                                IdCategoria = cat.Id
                            });
                        }

                        // This test sees the ids after any reset above, so it holds only when the
                        // vehicle record just added carries a fuel and a consumption unit.
                        if (idCombustible != null || idCombustibleSF != null)
                        {
                            // vehiculos[^1] is the record added for this row; its Consumo and
                            // IduConsumo were set on the fuel path, so .Value reads a set value
                            // here.
                            short iduConsumo = (short)vehiculos[^1].IduConsumo;
                            double consumo = vehiculos[^1].Consumo.Value;
                            // consumoBase converts the consumption to SI through its own unit and
                            // then into the fuel's reference unit. Example: if that gives 2.5, a
                            // fuel component quantity of 4 becomes 10 for this vehicle.
                            double consumoBase = GCUnidades.ConvertirSIaUnidad(
                                (idCombustible == null
                                ? ctxV.Datasets.AsNoTracking().First(x => x.Id == idCombustibleSF).IdUnidadPara
                                : Datasets.Datasets.First(x => x.Value.Id == idCombustible).Value.IdUnidadPara),
                                GCUnidades.ConvertirSI(iduConsumo, consumo));
                            // This copies the fuel's components: a user fuel's from
                            // Datasets.Flujos.Compuestos, a fixed fuel's from the SytaLia sources
                            // database. Each copy keeps its Id and IdCompuesto and is multiplied by
                            // the consumption in fuel reference units. No rows are read from
                            // VEHICULO_COMPUESTO on this path.
                            IEnumerable<DatasetCompuesto> compuestosCombustible = Datasets.Flujos.Compuestos.Where(x => x.IdDataset == idCombustible);
                            // For a fixed fuel the components come from a separate sources
                            // context; ToArray reads them before ctxP is disposed at the end of
                            // this block.
                            if (idCombustible == null)
                            {
                                using DBContext ctxP = new();
                                compuestosCombustible = ctxP.DatasetsCompuestos.AsNoTracking().Where(x => x.IdDataset == idCombustibleSF).ToArray();
                            }
                            // For a user fuel, the query over Datasets.Flujos.Compuestos is
                            // enumerated here, after the fuel components were added to it. The new
                            // rows go into dcompuestos, not into that collection.
                            foreach (var compuesto in compuestosCombustible)
                            {
                                dcompuestos.Add(new DatasetCompuesto()
                                {
                                    Id = compuesto.Id,
                                    IdDataset = IdNuevo - 1,
                                    IdCompuesto = compuesto.IdCompuesto,
                                    Cantidad = compuesto.Cantidad * consumoBase,
                                    IduCantidad = compuesto.IduCantidad
                                });
                            }
                        }
                        else
                        {
                            // si no tiene combustible definido:
                            ushort id_compuesto = 1;
                            // Without a fuel, the vehicle's own component rows are copied
                            // unchanged, with ids restarting at 1.
                            DataView dvACompuesto = new(dsFuentes.Tables["VEHICULO_COMPUESTO"])
                            {
                                Sort = "id"
                            };
                            foreach (var item2 in dvACompuesto)
                            {
                                COMPUESTORow rc = (COMPUESTORow)((DataRowView)item2).Row;
                                if (rc.id_dataset == r.id)
                                {
                                    dcompuestos.Add(new DatasetCompuesto()
                                    {
                                        Id = id_compuesto++,
                                        IdDataset = IdNuevo - 1,
                                        IdCompuesto = rc.id_compuesto,
                                        Cantidad = rc.cantidad,
                                        IduCantidad = rc.idu_cantidad
                                    });
                                }
                            }
                        }
                    }
                }
            }

            // Pairs each vehicle dataset with the vehicle record built from the same row, by
            // position; both lists grew by exactly one per converted row.
            for (int i = 0; i < datasets.Count; i++)
            {
                datasets[i].Vehiculo_FK = vehiculos[i];
            }
            foreach (var item in datasets)
            {
                Datasets.Datasets.Añadir(item.Id, item);
            }
            // Vehicle components are added in one batch, whether they were copied from a fuel or
            // from VEHICULO_COMPUESTO.
            Datasets.Flujos.Compuestos.AddRange(dcompuestos);

            // Categories are added once every section is done, with ids in the order their names
            // were first seen.
            foreach (var item in Categorias)
            {
                Datasets.Categorias.Añadir(item.Id, item);
            }

            // Runs over every dataset added by this method; Key is the new dataset id.
            foreach (var item in Datasets.Datasets)
            {
                // Each dataset has at most one link, which becomes its only category link;
                // removing the link shrinks the list for later searches.
                var dc = DatasetsCat.Find(x => x.IdDataset == item.Key);
                if (dc != null)
                {
                    item.Value.DatasetCategorias_FK = [dc];
                    DatasetsCat.Remove(dc);
                }
            }
        }
    }
}
