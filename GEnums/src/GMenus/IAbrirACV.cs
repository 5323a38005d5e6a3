/*
 * Contract for opening an item by its 16-bit id, with a read-only flag.
 */
namespace GMenus;

public interface IAbrirACV
{
    public void AbrirACV(ushort idNuevo, bool soloLectura);
}
