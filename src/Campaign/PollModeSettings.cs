/*
 * Holds one nullable Enabled flag. Assigning it, even to null, adds "enabled" to
 * InitialisedFields, so an unset flag can be told apart from false.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class PollModeSettings : HasInitialisedData
    {
        private bool? enabled;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public bool? Enabled {
            get => enabled;
            set
            {
                this.InitialisedFields.Add("enabled");
                this.enabled = value;
            }
        }
    }
}
