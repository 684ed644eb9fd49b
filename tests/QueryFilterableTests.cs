/*
 * Checks that QueryFilterable exposes a Where call carrying a quoted lambda, and that typed and
 * untyped chains return the expected people.
 */
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Tests;

public class QueryFilterableTests
{
    [Fact]
    public void TypedQueryFilterableHandsThePredicateToTheProviderAsATree()
    {
        var query = new QueryFilterable<Person>(Person.People.AsQueryable());

        query.NotBetween(p => p.Price, 10m, 60m, Connector.Or).NotBetween("Age", 0, 20);

        // The outermost node is the Where call. Its second argument is the Quote holding the
        // predicate tree rather than a compiled delegate.
        var where = Assert.IsAssignableFrom<MethodCallExpression>(query.Expression);
        Assert.Equal(nameof(Queryable.Where), where.Method.Name);
        Assert.Equal(ExpressionType.Quote, where.Arguments[1].NodeType);
        Assert.Equal(["Bob", "Cy", "Dora"], query.ToList().Select(person => person.Name));
    }

    [Fact]
    public void UntypedQueryFilterableRunsTheQuery()
    {
        var query = new QueryFilterable<Person>(Person.People.AsQueryable());
        IQueryFilterable untyped = query;

        // The array overloads take the bounds as one array; with Or, Bob, Cy and Dora remain.
        untyped.NotBetween<Person, decimal>(p => p.Price, [10m, 60m], Connector.Or).NotBetween("Age", [0, 20]);

        Assert.Equal(["Bob", "Cy", "Dora"], query.Select(person => person.Name));
    }
}
