namespace GaltaZa.ExpressionBuilder.Api;

public static class IFilterStatementOptionsExtensions
{
    /// <summary>
    /// Passes the value through each manipulator in order. Null options leave it unchanged.
    /// </summary>
    public static object? ApplyManipulators(this IFilterStatementOptions? options, object? value)
    {
        return options == null ? value : options.Manipulators.Aggregate(value, (current, manipulator) => manipulator(current));
    }
}
