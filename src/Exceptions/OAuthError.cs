/*
 * Holds an OAuth error body, mapping error_description and error_uri through JsonProperty.
 */
using Newtonsoft.Json;

namespace Quanevio.Exceptions
{
    public class OAuthError
    {
        public string Type { get; set; }

        public string Error { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }

        [JsonProperty("error_uri")]
        public string ErrorUri { get; set; }

        /// <summary>
        /// The error code becomes Message; description and URI are left out here and stay reachable
        /// only through OAuthException.
        /// </summary>
        internal QuanevioError AsQuanevioError()
        {
            return new QuanevioError
            {
                Type = Type,
                Message = Error
            };
        }
    }
}
