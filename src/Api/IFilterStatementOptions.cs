namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// A statement's own settings. Match and NullHandler are null where the operation's defaults apply.
/// </summary>
public interface IFilterStatementOptions
{
    Matches? Match { get; }

    OperationNullHandler? NullHandler { get; }

    IList<Func<object?, object?>> Manipulators { get; }
}
