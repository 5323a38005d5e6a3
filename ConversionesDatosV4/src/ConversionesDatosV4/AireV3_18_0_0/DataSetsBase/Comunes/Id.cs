/*
 * Maps the key of a concrete entity stored in table FLUJOELEMENTAL_ID and of an abstract base
 * class to an unsigned 32-bit column "id". The key is never generated by the database, so the
 * caller must assign it.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes
{
    /// <summary>
    /// Estructura base de <see cref="TablasDBContext"/>
    /// </summary>
    [Table("FLUJOELEMENTAL_ID")]
    [Microsoft.EntityFrameworkCore.PrimaryKey(nameof(Id))]
    public class FlujoElementalId
    {
        /// <summary>
        /// No database generation means each Id must be set before saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        [Column("id")]
        public UInt32 Id { set; get; }
    }

    public abstract class ISytaLiaId
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        [Column("id")]
        public UInt32 Id { set; get; }
    }
}
