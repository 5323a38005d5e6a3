using System;

namespace V3aV4
{
    internal partial class CModificarBD
    {
        #region Fase 3 Modificar Datos FuentesUPR

        /// <summary>
        /// Phase 3 moves each UPR row linked to a fixed conversion entry onto the new id_sytalia
        /// link with id_tipo 2, then clears the old link so it is never matched twice.
        /// </summary>
        void Fase3()
        {
            foreach (string t in tablas)
            {
                // The column must exist on every UPR table before any row writes id_sytalia.
                dsFuentes.Tables[t + "_UPR"].Columns.Add("id_sytalia", typeof(int));
            }

            foreach (ModeloConv c in convFijos)
            {
                foreach (string t in tablas)
                {
                    foreach (DataSetFuentes.UPRRow f in dsFuentes.Tables[t + "_UPR"].Rows)
                    {
                        
                        if (!f.IsNull("id_" + c.Tabla.ToString().ToLower()))
                        {
                            if ((int)f["id_" + c.Tabla.ToString().ToLower()] == c.Id)
                            {
                                f.id_tipo = 2;
                                f["id_sytalia"] = c.IdNuevo;
                                // Clearing the old id means a later entry with the same Id cannot
                                // reassign this row.
                                f["id_" + c.Tabla.ToString().ToLower()] = System.DBNull.Value;
                            }
                            
                        }
                    }
                }
            }
        }

        #endregion Fase 3 Modificar Datos FuentesUPR

    }
}
