/*
 * Stores English text for a dataset in DATASETS_TRADUCCION: name, description, source and
 * location. Its primary key is also its foreign key to the dataset it translates, so the two rows
 * share one Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo
{
    [Table("DATASETS_TRADUCCION")]
    [PrimaryKey(nameof(Id))]
    public class DatasetTraduccion : IId, IModeloForeignKey
    {
        /// <summary>
        /// Never generated by the database: it must be set to the Id of the dataset this row
        /// translates.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Required, Column("id")]
        public uint Id { get; set; }

        [Required, Column("nombre_en"), StringLength(255)]
        public string NombreEn { get; set; }

        /// <summary>
        /// Mapped as a TEXT column with length capped at 65535.
        /// </summary>
        [Column("descripcion_en", TypeName = "TEXT"), StringLength(65535)]
        public string? DescripcionEn { get; set; }

        [Required, Column("fuente_en"), StringLength(200)]
        public string FuenteEn { get; set; }

        [Column("ubicacion_en"), StringLength(255)]
        public string? UbicacionEn { get; set; }
        static public void CrearModeloFK(ModelBuilder modelBuilder)
        {
                // One-to-one with DatasetTraduccion as the dependent, so a dataset has at most one
                // translation. The translation is reached through Dataset.Traduccion_FK and
                // removed with its dataset.
                modelBuilder.Entity<DatasetTraduccion>()
                    .HasOne<Dataset>()
                    .WithOne(x => x.Traduccion_FK)
                    .HasForeignKey<DatasetTraduccion>(x => x.Id)
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
        }
    }
}
