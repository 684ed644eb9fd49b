namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// Joins a condition to the next one.
/// </summary>
public enum Connector
{
    And,
    Or
}
