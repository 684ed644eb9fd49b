namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// How an operation is matched against a statement's values. None hands all the values to one
/// Build call.
/// </summary>
public enum Matches
{
    None
}
