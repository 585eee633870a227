/*
 * Behaviour attrs for requests, where metadata maps a name to a list of values instead of being a
 * list of MetadataDto objects. Setters and the Add* helpers record field names in
 * InitialisedFields. The constructor adds nothing to that list.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
    public class ActivityBehaviourAttrsData : ActivityAttrs, HasTypeAttribute, HasInitialisedData
    {
        private string verb;

        private IList<PointStoreDto> adhocPoints;

        private IDictionary<string, IList<string>> metadata;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public ActivityBehaviourAttrsData()
        {
        }

        public string Type
        {
            get
            {
                return "behaviour";
            }
        }

        public string Verb
        {
            get
            {
                return verb;
            }
            set
            {
                InitialisedFields.Add("verb");
                verb = value;
            }
        }

        public IDictionary<string, IList<string>> Metadata 
        {
            get
            {
                return metadata;
            }
            set
            {
                InitialisedFields.Add("metadata");
                metadata = value;
            }
        }

        /// <summary>
        /// Appends value under name, creating the map and the value list as needed. For example,
        /// AddMetadata("size", "L") followed by AddMetadata("size", "XL") leaves {"size": ["L",
        /// "XL"]}, with "metadata" listed three times, because the first call also runs the setter.
        /// </summary>
        public void AddMetadata(string name, string value)
        {
            InitialisedFields.Add("metadata");
            if (Metadata == null)
            {
                Metadata = new Dictionary<string, IList<string>>();
            }

            // TryGetValue leaves values null when name is absent, and that null triggers creation
            // of the new list below.
            IList<string> values;
            Metadata.TryGetValue(name, out values);
            if (values == null)
            {
                values = new List<string>();
                Metadata.Add(name, values);
            }

            values.Add(value);
        }

        /// <summary>
        /// Empties the map, if there is one, but the field stays listed in InitialisedFields.
        /// </summary>
        public void ClearMetadata()
        {
            Metadata?.Clear();
        }

        public IList<PointStoreDto> AdhocPoints
        {
            get
            {
                return adhocPoints;
            }
            set
            {
                InitialisedFields.Add("adhocPoints");
                adhocPoints = value;
            }
        }

        public void AddAdhocPoint(PointStoreDto adhocPoint)
        {
            InitialisedFields.Add("adhocPoints");
            if (AdhocPoints == null)
            {
                AdhocPoints = new List<PointStoreDto>();
            }
            AdhocPoints.Add(adhocPoint);
        }
    }
}
