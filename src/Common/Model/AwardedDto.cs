/*
 * Declares the awarded DTO contract. Its Child attribute names awardedType, matching the
 * AwardedType property. The ChildType attributes pair each of six values, from behaviour to
 * coupon, with a DTO type.
 */
using Quanevio.Serialisation;

namespace Quanevio.Common.Model
{
    [Child(AttributeName = "awardedType")]
    [ChildType(DtoType = typeof(AwardedBehaviourDto), StringValue = "behaviour")]
    [ChildType(DtoType = typeof(AwardedRewardDto), StringValue = "reward")]
    [ChildType(DtoType = typeof(AwardedActivityDto), StringValue = "activity")]
    [ChildType(DtoType = typeof(AwardedKpiDto), StringValue = "kpi")]
    [ChildType(DtoType = typeof(AwardedPointDto), StringValue = "point")]
    [ChildType(DtoType = typeof(AwardedCouponDto), StringValue = "coupon")]
    public interface AwardedDto
    {
        string AwardedType { get; }
    }
}
