/*
 * Carries previous and next page values as JSON strings; unlike Meta's Page, null values here are
 * still written as null.
 */
using Newtonsoft.Json;

namespace Quanevio.Common.Model {
    [Newtonsoft.Json.JsonObject(MemberSerialization.OptIn)]
    public class Page {
        [Newtonsoft.Json.JsonProperty(PropertyName = "prev")]
        public string Prev { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "next")]
        public string Next { get; set; }
    }
}
