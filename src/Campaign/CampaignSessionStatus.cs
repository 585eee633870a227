/*
 * Holds session status strings as constants; here authentication failure is the single value
 * failedAuth, and in-progress is written inProgress.
 */
namespace Quanevio.Campaign
{
    public static class CampaignSessionStatus
    {
        public const string COMPLETED = "completed";
        public const string IN_PROGRESS = "inProgress";
        public const string ABANDONED = "abandoned";
        public const string DISQUALIFIED = "disqualified";
        public const string FAILED_AUTH = "failedAuth";
    }
}
