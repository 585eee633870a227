/*
 * Fixed set of activity type names. The constructor is private, so the five static instances are
 * the only ones. IsValue compares a type string with an instance's Value through
 * StringUtils.Equals, and this is how the Is* flags in AbstractActivity test attrs.Type.
 */
using System;

namespace Quanevio.Activity
{
    public class ActivityType
    {
        public static readonly ActivityType BEHAVIOUR = new ActivityType("behaviour");

        public static readonly ActivityType COUPON = new ActivityType("coupon");

        public static readonly ActivityType POINT = new ActivityType("point");

        public static readonly ActivityType BOUNTY = new ActivityType("bounty");

        public static readonly ActivityType GIFTED = new ActivityType("gifted");

        public string Value { get; private set; }

        private ActivityType(string value)
        {
            Value = value;
        }

        public bool IsValue(string type)
        {
            return StringUtils.Equals(Value, type);
        }
    }
}
