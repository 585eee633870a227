using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignDistributionsService.GetCampaignDistribution API
    /// <para>Retrieves a campaign distribution.</para>
    /// </summary>
    public class CampaignDistributionGetOptions : AbstractCampaignDistributionIdOptions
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
        /// If set to true then the live published campaign will be returned if avaliable, otherwise and error will be returned.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
