/*
 * Maps five entity types to normalisation and weighting tables. Each row pairs an impact code and
 * a region with a quantity, through the three required columns the types inherit from
 * INormalizacion.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace InternalFlujosElementales.EF
{
    [Table("CML_NORMALIZACION")]
    public class CML_Normalizacion : INormalizacion
    {
    }

    [Table("EF31_NORMALIZACION")]
    public class EF31_Normalizacion : INormalizacion
    {
    }
    [Table("EF31_PONDERACION")]
    public class EF31_Ponderacion : INormalizacion
    {
    }


    [Table("ILCD_NORMALIZACION")]
    public class ILCD_Normalizacion : INormalizacion
    {
        
    }

    [Table("ILCD_PONDERACION")]
    public class ILCD_Ponderacion : INormalizacion
    {
        
    }

    /// <summary>
    /// The column names here are the exact lowercase table columns, and all five derived tables are
    /// mapped through them.
    /// </summary>
    public abstract class INormalizacion
    {
        [Column("impacto"), Required] public byte Impacto { get; set; }
        [Column("region"), Required] public string Region { get; set; }
        [Column("cantidad"), Required] public double Cantidad { get; set; }
    }
}
