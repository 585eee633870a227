/*
 * Request carrying the answers for one page: a page id and a list of per-question responses. Each
 * setter records its name in InitialisedFields.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class PageResponseData : RequestData, HasInitialisedData
    {
        private string pageId;
        private IList<QuestionResponseData> responses;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string PageId {
            get => pageId;
            set
            {
                this.InitialisedFields.Add("pageId");
                this.pageId = value;
            }
        }
        /// <summary>
        /// Holds QuestionResponseData items, which keep their own InitialisedFields, so tracking is
        /// separate for each object and each level.
        /// </summary>
        public IList<QuestionResponseData> Responses {
            get => responses;
            set
            {
                this.InitialisedFields.Add("responses");
                this.responses = value;
            }
        }
    }
}
