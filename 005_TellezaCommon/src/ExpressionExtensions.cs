/*
 * Turns a lambda such as x => x.Name into the PropertyInfo it reads. A body wrapped in one unary
 * node is unwrapped first, such as the Convert made when TProperty is object and the property is a
 * value type. The result is returned only if the member is a property whose reflected type is
 * TSource or a base class of it; every other case raises ArgumentException.
 */
namespace Telleza.Common
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;

    /// <summary>
    /// The expression extensions.
    /// </summary>
    public static class ExpressionExtensions
    {
        /// <summary>
        /// The get property info.
        /// </summary>
        /// <param name="propertyLambda">
        /// The property lambda.
        /// </param>
        /// <typeparam name="TSource">
        /// Source type.
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// Property type.
        /// </typeparam>
        /// <exception cref="ArgumentException">
        /// </exception>
        /// <returns>
        /// Property Info.
        /// </returns>
        public static PropertyInfo GetPropertyInfo<TSource, TProperty>(this Expression<Func<TSource, TProperty>> propertyLambda)
        {
            Type type = typeof(TSource);

            var memberExpression = propertyLambda.Body as MemberExpression;

            if (memberExpression == null)
            {
                // Only one unary layer is peeled off, so x => (object)x.Id works but a nested
                // conversion over it does not.
                var unaryExpression = propertyLambda.Body as UnaryExpression;
                if (unaryExpression != null)
                {
                    memberExpression = unaryExpression.Operand as MemberExpression;
                }
            }

            // Any body that is not a member access, directly or under one unary node, ends here,
            // for example x => x.ToString().
            if (memberExpression == null)
            {
                throw new ArgumentException(string.Format("Expression '{0}' refers to a method, not a property.", propertyLambda));
            }

            var propertyInfo = memberExpression.Member as PropertyInfo;

            if (propertyInfo == null)
            {
                throw new ArgumentException(string.Format("Expression '{0}' refers to a field, not a property.", propertyLambda));
            }

            Type targetType = propertyInfo.ReflectedType;

            // Passes when TSource equals the reflected type or derives from it, so a property
            // inherited from a base class is accepted, while a property of an unrelated object
            // used inside the lambda is rejected.
            if (targetType == null || (type != targetType && !type.IsSubclassOf(targetType)))
            {
                throw new ArgumentException(string.Format("Expresion '{0}' refers to a property that is not from type {1}.", propertyLambda, type));
            }

            return propertyInfo;
        }
    }
}
