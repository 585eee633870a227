/*
 * Holds the share network strings facebook, x and linkedin as constants.
 */
namespace Quanevio.Campaign
{
    public static class CampaignShareNetwork
    {
        public const string FACEBOOK = "facebook";
        public const string X = "x";
        public const string LINKEDIN = "linkedin";
    }
}
