using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// Takes conditions on a property named by a lambda's member chain or by a dotted name. Without a
/// connector Add returns the connection; with one it returns the filter, joined to the next
/// condition.
/// </summary>
public interface IQueryFilterable
{
    IQueryFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null) where TClass : class;

    IQueryFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector) where TClass : class;

    IQueryFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null);

    IQueryFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector);
}
