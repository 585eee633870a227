using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignPagesService.GetCampaignPage API
    /// <para>Retrieves a campaign page.</para>
    /// </summary>
    public class CampaignPageGetOptions : AbstractCampaignPageIdOptions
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
