/*
 * Narrows And and Or to the TClass filterable, so chained calls stay typed.
 */
namespace GaltaZa.ExpressionBuilder.Api;

public interface IFilterableConnection<TClass> : IFilterableConnection where TClass : class
{
    new IFilterable<TClass> And();

    new IFilterable<TClass> Or();
}
