/*
 * Holds the user policy strings allow and disqualify as constants.
 */
namespace Quanevio.Campaign
{
    public static class UserPolicy
    {
        public const string ALLOW = "allow";
        public const string DISQUALIFY = "disqualify";
    }
}
