/*
 * Gives an operation's Validate the statement's values without their element type.
 */
using System.Collections;

namespace GaltaZa.ExpressionBuilder.Api;

public interface IFilterStatement
{
    ICollection Values { get; }
}
