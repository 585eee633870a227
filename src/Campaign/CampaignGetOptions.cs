using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.GetCampaign API
    /// <para>Retrieves a campaign.</para>
    /// <para>If you want to retrieve a public campaign then there is no need to supply an access token.</para>
    /// <para>If you want to retrieve a private campaign then you should present an authenticated access token.</para>
    /// </summary>
    public class CampaignGetOptions : AbstractCampaignIdOptions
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
        /// If set to true then the live published campaign will be returned if avaliable, otherwise and error will be returned.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
