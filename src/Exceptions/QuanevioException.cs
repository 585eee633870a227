/*
 * Serves as the base of all SDK exceptions, taking either a message alone or a message with an
 * inner exception.
 */
using System;

namespace Quanevio.Exceptions
{
    [Serializable]
    public class QuanevioException : Exception
    {
        public QuanevioException(string message) : base(message)
        {
        }

        public QuanevioException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
