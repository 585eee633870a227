/*
 * Sends typed API requests through RestSharp, authenticating with OAuth client credentials.
 * Construction sets up logging, builds one RestSharp client for the server's api path and sets its
 * user agent. Each Request call fetches a token first if none is held, then builds a request with
 * headers, URL segments, query pairs and a JSON or multipart body. A failed response becomes an
 * exception from QuanevioExceptionFactory, and a rejected token that was not just fetched is
 * dropped and the request is sent once more. The token lives in oauthToken and in the client's
 * authenticator, which every call on the instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Common.Logging;
using Quanevio.Common.Data;
using Quanevio.Exceptions;
using Quanevio.Serialisation;
using Quanevio.Util;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers;

namespace Quanevio.Http
{
    public class DefaultHttpClient : HttpClient
    {
        /// <summary>
        /// Set by InitialiseLogger, which must run before CreateClient because CreateClient logs
        /// through it.
        /// </summary>
        private ILog log;

        private string userAgent;
        /// <summary>
        /// Example: ServerBaseUrl B/ gives serverBaseUrl B and serverUrl B/api, and B gives B and
        /// B/api. API calls go to serverUrl, and the token endpoint is joined to serverBaseUrl.
        /// </summary>
        protected string serverUrl;
        protected string serverBaseUrl;
        protected string apiUrlPath = "api";
        private string accessTokenUrl = "/oauth/token";
        /// <summary>
        /// Null until the first token fetch succeeds, and again once the server rejects it. Request
        /// uses this to decide whether to authenticate before sending.
        /// </summary>
        private string oauthToken;
        /// <summary>
        /// With waits of 1, 2, 3 and 4 seconds between attempts, a token that keeps failing blocks
        /// about ten seconds before the last error is rethrown.
        /// </summary>
        private const int MAX_TOKEN_RETRIES = 5;

        /// <summary>
        /// Built once per instance; each successful token fetch replaces its Authenticator, so
        /// every later request carries the new token.
        /// </summary>
        private IRestClient client;
        /// <summary>
        /// Called for the main client and again for a new authorisation client on every token
        /// fetch.
        /// </summary>
        private readonly Func<string, IRestClient> restClientFactory;
        private readonly QuanevioCredentials credentials;
        private readonly ClientConfiguration configuration;
        private readonly QuanevioExceptionFactory exceptionFactory;

        public DefaultHttpClient(QuanevioCredentials credentials, ClientConfiguration configuration)
            : this(credentials, configuration, url => new RestClient(url))
        {
        }

        /// <summary>
        /// Order matters: the logger must exist before CreateClient logs, and the client must exist
        /// before UpdateUserAgent sets its user agent.
        /// </summary>
        internal DefaultHttpClient(QuanevioCredentials credentials, ClientConfiguration configuration,
            Func<string, IRestClient> restClientFactory)
        {
            Preconditions.CheckNotNull(credentials, "credentials must not be null");
            Preconditions.CheckNotNull(configuration, "configuration must not be null");
            Preconditions.CheckNotNull(restClientFactory, "restClientFactory must not be null");

            this.exceptionFactory = new QuanevioExceptionFactory();
            this.credentials = credentials;
            this.configuration = configuration;
            this.restClientFactory = restClientFactory;

            InitialiseLogger();
            CreateClient();
            UpdateUserAgent();
        }

        /// <summary>
        /// Setting LogManager.Adapter replaces the adapter for the whole process; without a
        /// strategy the current adapter is kept.
        /// </summary>
        private void InitialiseLogger()
        {
            if (configuration.LoggingStrategy != null)
            {
                LogManager.Adapter = configuration.LoggingStrategy;
            }

            log = LogManager.GetLogger("DefaultHttpClient");
        }

        /// <summary>
        /// SecurityProtocol is a process-wide setting, so this replaces the allowed TLS versions
        /// for every connection in the process, not only this client's.
        /// </summary>
        private void CreateClient()
        {
            log.Debug("Initialising RestSharp Client...");
            UpdateEndPointBaseUrl();

            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;

            client = restClientFactory(serverUrl);
            client.AddHandler("application/json", () => new JsonSerialiser());
            client.AddHandler("text/json", () => new JsonSerialiser());
            client.AddHandler("text/x-json", () => new JsonSerialiser());
            client.AddHandler("text/javascript", () => new JsonSerialiser());
            client.AddHandler("*+json", () => new JsonSerialiser());

            // Zero keeps RestSharp's default; any other value, negative included, is passed on,
            // whereas ConfigureRequestTimeouts needs a positive value.
            if (configuration.TimeoutMillis != 0)
            {
                client.Timeout = configuration.TimeoutMillis;
            }

            if (configuration.ReadWriteTimeoutMillis != 0)
            {
                client.ReadWriteTimeout = configuration.ReadWriteTimeoutMillis;
            }
        }

        private void UpdateEndPointBaseUrl()
        {
            if (!configuration.ServerBaseUrl.StartsWith("http"))
            {
                throw new QuanevioException("Please use a valid HTTP protocol (e.g. https://)");
            }

            var baseUrl = configuration.ServerBaseUrl;
            // TrimEnd strips every trailing slash but serverUrl checks for only one, so B// gives
            // serverBaseUrl B and serverUrl B//api.
            serverBaseUrl = baseUrl.EndsWith("/") ? baseUrl.TrimEnd('/') : baseUrl;
            serverUrl = baseUrl + (baseUrl.EndsWith("/") ? apiUrlPath : "/" + apiUrlPath);
            log.Debug("Base URL: [" + baseUrl + "]");
        }

        private void UpdateUserAgent()
        {
            // Example: informational version "2.3.1" gives "Quanevio/2.3.1; DotNet".
            userAgent = string.Format("Quanevio/{0}; DotNet", GetApiVersion());
            // RestSharp sends its own UserAgent in place of a User-Agent request header.
            client.UserAgent = userAgent;
        }

        /// <summary>
        /// Splitting on dots and joining with dots gives back the informational version unchanged;
        /// the result is also sent as Accept-Version.
        /// </summary>
        public string GetApiVersion()
        {
            var fileVersion = GetAssemblyFileVersion();
            var separated = fileVersion.Split('.').ToList();
            return string.Join(".", separated.ToArray());
        }

        private string GetAssemblyFileVersion()
        {
            return Assembly.GetExecutingAssembly()
                .GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
        }

        /// <summary>
        /// Passes the builder's URL, segments and query pairs on to the main overload; a null Url
        /// throws before anything is sent.
        /// </summary>
        public T Request<T>(
            APIUrlBuilder urlBuilder,
            HttpMethod method,
            RequestData requestData,
            RequestOptions requestOptions)
            where T : new()
        {
            if (urlBuilder.Url == null)
            {
                throw new QuanevioException("The urlBuilder must contain a URL");
            }

            return Request<T>(
                urlBuilder.Url,
                method,
                urlBuilder.URIParameters,
                urlBuilder.QueryParameters,
                requestData,
                requestOptions);
        }

        /// <summary>
        /// Same as the overload above but with no body, so no Content-Type header is added.
        /// </summary>
        public T Request<T>(
            APIUrlBuilder urlBuilder,
            HttpMethod method,
            RequestOptions requestOptions)
            where T : new()
        {
            if (urlBuilder.Url == null)
            {
                throw new QuanevioException("The urlBuilder must contain a URL");
            }

            return Request<T>(
                urlBuilder.Url,
                method,
                urlBuilder.URIParameters,
                urlBuilder.QueryParameters,
                null,
                requestOptions);
        }

        /// <summary>
        /// Trace: with no token, freshToken is true, a token is fetched and any rejection throws at
        /// once. With an older token, an invalid_token response clears oauthToken and recurses; the
        /// nested call sees null, fetches a fresh token and treats a further rejection as final, so
        /// a request is resent at most once. Other errors throw without a resend.
        /// </summary>
        public T Request<T>(
            string url,
            HttpMethod method,
            Dictionary<string, string> uriParameters,
            IList<KeyValuePair<string, string>> queryParameters,
            RequestData requestData,
            RequestOptions requestOptions)
            where T : new()
        {
            ValidateRequestState(requestOptions);

            var freshToken = oauthToken == null;
            if (freshToken)
            {
                EnsureValidToken();
            }

            var request = BuildRequest(url, method, uriParameters, queryParameters, requestData, requestOptions);
            var response = client.Execute<T>(request);

            if (!response.IsSuccessful)
            {
                var exception = exceptionFactory.CreateQuanevioApiException(response.Content, response.StatusCode);

                if (exception is InvalidTokenException && !freshToken)
                {
                    // The old token is dropped, so the request, rebuilt from the original
                    // arguments and sent again, fetches a fresh one. A fresh token that is
                    // rejected too is not retried.
                    oauthToken = null;
                    return Request<T>(url, method, uriParameters, queryParameters, requestData, requestOptions);
                }

                throw exception;
            }

            // RestSharp tries its best to handle all possible exceptions. As a last resort
            // we do a sanity check of content and throw if there's anything unexpected.
            if (response.ErrorMessage != null)
            {
                throw new ApiConnectionException(response.ErrorException);
            }

            return response.Data;
        }

        /// <summary>
        /// Runs before any token or network work; BuildRequest reads the options without null
        /// checks, so they are rejected here.
        /// </summary>
        private void ValidateRequestState(RequestOptions requestOptions)
        {
            if (client == null || serverUrl == null)
            {
                throw new QuanevioException(
                    "Before using the SDK you must set the server URL and your API credentials.");
            }

            if (requestOptions == null)
            {
                throw new QuanevioException("The RequestOptions can not be null");
            }
        }

        /// <summary>
        /// Only InvalidTokenException is retried; any other failure, such as an
        /// AuthenticationException, propagates on the first attempt. Example: attempts 0 to 3 fail
        /// and sleep 1000 to 4000 ms, and attempt 4 rethrows.
        /// </summary>
        private void EnsureValidToken()
        {
            for (int attempt = 0; attempt < MAX_TOKEN_RETRIES; attempt++)
            {
                try
                {
                    UpdateAccessTokenWithCredentials();
                    break;
                }
                catch (InvalidTokenException)
                {
                    if (attempt == MAX_TOKEN_RETRIES - 1)
                    {
                        throw;
                    }

                    Thread.Sleep(1000 * (attempt + 1));
                }
            }
        }

        /// <summary>
        /// Posts a client_credentials grant, with HTTP Basic auth from the two keys, to a new
        /// client for the token URL. Only status 200 counts as success. A body without access_token
        /// makes the dictionary indexer throw KeyNotFoundException before oauthToken changes.
        /// </summary>
        private void UpdateAccessTokenWithCredentials()
        {
            IRestClient authorisationClient = restClientFactory(serverBaseUrl + accessTokenUrl);
            authorisationClient.Authenticator =
                new HttpBasicAuthenticator(credentials.PublicKey, credentials.PrivateKey);

            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Accept", "application/json");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("grant_type", "client_credentials");

            IRestResponse response = authorisationClient.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw exceptionFactory.CreateQuanevioApiException(response.Content, response.StatusCode);
            }

            var jsonResponse = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Content);
            oauthToken = jsonResponse["access_token"];
            client.Authenticator = new JwtAuthenticator(oauthToken);
        }

        /// <summary>
        /// Each step writes to the same request, and the body step sets its own Content-Type; the
        /// method is set last.
        /// </summary>
        private RestRequest BuildRequest(
            string url,
            HttpMethod method,
            Dictionary<string, string> uriParameters,
            IList<KeyValuePair<string, string>> queryParameters,
            RequestData requestData,
            RequestOptions requestOptions)
        {
            log.Info($"HttpMethod [{method}] for the resource [{url}]");

            var request = InitializeRequest(url);
            ConfigureRequestTimeouts(request, requestOptions);
            AddDefaultHeaders(request, requestOptions);
            AddUriParameters(request, uriParameters);
            AddQueryParameters(request, queryParameters);
            AddRequestData(request, requestData, requestOptions);
            SetHttpMethod(request, method);

            return request;
        }

        private RestRequest InitializeRequest(string url)
        {
            return new RestRequest(url);
        }

        /// <summary>
        /// Per-request values override the client's; zero or negative leaves the client-level
        /// timeout in force.
        /// </summary>
        private void ConfigureRequestTimeouts(RestRequest request, RequestOptions options)
        {
            if (options.TimeoutMillis > 0)
            {
                request.Timeout = options.TimeoutMillis;
            }

            if (options.ReadWriteTimeoutMillis > 0)
            {
                request.ReadWriteTimeout = options.ReadWriteTimeoutMillis;
            }
        }

        /// <summary>
        /// Idempotency-Key is added only for a non-empty GUID, since IdempotencyKeyString maps
        /// Guid.Empty to null.
        /// </summary>
        private void AddDefaultHeaders(RestRequest request, RequestOptions requestOptions)
        {
            request.AddHeader("Accept", "application/json");
            request.AddHeader("User-Agent", userAgent);
            request.AddHeader("Accept-Language", GetLanguage(requestOptions));
            request.AddHeader("Accept-Version", GetApiVersion());

            var idempotencyKey = requestOptions.IdempotencyKeyString();
            if (idempotencyKey != null)
            {
                request.AddHeader("Idempotency-Key", idempotencyKey);
            }
        }

        /// <summary>
        /// A null or empty per-request language falls back to the configured one.
        /// </summary>
        private string GetLanguage(RequestOptions requestOptions)
        {
            return !string.IsNullOrEmpty(requestOptions.Language)
                ? requestOptions.Language
                : configuration.Language;
        }

        /// <summary>
        /// Each pair fills the matching {name} placeholder in the URL.
        /// </summary>
        private void AddUriParameters(RestRequest request, Dictionary<string, string> uriParameters)
        {
            if (uriParameters == null)
            {
                return;
            }

            foreach (var parameter in uriParameters)
            {
                request.AddUrlSegment(parameter.Key, parameter.Value);
            }
        }

        /// <summary>
        /// A list, not a dictionary, so a repeated key is sent once per entry, in order.
        /// </summary>
        private void AddQueryParameters(RestRequest request, IList<KeyValuePair<string, string>> queryParameters)
        {
            if (queryParameters == null)
            {
                return;
            }

            foreach (var parameter in queryParameters)
            {
                request.AddQueryParameter(parameter.Key, parameter.Value);
            }
        }

        /// <summary>
        /// A FileRequestData goes multipart and anything else is sent as JSON; a null body adds no
        /// Content-Type.
        /// </summary>
        private void AddRequestData(RestRequest request, RequestData requestData, RequestOptions requestOptions)
        {
            if (requestData == null)
            {
                return;
            }

            if (requestData is FileRequestData)
            {
                AddFileRequestData(request, (FileRequestData)requestData, requestOptions);
            }
            else
            {
                AddJsonRequestData(request, requestData);
            }
        }

        /// <summary>
        /// The idempotency key also seeds the multipart boundary, so a resend with the same key
        /// reuses that boundary.
        /// </summary>
        private void AddFileRequestData(RestRequest request, FileRequestData fileRequestData, RequestOptions requestOptions)
        {
            var multipartBody = MultipartBuilder.Build(fileRequestData, requestOptions.IdempotencyKeyString());

            request.AddHeader("Content-Type", multipartBody.ContentType);
            // With ParameterType.RequestBody, the bytes go out as the raw body under the given
            // content type.
            request.AddParameter(multipartBody.ContentType, multipartBody.Bytes, multipartBody.ContentType,
                ParameterType.RequestBody);
        }

        /// <summary>
        /// Uses the SDK's JsonSerialiser, the same serialiser CreateClient registers for responses.
        /// </summary>
        private void AddJsonRequestData(RestRequest request, RequestData requestData)
        {
            request.AddHeader("Content-Type", "application/json;charset=utf-8");
            request.RequestFormat = DataFormat.Json;
            request.JsonSerializer = new JsonSerialiser();
            request.AddJsonBody(requestData);
        }

        /// <summary>
        /// GET is the default branch, so GET and any value outside the enum both send GET.
        /// </summary>
        private void SetHttpMethod(RestRequest request, HttpMethod method)
        {
            switch (method)
            {
                case HttpMethod.POST:
                    request.Method = Method.POST;
                    break;
                case HttpMethod.PUT:
                    request.Method = Method.PUT;
                    break;
                case HttpMethod.DELETE:
                    request.Method = Method.DELETE;
                    break;
                default:
                    request.Method = Method.GET;
                    break;
            }
        }

        public enum HttpMethod
        {
            GET = 0,
            POST = 1,
            PUT = 2,
            DELETE = 3
        }
    }
}
