/*
 * Abstract EF Core context over the full Dataset entity and its categories. It sets database
 * defaults on dataset columns and declares the translation, category and vehicle relationships.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo;
using System.Data.Common;

namespace V3aV4.BDFuentes.BDEnMemoria.SytaLia
{

    public abstract class TablasDBContextC : DbContext
    {
        public DbSet<Dataset> Datasets { get; set; }
        public DbSet<Categoria> DatasetsCategorias { get; set; }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Dataset>(entity =>
            {
                // Database defaults used when an insert leaves these columns out: Dqr becomes 2
                // and Obsoleto becomes false.
                entity.Property(e => e.Dqr).HasDefaultValue(2);
                entity.Property(e => e.Obsoleto).HasDefaultValue(false);
            });
            DatasetTraduccion.CrearModeloFK(modelBuilder);
            DatasetCategoria.CrearModeloFK(modelBuilder);
            // Dataset is passed as the principal type, along with a flag whose meaning is defined
            // in DatasetVehiculo.
            DatasetVehiculo.CrearModeloFK<Dataset>(modelBuilder, true);
            base.OnModelCreating(modelBuilder);
        }
    }
}
