using Newtonsoft.Json;
using Quanevio.Common.Data;
using Quanevio.Common.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Contains the campaign page parameters.
    /// </summary>
    public class CampaignPageDto : AbstractResponseData<CampaignPageExpandableProperty>
    {
        /// <summary>
        /// The unique identifier for this campaign page.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The campaign page file name.
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// The campaign identifier.
        /// </summary>
        [JsonProperty("campaignId")]
        public string CampaignId { get; set; }

        /// <summary>
        /// The campaign page type.
        /// Valid values are: `browserRedirect`, `browserRedirectPost`, `emailFrameRedirect`, `emailFrameRedirectPost`, `breakOutJavascript`, `staticHtml`, `staticHtmlPost`, `wordpress`, `remoteIframe`, `remoteIframePost`
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// The description of the campaign page.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// Description of each campaign page type input parameter can found in the `### Campaign Page Types`
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("body")]
        public string Body { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("headerHtml")]
        public string HeaderHtml { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("popupSchedule")]
        public string PopupSchedule { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("popupWidth")]
        public string PopupWidth { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("popupHeight")]
        public string PopupHeight { get; set; }

        /// <summary>
        /// Campaign page parameter.
        /// </summary>
        [JsonProperty("popunder")]
        public bool? Popunder { get; set; }

        /// <summary>
        /// The flag for whether or not the campaign page is published.
        /// </summary>
        [JsonProperty("published")]
        public bool? Published { get; set; }

        /// <summary>
        /// The last published date.
        /// </summary>
        [JsonConverter(typeof(DateConverter))]
        [JsonProperty("lastPublishedDate")]
        public System.DateTime? LastPublishedDate { get; set; }
    }
}
