/*
 * Narrows the query filterable's Add overloads to TClass. The lambda forms need only the property
 * type, and the string forms hide the untyped ones so results stay typed. Without a connector Add
 * returns a connection; with a connector it returns the query filterable with the join to the next
 * condition already set.
 */
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

public interface IQueryFilterable<TClass> : IQueryFilterable where TClass : class
{
    IQueryFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    IQueryFilterable<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);

    new IQueryFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    new IQueryFilterable<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);
}
