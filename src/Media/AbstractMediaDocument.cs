using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Media
{
    /// <summary>
    /// Base class for reusable attributes between all representations of a media document
    /// </summary>
    public abstract class AbstractMediaDocument : HasInitialisedData
    {
        /// <summary>
        /// Each setter records its JSON field name in InitialisedFields before storing, so partial
        /// updates send only what the caller set, including fields set to null.
        /// </summary>
        private string name;
        private string altText;
        private string description;
        private IList<string> keywords;

        /// <summary>
        /// Name; MinSize: 1; MaxSize: 100
        /// </summary>
        public string Name {
            get { return name; }
            // The recorded name must match the serialised property name exactly.
            set { InitialisedFields.Add("name"); name = value; }
        }

        /// <summary>
        /// Alt text; MaxSize: 100
        /// </summary>
        public string AltText {
            get { return altText; }
            set { InitialisedFields.Add("altText"); altText = value; }
        }

        /// <summary>
        /// Description; MaxSize: 100
        /// </summary>
        public string Description {
            get { return description; }
            set { InitialisedFields.Add("description"); description = value; }
        }

        /// <summary>
        /// Keywords
        /// </summary>
        public IList<string> Keywords {
            get { return keywords; }
            set { InitialisedFields.Add("keywords"); keywords = value; }
        }


        /// <summary>
        /// Excluded from JSON; it is bookkeeping for the serialiser, not payload. Setting a field
        /// twice adds its name twice.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();
    }
}
