/*
 * Per-user counts of activities, coupons, rewards and other items. Each count is nullable, so an
 * absent count reads as null rather than zero.
 */
namespace Quanevio.User
{
    public class UserStatsDto
    {
        public long? Activities { get; set; }

        public long? Coupons { get; set; }

        public long? Rewards { get; set; }

        public long? Levels { get; set; }

        public long? Achievements { get; set; }

        public long? Missions { get; set; }

        public long? Gifts { get; set; }

        public long? KPIs { get; set; }
    }
}
