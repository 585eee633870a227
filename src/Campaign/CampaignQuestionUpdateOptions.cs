using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignQuestionsService.UpdateCampaignQuestion API
    /// <para>Update a question.</para>
    /// </summary>
    public class CampaignQuestionUpdateOptions : AbstractCampaignQuestionIdOptions
    {

        /// <summary>
        /// Indicates which nested fields should be expanded into detailed objects.
        /// <para>
        /// Fields: CampaignSnapshot
        /// </para>
        /// <para>
        /// Query param: ?expand
        /// </para>
        /// </summary>
        public IList<string> Expand { get; set; }

        /// <summary>
        /// If set to true, the question will publish at the same time as the update distribution call is made. Defaults to false.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
