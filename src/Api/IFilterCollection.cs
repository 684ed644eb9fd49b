namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// A statement's values, in the order given.
/// </summary>
public interface IFilterCollection<TPropertyType> : IReadOnlyCollection<TPropertyType>
{
}
