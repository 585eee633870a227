/*
 * Holds the question visibility strings show and hide as constants.
 */
namespace Quanevio.Campaign
{
    public static class QuestionVisibility
    {
        public const string SHOW = "show";
        public const string HIDE = "hide";
    }
}
