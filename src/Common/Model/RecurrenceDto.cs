/*
 * Interface for recurrence rules. The ChildType attributes pair each type string with its concrete
 * class, and each class's Type getter returns that same string.
 */
using System;
using Quanevio.Serialisation;

namespace Quanevio.Common.Model
{
    [ChildType(DtoType = typeof(NeverRecurrenceDto), StringValue = "never")]
    [ChildType(DtoType = typeof(VariablePeriodRecurrenceDto), StringValue = "variable_period")]
    [ChildType(DtoType = typeof(FixedPeriodRecurrenceDto), StringValue = "fixed_period")]
    [ChildType(DtoType = typeof(FixedDateRecurrenceDto), StringValue = "fixed_date")]
    public interface RecurrenceDto
    {
        String Type { get; }
    }
}
