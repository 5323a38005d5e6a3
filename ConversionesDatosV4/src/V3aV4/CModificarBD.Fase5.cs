/*
 * Converts each environment in the shared `entornos` list into a V4 ACV dataset and adds it to
 * `ctxV4.ACVs`, reading only the first row of its ENTORNO, ELEMENTO and VERSION tables. Up to two
 * label texts per environment are matched case-insensitively against one label list kept for the
 * whole run, so equal texts in different environments share one `Etiqueta` object and Id. Each
 * environment gets a link row per distinct label.
 */
using ConversionesDatosV4;
using AireV3_18_0_0 = ConversionesDatosV4.AireV3_18_0_0;
using DataSetsBase;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;
using System.Text.Json;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace V3aV4
{
    internal partial class CModificarBD
    {
        private void Fase5()
        {
            dsFuentes = null;

            // Declared outside the loop so labels are reused across environments rather than
            // recreated for each.
            List<AireV3_18_0_0.DataSetsBase.ACV.Etiqueta> LstEtiquetas = [];
            // Label Ids are handed out sequentially from 1 in first-seen order across all
            // environments.
            ushort auxId = 1;

            foreach (DataSetAire etn in entornos)
            {
                // Id is cast to ushort and version to byte, and the name is taken from ELEMENTO
                // rather than ENTORNO.
                AireV3_18_0_0.DataSetsBase.DatasetACV dsACV = new AireV3_18_0_0.DataSetsBase.DatasetACV()
                {
                    Entorno = new AireV3_18_0_0.DataSetsBase.ACV.Entorno()
                    {
                        Id = (ushort)etn.ENTORNO[0].id,
                        Nombre = etn.ELEMENTO[0].nombre,
                        FechaACV = etn.ENTORNO[0].fecha,
                        FechaModificacion = DateTime.Now,
                        UnidadFuncional = etn.ENTORNO[0].unidad_funcional,
                        Version = (byte)etn.ENTORNO[0].version,
                        HuellaDeCarbono = etn.VERSION[0].hcarbono,
                        IdNormaHuellaCarbono = (Normas)etn.ENTORNO[0].id_hcarbono,
                        IdNormaHuellaAgua = (Normas)etn.ENTORNO[0].id_hagua,
                        IdNormaHuellaAmbiental = (Normas)etn.ENTORNO[0].id_hambiental,
                        EntornoACVEtiquetaFK = []
                    },
                    Dibujos = [],
                    Elementos = [],
                    Relaciones = [],
                };

                // The link collection is filled after this call, on the same list instance that
                // the dataset already holds.
                ctxV4.ACVs.Add(dsACV);

                // Creo o añado la etiqueta
                if (!string.IsNullOrEmpty(etn.ENTORNO[0].etiqueta1.Trim())) {
                    AireV3_18_0_0.DataSetsBase.ACV.Etiqueta? etq1 = LstEtiquetas.Find(x => x.Nombre.ToLower() == etn.ENTORNO[0].etiqueta1.Trim().ToLower());

                    if(etq1 == null)
                    {
                        // Example: the first new label gets Id 1 and leaves auxId at 2, so auxId -
                        // 1 gives 1 and `[^1]` is the label just added.
                        LstEtiquetas.Add(new AireV3_18_0_0.DataSetsBase.ACV.Etiqueta() { Id = auxId++, Nombre = etn.ENTORNO[0].etiqueta1.Trim() });

                        dsACV.Entorno.EntornoACVEtiquetaFK.Add(new AireV3_18_0_0.DataSetsBase.ACV.Entorno2Etiqueta()
                        {
                            IdEntorno = (ushort)etn.ENTORNO[0].id,
                            IdEtiqueta = (ushort)(auxId - 1),
                            EtiquetaNav = LstEtiquetas[^1]
                        });
                    }
                    else
                    {
                        dsACV.Entorno.EntornoACVEtiquetaFK.Add(new AireV3_18_0_0.DataSetsBase.ACV.Entorno2Etiqueta()
                        {
                            IdEntorno = (ushort)etn.ENTORNO[0].id,
                            IdEtiqueta = etq1.Id,
                            EtiquetaNav = etq1
                        });
                    }
                }
                // Same lookup as for the first label.
                if (!string.IsNullOrEmpty(etn.ENTORNO[0].etiqueta2.Trim()))
                {
                    AireV3_18_0_0.DataSetsBase.ACV.Etiqueta? etq2 = LstEtiquetas.Find(x => x.Nombre.ToLower() == etn.ENTORNO[0].etiqueta2.Trim().ToLower());

                    // When this label was found, it is linked only if this environment has no link
                    // to it yet. So etiqueta1 "Madera" with etiqueta2 "madera" yields a single
                    // link.
                    if (etq2 == null)
                    {
                        LstEtiquetas.Add(new AireV3_18_0_0.DataSetsBase.ACV.Etiqueta() { Id = auxId++, Nombre = etn.ENTORNO[0].etiqueta2.Trim() });

                        dsACV.Entorno.EntornoACVEtiquetaFK.Add(new AireV3_18_0_0.DataSetsBase.ACV.Entorno2Etiqueta()
                        {
                            IdEntorno = (ushort)etn.ENTORNO[0].id,
                            IdEtiqueta = (ushort)(auxId - 1),
                            EtiquetaNav = LstEtiquetas[^1]
                        });
                    }
                    else if (!dsACV.Entorno.EntornoACVEtiquetaFK.Any(x => x.IdEtiqueta == etq2.Id))
                    {
                        dsACV.Entorno.EntornoACVEtiquetaFK.Add(new AireV3_18_0_0.DataSetsBase.ACV.Entorno2Etiqueta()
                        {
                            IdEntorno = (ushort)etn.ENTORNO[0].id,
                            IdEtiqueta = etq2.Id,
                            EtiquetaNav = etq2
                        });
                    }
                }
            }
        }
    }
}
