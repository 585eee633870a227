using Quanevio.Serialisation;

namespace Quanevio.Activity
{
    /// <summary>
    /// Attributes of an activity; the type string selects the concrete class read back.
    /// </summary>
    [ChildType(DtoType = typeof(ActivityBehaviourAttrs), StringValue = "behaviour")]
    [ChildType(DtoType = typeof(ActivityBountyAttrs), StringValue = "bounty")]
    [ChildType(DtoType = typeof(ActivityCompensatedAttrs), StringValue = "compensated")]
    [ChildType(DtoType = typeof(ActivityCouponAttrs), StringValue = "coupon")]
    [ChildType(DtoType = typeof(ActivityGiftedAttrs), StringValue = "gifted")]
    [ChildType(DtoType = typeof(ActivityKpiAttrs), StringValue = "kpi")]
    [ChildType(DtoType = typeof(ActivityPointAttrs), StringValue = "point")]
    public interface ActivityAttrs
    {
        string Type { get; }
    }
}
