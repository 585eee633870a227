/*
 * Holds the survey action strings allow and disallow as constants.
 */
namespace Quanevio.Campaign
{
    public static class SurveyAction
    {
        public const string ALLOW = "allow";
        public const string DISALLOW = "disallow";
    }
}
