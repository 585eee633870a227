using System;
using Newtonsoft.Json;

namespace Quanevio.Exceptions
{
    /// <summary>
    /// Raised when JSON cannot be turned into a model, carrying the raw JSON text that failed.
    /// </summary>
    public class JsonProcessingException : Exception
    {
        public string Json { get; private set; }

        public JsonProcessingException(string message, string json, Exception inner = null) : base(message, inner)
        {
            Json = json;
        }
    }
}
