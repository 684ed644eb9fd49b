/*
 * Shared test people, and a helper that compiles a predicate and returns the names of the matching
 * people in order.
 */
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Tests;

public record Person(string Name, int Age, decimal Price, int? Rank = null)
{
    public static readonly Person[] People =
    [
        new("Ann", 10, 20m),
        new("Bob", 30, 70m),
        new("Cy", 40, 20m),
        new("Dora", 70, 80m)
    ];

    /// <summary>
    /// Without a list, the four shared People are filtered.
    /// </summary>
    public static string[] Names(Expression<Func<Person, bool>> predicate, IEnumerable<Person>? people = null)
    {
        return (people ?? People).Where(predicate.Compile()).Select(person => person.Name).ToArray();
    }
}
