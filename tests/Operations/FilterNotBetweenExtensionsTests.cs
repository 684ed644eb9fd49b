using GaltaZa.ExpressionBuilder.Tests;

// A namespace under .Operations finds its extension classes before the root namespace's.
namespace GaltaZa.ExpressionBuilder.Operations.Tests;

public class FilterNotBetweenExtensionsTests
{
    [Fact]
    public void TypedFilterTakesTheOperationsExtensions()
    {
        var filter = new Filter<Person>();

        filter.NotBetween(p => p.Age, 18, 65, Connector.Or).NotBetween("Price", 50m, 100m);

        Assert.Equal(["Ann", "Cy", "Dora"], Person.Names(filter.BuildExpression()));
    }
}
