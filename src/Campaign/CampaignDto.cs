/*
 * Campaign as read back, built from plain auto-properties that record nothing, so unlike the
 * request types it has no InitialisedFields.
 */
using Quanevio.Common.Model;

namespace Quanevio.Campaign
{
    public class CampaignDto : AggregateDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// The three timestamps are kept as strings, with no parsing here.
        /// </summary>
        public string CreatedOn { get; set; }
        public string ModifiedOn { get; set; }
        public string PublishedOn { get; set; }
        public CampaignSettings Settings { get; set; }
        public long? Revision { get; set; }
        public bool? HasUnpublishedChanges { get; set; }
        public bool? HasAnyUnpublishedChanges { get; set; }
        public SessionStatsSummaryDto SessionStats { get; set; }
    }
}
