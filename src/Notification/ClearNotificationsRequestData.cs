/*
 * Request body that lists the ids of notifications to clear. From builds one from any aggregates
 * by reading each aggregate's Id.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio.Notification
{
    public class ClearNotificationsRequestData : AbstractIdListRequestData
    {
        public ClearNotificationsRequestData(IList<string> ids) : base(ids)
        {
        }

        public static ClearNotificationsRequestData From<T>(IList<T> aggregates) where T : AggregateDto
        {
            // Ids keep input order and duplicates. An empty list gives an empty id list, and a
            // null list throws NullReferenceException when the loop starts.
            var ids = new List<string>();
            foreach (var aggregate in aggregates)
            {
                ids.Add(aggregate.Id);
            }

            return new ClearNotificationsRequestData(ids);
        }
    }
}
