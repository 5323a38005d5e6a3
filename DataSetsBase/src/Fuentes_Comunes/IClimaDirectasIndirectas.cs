/*
 * Internal contract for types that carry nullable direct and indirect climate decimal values.
 */
namespace DataSetsBase.Fuentes_Comunes;

internal interface IClimaDirectasIndirectas
{
#pragma warning disable 1591 //Comentario XML faltante
    decimal? ClimaDirectas { get; set; }
    decimal? ClimaIndirectas { get; set; }
#pragma warning restore 1591 //Comentario XML faltante
}
