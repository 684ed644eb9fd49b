/*
 * Adds a not-between condition to a filter chain typed by TClass, so every connection and filter
 * it returns keeps that type and later lambdas stay bound to the same class. Each overload creates
 * a new NotBetween operation and passes it, with the bounds and the optional statement options, to
 * the typed Add. Overloads without a Connector return an IFilterableConnection<TClass> and leave
 * the next And or Or to the caller. Overloads with one return an IFilterable<TClass> that is ready
 * for the next condition. Lambda and string forms mirror each other, and two-bound forms pack
 * their bounds in argument order.
 */
using GaltaZa.ExpressionBuilder.Api;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder;
public static class IFilterable_TClass_NotBetweenExtensions
{
    /// <summary>
    /// Calls Add with an explicit TPropertyType argument, then resolves the connector on the typed
    /// connection: Connector.And gives result.And(), and every other value gives result.Or(). Both
    /// calls keep the TClass type on the returned filter.
    /// </summary>
    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        IFilterableConnection<TClass> result = filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);
        if (connector == Connector.And)
        {
            return result.And();
        }
        return result.Or();
    }

    /// <summary>
    /// Bounds are packed as [value, value2] and passed with the connector to the typed Add. For
    /// example, NotBetween(x =&gt; x.Price, 5m, 9m, null, Connector.Or) sends [5m, 9m] with null
    /// options.
    /// </summary>
    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    /// <summary>
    /// Returns the typed connection straight from Add, so the caller's next And or Or keeps working
    /// on IFilterable&lt;TClass&gt;.
    /// </summary>
    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions? options)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }

    /// <summary>
    /// Passes null for options, and the array goes through unchanged, whatever its length.
    /// </summary>
    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }

    /// <summary>
    /// Connector overload without options: null options and the connector go directly to Add, which
    /// builds the returned filter.
    /// </summary>
    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }

    /// <summary>
    /// String-based variant: TClass comes from the receiver, since it cannot be inferred from a
    /// property name.
    /// </summary>
    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        // The explicit type argument fixes Add's property type to TPropertyType, because the
        // string name carries no type. The property name is passed unchanged, and the connector
        // branch matches the lambda form, with anything but And mapped to Or.
        IFilterableConnection<TClass> result = filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);
        if (connector == Connector.And)
        {
            return result.And();
        }
        return result.Or();
    }

    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options, Connector connector)
        where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions? options)
        where TClass : class
    {
        // Returns the typed connection, leaving the connector choice to the caller, with the
        // supplied options forwarded as given.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, options);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions? options)
        where TClass : class
    {
        // The two bounds become a two-element collection, value first, and Add is pinned to
        // TPropertyType for the string property.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), [value, value2], options);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType[] value)
        where TClass : class
    {
        // No options are given, so null is passed; the bounds array is forwarded exactly as
        // received.
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), value, null);
    }

    public static IFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2)
        where TClass : class
    {
        return filter.Add<TPropertyType>(propertyExpression, new NotBetween(), [value, value2], null);
    }

    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, Connector connector)
        where TClass : class
    {
        // Array form with a connector: Add receives null options together with the connector and
        // returns the filter for the next condition.
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }

    public static IFilterable<TClass> NotBetween<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
        where TClass : class
    {
        // Two bounds, no options and a connector: the bounds are packed in order and Add applies
        // the connector, returning an IFilterable<TClass>.
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
}
