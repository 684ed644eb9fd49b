/*
 * An IQueryable that wraps the source in a Where holding the current predicate as a quoted lambda,
 * leaving execution to the source's provider. Expression is rebuilt on each read, so later
 * conditions show in later queries. GetEnumerator asks the provider for a query over that
 * expression, and LINQ operators chained on this object reach the same provider through Provider
 * and Expression.
 */
using System.Collections;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// A query on the source with the conditions added so far as a Where, so that the source's
/// provider receives the predicate as an expression tree.
/// </summary>
public class QueryFilterable<TClass>(IQueryable<TClass> source) : FilterBase<TClass, IQueryFilterable<TClass>, IQueryFilterableConnection<TClass>>, IQueryFilterable<TClass>, IQueryFilterableConnection<TClass>, IQueryable<TClass> where TClass : class
{
    public Type ElementType => typeof(TClass);

    /// <summary>
    /// Queryable.Where quotes the predicate, so the provider receives a tree, not a delegate. Each
    /// read calls BuildExpression, so an unknown property throws here.
    /// </summary>
    public Expression Expression => source.Where(BuildExpression()).Expression;

    /// <summary>
    /// The source's own provider, so composed queries run wherever the source runs.
    /// </summary>
    public IQueryProvider Provider => source.Provider;

    public IEnumerator<TClass> GetEnumerator()
    {
        // Reads Expression again, so the result reflects the conditions present at enumeration.
        return Provider.CreateQuery<TClass>(Expression).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    IQueryFilterableConnection IQueryFilterable.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(PropertyName(propertyExpression), operation, values, options);
    }

    IQueryFilterable IQueryFilterable.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(PropertyName(propertyExpression), operation, values, options, connector);
    }

    IQueryFilterableConnection IQueryFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(propertyExpression, operation, values, options);
    }

    IQueryFilterable IQueryFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(propertyExpression, operation, values, options, connector);
    }

    IQueryFilterable IQueryFilterableConnection.And()
    {
        return And();
    }

    IQueryFilterable IQueryFilterableConnection.Or()
    {
        return Or();
    }
}
