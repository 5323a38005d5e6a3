
/*
 * Declares a public class with no members, so its instances carry no state.
 */
namespace V3aV4
{
    /// <summary>
    /// The only constructor is the implicit public parameterless one.
    /// </summary>
    public class MaterialesCalentamientoAire
    {
    }
}
