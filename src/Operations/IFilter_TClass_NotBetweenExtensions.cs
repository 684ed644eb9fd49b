/*
 * Extension overloads that append a "not between" statement to a typed IFilter, naming the
 * property either by a lambda or by a string. Each overload creates a fresh NotBetween operation
 * and hands it, together with the bounds and any options, to the filter's Add. Overloads without a
 * Connector return the pending connection, so the caller picks And or Or next. Overloads with a
 * Connector either apply it to that connection here or pass it on to Add, and return the filter
 * ready for the next statement.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations;

public static class IFilter_TClass_NotBetweenExtensions
{
    /// <summary>
    /// Array form taking both options and a connector: rather than passing the connector to Add, it
    /// takes the connection Add returns and joins it here, so the caller gets an IFilter back.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // A new NotBetween instance is built on every call, so no operation object is shared
        // between statements.
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        // Only Connector.Or selects Or; every other value, including Connector.And or an integer
        // cast to Connector that matches no member, falls through to And.
        if (connector != Connector.Or)
            return connection.And();

        return connection.Or();
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // The two bounds are packed into a two-element collection in argument order, so value
        // becomes the first element and value2 the second; nothing here checks that the first is
        // the smaller.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options) where TClass : class
    {
        // Returns the connection without joining it; the caller calls And or Or on it to get back
        // to the filter.
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value) where TClass : class
    {
        // With neither options nor connector, only the property, operation and values go to Add,
        // and no options argument is passed.
        return filter.Add(propertyExpression, new NotBetween(), value);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2) where TClass : class
    {
        // Same two-element packing as above, for callers that will choose the connector
        // themselves.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2]);
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        Connector connector) where TClass : class
    {
        // Options are passed as null so that the connector can still be given to Add positionally.
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        Connector connector) where TClass : class
    {
        // Two-bound version of the preceding overload, again with null options ahead of the
        // connector.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // String-named counterpart of the first overload: the property is looked up by name, and
        // TPropertyType is given explicitly to Add.
        var connection = filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);

        // Same rule as the lambda form: anything but Connector.Or joins with And.
        if (connector != Connector.Or)
            return connection.And();

        return connection.Or();
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // Bounds are packed as [value, value2] and the connector is forwarded to Add instead of
        // being applied here.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType[] value) where TClass : class
    {
        // The array is passed through unchanged, so its length and order are whatever the caller
        // supplied.
        return filter.Add(propertyExpression, new NotBetween(), value);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2]);
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType[] value,
        Connector connector) where TClass : class
    {
        // Null options keep the connector in its position for Add, as in the lambda overload.
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        Connector connector) where TClass : class
    {
        // Two-bound, string-named form with no options.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
}
