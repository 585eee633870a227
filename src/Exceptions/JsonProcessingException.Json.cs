using System;
using Newtonsoft.Json;

namespace Quanevio.Exceptions
{
    /// <summary>
    /// Raised when JSON cannot be turned into a model, carrying the raw JSON text that failed.
    /// </summary>
    public partial class JsonProcessingException
    {
        public string Json => JsonString;
    }
}
