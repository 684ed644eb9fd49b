/*
 * Narrows And and Or to the TClass filter, so chained calls stay typed.
 */
namespace GaltaZa.ExpressionBuilder.Api;

public interface IFilterConnection<TClass> : IFilterConnection where TClass : class
{
    new IFilter<TClass> And();

    new IFilter<TClass> Or();
}
