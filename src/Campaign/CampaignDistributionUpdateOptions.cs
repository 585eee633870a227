using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.UpdateCampaignDistribution API
    /// <para>Update a distribution.</para>
    /// </summary>
    public class CampaignDistributionUpdateOptions : AbstractCampaignDistributionIdOptions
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
        /// If set to true, the distribution will publish at the same time as the update distribution call is made. Defaults to false.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
