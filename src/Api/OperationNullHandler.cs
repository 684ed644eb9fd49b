namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// What a statement with a null value does. IgnoreValue leaves it out of the predicate.
/// </summary>
public enum OperationNullHandler
{
    IgnoreValue
}
