/*
 * Builds a delete request from aggregates by collecting their ids into the id-list base, which
 * records "ids".
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Common.Data
{
    public class DeleteRequestData : AbstractIdListRequestData
    {
        public DeleteRequestData(IList<string> ids) : base(ids)
        {
        }

        /// <summary>
        /// Ids keep input order and duplicates. An empty list gives a request with no ids.
        /// </summary>
        public static DeleteRequestData From<T>(IList<T> aggregates) where T : AggregateDto
        {
            IList<String> ids = new List<string>();
            foreach (T aggregate in aggregates)
            {
                ids.Add(aggregate.Id);
            }
            return new DeleteRequestData(ids);
        }
    }
}
