namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// The settings an operation uses where a statement's options leave them open.
/// </summary>
public class OperationDefaults
{
    public Matches Match { get; init; }

    public OperationNullHandler NullHandler { get; init; }
}
