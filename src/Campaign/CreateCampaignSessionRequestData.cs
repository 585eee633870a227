/*
 * Request for a new campaign session, carrying a Uuid and custom variables. Each setter adds its
 * camelCase name to InitialisedFields, which JsonIgnore keeps out of the JSON.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class CreateCampaignSessionRequestData : RequestData, HasInitialisedData
    {
        private string uuid;
        private IList<CustomDynamicVariable> customVariables;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Uuid {
            get => uuid;
            set
            {
                this.InitialisedFields.Add("uuid");
                this.uuid = value;
            }
        }
        /// <summary>
        /// Recorded as customVariables here, while the settings base uses customDynamicVariables
        /// for a list of the same type.
        /// </summary>
        public IList<CustomDynamicVariable> CustomVariables {
            get => customVariables;
            set
            {
                this.InitialisedFields.Add("customVariables");
                this.customVariables = value;
            }
        }
    }
}
