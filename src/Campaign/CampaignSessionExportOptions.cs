using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.ExportCampaignSessions API
    /// <para>Export all the sessions for a distribution in CSV format.</para>
    /// </summary>
    public class CampaignSessionExportOptions : AbstractCampaignDistributionIdOptions
    {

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
