namespace Quanevio.Common.Model
{
    /// <summary>
    /// What was awarded, one class per awardedType; the type is fixed, the Id names the awarded
    /// item.
    /// </summary>
    public class AwardedRewardDto : AwardedDto
    {
        /// <summary>
        /// Get-only and fixed per class, so it is written out but never read into. The class itself
        /// decides the kind.
        /// </summary>
        public string AwardedType
        {
            get { return "reward"; }
        }

        public string Id { get; set; }
    }

    /// <summary>
    /// Same shape as AwardedRewardDto; only the fixed type string differs.
    /// </summary>
    public class AwardedBehaviourDto : AwardedDto
    {
        public string AwardedType
        {
            get { return "behaviour"; }
        }

        public string Id { get; set; }
    }

    public class AwardedActivityDto : AwardedDto
    {
        public string AwardedType
        {
            get { return "activity"; }
        }

        public string Id { get; set; }
    }

    public class AwardedKpiDto : AwardedDto
    {
        public string AwardedType
        {
            get { return "kpi"; }
        }

        public string Id { get; set; }
    }

    public class AwardedPointDto : AwardedDto
    {
        public string AwardedType
        {
            get { return "point"; }
        }

        public string Id { get; set; }
    }

    public class AwardedCouponDto : AwardedDto
    {
        public string AwardedType
        {
            get { return "coupon"; }
        }

        public string Id { get; set; }
    }
}
