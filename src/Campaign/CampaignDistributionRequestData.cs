/*
 * Request payload that adds a name, an active flag and TagTags to the inherited distribution
 * settings; each setter records its property name in the inherited InitialisedFields list.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class CampaignDistributionRequestData : AbstractCampaignDistributionSettings, RequestData, HasInitialisedData
    {
        private string name;
        /// <summary>
        /// Nullable, so leaving Active unset is not the same as setting it to false; only an
        /// assignment puts "active" in the list.
        /// </summary>
        private bool? active;
        private IList<string> tagTags;

        public string Name {
            get => name;
            set
            {
                this.InitialisedFields.Add("name");
                this.name = value;
            }
        }
        public bool? Active {
            get => active;
            set
            {
                this.InitialisedFields.Add("active");
                this.active = value;
            }
        }
        public IList<string> TagTags {
            get => tagTags;
            set
            {
                this.InitialisedFields.Add("tagTags");
                this.tagTags = value;
            }
        }
    }
}
