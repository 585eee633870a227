using Common.Logging;
using Common.Logging.Simple;

namespace Quanevio
{
    /// <summary>
    /// Holds the keys, base URL, language, logger and timeouts handed to the HTTP client. The
    /// defaults set below apply when the caller changes nothing.
    /// </summary>
    public class ClientConfiguration
    {
        // constructor for configuration
        public ClientConfiguration()
        {
            ServerBaseUrl = "https://api.rewards.example";
            Language = "en";
            // The request timeout of 60000 ms is set 5000 ms above the read/write timeout of 55000
            // ms.
            TimeoutMillis = 60000;
            ReadWriteTimeoutMillis = 55000;
        }

        /// <summary>
        /// The key used to sign the request
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// The secret used to sign the request
        /// </summary>
        public string PrivateKey { get; set; }

        /// <summary>
        /// The base URL to use for all calls to the Quanevio API.
        /// </summary>
        public string ServerBaseUrl { get; set; }

        /// <summary>
        /// The logger to use.
        /// </summary>
        public ILoggerFactoryAdapter LoggingStrategy { get; set; }
        
        /// <summary>
        /// The language used to retrieve content for all the supported language
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// The timeout in milliseconds to be used when requesting a url
        /// </summary>
        public int TimeoutMillis { get; set; }

        /// <summary>
        /// The timeout in milliseconds to be used when reading information
        /// </summary>
        public int ReadWriteTimeoutMillis { get; set; }
    }
}
