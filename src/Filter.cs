/*
 * Gives FilterBase the plain filter's receiver and connection types. The explicit IFilter and
 * IFilterConnection members forward to the base class, so the untyped interface adds to the same
 * ordered statement list and returns this same object.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// A filter on TClass; BuildExpression gives the predicate of the conditions added.
/// </summary>
public class Filter<TClass> : FilterBase<TClass, IFilter<TClass>, IFilterConnection<TClass>>, IFilter<TClass>, IFilterConnection<TClass> where TClass : class
{
    /// <summary>
    /// The lambda's class need not be TClass. Only its dotted member path is kept, and that path is
    /// resolved against TClass in BuildExpression, so a name TClass lacks throws there rather than
    /// here.
    /// </summary>
    IFilterConnection IFilter.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(PropertyName(propertyExpression), operation, values, options);
    }

    IFilter IFilter.Add<TPropertyClass, TPropertyType>(Expression<Func<TPropertyClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(PropertyName(propertyExpression), operation, values, options, connector);
    }

    IFilterConnection IFilter.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options)
    {
        return Add(propertyExpression, operation, values, options);
    }

    IFilter IFilter.Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(propertyExpression, operation, values, options, connector);
    }

    /// <summary>
    /// Sets the connector for the next Add and returns this object as the untyped filter.
    /// </summary>
    IFilter IFilterConnection.And()
    {
        return And();
    }

    IFilter IFilterConnection.Or()
    {
        return Or();
    }
}
