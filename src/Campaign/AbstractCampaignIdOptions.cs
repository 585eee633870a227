using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "Id".
    /// </summary>
    public abstract class AbstractCampaignIdOptions : ServiceOptions
    {
        private string campaignId;

        ///<summary>
        /// Campaign Id
        ///</summary>
        public string CampaignId
        {
            get { return campaignId; }
            set
            {
                // A null or blank id is rejected before it is stored, so the previous value stays
                // in place on failure.
                Preconditions.CheckNotBlank(value, "campaignId");
                campaignId = value;
            }
        }
    }
}
