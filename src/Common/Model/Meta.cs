/*
 * Holds pagination data for JSON serialization; a null Page is left out of the output entirely.
 */
using Newtonsoft.Json;

namespace Quanevio.Common.Model {
    [Newtonsoft.Json.JsonObject(MemberSerialization.OptIn)]
    public class Meta {
        [Newtonsoft.Json.JsonProperty(PropertyName = "page", NullValueHandling = NullValueHandling.Ignore)]
        public Page Page { get; set; }
    }
}
