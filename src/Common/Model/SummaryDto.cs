/*
 * Interface for summaries. Child names the "type" attribute, and each ChildType pairs one of its
 * values with the concrete summary class in SummaryDtos.
 */
using System;
using Quanevio.Serialisation;

namespace Quanevio.Common.Model
{
    [Child(AttributeName = "type")]
    [ChildType(StringValue = "activity", DtoType = typeof(ActivitySummaryDto))]
    [ChildType(StringValue = "point", DtoType = typeof(PointSummaryDto))]
    [ChildType(StringValue = "behaviour", DtoType = typeof(BehaviourSummaryDto))]
    [ChildType(StringValue = "reward", DtoType = typeof(RewardSummaryDto))]
    [ChildType(StringValue = "kpi", DtoType = typeof(KpiSummaryDto))]
    [ChildType(StringValue = "coupon", DtoType = typeof(CouponSummaryDto))]
    public interface SummaryDto
    {
        String Type { get; }
    }
}
