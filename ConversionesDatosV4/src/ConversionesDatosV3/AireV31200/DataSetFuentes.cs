using System;
using System.Data;

namespace ConversionesDatosV3.AireV31200;

/// Dataset con la tabla "ILCD".
public partial class DataSetFuentes
{
    /// DataRow de la tabla "ILCD".
    ///
    /// Un dataset puede encapsular una o mas filas de este tipo.
    ///
    public partial class ILCDRow : DataRow
    {
        /// Obtiene o cambia el valor de la columna "clima_fosil" en la fila estrictamente
        /// especificada.
        public double clima_fosil {
            // Only InvalidCastException is caught here. Other exceptions from the indexer, such as
            // reading a deleted row or using a column from another table, pass through as they
            // are.
            get{
                // The cast unboxes, so it succeeds only when the cell holds a boxed double.
                // DBNull.Value, or any other stored type, throws InvalidCastException, which is
                // rethrown as StrongTypingException with the original as the inner exception. Call
                // Isclima_fosilNull first whenever the cell may be empty.
                try{ return(double)this[this.tableILCD.clima_fosilColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'clima_fosil' in table 'ILCD' is DBNull.", e);}
            }
            // The property type is double, so this setter can never store null. Use
            // Setclima_fosilNull to empty the cell. NaN and infinities are stored as ordinary
            // values, and IsNull reports false for them.
            set{ this[this.tableILCD.clima_fosilColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ecotoxicidad" en la fila estrictamente
        /// especificada.
        public double ecotoxicidad {
            // Same read contract as clima_fosil. Check IsecotoxicidadNull before reading, or be
            // ready for StrongTypingException.
            get{
                try{ return(double)this[this.tableILCD.ecotoxicidadColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ecotoxicidad' in table 'ILCD' is DBNull.", e);}
            }
            // Each setter writes only its own cell. Nothing in this row keeps ecotoxicidad in step
            // with its _org, _inorg and _metal parts, so a caller that changes one must update the
            // others itself if they are meant to agree.
            set{ this[this.tableILCD.ecotoxicidadColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ecotoxicidad_org" en la fila estrictamente
        /// especificada.
        public double ecotoxicidad_org {
            get{
                try{ return(double)this[this.tableILCD.ecotoxicidad_orgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ecotoxicidad_org' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.ecotoxicidad_orgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ecotoxicidad_inorg" en la fila estrictamente
        /// especificada.
        public double ecotoxicidad_inorg {
            get{
                try{ return(double)this[this.tableILCD.ecotoxicidad_inorgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ecotoxicidad_inorg' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.ecotoxicidad_inorgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ecotoxicidad_metal" en la fila estrictamente
        /// especificada.
        public double ecotoxicidad_metal {
            get{
                try{ return(double)this[this.tableILCD.ecotoxicidad_metalColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ecotoxicidad_metal' in table 'ILCD' is DBNull.", e);}
            }
            // Writing goes through the DataRow indexer. That raises the table's ColumnChanging and
            // ColumnChanged events and, outside BeginEdit, moves an Unchanged row to Modified, so
            // a later update sends the change.
            set{ this[this.tableILCD.ecotoxicidad_metalColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "eutrofizacion_agua" en la fila estrictamente
        /// especificada.
        public double eutrofizacion_agua {
            get{
                try{ return(double)this[this.tableILCD.eutrofizacion_aguaColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'eutrofizacion_agua' in table 'ILCD' is DBNull.", e);}
            }
            // eutrofizacion_agua, eutrofizacion_mar and eutrofizacion_terrestre are separate
            // cells. Setting one neither fills nor clears the other two.
            set{ this[this.tableILCD.eutrofizacion_aguaColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "eutrofizacion_mar" en la fila estrictamente
        /// especificada.
        public double eutrofizacion_mar {
            get{
                try{ return(double)this[this.tableILCD.eutrofizacion_marColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'eutrofizacion_mar' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.eutrofizacion_marColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "eutrofizacion_terrestre" en la fila
        /// estrictamente especificada.
        public double eutrofizacion_terrestre {
            get{
                try{ return(double)this[this.tableILCD.eutrofizacion_terrestreColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'eutrofizacion_terrestre' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.eutrofizacion_terrestreColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ionizacion_humana" en la fila estrictamente
        /// especificada.
        public double ionizacion_humana {
            get{
                try{ return(double)this[this.tableILCD.ionizacion_humanaColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ionizacion_humana' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.ionizacion_humanaColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ozono" en la fila estrictamente
        /// especificada.
        public double ozono {
            get{
                // Same contract as the other getters. An ozono that was never set reads as an
                // exception, not as zero.
                try{ return(double)this[this.tableILCD.ozonoColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ozono' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.ozonoColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "ozono_fotoquimico" en la fila estrictamente
        /// especificada.
        public double ozono_fotoquimico {
            get{
                // ozono_fotoquimico and ozono are unrelated cells here. Reading one gives no
                // information about whether the other is present.
                try{ return(double)this[this.tableILCD.ozono_fotoquimicoColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'ozono_fotoquimico' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.ozono_fotoquimicoColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "particulas" en la fila estrictamente
        /// especificada.
        public double particulas {
            get{
                try{ return(double)this[this.tableILCD.particulasColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'particulas' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.particulasColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_cancer" en la fila estrictamente
        /// especificada.
        public double toxicidad_cancer {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_cancerColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_cancer' in table 'ILCD' is DBNull.", e);}
            }
            // toxicidad_cancer is stored on its own. Its _org, _inorg and _metal parts are written
            // by separate setters and are never derived from it or summed into it.
            set{ this[this.tableILCD.toxicidad_cancerColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_cancer_org" en la fila
        /// estrictamente especificada.
        public double toxicidad_cancer_org {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_cancer_orgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_cancer_org' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_cancer_orgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_cancer_inorg" en la fila
        /// estrictamente especificada.
        public double toxicidad_cancer_inorg {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_cancer_inorgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_cancer_inorg' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_cancer_inorgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_cancer_metal" en la fila
        /// estrictamente especificada.
        public double toxicidad_cancer_metal {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_cancer_metalColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_cancer_metal' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_cancer_metalColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_ncancer" en la fila estrictamente
        /// especificada.
        public double toxicidad_ncancer {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_ncancerColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_ncancer' in table 'ILCD' is DBNull.", e);}
            }
            // The same holds for toxicidad_ncancer and its three parts. Keep them consistent in
            // the caller if that matters.
            set{ this[this.tableILCD.toxicidad_ncancerColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_ncancer_org" en la fila
        /// estrictamente especificada.
        public double toxicidad_ncancer_org {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_ncancer_orgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_ncancer_org' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_ncancer_orgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_ncancer_inorg" en la fila
        /// estrictamente especificada.
        public double toxicidad_ncancer_inorg {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_ncancer_inorgColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_ncancer_inorg' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_ncancer_inorgColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "toxicidad_ncancer_metal" en la fila
        /// estrictamente especificada.
        public double toxicidad_ncancer_metal {
            get{
                try{ return(double)this[this.tableILCD.toxicidad_ncancer_metalColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'toxicidad_ncancer_metal' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.toxicidad_ncancer_metalColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "uso_terreno" en la fila estrictamente
        /// especificada.
        public double uso_terreno {
            get{
                try{ return(double)this[this.tableILCD.uso_terrenoColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'uso_terreno' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.uso_terrenoColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "recursos_agua" en la fila estrictamente
        /// especificada.
        public double recursos_agua {
            get{
                try{ return(double)this[this.tableILCD.recursos_aguaColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'recursos_agua' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.recursos_aguaColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "recursos_combustibles" en la fila
        /// estrictamente especificada.
        public double recursos_combustibles {
            get{
                // A missing resource value throws like any other column, so callers exporting a
                // full row should check for null per column rather than reading all values in one
                // pass.
                try{ return(double)this[this.tableILCD.recursos_combustiblesColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'recursos_combustibles' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.recursos_combustiblesColumn] = value;}
        }
        /// Obtiene o cambia el valor de la columna "recursos_reserva_final" en la fila
        /// estrictamente especificada.
        public double recursos_reserva_final {
            get{
                try{ return(double)this[this.tableILCD.recursos_reserva_finalColumn];}
                catch(InvalidCastException e){ throw new StrongTypingException("The value for column 'recursos_reserva_final' in table 'ILCD' is DBNull.", e);}
            }
            set{ this[this.tableILCD.recursos_reserva_finalColumn] = value;}
        }
        /// Comprueba que la columna "acidificacion" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool IsacidificacionNull() {
            // True only for DBNull in the current value of the cell. A stored 0.0 counts as
            // present, so a missing result and a zero result must be told apart here and not by
            // comparing the value.
            return this.IsNull(this.tableILCD.acidificacionColumn);
        }
        /// Pon a Null la columna "acidificacion" en la fila estrictamente especificada.
        public void SetacidificacionNull() {
            // Convert.DBNull is the same object as DBNull.Value. If the column has AllowDBNull set
            // to false, this assignment throws NoNullAllowedException and the cell keeps its old
            // value.
            this[this.tableILCD.acidificacionColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "clima" en la fila estrictamente especificada
        /// esté a Null.
        public bool IsclimaNull() {
            // clima has a null check and a clear method in this class. Its value has to be read
            // through the row indexer, and that read unboxes to double under the same rule as the
            // typed getters.
            return this.IsNull(this.tableILCD.climaColumn);
        }
        /// Pon a Null la columna "clima" en la fila estrictamente especificada.
        public void SetclimaNull() {
            // Clearing clima leaves clima_bio, clima_terreno and clima_fosil untouched. Each has
            // its own null state, and any mix of present and missing values is possible.
            this[this.tableILCD.climaColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "clima_bio" en la fila estrictamente especificada
        /// esté a Null.
        public bool Isclima_bioNull() {
            // clima_bio follows the same rule: DBNull only, with zero and NaN counted as present.
            return this.IsNull(this.tableILCD.clima_bioColumn);
        }
        /// Pon a Null la columna "clima_bio" en la fila estrictamente especificada.
        public void Setclima_bioNull() {
            this[this.tableILCD.clima_bioColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "clima_terreno" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool Isclima_terrenoNull() {
            // clima_terreno can be checked and cleared independently of the other climate cells.
            return this.IsNull(this.tableILCD.clima_terrenoColumn);
        }
        /// Pon a Null la columna "clima_terreno" en la fila estrictamente especificada.
        public void Setclima_terrenoNull() {
            this[this.tableILCD.clima_terrenoColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "clima_fosil" en la fila estrictamente especificada
        /// esté a Null.
        public bool Isclima_fosilNull() {
            // Example for this pair. On a new row whose column default is DBNull,
            // Isclima_fosilNull returns true and reading clima_fosil throws. After clima_fosil =
            // 0.0, the check returns false and the read returns 0.0. After Setclima_fosilNull, the
            // read throws again. Zero and null are distinct states.
            return this.IsNull(this.tableILCD.clima_fosilColumn);
        }
        /// Pon a Null la columna "clima_fosil" en la fila estrictamente especificada.
        public void Setclima_fosilNull() {
            this[this.tableILCD.clima_fosilColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ecotoxicidad" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool IsecotoxicidadNull() {
            // Use these checks before reading when a row may be partly filled. A single try around
            // many getters cannot tell which column was empty except through the message text.
            return this.IsNull(this.tableILCD.ecotoxicidadColumn);
        }
        /// Pon a Null la columna "ecotoxicidad" en la fila estrictamente especificada.
        public void SetecotoxicidadNull() {
            // After this call, reading ecotoxicidad throws until a new value is assigned. The
            // _org, _inorg and _metal cells keep their values.
            this[this.tableILCD.ecotoxicidadColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ecotoxicidad_org" en la fila estrictamente
        /// especificada esté a Null.
        public bool Isecotoxicidad_orgNull() {
            return this.IsNull(this.tableILCD.ecotoxicidad_orgColumn);
        }
        /// Pon a Null la columna "ecotoxicidad_org" en la fila estrictamente especificada.
        public void Setecotoxicidad_orgNull() {
            this[this.tableILCD.ecotoxicidad_orgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ecotoxicidad_inorg" en la fila estrictamente
        /// especificada esté a Null.
        public bool Isecotoxicidad_inorgNull() {
            return this.IsNull(this.tableILCD.ecotoxicidad_inorgColumn);
        }
        /// Pon a Null la columna "ecotoxicidad_inorg" en la fila estrictamente especifi-
        /// cada.
        public void Setecotoxicidad_inorgNull() {
            this[this.tableILCD.ecotoxicidad_inorgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ecotoxicidad_metal" en la fila estrictamente
        /// especificada esté a Null.
        public bool Isecotoxicidad_metalNull() {
            return this.IsNull(this.tableILCD.ecotoxicidad_metalColumn);
        }
        /// Pon a Null la columna "ecotoxicidad_metal" en la fila estrictamente especifi-
        /// cada.
        public void Setecotoxicidad_metalNull() {
            this[this.tableILCD.ecotoxicidad_metalColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "eutrofizacion_agua" en la fila estrictamente
        /// especificada esté a Null.
        public bool Iseutrofizacion_aguaNull() {
            return this.IsNull(this.tableILCD.eutrofizacion_aguaColumn);
        }
        /// Pon a Null la columna "eutrofizacion_agua" en la fila estrictamente especifi-
        /// cada.
        public void Seteutrofizacion_aguaNull() {
            this[this.tableILCD.eutrofizacion_aguaColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "eutrofizacion_mar" en la fila estrictamente
        /// especificada esté a Null.
        public bool Iseutrofizacion_marNull() {
            return this.IsNull(this.tableILCD.eutrofizacion_marColumn);
        }
        /// Pon a Null la columna "eutrofizacion_mar" en la fila estrictamente especifi-
        /// cada.
        public void Seteutrofizacion_marNull() {
            this[this.tableILCD.eutrofizacion_marColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "eutrofizacion_terrestre" en la fila estrictamente
        /// especificada esté a Null.
        public bool Iseutrofizacion_terrestreNull() {
            // eutrofizacion_terrestre is checked on its own. A true here says nothing about the
            // water or marine cells.
            return this.IsNull(this.tableILCD.eutrofizacion_terrestreColumn);
        }
        /// Pon a Null la columna "eutrofizacion_terrestre" en la fila estrictamente es-
        /// pecificada.
        public void Seteutrofizacion_terrestreNull() {
            this[this.tableILCD.eutrofizacion_terrestreColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ionizacion_humana" en la fila estrictamente
        /// especificada esté a Null.
        public bool Isionizacion_humanaNull() {
            return this.IsNull(this.tableILCD.ionizacion_humanaColumn);
        }
        /// Pon a Null la columna "ionizacion_humana" en la fila estrictamente especifi-
        /// cada.
        public void Setionizacion_humanaNull() {
            this[this.tableILCD.ionizacion_humanaColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ozono" en la fila estrictamente especificada
        /// esté a Null.
        public bool IsozonoNull() {
            // Exactly one of IsozonoNull returning true and a successful ozono read holds at any
            // time, for a row that is not deleted.
            return this.IsNull(this.tableILCD.ozonoColumn);
        }
        /// Pon a Null la columna "ozono" en la fila estrictamente especificada.
        public void SetozonoNull() {
            this[this.tableILCD.ozonoColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "ozono_fotoquimico" en la fila estrictamente es-
        /// pecificada esté a Null.
        public bool Isozono_fotoquimicoNull() {
            return this.IsNull(this.tableILCD.ozono_fotoquimicoColumn);
        }
        /// Pon a Null la columna "ozono_fotoquimico" en la fila estrictamente especi-
        /// ficada.
        public void Setozono_fotoquimicoNull() {
            this[this.tableILCD.ozono_fotoquimicoColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "particulas" en la fila estrictamente especificada
        /// esté a Null.
        public bool IsparticulasNull() {
            return this.IsNull(this.tableILCD.particulasColumn);
        }
        /// Pon a Null la columna "particulas" en la fila estrictamente especificada.
        public void SetparticulasNull() {
            this[this.tableILCD.particulasColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_cancer" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool Istoxicidad_cancerNull() {
            return this.IsNull(this.tableILCD.toxicidad_cancerColumn);
        }
        /// Pon a Null la columna "toxicidad_cancer" en la fila estrictamente especifica-
        /// da.
        public void Settoxicidad_cancerNull() {
            // Clearing the total toxicidad_cancer leaves its three parts as they are. Clear them
            // one by one if the whole group should be emptied.
            this[this.tableILCD.toxicidad_cancerColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_cancer_org" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_cancer_orgNull() {
            return this.IsNull(this.tableILCD.toxicidad_cancer_orgColumn);
        }
        /// Pon a Null la columna "toxicidad_cancer_org" en la fila estrictamente especi-
        /// ficada.
        public void Settoxicidad_cancer_orgNull() {
            this[this.tableILCD.toxicidad_cancer_orgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_cancer_inorg" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_cancer_inorgNull() {
            return this.IsNull(this.tableILCD.toxicidad_cancer_inorgColumn);
        }
        /// Pon a Null la columna "toxicidad_cancer_inorg" en la fila estrictamente espe-
        /// cificada.
        public void Settoxicidad_cancer_inorgNull() {
            this[this.tableILCD.toxicidad_cancer_inorgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_cancer_metal" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_cancer_metalNull() {
            return this.IsNull(this.tableILCD.toxicidad_cancer_metalColumn);
        }
        /// Pon a Null la columna "toxicidad_cancer_metal" en la fila estrictamente espe-
        /// cificada.
        public void Settoxicidad_cancer_metalNull() {
            this[this.tableILCD.toxicidad_cancer_metalColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_ncancer" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool Istoxicidad_ncancerNull() {
            return this.IsNull(this.tableILCD.toxicidad_ncancerColumn);
        }
        /// Pon a Null la columna "toxicidad_ncancer" en la fila estrictamente especifica-
        /// da.
        public void Settoxicidad_ncancerNull() {
            // The same applies to toxicidad_ncancer and its _org, _inorg and _metal cells.
            this[this.tableILCD.toxicidad_ncancerColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_ncancer_org" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_ncancer_orgNull() {
            return this.IsNull(this.tableILCD.toxicidad_ncancer_orgColumn);
        }
        /// Pon a Null la columna "toxicidad_ncancer_org" en la fila estrictamente especi-
        /// ficada.
        public void Settoxicidad_ncancer_orgNull() {
            this[this.tableILCD.toxicidad_ncancer_orgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_ncancer_inorg" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_ncancer_inorgNull() {
            return this.IsNull(this.tableILCD.toxicidad_ncancer_inorgColumn);
        }
        /// Pon a Null la columna "toxicidad_ncancer_inorg" en la fila estrictamente espe-
        /// cificada.
        public void Settoxicidad_ncancer_inorgNull() {
            this[this.tableILCD.toxicidad_ncancer_inorgColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "toxicidad_ncancer_metal" en la fila estrictamente
        /// especificada esté a Null.
        public bool Istoxicidad_ncancer_metalNull() {
            return this.IsNull(this.tableILCD.toxicidad_ncancer_metalColumn);
        }
        /// Pon a Null la columna "toxicidad_ncancer_metal" en la fila estrictamente espe-
        /// cificada.
        public void Settoxicidad_ncancer_metalNull() {
            this[this.tableILCD.toxicidad_ncancer_metalColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "uso_terreno" en la fila estrictamente especi-
        /// ficada esté a Null.
        public bool Isuso_terrenoNull() {
            return this.IsNull(this.tableILCD.uso_terrenoColumn);
        }
        /// Pon a Null la columna "uso_terreno" en la fila estrictamente especificada.
        public void Setuso_terrenoNull() {
            // If uso_terreno does not allow DBNull, this call fails with NoNullAllowedException.
            // Otherwise the next read of uso_terreno throws StrongTypingException.
            this[this.tableILCD.uso_terrenoColumn] = global::System.Convert.DBNull;
        }
        /// Comprueba que la columna "recursos_agua" en la fila estrictamente espe-
        /// cificada esté a Null.
        public bool Isrecursos_aguaNull() {
            // Returns true only for DBNull. NaN or 0.0 stored through recursos_agua count as
            // values.
            return this.IsNull(this.tableILCD.recursos_aguaColumn);
        }
        /// Pon a Null la columna "recursos_agua" en la fila estrictamente especificada.
        public void Setrecursos_aguaNull() {
            this[this.tableILCD.recursos_aguaColumn] = global::System.Convert.DBNull;
        }
    }
}
