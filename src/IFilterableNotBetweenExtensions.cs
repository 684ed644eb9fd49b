/*
 * Adds a not-between condition to an untyped filter chain, with one set of overloads that names
 * the property by lambda expression and a matching set that names it by string. Every overload
 * creates a new NotBetween operation and passes it, with the bounds and any statement options, to
 * the filter's Add method. Overloads without a Connector return the IFilterableConnection from
 * Add, so the caller picks And or Or next. Overloads with a Connector complete that step
 * themselves and return an IFilterable ready for the next condition. Two-bound overloads pack
 * their bounds into a two-element collection in argument order.
 */
using GaltaZa.ExpressionBuilder.Api;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder;
public static class IFilterableNotBetweenExtensions
{
    /// <summary>
    /// Resolves the connector here instead of through a connector-taking Add: only Connector.And
    /// leads to result.And(), and every other value, Or included, falls through to result.Or().
    /// </summary>
    public static IFilterable NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        IFilterableConnection result = filter.Add(propertyExpression, new NotBetween(), value, options);
        if (connector == Connector.And)
        {
            return result.And();
        }
        return result.Or();
    }

    /// <summary>
    /// Packs the bounds as [value, value2] and hands them to the Add overload that takes a
    /// connector, returning whatever that call returns. For example, bounds 10 and 20 are sent as
    /// the collection [10, 20]; their order is kept and nothing here sorts them.
    /// </summary>
    public static IFilterable NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    /// <summary>
    /// Stops after adding the statement and returns the connection, so the caller still has to
    /// choose And or Or before adding another condition.
    /// </summary>
    public static IFilterableConnection NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions? options)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterableConnection NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    /// <summary>
    /// Passes null for options, so Add gets no statement options; the array is forwarded as given,
    /// whatever its length or order.
    /// </summary>
    public static IFilterableConnection NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }

    public static IFilterableConnection NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }

    /// <summary>
    /// Array form with a connector but no options: null options and the connector both go straight
    /// to Add.
    /// </summary>
    public static IFilterable NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IFilterable NotBetween<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }

    /// <summary>
    /// String counterpart of the expression overload with options and connector: the property is
    /// given as text, so TClass does not appear here. Only Connector.And maps to And, and any other
    /// value maps to Or.
    /// </summary>
    public static IFilterable NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions? options, Connector connector)
    {
        IFilterableConnection result = filter.Add(propertyExpression, new NotBetween(), value, options);
        if (connector == Connector.And)
        {
            return result.And();
        }
        return result.Or();
    }

    /// <summary>
    /// Same packing as the expression form: value becomes the first element and value2 the second
    /// before the connector-taking Add is called.
    /// </summary>
    public static IFilterable NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IFilterableConnection NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions? options)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterableConnection NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    /// <summary>
    /// Options default to null here, and the returned connection leaves the connector open.
    /// </summary>
    public static IFilterableConnection NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType[] value)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }

    public static IFilterableConnection NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }

    public static IFilterable NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType[] value, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    /// <summary>
    /// Last string overload: no options, two bounds packed in order, and the connector applied by
    /// Add.
    /// </summary>
    public static IFilterable NotBetween<TPropertyType>(this IFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
}
