/*
 * Holds the four answer position strings above, below, left and right as constants.
 */
namespace Quanevio.Campaign
{
    public static class QuestionAnswerPosition
    {
        public const string ABOVE = "above";
        public const string BELOW = "below";
        public const string LEFT = "left";
        public const string RIGHT = "right";
    }
}
