/*
 * Marks OAuth errors whose code is invalid_request, as chosen by the exception factory.
 */
using System.Net;

namespace Quanevio.Exceptions
{
    public class InvalidRequestException : OAuthException
    {
        public InvalidRequestException(OAuthError error, HttpStatusCode status) : base(error, status)
        {
        }
    }
}
