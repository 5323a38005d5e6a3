/*
 * Abstract context that extends the ACV context with sets for users, counters, configuration and
 * three id tables, and adds database defaults for Contadores ahead of the base model
 * configuration.
 */
using DataSetsBase.ACV;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Base
{
    public abstract class TablasDBContext : DataSetsBase.ACV.TablasDBContext
    {
        public DbSet<Usuario> Usuarios { get; set; }
        public DbSet<Contadores> Contadoress { get; set; }
        public DbSet<Configuracion> Configuraciones { get; set; }

        public DbSet<EcoinventId> EcoinventIds { get; set; }
        public DbSet<DataSetsBase.Comunes.FlujoElementalId> FlujoElementalIds { get; set; }
        public DbSet<SytaLiaId> FijosSytaLiaIds { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Contadores>(entity =>
            {
                // EF Core leaves a property with a configured default out of the INSERT when it
                // holds the CLR default, so a Contadores saved with Idx 0 gets Idx 1, and null
                // Datos, NumLicencia or Version are stored as empty strings.
                entity.Property(e => e.Idx).HasDefaultValue((short)1);
                entity.Property(e => e.Datos).HasDefaultValueSql("''");
                entity.Property(e => e.NumLicencia).HasDefaultValueSql("''");
                entity.Property(e => e.Version).HasDefaultValueSql("''");
            });

            base.OnModelCreating(modelBuilder);
        }
    }
}
