using Quanevio.Common.Data;
using Quanevio.Common.Util;
using Newtonsoft.Json;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Contains the campaign question parameters.
    /// </summary>
    public class CampaignQuestionDto : AbstractResponseData<CampaignQuestionExpandableProperty>
    {
        /// <summary>
        /// The unique identifier for this campaign question.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The unique identifier for the campaign that this question has been assigned to.
        /// </summary>
        [JsonProperty("campaignId")]
        public string CampaignId { get; set; }

        /// <summary>
        /// The unique identifier for the question.
        /// </summary>
        [JsonProperty("questionId")]
        public string QuestionId { get; set; }

        /// <summary>
        /// The question definition embedded in this assignment; QuestionId identifies the same
        /// question, and whether this object is filled may depend on the expand options used in the
        /// request.
        /// </summary>
        [JsonProperty("question")]
        public CampaignQuestion Question { get; set; }

        /// <summary>
        /// The unique identifier for the target.
        /// </summary>
        [JsonProperty("targetId")]
        public string TargetId { get; set; }

        /// <summary>
        /// The flag for whether or not the question is required to be correctly answered in order to submit the campaign.
        /// </summary>
        [JsonProperty("requireCorrectResponse")]
        public bool? RequireCorrectResponse { get; set; }

        /// <summary>
        /// The flag for whether or not the campaign question is published.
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
