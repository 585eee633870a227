/*
 * Holds nineteen value logic operator strings as camelCase constants. Equality and the contains,
 * starts-with and ends-with tests each have a not-prefixed twin. Alongside them are numeric
 * comparisons, and then on, notOn, after, onOrAfter and before, which have no onOrBefore
 * counterpart. Equality appears twice, as equalTo and numericallyEqualTo, so the two are distinct
 * values that a caller chooses explicitly.
 */
namespace Quanevio.Campaign
{
    public static class ValueLogicOperator
    {
        public const string EQUAL_TO = "equalTo";
        public const string NOT_EQUAL_TO = "notEqualTo";
        public const string CONTAINS = "contains";
        public const string NOT_CONTAINS = "notContains";
        public const string STARTS_WITH = "startsWith";
        public const string NOT_STARTS_WITH = "notStartsWith";
        public const string ENDS_WITH = "endsWith";
        public const string NOT_ENDS_WITH = "notEndsWith";
        public const string NUMERICALLY_EQUAL_TO = "numericallyEqualTo";
        public const string NUMERICALLY_NOT_EQUAL_TO = "numericallyNotEqualTo";
        public const string GREATER_THAN = "greaterThan";
        public const string GREATER_THAN_OR_EQUAL_TO = "greaterThanOrEqualTo";
        public const string LESS_THAN = "lessThan";
        public const string LESS_THAN_OR_EQUAL_TO = "lessThanOrEqualTo";
        public const string ON = "on";
        public const string NOT_ON = "notOn";
        public const string AFTER = "after";
        public const string ON_OR_AFTER = "onOrAfter";
        public const string BEFORE = "before";
    }
}
