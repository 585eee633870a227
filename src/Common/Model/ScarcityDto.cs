/*
 * Scarcity limit and counter held as strings. Each assignment to Limit or Counter appends its name
 * to InitialisedFields, so repeated assignments leave duplicates.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quanevio.Common.Model
{
    public class ScarcityDto : HasInitialisedData
    {
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<string>();

        public ScarcityDto()
        {
        }

        private string limit;
        private string counter;

        public String Limit { get { return limit; } set { InitialisedFields.Add("limit"); limit = value; } }
        public String Counter { get { return counter; } set { InitialisedFields.Add("counter"); counter = value; } }
    }
}
