/*
 * Holds a campaign's name and nullable active flag on top of inherited settings. Each setter
 * records its field's key in InitialisedFields, so a field assigned null can be told apart from
 * one never set.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio.Campaign
{
    public class CampaignRequestData : AbstractCampaignSettings,  RequestData, HasInitialisedData
    {
#pragma warning disable 0649
        private string name;        
        private bool? active;
#pragma warning restore 0649

        public CampaignRequestData() : base()
        {
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // The key is added even when value is null; only the setter adds it, so the field
                // is marked only when the setter runs.
                InitialisedFields.Add("name");
                this.name = value;
            }
        }

        public bool? Active
        {
            get
            {
                return active;
            }

            set
            {
                InitialisedFields.Add("active");
                this.active = value;
            }
        }
    }
}
