/*
 * Builds the filter expression NOT(member >= first AND member <= second), so a row passes only
 * outside the inclusive range. For example, with bounds 10 and 20, members 9 and 21 match but 10
 * and 20 do not.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations;

public struct NotBetween : IOperation
{
    public NotBetween()
    {
    }

    public readonly string Name => "NotBetween";
    
    public readonly OperationDefaults Defaults => new()
    {
        Match = Matches.None,
        NullHandler = OperationNullHandler.IgnoreValue
    };
    
    /// <summary>
    /// Each bound passes through ApplyManipulators before it is wrapped as a constant. Element 0 is
    /// always the lower bound.
    /// </summary>
    public readonly Expression Build<TPropertyType>(Expression member, IFilterCollection<TPropertyType> values, IFilterStatementOptions? options)
    {
        return Expression.Not(Expression.AndAlso(
            Expression.GreaterThanOrEqual(
                member,
                Expression.Constant(IFilterStatementOptionsExtensions.ApplyManipulators(options, values.ElementAt(0)))
            ), Expression.LessThanOrEqual(
                member,
                Expression.Constant(IFilterStatementOptionsExtensions.ApplyManipulators(options, values.ElementAt(1)))
            )
        ));
    }

    /// <summary>
    /// Rejects any statement that does not hold exactly two values.
    /// </summary>
    public readonly void Validate(IFilterStatement statement)
    {
        if (statement.Values.Count != 2)
        {
            throw new ArgumentOutOfRangeException(nameof(statement.Values), "Can only have 2 values");
        }
    }
}
