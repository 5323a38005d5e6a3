/*
 * EF Core entity for ACV_VEHICULOS: vehicle data for an Elemento, keyed by (IdEntorno, IdElemento,
 * Id). It holds a required number of trips plus an optional fuel amount, fuel id and per-passenger
 * flag. The trips and the fuel amount each have an optional Calculo link. The key doubles as the
 * foreign key to a FlujoDataset, so each row extends exactly one FlujoDataset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
    /// <summary>
    /// The index on (IdEntorno, IdtViajes) backs the foreign key of the trips Calculo link.
    /// </summary>
    [Table("ACV_VEHICULOS")]
    [PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
    [Index(nameof(IdEntorno), nameof(IdtViajes), Name = "IX_ACV_VEHICULOS_id_entorno_idt_viajes")]
    public class Vehiculo
    {
        #region PROPIEDADES

        /// <summary>
        /// PK Ver "id_entorno"
        /// </summary>
        [Required, Column("id_entorno")] public ushort IdEntorno { get; set; }

        /// <summary>
        /// PK Ver "id_elementos"
        /// </summary>
        [Required, Column("id_elementos")] public ushort IdElemento { get; set; }

        /// <summary>
        /// PK Ver "id"
        /// </summary>
        [Required, Column("id")] public ushort Id { get; set; }

        /// <summary>
        /// Ver "cantidad_combustible"
        /// </summary>
        [Column("cantidad_combustible")] public double? CantidadCombustible { get; set; }

        /// <summary>
        /// Ver "idt_cantidad_combustible"
        /// </summary>
        [Column("idt_cantidad_combustible")] public ushort? IdtCantidadCombustible { get; set; }

        /// <summary>
        /// De DatasetFundamental.Combustibles.
        /// </summary>
        [Column("idu_combustible")] public short? IduCombustible { get; set; }

        /// <summary>
        /// Ver "por_pasajero"
        /// </summary>
        [Column("por_pasajero")] public bool? PorPasajero { get; set; }

        /// <summary>
        /// Ver "viajes"
        /// </summary>
        [Required, Column("viajes")] public double Viajes { get; set; }

        /// <summary>
        /// Ver "idt_viajes"
        /// </summary>
        [Column("idt_viajes")] public ushort? IdtViajes { get; set; }

        #endregion PROPIEDADES

        #region NAVEGACIÓN

        /// <summary>
        /// The whole primary key serves as the foreign key, so a Vehiculo shares its identity with
        /// one FlujoDataset and is deleted along with it.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento) + "," + nameof(Id))]
        [InverseProperty(nameof(FlujoDataset.VehiculoFK))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        public virtual FlujoDataset FlujoDatasetNav { get; set; }

        /// <summary>
        /// Restrict keeps a Calculo deletion from cascading here. A null IdtCantidadCombustible
        /// leaves the link empty even when CantidadCombustible has a value.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtCantidadCombustible))]
        [InverseProperty(nameof(Calculo.VehiculoIdtCantidadCombustibleFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo CalculoCantidadCombustibleNav { get; set; }

        /// <summary>
        /// Viajes is required, but its Calculo link is optional and follows the same (IdEntorno,
        /// idt) pattern.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdtViajes))]
        [InverseProperty(nameof(Calculo.VehiculoIdtViajesFK))]
        [DeleteBehavior(DeleteBehavior.Restrict)]
        public virtual Calculo CalculoViajesNav { get; set; }

        #endregion NAVEGACIÓN
    }
}
