using System.Collections;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// One condition: an operation on the property at a dotted path, with its values and options.
/// </summary>
internal sealed class FilterStatement<TPropertyType>(string propertyName, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options) : IFilterStatement
{
    private readonly FilterCollection<TPropertyType> values = new(values);

    public ICollection Values => values;

    /// <summary>
    /// Returns null where the null handler leaves a condition with a null value out.
    /// </summary>
    public Expression? Build(Expression parameter)
    {
        var nullHandler = options?.NullHandler ?? operation.Defaults.NullHandler;
        if (nullHandler == OperationNullHandler.IgnoreValue && values.Any(value => value is null))
        {
            return null;
        }
        var member = propertyName.Split('.').Aggregate(parameter, Expression.PropertyOrField);
        return operation.Build(member, values, options);
    }
}
