using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.ACV;

/// <summary>
/// Tablas que comparten campos para los flujos ECOINVENT y ECOINVENT agregado
/// Ecovent y ecoinvent agregado solo se comporta distinto en la FK de ecoinvent que tiene
/// distinta.
/// </summary>
public class IFlujoElectricidad : ISeccionElemento
{
    /// <summary>
    /// Indica si la sección es eléctrica
    /// </summary>
    [Required]
    [Column("electricidad")]
    public bool Electricidad { get; set; }
}
