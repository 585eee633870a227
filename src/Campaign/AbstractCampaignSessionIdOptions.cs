using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "SessionId".
    /// </summary>
    public abstract class AbstractCampaignSessionIdOptions : ServiceOptions
    {
        private string sessionId;

        ///<summary>
        /// Campaign Session Id
        ///</summary>
        public string SessionId
        {
            get { return sessionId; }
            set
            {
                // A null or blank session id is rejected before assignment, leaving the old value
                // unchanged.
                Preconditions.CheckNotBlank(value, "sessionId");
                sessionId = value;
            }
        }
    }
}
