/*
 * Marks API errors typed UnauthorizedException or ForbiddenException, as mapped by the exception
 * factory.
 */
using System.Net;

namespace Quanevio.Exceptions
{
    public class AuthenticationException : QuanevioApiException
    {
        public AuthenticationException(QuanevioError error, HttpStatusCode status) : base(error, status)
        {
        }
    }
}
