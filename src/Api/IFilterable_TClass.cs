/*
 * Narrows the filterable's Add overloads to TClass. The lambda forms take only the property type,
 * and the string forms hide the untyped ones with typed return types. Without a connector the
 * caller gets a connection for And or Or; with one the join is already set.
 */
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

public interface IFilterable<TClass> : IFilterable where TClass : class
{
    IFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    IFilterable<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);

    new IFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    new IFilterable<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);
}
