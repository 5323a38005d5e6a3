/*
 * Lets entity types configure their foreign keys through a static method called on the type.
 */
namespace DataSetsBase.Comunes;

public interface IModeloForeignKey {
    static abstract void CrearModeloFK(ModelBuilder modelBuilder);
}
