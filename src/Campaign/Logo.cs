/*
 * Wraps a single Url string and records "url" in InitialisedFields whenever Url is assigned, even
 * to null.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class Logo : HasInitialisedData
    {
        private string url;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// The text is not checked as a URL.
        /// </summary>
        public string Url {
            get => url;
            set
            {
                this.InitialisedFields.Add("url");
                this.url = value;
            }
        }
    }
}
