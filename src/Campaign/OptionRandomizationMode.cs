/*
 * Holds the four option randomization mode strings: none, randomize, flip and sort.
 */
namespace Quanevio.Campaign
{
    public static class OptionRandomizationMode
    {
        public const string NONE = "none";
        public const string RANDOMIZE = "randomize";
        public const string FLIP = "flip";
        public const string SORT = "sort";
    }
}
