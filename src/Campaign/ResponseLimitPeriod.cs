/*
 * Holds response limit period strings as lowercase constants, from overall through yearly,
 * monthly, weekly and daily down to hourly.
 */
namespace Quanevio.Campaign
{
    public static class ResponseLimitPeriod
    {
        public const string OVERALL = "overall";
        public const string YEARLY = "yearly";
        public const string MONTHLY = "monthly";
        public const string WEEKLY = "weekly";
        public const string DAILY = "daily";
        public const string HOURLY = "hourly";
    }
}
