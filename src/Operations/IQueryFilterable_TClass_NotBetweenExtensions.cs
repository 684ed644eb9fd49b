/*
 * Adds a "not between" filter statement to an IQueryFilterable, naming the target property either
 * with a lambda or with a string path. Every overload passes filter.Add the property, a new
 * NotBetween operation, the bound values, and the options or null. Two-value overloads pack their
 * bounds into a two-element array in argument order. Overloads that take a Connector close the
 * statement themselves and return the filter, ready for the next statement; the others return the
 * connection, and the caller then picks And or Or.
 */
using System;
using System.Linq.Expressions;
using GaltaZa.ExpressionBuilder.Api;

namespace GaltaZa.ExpressionBuilder.Operations
{
    public static class IQueryFilterable_TClass_NotBetweenExtensions
    {
        /// <summary>
        /// Adds the statement and then applies the connector at once, so the caller gets back a
        /// filter rather than an open connection.
        /// </summary>
        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value,
            IFilterStatementOptions options, Connector connector) where TClass : class
        {
            var connection = filter.Add(propertyExpression, new NotBetween(), value, options);
            // Only Connector.Or chains with Or(). Every other connector value, And included, falls
            // through to And().
            return connector != Connector.Or
                ? connection.And()
                : connection.Or();
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2,
            IFilterStatementOptions options, Connector connector) where TClass : class
        {
            // For example, NotBetween(x => x.Age, 18, 65, opts, Connector.Or) sends the array {18,
            // 65} and the connector straight to Add. It does not pass through the array overload
            // above.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, options, connector);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value,
            IFilterStatementOptions options) where TClass : class
        {
            // The connection is returned unresolved, so the caller must still call And() or Or()
            // before adding another statement.
            return filter.Add(propertyExpression, new NotBetween(), value, options);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression,
            TPropertyType value, TPropertyType value2,
            IFilterStatementOptions options) where TClass : class
        {
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, options);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value) where TClass : class
        {
            // This overload takes no options, so null is passed in their place.
            return filter.Add(propertyExpression, new NotBetween(), value, null);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression,
            TPropertyType value, TPropertyType value2) where TClass : class
        {
            // value becomes the first element and value2 the second, so the bounds keep the
            // caller's argument order.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, null);
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType[] value, Connector connector)
            where TClass : class
        {
            // This works like the options-and-connector form, but options are null and the
            // connector is forwarded to Add.
            return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression, TPropertyType value, TPropertyType value2,
            Connector connector) where TClass : class
        {
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, null, connector);
        }
        
        
        /// <summary>
        /// This is the same flow as the lambda form, but the property is named by a string path,
        /// which the compiler does not check against TClass.
        /// </summary>
        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType[] value,
            IFilterStatementOptions options, Connector connector) where TClass : class
        {
            var connection = filter.Add(propertyExpression, new NotBetween(), value, options);
            // As in the lambda version, any connector other than Or yields And().
            return connector != Connector.Or
                ? connection.And()
                : connection.Or();
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType value, TPropertyType value2,
            IFilterStatementOptions options, Connector connector) where TClass : class
        {
            // Both bounds are packed into an array, and the connector is passed to Add along with
            // the string path.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, options, connector);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType[] value,
            IFilterStatementOptions options) where TClass : class
        {
            // The connection is left open, as in the lambda form, so the caller chooses And or Or.
            return filter.Add(propertyExpression, new NotBetween(), value, options);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter, string propertyExpression,
            TPropertyType value, TPropertyType value2,
            IFilterStatementOptions options) where TClass : class
        {
            // The bounds become {value, value2} and are passed with the caller's options.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, options);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType[] value) where TClass : class
        {
            // Without options, null goes to Add.
            return filter.Add(propertyExpression, new NotBetween(), value, null);
        }

        public static IQueryFilterableConnection<TClass> NotBetween<TClass, TPropertyType>(
            this IQueryFilterable<TClass> filter, string propertyExpression,
            TPropertyType value, TPropertyType value2) where TClass : class
        {
            // This is the two-value, string-path form with no options: the bounds become {value,
            // value2} and options are null.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, null);
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType[] value, Connector connector) where TClass : class
        {
            // The connector is forwarded to Add, and options are null.
            return filter.Add(propertyExpression, new NotBetween(), value, null, connector);
        }

        public static IQueryFilterable<TClass> NotBetween<TClass, TPropertyType>(this IQueryFilterable<TClass> filter,
            string propertyExpression, TPropertyType value, TPropertyType value2,
            Connector connector) where TClass : class
        {
            // This is the two-value, string-path form with a connector: the bounds become {value,
            // value2}, options are null, and Add receives the connector.
            return filter.Add(propertyExpression, new NotBetween(), new[] { value, value2 }, null, connector);
        }
    }
}
