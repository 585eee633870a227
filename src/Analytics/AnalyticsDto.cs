using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Analytics
{
    /// <summary>
    /// An analytics report; Attrs is built as the class its type names.
    /// </summary>
    public class AnalyticsDto
    {
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public AnalyticsAttrs Attrs { get; set; }
    }
}
