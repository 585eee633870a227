/*
 * Keeps the raw OAuthError beside the converted QuanevioError, so Message reads the OAuth error
 * code while Error, ErrorDescription and ErrorUri read the original fields.
 */
using System.Net;

namespace Quanevio.Exceptions
{
    public class OAuthException : QuanevioApiException
    {
        protected readonly OAuthError OAuthError;
        
        public OAuthException(OAuthError oauthError, HttpStatusCode status) : base(oauthError.AsQuanevioError(), status)
        {
            OAuthError = oauthError;
        }

        public string Error => OAuthError.Error;

        public string ErrorDescription => OAuthError.ErrorDescription;

        public string ErrorUri => OAuthError.ErrorUri;
    }
}
