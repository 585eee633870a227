using Newtonsoft.Json;
using Quanevio.Common.Data;
using Quanevio.Common.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Contains the campaign distribution settings.
    /// </summary>
    public class CampaignDistributionDto : AbstractResponseData<CampaignDistributionExpandableProperty>
    {
        /// <summary>
        /// The unique identifier for this campaign distribution.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The campaign identifier.
        /// </summary>
        [JsonProperty("campaignId")]
        public string CampaignId { get; set; }

        /// <summary>
        /// The distribution channel.
        /// 
        /// Valid values are: `email`, `shortlink`, `facebook`, `twitterDM`, `customHtml`, `urlParams`
        /// </summary>
        [JsonProperty("channel")]
        public string Channel { get; set; }

        /// <summary>
        /// The distribution source-specific configuration.
        /// 
        /// This object may change according to the value of the channel attribute.
        /// </summary>
        [JsonProperty("configuration")]
        public DistributionConfiguration Configuration { get; set; }

        /// <summary>
        /// The distribution affiliate.
        /// </summary>
        [JsonProperty("affiliate")]
        public string Affiliate { get; set; }

        /// <summary>
        /// The audience id of the audience that will receive this distribution.
        /// </summary>
        [JsonProperty("audienceId")]
        public string AudienceId { get; set; }

        /// <summary>
        /// The distribution alias.
        /// </summary>
        [JsonProperty("alias")]
        public string Alias { get; set; }

        /// <summary>
        /// The flag for whether or not the distribution is enabled.
        /// </summary>
        [JsonProperty("enabled")]
        public bool? Enabled { get; set; }

        /// <summary>
        /// The flag for whether or not the distribution is published.
        /// </summary>
        [JsonProperty("published")]
        public bool? Published { get; set; }

        /// <summary>
        /// The last published date.
        /// </summary>
        [JsonConverter(typeof(DateConverter))]
        [JsonProperty("lastPublishedDate")]
        public System.DateTime? LastPublishedDate { get; set; }
    }
}
