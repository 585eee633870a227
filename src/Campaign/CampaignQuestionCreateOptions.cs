using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignQuestionsService.CreateCampaignQuestion API
    /// <para>Create a question in a campaign.</para>
    /// </summary>
    public class CampaignQuestionCreateOptions : AbstractCampaignIdOptions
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
    }
}
