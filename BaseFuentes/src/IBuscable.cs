/*
 * Declares one method, Buscar, that receives a dataset as a plain object.
 */
namespace BaseFuentes
{
    public interface IBuscable
    {
        void Buscar(object dataset);
    }
}
