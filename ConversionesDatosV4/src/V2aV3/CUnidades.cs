/*
 * Loads a units dataset from an embedded XML resource chosen by UI language, then answers lookups
 * and conversions against that one shared static dataset. CargarDataset must return true before
 * the unit methods are called, and DescargarDataset releases the dataset. Three methods repeat one
 * search for a unit's reference unit: the first row with referencia set that shares a non-null
 * magnitude column with the unit. The conversions then multiply by the equivalencia of one row in
 * CONVERSIONUNIDADES.
 */
using System;
using System.Data;
using System.Reflection;
using System.Threading;
using DataSetsBase;
using UNIDADES3031;

namespace V2aV3
{
    class CUnidades
    {
        /// <summary>
        /// Null before loading and after a failed load or an unload; the unit methods dereference
        /// it without a check and throw NullReferenceException in that state.
        /// </summary>
        private static DataSetUnidades dsUnidades;

        public static bool CargarDataset()
        {
            dsUnidades = new DataSetUnidades();

            // English is the default; the lowercased two-letter UI language switches to the
            // Spanish file for es, ca, eu and gl.
            string recurso = "ImportarExportar.V2aV3.Resources.unidades_en.dat";
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (idioma == "es" || idioma == "ca" || idioma == "eu" || idioma == "gl")
            {
                recurso = "ImportarExportar.V2aV3.Resources.unidades_es.dat";
            }
            try
            {
                dsUnidades.ReadXml(Assembly.GetExecutingAssembly().GetManifestResourceStream(recurso));
            }
            catch 
            {
                // On any failure the partly filled dataset is disposed and the field is cleared,
                // so the caller gets false.
                dsUnidades.Dispose();
                dsUnidades = null;
                return false;
            }            
            return true;
        }

        public static void DescargarDataset()
        {
            if (dsUnidades != null)
            {
                dsUnidades.Dispose();
                dsUnidades = null;
            }
        }

        /// <summary>
        /// Both getters return the loaded dataset's own tables, so edits made through them affect
        /// later lookups and conversions.
        /// </summary>
        public static DataSetUnidades.UNIDADDataTable GetTablaUnidades()
        {
            return dsUnidades.UNIDAD;
        }

        public static DataSetUnidades.CONVERSIONUNIDADESDataTable GetTablaConversion()
        {
            return dsUnidades.CONVERSIONUNIDADES;
        }

        //Estas llamadas funcionan sobre la tabla del Dataset
        //Devuelve la unidad SI a la que pertenece la que llega por parámetro
        public static string GetNombreUnidadSI(int id_unidad)
        {
            // An id with no row leaves uR null, and the magnitude checks below then throw as soon
            // as a row with referencia is reached.
            DataSetUnidades.UNIDADRow uR = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(id_unidad);
            // Starts as the unit itself, so when no reference row matches, the unit's own name is
            // returned.
            short id_unidadSI = (short)id_unidad;

            // Table order decides: the first reference row sharing any non-null magnitude wins.
            // The same search is repeated in both conversion methods, so any change to it must be
            // made in all three.
            foreach (DataSetUnidades.UNIDADRow unidad_row in dsUnidades.UNIDAD.Rows)
            {
                if (!unidad_row.IsreferenciaNull())
                {
                    if ((!uR.IsmasaNull() && !unidad_row.IsmasaNull()) ||
                        (!uR.IsvolumenNull() && !unidad_row.IsvolumenNull()) ||
                        (!uR.IssuperficieNull() && !unidad_row.IssuperficieNull()) ||
                        (!uR.IsdistanciaNull() && !unidad_row.IsdistanciaNull()) ||
                        (!uR.IsenergiaNull() && !unidad_row.IsenergiaNull()) ||
                        (!uR.IstiempoNull() && !unidad_row.IstiempoNull()) ||
                        (!uR.IspotenciaNull() && !unidad_row.IspotenciaNull()) ||
                        (!uR.IsradiactividadNull() && !unidad_row.IsradiactividadNull()) ||
                        (!uR.IscosteNull() && !unidad_row.IscosteNull()))
                    {
                        id_unidadSI = unidad_row.id;
                        break;
                    }
                }
            }
            // Example: for a unit with masa set, if the first reference row with masa is id 3,
            // this returns the nombre of row 3.
            return (string)dsUnidades.UNIDAD.Rows.Find(id_unidadSI)["nombre"];
        }

