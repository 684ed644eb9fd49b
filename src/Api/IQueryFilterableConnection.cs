namespace GaltaZa.ExpressionBuilder.Api;

/// <summary>
/// Joins the condition just added to the next one.
/// </summary>
public interface IQueryFilterableConnection
{
    IQueryFilterable And();

    IQueryFilterable Or();
}
