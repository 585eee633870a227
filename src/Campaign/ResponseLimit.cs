/*
 * Caps responses with a nullable maximum count over a period given as a string. Each setter
 * records its field name in InitialisedFields before storing the value.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class ResponseLimit : HasInitialisedData
    {
        private long? maxResponses;
        private string period;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Nullable long, so leaving it null differs from setting an explicit zero.
        /// </summary>
        public long? MaxResponses
        {
            get { return maxResponses; }
            set 
            {
                InitialisedFields.Add("maxResponses");
                maxResponses = value; 
            }
        }

        public string Period
        {
            get { return period; }
            set 
            {
                InitialisedFields.Add("period");
                period = value; 
            }
        }
    }
}
