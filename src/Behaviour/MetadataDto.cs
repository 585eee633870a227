using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Behaviour
{
    /// <summary>
    /// One metadata entry of a behaviour: a key and its values, the list form of the metadata
    /// dictionary in ActivityBehaviourAttrsData.
    /// </summary>
    public class MetadataDto : HasInitialisedData
    {
        private string key;
        private IList<string> values;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Key
        {
            get { return key; }
            set
            {
                InitialisedFields.Add("key");
                key = value;
            }
        }

        public IList<string> Values
        {
            get { return values; }
            set
            {
                InitialisedFields.Add("values");
                values = value;
            }
        }
    }
}
