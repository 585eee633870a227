/*
 * Request body that holds a list of ids. Only the list constructor records "ids" as initialised;
 * the parameterless one leaves an empty list and records nothing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio.Common.Model;

namespace Quanevio.Common.Data
{
    public class AbstractIdListRequestData : RequestData, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public IList<string> Ids { get; set; } = new List<string>();

        public AbstractIdListRequestData()
        {

        }

        public AbstractIdListRequestData(IList<string> ids)
        {
            this.Ids = ids;
            InitialisedFields.Add("ids");
        }

        /// <summary>
        /// Appends to the current list without recording anything. If a null list was passed to the
        /// constructor, this throws.
        /// </summary>
        public void AddId(string id)
        {
            this.Ids.Add(id);
        }
    }
}
