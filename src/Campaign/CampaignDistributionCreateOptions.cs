using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.CreateCampaignDistribution API
    /// <para>Create a distribution in a campaign.</para>
    /// </summary>
    public class CampaignDistributionCreateOptions : AbstractCampaignIdOptions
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
