/*
 * An exception for JSON that could not be turned into a model, carrying the raw JSON text along
 * with the message and an optional cause.
 */
using System;

namespace Quanevio.Exceptions
{
    public partial class JsonProcessingException : QuanevioException
    {
        public JsonProcessingException(
            string message,
            string jsonString,
            Exception innerException = null)
            : base(message, innerException)
        {
            JsonString = jsonString;
        }

        public string JsonString { get; }
    }
}
