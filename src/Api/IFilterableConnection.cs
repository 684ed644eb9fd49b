namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// Joins the condition just added to the next one.
/// </summary>
public interface IFilterableConnection
{
    IFilterable And();

    IFilterable Or();
}
