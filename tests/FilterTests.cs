/*
 * Checks Filter against small Person lists: inclusive bounds, failures for a wrong value count and
 * an unknown name, joins by lambda and by name, left-to-right combining, member chains,
 * manipulators, and a condition dropped for a null bound.
 */
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Tests;

public class FilterTests
{
    [Fact]
    public void NotBetweenKeepsValuesOutsideBothInclusiveBounds()
    {
        Person[] people = [new("Four", 4, 0m), new("Five", 5, 0m), new("Ten", 10, 0m), new("Eleven", 11, 0m)];
        var filter = new Filter<Person>();

        filter.NotBetween(p => p.Age, 5, 10);

        // Ages 5 and 10 are inside the bounds, so only 4 and 11 remain.
        Assert.Equal(["Four", "Eleven"], Person.Names(filter.BuildExpression(), people));
    }

    [Fact]
    public void AddRejectsWrongValueCountAndBuildRejectsUnknownProperty()
    {
        var filter = new Filter<Person>();

        // One value instead of two throws when the condition is added. The unknown name Height
        // passes Add and fails only when BuildExpression resolves the member.
        Assert.Throws<ArgumentOutOfRangeException>(() => filter.NotBetween(p => p.Age, [5]));
        filter.NotBetween("Height", 1, 2);
        Assert.Throws<ArgumentException>(() => filter.BuildExpression());
    }

    [Fact]
    public void TypedFilterJoinsConditionsByLambdaAndByName()
    {
        var filter = new Filter<Person>();

        filter.NotBetween(p => p.Age, 18, 65).Or().NotBetween("Price", [50m, 100m]);

        // Age outside 18..65 keeps Ann (10) and Dora (70), and Or price outside 50..100 adds Cy
        // (20).
        Assert.Equal(["Ann", "Cy", "Dora"], Person.Names(filter.BuildExpression()));
    }

    [Fact]
    public void UntypedFilterTakesTheClassFromTheLambda()
    {
        var filter = new Filter<Person>();
        IFilter untyped = filter;

        untyped.NotBetween<Person, int>(p => p.Age, 18, 65).And().NotBetween("Price", 0m, 60m);

        // And keeps only Dora, since Ann's price of 20 lies inside 0..60.
        Assert.Equal(["Dora"], Person.Names(filter.BuildExpression()));
    }

    [Fact]
    public void ConditionsCombineLeftToRight()
    {
        var filter = new Filter<Person>();

        // (Age outside 5..15 And Price outside 60..90) Or Age outside 35..100: Ann stays by the last condition alone.
        filter.NotBetween(p => p.Age, 5, 15).And().NotBetween(p => p.Price, 60m, 90m, Connector.Or).NotBetween(p => p.Age, 35, 100);

        Assert.Equal(["Ann", "Bob", "Cy"], Person.Names(filter.BuildExpression()));
    }

    [Fact]
    public void PropertyIsFollowedAlongTheMemberChain()
    {
        var filter = new Filter<Person>();

        filter.NotBetween(p => p.Name.Length, 2, 3).Or().NotBetween("Name.Length", 3, 4);

        // Name lengths are 3, 3, 2 and 4: Dora is outside 2..3 and Cy is outside 3..4.
        Assert.Equal(["Cy", "Dora"], Person.Names(filter.BuildExpression()));
    }

    [Fact]
    public void ManipulatorsApplyToBothBounds()
    {
        var filter = new Filter<Person>();
        var options = new FilterStatementOptions { Manipulators = [value => (int)value! * 10] };

        filter.NotBetween(p => p.Age, 2, 4, options);

        // The manipulator turns 2 and 4 into 20 and 40, so Bob (30) and Cy (40) fall inside and
        // drop out.
        Assert.Equal(["Ann", "Dora"], Person.Names(filter.BuildExpression()));
    }

    [Fact]
    public void ConditionWithNullBoundIsLeftOut()
    {
        var filter = new Filter<Person>();
        IFilter untyped = filter;

        untyped.NotBetween<Person, int?>(p => p.Rank, null, 5).Or().NotBetween<Person, int>(p => p.Age, 20, 50);

        // Every Rank is null, so that condition builds to null and is skipped along with its Or.
        // What remains is age outside 20..50, which keeps Ann (10) and Dora (70).
        Assert.Equal(["Ann", "Dora"], Person.Names(filter.BuildExpression()));
    }
}
