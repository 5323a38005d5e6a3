/*
 * Contract with one method, SetSencillo, for grid tooltip types.
 */
namespace ComplementosInterfaz.Combos;

public interface IGridTooltip
{
    void SetSencillo();
}
