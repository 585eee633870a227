using Quanevio.Common.Option;
using Quanevio.Util;
using System.Collections.Generic;
using System.Linq;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignsService.SearchCampaign API
    /// <para>Search for campaigns using query string.</para>
    /// </summary>
    public class CampaignSearchOptions : AbstractCampaignSiteOptions
    {
        /// <summary>
        /// Only Query is validated; the paging cursors and other options are plain auto-properties
        /// with no checks.
        /// </summary>
        private string query;

        ///<summary>
        /// Search query
        ///</summary>
        public string Query
        {
            get { return query; }
            set
            {
                // Query must not be blank, so a search cannot be built with an empty query string.
                Preconditions.CheckNotBlank(value, "query");
                query = value;
            }
        }

        /// <summary>
        /// How to order the content, can be in the format of obj or obj -desc for descending
        /// <para>
        /// Query param: ?order
        /// </para>
        /// </summary>
        public Order Order { get; set; }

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
