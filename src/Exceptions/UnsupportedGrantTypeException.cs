using System.Net;

namespace Quanevio.Exceptions
{
    /// <summary>
    /// Raised for the OAuth "unsupported_grant_type" error code.
    /// </summary>
    public class UnsupportedGrantTypeException : OAuthException
    {
        public UnsupportedGrantTypeException(OAuthError error, HttpStatusCode status) : base(error, status)
        {
        }
    }
}
