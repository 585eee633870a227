using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "SiteUrl".
    /// </summary>
    public abstract class AbstractCampaignSiteOptions : ServiceOptions
    {
        private string siteUrl;

        ///<summary>
        /// Campaign Site
        ///</summary>
        public string SiteUrl
        {
            get { return siteUrl; }
            set
            {
                // A null or blank site URL is rejected before assignment, leaving the old value
                // unchanged.
                Preconditions.CheckNotBlank(value, "siteUrl");
                siteUrl = value;
            }
        }
    }
}
