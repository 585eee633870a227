/*
 * Question request payload that adds a page id, a media document id and a type-specific attributes
 * object to the inherited question settings. Each setter lists its property name in
 * InitialisedFields.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio.Campaign
{
    public class CampaignQuestionRequestData : AbstractCampaignQuestionSettings, RequestData, HasInitialisedData
    {
        private string pageId;
        private string mediaDocumentId;
        private QuestionAttributesRequestData attributes;

        public string PageId {
            get => pageId;
            set
            {
                this.InitialisedFields.Add("pageId");
                this.pageId = value;
            }
        }
        public string MediaDocumentId {
            get => mediaDocumentId;
            set
            {
                this.InitialisedFields.Add("mediaDocumentId");
                this.mediaDocumentId = value;
            }
        }
        /// <summary>
        /// Typed as the base class, so any attributes subclass can be assigned; its Type string
        /// tells which one it is.
        /// </summary>
        public QuestionAttributesRequestData Attributes {
            get => attributes;
            set
            {
                this.InitialisedFields.Add("attributes");
                this.attributes = value;
            }
        }
    }
}
