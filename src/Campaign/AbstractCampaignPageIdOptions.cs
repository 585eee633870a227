using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "PageId".
    /// </summary>
    public abstract class AbstractCampaignPageIdOptions : ServiceOptions
    {
        private string pageId;

        ///<summary>
        /// Campaign Page Id
        ///</summary>
        public string PageId
        {
            get { return pageId; }
            set
            {
                // A null or blank page id is rejected before assignment, leaving the old value
                // unchanged.
                Preconditions.CheckNotBlank(value, "pageId");
                pageId = value;
            }
        }
    }
}
