using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Options for FitCampaignSessionsService.CreateCampaignPreviewSession API
    /// <para>Creates a new campaign session that represents a response for the campaign. This session will have relaxed checks (response limits, live campaign and query variables enabled) when advancing around campaign pages.</para>
    /// </summary>
    public class CampaignSessionCreatePreviewOptions : AbstractCampaignIdOptions
    {
        /// <summary>
        /// This class is keyed by CampaignId but also carries its own DistributionId, checked the
        /// same way.
        /// </summary>
        private string distributionId;

        /// <summary>
        /// If set to true then the live published campaign will be returned if avaliable, otherwise a preview of the draft campaign will be served.
        /// <para>
        /// Query param: ?published
        /// </para>
        /// </summary>
        public bool? Published { get; set; }

        ///<summary>
        /// Campaign Distribution Id
        ///</summary>
        public string DistributionId
        {
            get { return distributionId; }
            set
            {
                // A null or blank distribution id is rejected here, but the property may still be
                // left unset entirely.
                Preconditions.CheckNotBlank(value, "distributionId");
                distributionId = value;
            }
        }
    }
}
