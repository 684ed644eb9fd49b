/*
 * The record the example filters by name, age and price.
 */
namespace GaltaZa.ExpressionBuilder.Example;

public record Person(string Name, int Age, decimal Price);
