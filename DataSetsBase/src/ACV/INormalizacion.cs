/*
 * Holds the columns shared by the normalization and weighting tables: one factor Cantidad per
 * environment, method and impact, optionally tied to a Calculo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.ACV
{

    public abstract class INormalizacion
    {
        [Required, Column("id_entorno")] public ushort IdEntorno { get; set; }

        /// <summary>
        /// Ver GEnums.Metodos
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Required,
         Column("metodo")]
        public Metodos Metodo { get; set; }

        /// <summary>
        /// Ver GEnums.TipoImpacto
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Required,
         Column("impacto")]
        public TipoImpacto Impacto { get; set; }

        [Required, Column("cantidad")] public double Cantidad { get; set; }

        /// <summary>
        /// Null means no Calculo is linked. When set, subclasses pair it with IdEntorno as a
        /// composite foreign key.
        /// </summary>
        [Column("idt_cantidad")] public ushort? IdtCantidad { get; set; }
    }
}
