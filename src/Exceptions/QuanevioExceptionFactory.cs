/*
 * Turns an error response body and its status into the most specific SDK exception available. A
 * body that mentions OAuth2Exception anywhere is decoded as an OAuth error and dispatched on its
 * error code. Every other body is decoded from the error envelope and dispatched on its type.
 * Codes or types that match no case fall back to the base OAuth or API exception.
 */
using System;
using System.Net;
using Newtonsoft.Json;

namespace Quanevio.Exceptions
{
    public class QuanevioExceptionFactory
    {
        /// <summary>
        /// Includes nulls and defaults, ignores unknown members so extra response fields do not
        /// fail decoding, and turns off type-name handling so the body cannot select CLR types.
        /// </summary>
        private readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            DefaultValueHandling = DefaultValueHandling.Include,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            TypeNameHandling = TypeNameHandling.None
        };

        public QuanevioApiException CreateQuanevioApiException(
            string jsonResponse,
            HttpStatusCode status,
            Exception exception = null)
        {
            if (IsOAuth2Exception(jsonResponse))
            {
                return CreateOAuthException(jsonResponse, status);
            }

            var deserialized = JsonConvert.DeserializeObject<QuanevioErrorWrapper>(jsonResponse, _settings);
            // An empty body, or one without the error envelope, gives an error with no type.
            var quanevioError = deserialized?.Error ?? new QuanevioError();

            // Unknown or absent types fall through to the generic QuanevioApiException.
            switch (quanevioError.Type)
            {
                case "InvalidIdempotencyKeyException":
                case "IdempotencyKeyAlreadyUsedException":
                case "IdempotencyRequestInProgressException":
                    return new IdempotencyException(quanevioError, status);
                case "UnauthorizedException":
                case "ForbiddenException":
                    return new AuthenticationException(quanevioError, status);
                default:
                    // Only this branch passes the caller's exception on as the inner exception.
                    return new QuanevioApiException(quanevioError, status, exception);
            }
        }

        private bool IsOAuth2Exception(string jsonResponse)
        {
            // A plain substring test on the raw body, so that text anywhere in the body, even
            // inside a message, selects the OAuth path.
            return jsonResponse.Contains("OAuth2Exception");
        }

        private OAuthException CreateOAuthException(string jsonResponse, HttpStatusCode status)
        {
            var oauthError = JsonConvert.DeserializeObject<OAuthError>(jsonResponse, _settings);

            switch (oauthError.Error)
            {
                case "invalid_token":
                    return new InvalidTokenException(oauthError, status);
                case "invalid_request":
                    return new InvalidRequestException(oauthError, status);
                case "unsupported_grant_type":
                    return new UnsupportedGrantTypeException(oauthError, status);
                default:
                    return new OAuthException(oauthError, status);
            }
        }
    }
}
