/*
 * Concrete recurrence rules, with the fixed-period and criteria shapes they hold. Each class whose
 * Type has only a getter returns a constant string, so its reported type stays fixed whatever was
 * assigned or read from input; VariablePeriodDto is the exception, with a settable Type. A
 * fixed-period recurrence holds one FixedPeriodDto (daily, hourly, weekly, monthly or yearly), and
 * monthly and yearly periods can hold a FixedPeriodCriteriaDto (days of month, weeks of month or
 * weeks of year). Numeric fields are nullable, so values that are not set stay null.
 */
using Quanevio.Serialisation;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Common.Model
{
    public class FixedDateRecurrenceDto : RecurrenceDto
    {
        public FixedDateRecurrenceDto()
        {
        }

        public string Type
        {
            get { return "fixed_date"; }
        }
        /// <summary>
        /// The date is a plain string; no format is parsed or checked here.
        /// </summary>
        public string Date { get; set; }
    }

    public class FixedPeriodRecurrenceDto : RecurrenceDto
    {
        public FixedPeriodRecurrenceDto()
        {
        }

        public string Type
        {
            get { return "fixed_period"; }
        }

        /// <summary>
        /// The declared type is the FixedPeriodDto interface, so picking the concrete period class
        /// is left to QuanevioJsonConverter.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public FixedPeriodDto Period { get; set; }
    }

    public class NeverRecurrenceDto : RecurrenceDto
    {
        public NeverRecurrenceDto()
        {
        }

        public string Type
        {
            get { return "never"; }
        }
    }

    /// <summary>
    /// Criteria that picks days of the month by number; because the element type is int?, the list
    /// may hold null entries.
    /// </summary>
    public class FixedPeriodCriteriaDaysOfMonthDto : FixedPeriodCriteriaDto
    {
        public FixedPeriodCriteriaDaysOfMonthDto()
        {
        }

        public string Type
        {
            get { return "daysOfMonth"; }
        }

        public IList<int?> DaysOfMonth { get; set; }
    }

    /// <summary>
    /// Combines a week-of-month list with a day-of-week list; nothing here ties their lengths
    /// together.
    /// </summary>
    public class FixedPeriodCriteriaWeeksOfMonthDto : FixedPeriodCriteriaDto
    {
        public FixedPeriodCriteriaWeeksOfMonthDto()
        {
        }

        public string Type
        {
            get { return "weeksOfMonth"; }
        }

        public IList<int?> WeeksOfMonth { get; set; }
        public IList<int?> DaysOfWeek { get; set; }
    }

    public class FixedPeriodCriteriaWeeksOfYearDto : FixedPeriodCriteriaDto
    {
        public FixedPeriodCriteriaWeeksOfYearDto()
        {
        }

        public string Type
        {
            get { return "weeksOfYear"; }
        }

        public IList<int?> WeeksOfYear { get; set; }
        public IList<int?> DaysOfWeek { get; set; }
    }

    public class FixedPeriodDailyDto : FixedPeriodDto
    {
        public FixedPeriodDailyDto()
        {
        }

        public string Type
        {
            get { return "daily"; }
        }

        /// <summary>
        /// Hour, interval and start are all optional, and PeriodStart is a string that is not
        /// parsed here.
        /// </summary>
        public int? Hour { get; set; }

        public int? DayInterval { get; set; }

        public string PeriodStart { get; set; }
    }

    public class FixedPeriodHourlyDto : FixedPeriodDto
    {
        public FixedPeriodHourlyDto()
        {
        }

        public string Type
        {
            get { return "hourly"; }
        }

        public int? Hour { get; set; }

        public int? HourInterval { get; set; }

        public string PeriodStart { get; set; }
    }

    public class FixedPeriodMonthlyDto : FixedPeriodDto
    {
        public FixedPeriodMonthlyDto()
        {
        }

        public string Type
        {
            get { return "monthly"; }
        }

        public int? Hour { get; set; }

        public int? MonthInterval { get; set; }

        public string PeriodStart { get; set; }

        /// <summary>
        /// This property is typed as an interface, so like Period it goes through
        /// QuanevioJsonConverter.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public FixedPeriodCriteriaDto Criteria { get; set; }
    }

    public class FixedPeriodWeeklyDto : FixedPeriodDto
    {
        public FixedPeriodWeeklyDto()
        {
        }

        public string Type
        {
            get { return "weekly"; }
        }

        public int? Hour { get; set; }

        public int? WeekInterval { get; set; }

        /// <summary>
        /// Declared as List rather than IList, unlike the other day lists.
        /// </summary>
        public List<int?> DaysOfWeek { get; set; }

        public string PeriodStart { get; set; }
    }

    public class FixedPeriodYearlyDto : FixedPeriodDto
    {
        public FixedPeriodYearlyDto()
        {
        }

        public string Type
        {
            get { return "yearly"; }
        }

        public int? Hour { get; set; }

        public IList<int?> Months { get; set; }

        public int? YearInterval { get; set; }

        public string PeriodStart { get; set; }

        /// <summary>
        /// Uses the same converter as the monthly Criteria.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public FixedPeriodCriteriaDto Criteria { get; set; }
    }

    /// <summary>
    /// A variable period takes its unit from a settable Type string and its length from Value;
    /// neither is checked here.
    /// </summary>
    public class VariablePeriodDto
    {
        public VariablePeriodDto()
        {
        }

        public string Type { get; set; }

        public int? Value { get; set; }
    }

    public class VariablePeriodRecurrenceDto : RecurrenceDto
    {
        public VariablePeriodRecurrenceDto()
        {
        }

        public string Type
        {
            get { return "variable_period"; }
        }

        /// <summary>
        /// Unlike FixedPeriodRecurrenceDto.Period, this is a concrete class and has no converter
        /// attribute.
        /// </summary>
        public VariablePeriodDto Period { get; set; }
    }
}
