/*
 * Narrows the filter's Add overloads to TClass. The lambda forms drop the separate class type
 * parameter, and the string forms hide the untyped ones so that they return TClass-typed results.
 * Without a connector Add returns a connection; with one it returns the filter, with the condition
 * already joined to the next.
 */
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

public interface IFilter<TClass> : IFilter where TClass : class
{
    IFilterConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    IFilter<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);

    new IFilterConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    new IFilter<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);
}
