/*
 * Wraps a lower-level failure under a fixed connection message; DefaultHttpClient raises it when
 * an otherwise successful response still carries an error message.
 */
using System;

namespace Quanevio.Exceptions
{
    public class ApiConnectionException : QuanevioException
    {
        public ApiConnectionException(Exception innerException)
            : base("There was a problem connecting to the Quanevio API. See the inner exception for more information.",
                innerException)
        {
        }
    }
}
