/*
 * Coupon code contract that tracks initialised fields; its Child attribute names the type
 * attribute, and its ChildType attributes pair single and multiple with concrete DTOs.
 */
using Quanevio.Common.Model;
using Quanevio.Serialisation;

namespace Quanevio.Coupon
{
    [Child(AttributeName = "type")]
    [ChildType(StringValue = "single", DtoType = typeof(SingleCouponCodeDto))]
    [ChildType(StringValue = "multiple", DtoType = typeof(MultipleCouponCodeDto))]
    public interface CouponCodeDto : HasInitialisedData
    {
        string Type { get; }
    }
}
