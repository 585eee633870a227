/*
 * Holds an overall total plus a count for each id, both nullable.
 */
using System.Collections.Generic;

namespace Quanevio.Analytics
{
    public class IdListDataPoint
    {
        public IdListDataPoint()
        {
        }

        public long? Total { get; set; }

        public Dictionary<string, long?> TotalById { get; set; }
    }
}
