/*
 * Holds quiz scoring requirement strings: all correct options or any correct options.
 */
namespace Quanevio.Campaign
{
    public static class QuizScoringRequirements
    {
        public const string ALL_CORRECT_OPTIONS = "allCorrectOptions";
        public const string ANY_CORRECT_OPTIONS = "anyCorrectOptions";
    }
}
