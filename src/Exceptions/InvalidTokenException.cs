/*
 * Marks OAuth errors with code invalid_token; DefaultHttpClient retries token fetches and resends
 * requests on it.
 */
using System.Net;

namespace Quanevio.Exceptions
{
    public class InvalidTokenException : OAuthException
    {
        public InvalidTokenException(OAuthError error, HttpStatusCode status) : base(error, status)
        {
        }
    }
}
