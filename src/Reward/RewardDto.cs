using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Reward
{
    /// <summary>
    /// A reward of the site, as read back; Attrs is built as the class its type names.
    /// </summary>
    public class RewardDto : AggregateDto
    {
        public string Id { get; set; }

        public string Name { get; set; }

        [JsonConverter(typeof(QuanevioJsonConverter))]
        public RewardAttrs Attrs { get; set; }

        public PrizeDto Prize { get; set; }

        public ScarcityDto Scarcity { get; set; }
    }
}
