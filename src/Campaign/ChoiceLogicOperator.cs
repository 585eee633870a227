/*
 * Holds the three choice logic operator strings as camelCase constants.
 */
namespace Quanevio.Campaign
{
    public static class ChoiceLogicOperator
    {
        public const string CONTAINS = "contains";
        public const string CONTAINS_ONLY = "containsOnly";
        public const string DOES_NOT_CONTAIN = "doesNotContain";
    }
}
