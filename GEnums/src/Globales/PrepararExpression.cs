/*
 * Rewrites an expression tree, swapping each reference to one parameter for another.
 */
using System.Linq.Expressions;

namespace Globales;

public class PrepararExpression : ExpressionVisitor
{
    private readonly ParameterExpression _oldParam;
    private readonly ParameterExpression _newParam;

    public PrepararExpression(ParameterExpression oldParam, ParameterExpression newParam)
    {
        _oldParam = oldParam;
        _newParam = newParam;
    }

    protected override Expression VisitParameter(ParameterExpression node)
    {
        // The match is by reference, so a different parameter with the same name is left
        // unchanged.
        return node == _oldParam ? _newParam : base.VisitParameter(node);
    }
}
