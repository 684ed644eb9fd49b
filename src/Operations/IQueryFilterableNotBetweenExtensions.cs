/*
 * Extension overloads that append a "not between" statement to a non-generic IQueryFilterable.
 * Because the filter carries no entity type, the lambda overloads take TClass as a method type
 * parameter, while the string overloads have only TPropertyType. Each overload builds a new
 * NotBetween operation and passes it with the bounds to Add. Overloads given a Connector either
 * apply And or Or to the returned connection themselves or forward the connector to Add; those
 * without one return the IQueryFilterableConnection for the caller to join.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations;

public static class IQueryFilterableNotBetweenExtensions
{
    /// <summary>
    /// TClass appears only in the lambda's type, so it must be inferable from the lambda or
    /// supplied by the caller.
    /// </summary>
    public static IQueryFilterable NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // Add returns a connection that is joined below, so the method hands back the filter
        // rather than the connection.
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        // Any Connector value other than Or, including an undefined cast value, results in And.
        if (connector != Connector.Or)
            return connection.And();

        return connection.Or();
    }

    public static IQueryFilterable NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options,
        Connector connector) where TClass : class
    {
        // The bounds become a two-element collection with value first and value2 second; the
        // connector is handed to Add.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options) where TClass : class
    {
        // Unjoined connection returned; the caller continues with And or Or.
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    public static IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value) where TClass : class
    {
        // No options argument is passed when neither options nor connector are given.
        return filter.Add(propertyExpression, new NotBetween(), value);
    }

    public static IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2]);
    }

    public static IQueryFilterable NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType[] value,
        Connector connector) where TClass : class
    {
        // Null options let the connector reach Add in its expected position.
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IQueryFilterable NotBetween<TClass, TPropertyType>(this IQueryFilterable filter,
        Expression<Func<TClass, TPropertyType>> propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }

    /// <summary>
    /// String-named form with no TClass at all, since the property is identified only by name.
    /// </summary>
    public static IQueryFilterable NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options,
        Connector connector)
    {
        // TPropertyType is named explicitly on Add here and in the string overloads below.
        var connection = filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);

        // Same Or-or-else-And choice as the lambda overload.
        if (connector != Connector.Or)
            return connection.And();

        return connection.Or();
    }

    public static IQueryFilterable NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options,
        Connector connector)
    {
        // The connector is forwarded to Add rather than applied here.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IQueryFilterableConnection NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType[] value,
        IFilterStatementOptions? options)
    {
        // Returns the pending connection for the caller to join.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);
    }

    public static IQueryFilterableConnection NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        IFilterStatementOptions? options)
    {
        // The two bounds are packed in argument order before reaching Add.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), [value, value2], options);
    }

    public static IQueryFilterableConnection NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType[] value)
    {
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value);
    }

    public static IQueryFilterableConnection NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2)
    {
        // Without options or connector the result is the unjoined connection.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), [value, value2]);
    }

    public static IQueryFilterable NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType[] value,
        Connector connector)
    {
        // Options are null and the connector is passed through to Add.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IQueryFilterable NotBetween<TPropertyType>(this IQueryFilterable filter,
        string propertyExpression,
        TPropertyType value,
        TPropertyType value2,
        Connector connector)
    {
        // Two-bound, string-named form with null options and a forwarded connector.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
}
