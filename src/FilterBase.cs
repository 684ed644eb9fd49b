/*
 * Stores conditions in order with the connector that joins each one to those before it, and folds
 * them left to right into one lambda in BuildExpression. Add validates a statement at once, but
 * the property is resolved and the expression built only in BuildExpression, so an unknown name
 * fails there. Derived classes must implement TFilter and TConnection, because both are returned
 * by casting this.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

/// <summary>
/// The statements of a filter on TClass, joined left to right, and the predicate built from them.
/// TFilter and TConnection are the receiver and connection types that the derived class implements.
/// </summary>
public abstract class FilterBase<TClass, TFilter, TConnection> where TClass : class
{
    /// <summary>
    /// The connector of whichever entry first builds a non-null expression is ignored, because that
    /// entry starts the body.
    /// </summary>
    private readonly List<(Connector Connector, Func<Expression, Expression?> Build)> conditions = [];

    /// <summary>
    /// Set by And, Or or a connector overload and reset to And after each Add, so a condition added
    /// with no join before it is And-ed.
    /// </summary>
    private Connector nextConnector = Connector.And;

    public TConnection Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
    {
        return Add(PropertyName(propertyExpression), operation, values, options);
    }

    public TFilter Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        return Add(PropertyName(propertyExpression), operation, values, options, connector);
    }

    public TConnection Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options = null)
    {
        var statement = new FilterStatement<TPropertyType>(propertyExpression, operation, values, options);
        operation.Validate(statement);
        conditions.Add((nextConnector, statement.Build));
        nextConnector = Connector.And;
        return (TConnection)(object)this;
    }

    public TFilter Add<TPropertyType>(string propertyExpression, IOperation operation, TPropertyType[] values, IFilterStatementOptions? options, Connector connector)
    {
        Add(propertyExpression, operation, values, options);
        return Join(connector);
    }

    public TFilter And()
    {
        return Join(Connector.And);
    }

    public TFilter Or()
    {
        return Join(Connector.Or);
    }

    public Expression<Func<TClass, bool>> BuildExpression()
    {
        var parameter = Expression.Parameter(typeof(TClass), "x");
        Expression? body = null;
        foreach (var (connector, build) in conditions)
        {
            var condition = build(parameter);
            // A statement left out for a null value is skipped along with its connector, and the
            // next condition joins to what is already there.
            if (condition == null)
            {
                continue;
            }
            // There is no grouping: A And B Or C becomes (A And B) Or C, since each step wraps the
            // running body.
            body = body == null ? condition
                : connector == Connector.Or ? Expression.OrElse(body, condition) : Expression.AndAlso(body, condition);
        }
        // With no conditions, or all of them skipped, the predicate is constant true and keeps
        // every item.
        return Expression.Lambda<Func<TClass, bool>>(body ?? Expression.Constant(true), parameter);
    }

    /// <summary>
    /// The member chain of a lambda as a dotted path: p =&gt; p.Address.City gives "Address.City".
    /// </summary>
    protected static string PropertyName(LambdaExpression propertyExpression)
    {
        var names = new Stack<string>();
        // Walks from the outermost member inward, so the stack yields names from the root outward.
        // The walk stops at the first node that is not a member access, and a body that is not one
        // at all gives an empty path.
        for (var member = propertyExpression.Body as MemberExpression; member != null; member = member.Expression as MemberExpression)
        {
            names.Push(member.Member.Name);
        }
        return string.Join('.', names);
    }

    private TFilter Join(Connector connector)
    {
        nextConnector = connector;
        return (TFilter)(object)this;
    }
}
