using Quanevio.Common.Option;
using System.Collections.Generic;
using System.Linq;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.GetCampaignList API
    /// <para>Returns a list of campaign for the site.</para>
    /// </summary>
    public class CampaignGetListOptions : AbstractCampaignSiteOptions
    {

        /// <summary>
        /// Maximum number of campaigns per page. (Optional, Default is 20)
        /// <para>
        /// Query param: ?pageSize
        /// </para>
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Cursor for last seen item. Campaign returns starting from next item after given cursor. Can't be used with pageBefore. (Optional)
        /// <para>
        /// Query param: ?pageAfter
        /// </para>
        /// </summary>
        public string PageAfter { get; set; }

        /// <summary>
        /// Cursor for start item. Campaign returns starting from given item. Can't not be used with pageAfter. (Optional)
        /// <para>
        /// Query param: ?pageBefore
        /// </para>
        /// </summary>
        public string PageBefore { get; set; }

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
        /// Return published campaigns.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }
    }
}
