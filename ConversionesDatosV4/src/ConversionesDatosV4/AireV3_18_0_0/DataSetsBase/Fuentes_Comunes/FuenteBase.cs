/*
 * Abstract base for source entities. It declares the shared columns and a non-generated uint Id
 * key, which derived entity types inherit. Required, length and column-type attributes set the
 * schema, and Obsoleto exists only in memory.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using Microsoft.EntityFrameworkCore;
using System.Text.Json.Serialization;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [PrimaryKey(nameof(Id))]
    public abstract class FuenteBase : IId
    {
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required]
        public uint Id { get; set; }


        [Required]
        [Column("seccion")]
        public TipoSeccion Seccion { get; set; }


        [Required]
        [Column("tipo")]
        public TipoFuente Tipo { get; set; }


        [Required]
        [Column("nombre")]
        [StringLength(255)]
        public virtual string Nombre { get; set; }


        [Column("descripcion", TypeName = "TEXT")]
        [StringLength(65535)]
        public virtual string Descripcion { get; set; }


        [Column("fuente")]
        [StringLength(200)]
        public virtual string Fuente { get; set; }


        /// <summary>
        /// Starts at 2 on each new instance, so a row saved without setting it stores 2.
        /// </summary>
        [Required]
        [Column("dqr")]
        public double Dqr { get; set; } = 2d;


        [Required]
        [Column("idu_para")]
        public short IdUnidadPara { get; set; }


        /// <summary>
        /// Nullable counterpart to the required IdUnidadPara. A null value leaves the column empty.
        /// </summary>
        [Column("idu_para2")]
        public short? IdUnidadPara2 { get; set; }


        [Column("fecha_inicio")]
        public DateTime? FechaInicio { get; set; }


        [Column("fecha_fin")]
        public DateTime? FechaFin { get; set; }


        [Column("ubicacion")]
        [StringLength(255)]
        public virtual string Ubicacion { get; set; }



        /// <summary>
        /// EF Core does not store it and System.Text.Json does not write it, so it is lost on save
        /// and on a JSON round-trip.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public virtual bool Obsoleto { get; set; }


        /// <summary>
        /// Navigation to a DatasetVehiculo. This class declares no foreign key property for it.
        /// </summary>
        public virtual DatasetVehiculo Vehiculo_FK { get; set; }
    }
}
