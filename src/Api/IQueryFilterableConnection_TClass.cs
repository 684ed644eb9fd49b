/*
 * Narrows And and Or to the TClass query filterable, keeping chains typed.
 */
namespace GaltaZa.ExpressionBuilder.Api;

public interface IQueryFilterableConnection<TClass> : IQueryFilterableConnection where TClass : class
{
    new IQueryFilterable<TClass> And();

    new IQueryFilterable<TClass> Or();
}
