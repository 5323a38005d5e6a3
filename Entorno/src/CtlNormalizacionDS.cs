/*
 * Holds one normalization entry: a required impact type, its unit and quantity, plus an optional
 * quantity identifier and two free text fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Entorno
{
    class CtlNormalizacionDS
    {
        [Required]
        public GEnums.TipoImpacto Impacto { get; set; }

        [Required]
        public string UnidadImpacto { get; set; }

        [Required]
        public double Cantidad { get; set; }
        public ushort? IdtCantidad { get; set; }
        public string NImpacto { get; set; }
        public string NCantidad { get; set; }
    }
}
