/*
 * Holds the out-of-time settings used by TimerSettings and RenderedTimerSettingsDto: a nullable
 * disqualify flag and an end page redirect string, each tracked in InitialisedFields.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class OutOfTimeAction : HasInitialisedData
    {
        private bool? disqualify;
        private string endPageRedirect;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Nullable, so null differs from false; setting it to null still records "disqualify".
        /// </summary>
        public bool? Disqualify
        {
            get { return disqualify; }
            set 
            {
                InitialisedFields.Add("disqualify");
                disqualify = value; 
            }
        }

        public string EndPageRedirect
        {
            get { return endPageRedirect; }
            set 
            {
                InitialisedFields.Add("endPageRedirect");
                endPageRedirect = value; 
            }
        }
    }
}
