/*
 * Holds the progress bar visibility strings as snake_case constants.
 */
namespace Quanevio.Campaign
{
    public static class ProgressBarVisibility
    {
        public const string HIDE = "hide";
        public const string SHOW_AT_TOP = "show_at_top";
        public const string SHOW_AT_BOTTOM = "show_at_bottom";
    }
}
