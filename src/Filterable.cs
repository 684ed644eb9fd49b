/*
 * An in-memory sequence filtered by the conditions added so far. Each enumeration builds and
 * compiles the predicate anew, so conditions added after one pass apply to the next. The explicit
 * IFilterable members forward to FilterBase, which holds the one statement list.
 */
using System.Collections;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// A sequence that yields the source items for which the conditions added so far hold.
/// </summary>
public class Filterable<TClass>(IEnumerable<TClass> source) : FilterBase<TClass, IFilterable<TClass>, IFilterableConnection<TClass>>, IFilterable<TClass>, IFilterableConnection<TClass>, IEnumerable<TClass> where TClass : class
{
    public IEnumerator<TClass> GetEnumerator()
    {
        // Compiles on every call. Where defers, so the source is read only as the caller iterates,
        // and an unknown property name throws at this point.
        return source.Where(BuildExpression().Compile()).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// The lambda's class need not be TClass. Only its member path is kept, and it is resolved
    /// against TClass when enumerating.
    /// </summary>
    IFilterableConnection IFilterable.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(PropertyName(propertyExpression), operation, values, options);
    }

    IFilterable IFilterable.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(PropertyName(propertyExpression), operation, values, options, connector);
    }

    IFilterableConnection IFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(propertyExpression, operation, values, options);
    }

    IFilterable IFilterable.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(propertyExpression, operation, values, options, connector);
    }

    /// <summary>
    /// Sets the next connector and returns this same object as the untyped filterable.
    /// </summary>
    IFilterable IFilterableConnection.And()
    {
        return And();
    }

    IFilterable IFilterableConnection.Or()
    {
        return Or();
    }
}
