using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.GetCampaignSession API
    /// <para>Retrieves the user-facing campaign session object.</para>
    /// </summary>
    public class CampaignSessionGetOptions : AbstractCampaignSessionIdOptions
    {

        /// <summary>
        /// Indicates which nested fields should be expanded into detailed objects.
        /// <para>
        /// Fields: Attributes, Metadata, ResponseRecords
        /// </para>
        /// <para>
        /// Query param: ?expand
        /// </para>
        /// </summary>
        public IList<string> Expand { get; set; }
    }
}
