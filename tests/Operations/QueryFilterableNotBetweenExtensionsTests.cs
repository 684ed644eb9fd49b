/*
 * Checks that NotBetween chains on QueryFilterable resolve and run from this namespace, typed and
 * untyped, and give the expected people from the shared list.
 */
using GaltaZa.ExpressionBuilder.Tests;

// A namespace under .Operations finds its extension classes before the root namespace's.
namespace GaltaZa.ExpressionBuilder.Operations.Tests;

public class QueryFilterableNotBetweenExtensionsTests
{
    [Fact]
    public void TypedQueryFilterableTakesTheOperationsExtensions()
    {
        var query = new QueryFilterable<Person>(Person.People.AsQueryable());

        query.NotBetween(p => p.Price, 10m, 60m, Connector.Or).NotBetween("Age", 0, 20);

        Assert.Equal(["Bob", "Cy", "Dora"], query.Select(person => person.Name));
    }

    [Fact]
    public void UntypedQueryFilterableTakesTheOperationsExtensions()
    {
        var query = new QueryFilterable<Person>(Person.People.AsQueryable());
        Api.IQueryFilterable untyped = query;

        // Calling Or() after the condition joins it just as the typed test's connector argument
        // does, giving the same Bob, Cy and Dora.
        untyped.NotBetween<Person, decimal>(p => p.Price, 10m, 60m).Or().NotBetween("Age", 0, 20);

        Assert.Equal(["Bob", "Cy", "Dora"], query.Select(person => person.Name));
    }
}
