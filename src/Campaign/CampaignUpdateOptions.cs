using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.UpdateCampaign API
    /// <para>Update the definition of a campaign</para>
    /// </summary>
    public class CampaignUpdateOptions : AbstractCampaignIdOptions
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

        /// <summary>
        /// If set to true, the campaign will publish at the same time as the update campaign call is made. Defaults to false.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
