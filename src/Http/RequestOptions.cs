using System;

namespace Quanevio.Http
{
    /// <summary>
    /// Options for outgoing HTTP requests.
    /// </summary>
    public class RequestOptions
    {
        public RequestOptions()
        {
            // Guid.Empty means "no key": IdempotencyKeyString maps it to null, and no header is
            // sent.
            IdempotencyKey = Guid.Empty;
        }

        /// <summary>
        /// A unique key per request, required to ensure correct processing in cases of transient network connectivity
        /// troubles. If sending multiple concurrent requests, each should have its own distinct key.
        /// </summary>
        public Guid IdempotencyKey { get; set; }
        
        /// <summary>
        /// The locale to use for any user generated (i.e. non-system) content being requested.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// The connection timeout,in milliseconds, to use for the request.
        /// </summary>
        public int TimeoutMillis { get; set; }

        /// <summary>
        /// The read/write timeout, in milliseconds, to use for the request.
        /// </summary>
        public int ReadWriteTimeoutMillis { get; set; }

        /// <summary>
        /// Helper to convert an IdempotencyKey to it's string representation if the key is defined. If the key is NOT
        /// defined (i.e. it has the default GUID.Empty) then all-zeros is NEVER returned- null is returned instead.
        /// </summary>
        /// <returns>The serialised GUID or NULL if one isn't assigned.</returns>
        internal string IdempotencyKeyString()
        {
            // Uses the default "D" format, for example "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx".
            return IdempotencyKey == Guid.Empty ? null : IdempotencyKey.ToString();
        }
    }
}
