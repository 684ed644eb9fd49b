/*
 * Enumerates Filterable over the shared people through the typed and the untyped interface.
 */
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Tests;

public class FilterableTests
{
    [Fact]
    public void TypedFilterableYieldsItemsOutsideEitherRange()
    {
        var filterable = new Filterable<Person>(Person.People);

        filterable.NotBetween(p => p.Price, 10m, 60m, Connector.Or).NotBetween("Age", 0, 20);

        // Price outside 10..60 keeps Bob and Dora, and Or age outside 0..20 adds Cy (40).
        Assert.Equal(["Bob", "Cy", "Dora"], filterable.Select(person => person.Name));
    }

    [Fact]
    public void UntypedFilterableYieldsItemsOutsideBothRanges()
    {
        var filterable = new Filterable<Person>(Person.People);
        IFilterable untyped = filterable;

        untyped.NotBetween<Person, decimal>(p => p.Price, 10m, 60m).And().NotBetween("Age", 0, 20, Connector.And);

        // And drops Cy, whose price of 20 is inside 10..60. The trailing And only sets a join that
        // nothing follows.
        Assert.Equal(["Bob", "Dora"], filterable.Select(person => person.Name));
    }
}
