/*
 * Declares the contract for fixed-period DTOs, each exposing a string Type, and its ChildType
 * attributes pair each of five values, from hourly through yearly, with a concrete DTO type.
 */
using System;
using Quanevio.Serialisation;

namespace Quanevio.Common.Model
{
    [ChildType(DtoType = typeof (FixedPeriodHourlyDto), StringValue = "hourly")]
    [ChildType(DtoType = typeof (FixedPeriodDailyDto), StringValue = "daily")]
    [ChildType(DtoType = typeof (FixedPeriodWeeklyDto), StringValue = "weekly")]
    [ChildType(DtoType = typeof (FixedPeriodMonthlyDto), StringValue = "monthly")]
    [ChildType(DtoType = typeof (FixedPeriodYearlyDto), StringValue = "yearly")]
    public interface FixedPeriodDto
    {
        String Type { get; }
    }
}
