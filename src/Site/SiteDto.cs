using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Site
{
    /// <summary>
    /// The site as read back; Authentication is built as the class its type names.
    /// </summary>
    public class SiteDto : AggregateDto, HasAuthenticationContextDto
    {
        public string Id { get; set; }

        public string Url { get; set; }

        [JsonConverter(typeof(QuanevioJsonConverter))]
        public AuthenticationContextDto Authentication { get; set; }
    }
}
