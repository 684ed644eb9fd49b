/*
 * Adds a "not between" condition to a query filter typed by TClass, and keeps that type through
 * the chain. Each overload returns either IQueryFilterable<TClass> or
 * IQueryFilterableConnection<TClass>, so later calls still take lambdas over the same class. The
 * property is named by a lambda or by a string, and the bounds come as an array or as two values
 * packed into [value, value2]. Every overload builds a new NotBetween operation and passes the
 * property, bounds and options to filter.Add. Overloads with a Connector then finish the link
 * themselves; overloads without one hand the connection back to the caller.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder;

public static class IQueryFilterable_TClass_NotBetweenExtensions
{
    /// <summary>
    /// Resolves the connector locally: And() runs only for Connector.And, and Or() runs for any
    /// other value.
    /// </summary>
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        // The array is handed to Add as is, so a wrong length is not caught here;
        // NotBetween.Validate throws for any count other than two.
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        return connector == Connector.And ? connection.And() : connection.Or();
    }
    
    /// <summary>
    /// Packs the two bounds in order, so (1, 5) gives [1, 5] with 1 as the lower bound. The
    /// connector is left to the Add overload that accepts one, rather than being resolved here.
    /// </summary>
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }
    
    /// <summary>
    /// Returns the typed connection, so the caller chooses And or Or next.
    /// </summary>
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }
    
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }
    
    /// <summary>
    /// Uses the options-free form, passing null options to Add.
    /// </summary>
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }
    
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }
    
    /// <summary>
    /// Passes both null options and the connector to Add.
    /// </summary>
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }
    
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
    
    /// <summary>
    /// The property is named by a string, but TClass is still required because the returned filter
    /// stays typed; the connector is resolved as in the lambda overload above.
    /// </summary>
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        return connector == Connector.And ? connection.And() : connection.Or();
    }

    /// <summary>
    /// Keeps the two bounds in the order given, so swapping them changes the range that is
    /// excluded.
    /// </summary>
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }
    
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }
    
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }
    
    /// <summary>
    /// The string overloads from here on mirror the lambda ones and pass null for the options or
    /// connector they omit.
    /// </summary>
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }
    
    public static Api.IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }
    
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }
    
    public static Api.IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable<TClass> filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
}