        //Convierte x unidades a la unidad SI correspondiente
        public static double ConvertirSI(int id_unidad, double valor)
        {
            // Ids of zero or less mean no unit, and the value passes through unconverted.
            if (id_unidad <= 0)
                return valor;

            DataSetUnidades.UNIDADRow uR = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(id_unidad);
            short id_unidadSI = (short)id_unidad;

            foreach (DataSetUnidades.UNIDADRow unidad_row in dsUnidades.UNIDAD.Rows)
            {
                if (!unidad_row.IsreferenciaNull())
                {
                    if ((!uR.IsmasaNull() && !unidad_row.IsmasaNull()) ||
                        (!uR.IsvolumenNull() && !unidad_row.IsvolumenNull()) ||
                        (!uR.IssuperficieNull() && !unidad_row.IssuperficieNull()) ||
                        (!uR.IsdistanciaNull() && !unidad_row.IsdistanciaNull()) ||
                        (!uR.IsenergiaNull() && !unidad_row.IsenergiaNull()) ||
                        (!uR.IstiempoNull() && !unidad_row.IstiempoNull()) ||
                        (!uR.IspotenciaNull() && !unidad_row.IspotenciaNull()) ||
                        (!uR.IsradiactividadNull() && !unidad_row.IsradiactividadNull()) ||
                        (!uR.IscosteNull() && !unidad_row.IscosteNull()))
                    {
                        id_unidadSI = unidad_row.id;
                        break;
                    }
                }
            }

            // Only the unit-to-reference direction is searched, and the first match is used.
            // Example: 2.5 with an equivalencia of 1000 returns 2500. With no matching row the
            // value is returned unchanged.
            foreach (DataSetUnidades.CONVERSIONUNIDADESRow conv_row in dsUnidades.CONVERSIONUNIDADES.Rows)
            {
                if (conv_row.id_unidad1 == id_unidad && conv_row.id_unidad2 == id_unidadSI)
                {
                    valor *= conv_row.equivalencia;
                    break;
                }
            }
            return valor;
        }

        //Convierte de SI a unidades de las listas despkegables
        public static double ConvertirSIaUnidad(int id_unidad, double valor)
        {
            if (id_unidad <= 0)
                return valor;

            DataSetUnidades.UNIDADRow uR = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(id_unidad);
            short id_unidadSI = (short)id_unidad;

            foreach (DataSetUnidades.UNIDADRow unidad_row in dsUnidades.UNIDAD.Rows)
            {
                if (!unidad_row.IsreferenciaNull())
                {
                    if ((!uR.IsmasaNull() && !unidad_row.IsmasaNull()) ||
                        (!uR.IsvolumenNull() && !unidad_row.IsvolumenNull()) ||
                        (!uR.IssuperficieNull() && !unidad_row.IssuperficieNull()) ||
                        (!uR.IsdistanciaNull() && !unidad_row.IsdistanciaNull()) ||
                        (!uR.IsenergiaNull() && !unidad_row.IsenergiaNull()) ||
                        (!uR.IstiempoNull() && !unidad_row.IstiempoNull()) ||
                        (!uR.IspotenciaNull() && !unidad_row.IspotenciaNull()) ||
                        (!uR.IsradiactividadNull() && !unidad_row.IsradiactividadNull()) ||
                        (!uR.IscosteNull() && !unidad_row.IscosteNull()))
                    {
                        id_unidadSI = unidad_row.id;
                        break;
                    }
                }
            }

            // Uses the row stored in the reference-to-unit direction rather than dividing by the
            // forward factor, so both directions must be present. Example: 2500 with an
            // equivalencia of 0.001 returns 2.5.
            foreach (DataSetUnidades.CONVERSIONUNIDADESRow conv_row in dsUnidades.CONVERSIONUNIDADES.Rows)
            {
                if (conv_row.id_unidad2 == id_unidad && conv_row.id_unidad1 == id_unidadSI)
                {
                    valor *= conv_row.equivalencia;
                    break;
                }
            }
            return valor;
        }

        //Estas llamadas funcionan sobre la tabla de la DataSet.
        //Dependiendo del campo ID-T devuelve el valor del campo o el total de la tabla con el ID del campo
        public static double GetValor(DataRow r, DataColumn c)
        {
            // Requires a byte column named idt_ plus the column name; 0 means the cell itself
            // holds the value, boxed as a double.
            if ((byte)r["idt_" + c.ColumnName] == 0)
                return (double)r[c.ColumnName];
            
            double id;
            // Otherwise the cell is a key into the HOJACALCULOS table of the row's own DataSet,
            // stored as a double or as an int.
            object clave = r[c.ColumnName];
            if (clave is double) 
            {
                id = (double)clave;
            } 
            else 
            {
                return (double)r.Table.DataSet.Tables["HOJACALCULOS"].Rows.Find((int)r[c.ColumnName])["total"];
            }
            // A double key is truncated to int before the lookup, so 7.0 finds row 7, and that
            // row's total is returned.
            return (double)r.Table.DataSet.Tables["HOJACALCULOS"].Rows.Find((int)id)["total"];
        }
    }
}
