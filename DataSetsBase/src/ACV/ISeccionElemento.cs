using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.ACV;

/// <summary>
/// Tablas que comparten campos para los flujos
/// </summary>
public abstract class ISeccionElemento
{
    /// <summary>
    /// ID identificativo de entorno
    /// </summary>
    [Required]
    [Column("id_entorno")]
    public ushort IdEntorno { get; set; }
    /// <summary>
    /// ID identificativo interno del elemento
    /// </summary>
    [Required]
    [Column("id_elemento")]
    public ushort IdElemento { get; set; }
    /// <summary>
    /// ID identificativo interno de la tabla
    /// La Id es la clave primaria de la fk asi que el valor se genera en codigo
    /// </summary>
    [Required]
    [Column("id")]
    public ushort Id { get; set; }
    /// <summary>
    /// Nombre de la sección
    /// </summary>
    [Required]
    [Column("nombre")]
    [MaxLength(30)]
    public string Nombre { get; set; }
    /// <summary>
    /// Descripción de la sección
    /// </summary>
    [Column("descripcion")]
    [MaxLength(255)]
    public string? Descripcion { get; set; }
    /// <summary>
    /// Indica si la sección es interna (no se exporta a ICV externo)
    /// </summary>
    [Required]
    [Column("interno")]
    public bool Interno { get; set; }
    /// <summary>
    /// Cantidad
    /// </summary>
    [Required]
    [Column("cantidad")]
    public double Cantidad { get; set; }
    /// <summary>
    /// ID identificativo interno del cálculo de la cantidad
    /// </summary>
    [Column("idt_cantidad")]
    public ushort? IdtCantidad { get; set; }
    /// <summary>
    /// ID identificativo de la unidad de la propiedad cantidad
    /// </summary>
    [Required]
    [Column("idu_cantidad")]
    public short IduCantidad { get; set; }
    /// <summary>
    /// Cantidad 2 de la sección
    /// </summary>
    [Column("cantidad2")]
    public double? Cantidad2 { get; set; }
    /// <summary>
    /// ID identificativo interno del cálculo de la cantidad 2
    /// </summary>
    [Column("idt_cantidad2")]
    public ushort? IdtCantidad2 { get; set; }
    /// <summary>
    /// ID identificativo interno de la unidad 2 de la propiedad cantidad 2
    /// </summary>
    [Column("idu_cantidad2")]
    public short? IduCantidad2 { get; set; }
    /// <summary>
    /// Cantidad de unidad asignada
    /// </summary>
    [Required]
    [Column("cantidad_ua")]
    public double CantidadUA { get; set; } = 1;
    /// <summary>
    /// ID identificativo interno del cálculo de la cantidad de unidad asignada
    /// </summary>
    [Column("idt_cantidad_ua")]
    public ushort? IdtCantidadUA { get; set; }
    /// <summary>
    /// ID identificativo de la unidad de la propiedad cantidad de unidad asignada
    /// </summary>
    [Required]
    [Column("idu_cantidad_ua")]
    public short IduCantidadUA { get; set; }
    /// <summary>
    /// Asignación
    /// </summary>
    [Required]
    [Column("asignacion")]
    [DefaultValue(100)]
    public double Asignacion { get; set; } = 100;
    /// <summary>
    /// ID identificativo interno del cálculo de la asignación
    /// </summary>
    [Column("idt_asignacion")]
    public ushort? IdtAsignacion { get; set; }
    /// <summary>
    /// Coste de la sección
    /// </summary>
    [Required]
    [Column("coste")]
    public double Coste { get; set; }
    /// <summary>
    /// ID identificativo de la unidad de la propiedad coste
    /// </summary>
    [Required]
    [Column("idu_coste")]
    public short IduCoste { get; set; } = 9;
    /// <summary>
    /// ID identificativo interno del cálculo del coste
    /// </summary>
    [Column("idt_coste")]
    public ushort? IdtCoste { get; set; }
    /// <summary>
    /// ID de calidad de datos
    /// </summary>
    [Required]
    [Column("calidad")]
    [DefaultValue(9362)]
    public uint Calidad { get; set; } = 9362;
}
