/*
 * Extension methods that add a "not between" condition to a typed IFilter<TClass> and keep TClass
 * through the chain, so later calls stay typed. They mirror the untyped set: the property is named
 * by a lambda or a string, and the bounds come as an array or as two values that are packed in the
 * order given. Each overload passes a new Operations.NotBetween, the bounds and the options (null
 * when none are given) to filter.Add. Overloads without a Connector return
 * IFilterConnection<TClass>, which needs And() or Or() next. Overloads with a Connector return
 * IFilter<TClass> ready for the next statement.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// The methods differ only in how the property and bounds are given and whether options or a
/// connector are supplied; none of them inspects the bounds.
/// </summary>
public static class IFilter_TClass_NotBetweenExtensions
{
    #region propertyExpression lambda with options and connector
    /// <summary>
    /// TClass is inferred from the receiver here, so a lambda such as p =&gt; p.Age needs no
    /// parameter type.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        IFilterConnection<TClass> filterConnection = filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
        // Connector.Or gives Or(), and every other connector value gives And(). Both return
        // IFilter<TClass>, so the result type does not depend on the branch taken.
        return connector != Connector.Or ? filterConnection.And() : filterConnection.Or();
    }

    /// <summary>
    /// Two bounds become [value, value2]. Unlike the array overload above, this hands the connector
    /// to filter.Add instead of branching on it here.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options, connector);
    }
    #endregion
    #region propertyExpression lambda with options
    /// <summary>
    /// The bounds array is forwarded unchanged, with no check on its length or order.
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
    }

    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options);
    }
    #endregion
    #region propertyExpression lambda
    /// <summary>
    /// When no options are given, null is passed, which keeps the call shape of the options
    /// overload.
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null);
    }

    /// <summary>
    /// The two bounds are packed in the given order with null options, and the result still awaits
    /// And() or Or().
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null);
    }
    #endregion

    #region propertyExpression lambda with connector
    /// <summary>
    /// Null options and the connector go to filter.Add, which returns the typed filter already
    /// linked.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null, connector);
    }

    /// <summary>
    /// Two bounds are packed and the connector is forwarded directly, with null options.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null, connector);
    }
    #endregion

    #region propertyExpression string with options
    /// <summary>
    /// For the string form, TClass is inferred from the receiver and TPropertyType from the bounds.
    /// The property name is not checked against TClass here.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        // Add returns the unconnected typed connection, and the line below chooses how it joins
        // the next statement.
        IFilterConnection<TClass> filterConnection = filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
        // This repeats the rule of the lambda form: only Connector.Or leads to Or(), and all other
        // values lead to And().
        return connector != Connector.Or ? filterConnection.And() : filterConnection.Or();
    }

    /// <summary>
    /// With a string property and two bounds, the options and connector go straight to filter.Add.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options, connector);
    }

    /// <summary>
    /// This returns IFilterConnection&lt;TClass&gt;, so the caller still has to choose And() or
    /// Or().
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, options);
    }

    /// <summary>
    /// The bounds are packed as [value, value2] in the given order and passed with the options.
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, IFilterStatementOptions options) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], options);
    }
    #endregion
    #region propertyExpression string
    /// <summary>
    /// The array is forwarded with null options; empty or over-long arrays are not rejected here.
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null);
    }

    /// <summary>
    /// For example, NotBetween("Age", 10, 20) passes the pair 10, 20 with null options and returns
    /// an unconnected statement.
    /// </summary>
    public static IFilterConnection<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null);
    }
    #endregion

    #region propertyExpression string with connector
    /// <summary>
    /// This returns IFilter&lt;TClass&gt;, already linked by the given connector, with null
    /// options.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), value, null, connector);
    }

    /// <summary>
    /// Two bounds, null options and the connector go to filter.Add in one call.
    /// </summary>
    public static IFilter<TClass> NotBetween<TClass, TPropertyType>(this IFilter<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new Operations.NotBetween(), [value, value2], null, connector);
    }
    #endregion
}
