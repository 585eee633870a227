using System.Collections.Generic;
using System.Linq;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignQuestionsService.GetCampaignQuestionList API
    /// <para>Gets all the questions from a campaign.</para>
    /// </summary>
    public class CampaignQuestionGetListOptions : AbstractCampaignIdOptions
    {

        /// <summary>
        /// Maximum number of questions to return. (Optional, Default is 20)
        /// <para>
        /// Query param: ?limit
        /// </para>
        /// </summary>
        public int? Limit { get; set; }

        /// <summary>
        /// Cursor for last seen item. Campaign returns starting from next item after given cursor. Can't be used with pageBefore. (Optional)
        /// <para>
        /// Query param: ?offset
        /// </para>
        /// </summary>
        public int? Offset { get; set; }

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
        /// Return published questions.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
