/*
 * Plain session counters and a mean completion time in seconds, all nullable longs, with no
 * assignment tracking.
 */
namespace Quanevio.Campaign
{
    public class SessionStatsSummaryDto
    {
        public long? MeanCompletionSeconds { get; set; }
        public long? Active { get; set; }
        public long? Completed { get; set; }
        public long? Abandoned { get; set; }
        public long? Disqualified { get; set; }
        public long? FailedAuth { get; set; }
    }
}
