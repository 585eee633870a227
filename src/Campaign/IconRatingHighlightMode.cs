/*
 * Holds the two icon rating highlight mode strings as camelCase constants.
 */
namespace Quanevio.Campaign
{
    public static class IconRatingHighlightMode
    {
        public const string SELECTION_ONLY = "selectionOnly";
        public const string ALL_UP_TO_SELECTION = "allUpToSelection";
    }
}
