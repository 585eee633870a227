using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "DistributionId".
    /// </summary>
    public abstract class AbstractCampaignDistributionIdOptions : ServiceOptions
    {
        private string distributionId;

        ///<summary>
        /// Campaign Distribution Id
        ///</summary>
        public string DistributionId
        {
            get { return distributionId; }
            set
            {
                // A null or blank id is rejected before it is stored, and the stored value is
                // unchanged when the check fails.
                Preconditions.CheckNotBlank(value, "distributionId");
                distributionId = value;
            }
        }
    }
}
