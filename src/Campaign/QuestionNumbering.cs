/*
 * Holds question numbering strings as snake_case constants: per campaign, per page or hide.
 */
namespace Quanevio.Campaign
{
    public static class QuestionNumbering
    {
        public const string PER_CAMPAIGN = "per_campaign";
        public const string PER_PAGE = "per_page";
        public const string HIDE = "hide";
    }
}
