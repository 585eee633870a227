using System.Collections.Generic;
using System.Linq;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.GetAllCampaignSessions API
    /// <para>Returns a list of sessions for the campaign.</para>
    /// </summary>
    public class CampaignSessionGetCampaignListOptions : AbstractCampaignIdOptions
    {

        /// <summary>
        /// Maximum number of sessions per page. (Optional, Default is 20)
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
        /// Fields: Attributes, Metadata, ResponseRecords, User
        /// </para>
        /// <para>
        /// Query param: ?expand
        /// </para>
        /// </summary>
        public IList<string> Expand { get; set; }

        /// <summary>
        /// Filter the results by status.
        /// <para>
        /// Query param: ?status
        /// </para>
        /// </summary>
        public string Status { get; set; }
    }
}
