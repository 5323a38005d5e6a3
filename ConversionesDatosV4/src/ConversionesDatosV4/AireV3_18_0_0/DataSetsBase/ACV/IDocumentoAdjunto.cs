using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Campos comunes de los documentos adjuntos
/// </summary>
public abstract class IDocumentoAdjunto
{
    /// <summary>
    /// ID identificativo de entorno
    /// </summary>
    [Required]
    [Column("id_entorno")]
    public ushort IdEntorno { get; set; }
    /// <summary>
    /// ID identificativo interno del adjunto
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Required]
    [Column("id")]
    public ushort Id { get; set; }
    /// <summary>
    /// Diección del documento adjunto
    /// </summary>
    [Required]
    [Column("direccion", TypeName = "TEXT")]
    [MaxLength(65535)]
    public string Direccion { get; set; }
}
