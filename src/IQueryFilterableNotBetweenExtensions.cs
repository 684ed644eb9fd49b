/*
 * Adds a "not between" condition to an untyped query filter, with one overload for each mix of
 * property form, bound form, options and connector. The property is named either by a lambda over
 * TClass or by a string. The bounds come either as an array or as two separate values that are
 * packed into a two-element array. Overloads without a Connector return the connection so the
 * caller picks And or Or next; overloads with one return the filter, ready for the next condition.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Operations;

namespace GaltaZa.ExpressionBuilder;

public static class IQueryFilterableNotBetweenExtensions
{
    /// <summary>
    /// Adds the condition and then continues the chain here: Connector.And calls And() on the
    /// returned connection, and every other Connector value falls through to Or().
    /// </summary>
    public static Api.IQueryFilterable NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        // The array is passed on unchanged and its length is not checked here; NotBetween.Validate
        // throws unless the statement holds exactly two values, and Build reads element 0 as the
        // lower bound and element 1 as the upper.
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        return connector == Connector.And ? connection.And() : connection.Or();
    }
    
    /// <summary>
    /// For example, (10, 20) becomes [10, 20]. Unlike the array form above, the connector is not
    /// resolved here; it goes to the Add overload that takes one.
    /// </summary>
    public static Api.IQueryFilterable NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }
    
    /// <summary>
    /// Leaves the choice of And or Or to the caller through the returned connection.
    /// </summary>
    public static Api.IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }
    
    public static Api.IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }
    
    /// <summary>
    /// Passes null options on to Add.
    /// </summary>
    public static Api.IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }
    
    public static Api.IQueryFilterableConnection NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }
    
    public static Api.IQueryFilterable NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }
    
    public static Api.IQueryFilterable NotBetween<TClass, TPropertyType>(this Api.IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2, Connector connector) where TClass : class
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
    
    /// <summary>
    /// Works like the lambda overload at the top, with the property named by a string; any
    /// connector other than And again selects Or.
    /// </summary>
    public static Api.IQueryFilterable NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options, Connector connector)
    {
        var connection = filter.Add(propertyExpression, new NotBetween(), value, options);

        return connector == Connector.And ? connection.And() : connection.Or();
    }

    /// <summary>
    /// The bounds keep the order they are given in, and Build treats the first as the lower bound,
    /// so swapping them changes the range that is excluded.
    /// </summary>
    public static Api.IQueryFilterable NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options, connector);
    }
    
    public static Api.IQueryFilterableConnection NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType[] value, Api.IFilterStatementOptions? options)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, options);
    }
    
    public static Api.IQueryFilterableConnection NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, Api.IFilterStatementOptions? options)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], options);
    }
    
    /// <summary>
    /// The remaining string overloads mirror the lambda ones and pass null for whichever of options
    /// or connector they omit.
    /// </summary>
    public static Api.IQueryFilterableConnection NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType[] value)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null);
    }
    
    public static Api.IQueryFilterableConnection NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null);
    }
    
    public static Api.IQueryFilterable NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType[] value, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
    }
    
    public static Api.IQueryFilterable NotBetween<TPropertyType>(this Api.IQueryFilterable filter, string propertyExpression, TPropertyType value, TPropertyType value2, Connector connector)
    {
        return filter.Add(propertyExpression, new NotBetween(), [value, value2], null, connector);
    }
    
}
