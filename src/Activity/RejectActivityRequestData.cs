/*
 * Body for rejecting a single activity, carrying only a reason; the setter records "reason" in
 * InitialisedFields, which is kept out of JSON.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
    public class RejectActivityRequestData : RequestData, HasInitialisedData
    {
        private string reason;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public RejectActivityRequestData()
        {
        }

        public string Reason
        {
            get
            {
                return reason;
            }
            set
            {
                InitialisedFields.Add("reason");
                reason = value;
            }
        }
    }
}
