/*
 * Holds question randomization mode strings: the option modes without sort.
 */
namespace Quanevio.Campaign
{
    public static class QuestionRandomizationMode
    {
        public const string NONE = "none";
        public const string RANDOMIZE = "randomize";
        public const string FLIP = "flip";
    }
}
