/*
 * Holds a decoded API error; the JSON params array fills ValidationErrors, which starts as an
 * empty list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quanevio.Exceptions
{
    public class QuanevioError
    {
        public string Type { get; set; }

        public string Message { get; set; }

        [JsonProperty("params")]
        public List<ParameterError> ValidationErrors { get; set; } = new List<ParameterError>();

        public string DetailedMessage
        {
            get
            {
                // Example: Message "Invalid" with one error gives "Invalid Errors: ParameterError
                // [name=a, message=b]"; a null or empty list gives Message alone.
                return (ValidationErrors?.Count > 0)
                    ? Message + " Errors: " + string.Join<ParameterError>(", ", ValidationErrors)
                    : Message;
            }
        }
    }
}
