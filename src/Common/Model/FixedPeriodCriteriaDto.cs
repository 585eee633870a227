/*
 * Declares the contract for fixed-period criteria DTOs, each exposing a string Type, and its
 * ChildType attributes pair each of three values with a concrete DTO type.
 */
using System;
using Quanevio.Serialisation;

namespace Quanevio.Common.Model
{
    [ChildType(DtoType = typeof (FixedPeriodCriteriaDaysOfMonthDto), StringValue = "daysOfMonth")]
    [ChildType(DtoType = typeof (FixedPeriodCriteriaWeeksOfMonthDto), StringValue = "weeksOfMonth")]
    [ChildType(DtoType = typeof (FixedPeriodCriteriaWeeksOfYearDto), StringValue = "weeksOfYear")]
    public interface FixedPeriodCriteriaDto
    {
        String Type { get; }
    }
}
