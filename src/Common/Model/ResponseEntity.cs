/*
 * Generic response envelope. With OptIn serialization only the two JsonProperty members are
 * serialized, as "meta" and "data", and null values are left out.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Common.Model {
    [Newtonsoft.Json.JsonObject(MemberSerialization.OptIn)]
    public class ResponseEntity<PayloadType> {
        [Newtonsoft.Json.JsonProperty(PropertyName = "meta", NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "data", NullValueHandling = NullValueHandling.Ignore)]
        public IList<PayloadType> Data { get; set; }
    }
}
