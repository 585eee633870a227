/*
 * Configures a timer with an enabled flag, a maximum time, visibility and a nested
 * OutOfTimeAction. Each setter appends its name to InitialisedFields. The nested action keeps its
 * own list, so changes made inside it are not noted here.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class TimerSettings : HasInitialisedData
    {
        private bool? enabled;
        private long? maxTime;
        private OutOfTimeAction outOfTimeAction;
        private string visibility;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public bool? Enabled
        {
            get { return enabled; }
            set 
            {
                InitialisedFields.Add("enabled");
                enabled = value; 
            }
        }

        public long? MaxTime
        {
            get { return maxTime; }
            set 
            {
                InitialisedFields.Add("maxTime");
                maxTime = value; 
            }
        }

        /// <summary>
        /// Replacing the whole action records "outOfTimeAction". Setting Disqualify on the existing
        /// instance updates only that instance's own list.
        /// </summary>
        public OutOfTimeAction OutOfTimeAction
        {
            get { return outOfTimeAction; }
            set 
            {
                InitialisedFields.Add("outOfTimeAction");
                outOfTimeAction = value; 
            }
        }

        public string Visibility
        {
            get { return visibility; }
            set 
            {
                InitialisedFields.Add("visibility");
                visibility = value; 
            }
        }
    }
}
