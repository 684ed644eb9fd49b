/*
 * Settable options for one statement. A null Match or NullHandler falls back to the operation's
 * defaults, and Manipulators starts empty.
 */
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

public class FilterStatementOptions : IFilterStatementOptions
{
    public Matches? Match { get; set; }

    public OperationNullHandler? NullHandler { get; set; }

    public IList<Func<object?, object?>> Manipulators { get; set; } = [];
}
