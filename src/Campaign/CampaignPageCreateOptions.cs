using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignPagesService.CreateCampaignPage API
    /// <para>Create a page in a campaign.</para>
    /// </summary>
    public class CampaignPageCreateOptions : AbstractCampaignIdOptions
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
