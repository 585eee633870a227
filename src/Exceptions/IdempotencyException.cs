/*
 * Marks API errors whose type is one of the three idempotency key errors the factory recognises.
 */
using System.Net;

namespace Quanevio.Exceptions
{
    public class IdempotencyException : QuanevioApiException
    {
        public IdempotencyException(QuanevioError error, HttpStatusCode status) : base(error, status)
        {
        }
    }
}
