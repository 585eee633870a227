/*
 * A pair of nullable long bounds, From and To, each recorded in InitialisedFields when assigned.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class ScoreRange : HasInitialisedData
    {
        /// <summary>
        /// There is no check that From is at most To: setting From = 10 and To = 5 stores both and
        /// lists ["from","to"].
        /// </summary>
        private long? from;
        private long? to;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public long? From {
            get => from;
            set
            {
                this.InitialisedFields.Add("from");
                this.from = value;
            }
        }
        public long? To {
            get => to;
            set
            {
                this.InitialisedFields.Add("to");
                this.to = value;
            }
        }
    }
}
