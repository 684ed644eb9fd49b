/*
 * Wraps a statement's values as a read-only list for the operation's Build.
 */
using System.Collections.ObjectModel;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder;

internal sealed class FilterCollection<TPropertyType>(IList<TPropertyType> values) : ReadOnlyCollection<TPropertyType>(values), IFilterCollection<TPropertyType>;
