/*
 * Extension methods that add a "not between" condition to an untyped IFilter, naming the property
 * by a lambda or by a string and giving the bounds as an array or as two separate values. Each
 * overload creates a new Operations.NotBetween and passes it, the property, the bounds and the
 * options (null when none are given) to filter.Add. Overloads without a Connector return the
 * IFilterConnection from Add, so the caller must call And() or Or() before adding another
 * statement. Overloads with a Connector return an IFilter that is already linked, so the next
 * statement can follow at once.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// The overloads differ only in how the property is named, how the bounds are packed and whether
/// options or a connector are supplied; none of them checks the bounds itself.
/// </summary>
public static class IFilterNotBetweenExtensions
{
    #region propertyExpression lambda with options and connector
    /// <summary>
    /// Because IFilter is not generic, TClass cannot come from the receiver, so the lambda needs a
    /// typed parameter, such as (Person p) =&gt; p.Age, or the type arguments must be written out.
    /// </summary>
    public static IFilter NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        IFilterConnection filterConnection = filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
        // Any connector other than Or, including values the enum may gain later, falls to And():
        // Connector.Or gives Or(), every other value gives And().
        return connector != Connector.Or ? filterConnection.And() : filterConnection.Or();
    }

    /// <summary>
    /// The two bounds are packed in the order given, value first and value2 second. This form hands
    /// the connector to filter.Add rather than choosing And() or Or() here as the array form does.
    /// </summary>
    public static IFilter NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options, connector);
    }
    #endregion
    #region propertyExpression lambda with options
    /// <summary>
    /// The array is passed on unchanged; its length and the order of its bounds are not checked
    /// here.
    /// </summary>
    public static IFilterConnection NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
    }

    public static IFilterConnection NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options);
    }
    #endregion
    #region propertyExpression lambda
    public static IFilterConnection NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        // With no options, null is passed in their place, so filter.Add receives the same four
        // arguments as in the options overload.
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null);
    }

    public static IFilterConnection NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null);
    }
    #endregion

    #region propertyExpression lambda with connector
    /// <summary>
    /// The array and connector go to filter.Add with null options, so the result is already linked
    /// and typed as IFilter.
    /// </summary>
    public static IFilter NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null, connector);
    }

    public static IFilter NotBetween<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null, connector);
    }
    #endregion

    #region propertyExpression string with options
    /// <summary>
    /// The property is named as text and passed on as is; nothing here resolves it against a type,
    /// and TPropertyType comes only from the bounds.
    /// </summary>
    public static IFilter NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector)
    {
        IFilterConnection filterConnection = filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
        // This follows the same rule as the lambda form: Connector.Or gives Or(), and any other
        // value gives And().
        return connector != Connector.Or ? filterConnection.And() : filterConnection.Or();
    }

    /// <summary>
    /// With two separate bounds, the connector goes straight to filter.Add together with the
    /// options.
    /// </summary>
    public static IFilter NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options, connector);
    }

    /// <summary>
    /// This returns the connection, so the caller picks And() or Or() next.
    /// </summary>
    public static IFilterConnection NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
    }

    public static IFilterConnection NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options);
    }
    #endregion
    #region propertyExpression string
    /// <summary>
    /// The array is passed through with null options; an empty or longer array is not rejected
    /// here.
    /// </summary>
    public static IFilterConnection NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null);
    }

    /// <summary>
    /// The pair [value, value2] keeps the argument order, so NotBetween("Age", 10, 20) passes 10
    /// and then 20.
    /// </summary>
    public static IFilterConnection NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType value, TPropertyType value2)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null);
    }
    #endregion

    #region propertyExpression string with connector
    /// <summary>
    /// This returns an IFilter that is already linked through the given connector, with null
    /// options.
    /// </summary>
    public static IFilter NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType[] value, Connector connector)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null, connector);
    }

    /// <summary>
    /// For two separate bounds, the connector and null options go straight to filter.Add.
    /// </summary>
    public static IFilter NotBetween<TPropertyType>(this IFilter filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null, connector);
    }
    #endregion
}
