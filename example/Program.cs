/*
 * Runs the same kind of range-exclusion filter over a small list three ways: as a compiled
 * predicate from Filter, as an enumerated Filterable, and as a QueryFilterable over a queryable
 * source.
 */
using GaltaZa.ExpressionBuilder;
using GaltaZa.ExpressionBuilder.Example;

Person[] people =
[
    new("Ann", 12, 15m),
    new("Bob", 34, 70m),
    new("Cy", 45, 30m),
    new("Dora", 71, 90m),
    new("Eve", 28, 45m)
];

var filter = new Filter<Person>();
filter.NotBetween(p => p.Age, 18, 65);
Print("Filter, age outside 18..65", people.Where(filter.BuildExpression().Compile()));

var filterable = new Filterable<Person>(people);
filterable.NotBetween("Price", 20m, 60m);
Print("Filterable, price outside 20..60", filterable);

var query = new QueryFilterable<Person>(people.AsQueryable());
// The connector argument Or joins this condition to the next one. Bob and Dora pass on price and
// Cy passes on age 45, so only Ann and Eve drop out.
query.NotBetween(p => p.Price, 10m, 60m, Connector.Or).NotBetween("Age", 0, 40);
Print("QueryFilterable, price outside 10..60 or age outside 0..40", query);

static void Print(string title, IEnumerable<Person> remaining)
{
    Console.WriteLine($"{title}: {string.Join(", ", remaining.Select(person => person.Name))}");
}
