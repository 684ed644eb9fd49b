/*
 * Checks a statement when it is added, then builds its expression from the resolved member, values
 * and options, with defaults for what the options leave open.
 */
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

public interface IOperation
{
    string Name { get; }

    OperationDefaults Defaults { get; }

    Expression Build<TPropertyType>(Expression member, IFilterCollection<TPropertyType> values, IFilterStatementOptions? options);

    void Validate(IFilterStatement statement);
}
