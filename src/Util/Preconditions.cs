/*
 * Argument guards that throw ArgumentException, or ArgumentNullException for a null blank check,
 * when a condition fails.
 */
using System;

namespace Quanevio.Util
{
    public static class Preconditions
    {
        /// <summary>
        /// A null expression fails just like false.
        /// </summary>
        public static void CheckArgument(bool? expression, string message)
        {
            if (expression == null || !expression.Value)
            {
                throw new ArgumentException(message);
            }
        }

        public static void CheckNotNull(object argument, string name)
        {
            if (argument == null)
            {
                throw new ArgumentException(name + " must not be null");
            }
        }
        
        /// <summary>
        /// Whitespace-only strings fail too, and the exception message is name followed by " must
        /// not be empty".
        /// </summary>
        public static void CheckNotEmpty(string argument, string name)
        {
            if (StringUtils.IsEmpty(argument))
            {
                throw new ArgumentException(name + " must not be empty");
            }
        }
        
        /// <summary>
        /// Unlike CheckNotEmpty, a null raises ArgumentNullException with the parameter name set,
        /// and whitespace-only text raises ArgumentException.
        /// </summary>
        public static void CheckNotBlank(string argument, string name)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(name, name + " must not be blank");
            }
            if (argument.Trim().Length == 0)
            {
                throw new ArgumentException(name + " must not be blank", name);
            }
        }
    }
}
