using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.CreateCampaign API
    /// <para>Create a campaign.</para>
    /// </summary>
    public class CampaignCreateOptions : AbstractCampaignSiteOptions
    {

        /// <summary>
        /// Indicates which nested fields should be expanded into detailed objects.
        /// <para>
        /// Fields: Dependencies, Questions, Variables, Distributions, Pages
        /// </para>
        /// <para>
        /// Query param: ?expand
        /// </para>
        /// </summary>
        public IList<string> Expand { get; set; }
    }
}
