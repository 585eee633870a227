/*
 * Holds the end page redirect trigger strings automatic and button as constants.
 */
namespace Quanevio.Campaign
{
    public static class EndPageRedirectTrigger
    {
        public const string AUTOMATIC = "automatic";
        public const string BUTTON = "button";
    }
}
