/*
 * Configures a behaviour by its id together with display content, ad hoc point awards and
 * metadata. Each setter records its field name in InitialisedFields before storing. The list thus
 * holds every assignment in order, including repeats and null values.
 */
using Quanevio.Behaviour;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class BehaviourConfig : HasInitialisedData
    {
        private string behaviourId;
        private ActivityContentAdapter content;
        private IList<CampaignPrizePoints> adhocPoints;
        private IList<MetadataDto> metadata;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string BehaviourId
        {
            get { return behaviourId; }
            set 
            {
                InitialisedFields.Add("behaviourId");
                behaviourId = value; 
            }
        }

        public ActivityContentAdapter Content
        {
            get { return content; }
            set 
            {
                InitialisedFields.Add("content");
                content = value; 
            }
        }

        /// <summary>
        /// Elements are of the CampaignPrizePoints base type; the subclasses in this namespace are
        /// FixedAmountCampaignPrizePoints and VariableAmountCampaignPrizePoints. The list is
        /// serialised through QuanevioJsonConverter.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<CampaignPrizePoints> AdhocPoints
        {
            get { return adhocPoints; }
            set 
            {
                InitialisedFields.Add("adhocPoints");
                adhocPoints = value; 
            }
        }

        /// <summary>
        /// Unlike AdhocPoints, this list has no converter attribute and uses default JSON handling.
        /// </summary>
        public IList<MetadataDto> Metadata
        {
            get { return metadata; }
            set 
            {
                InitialisedFields.Add("metadata");
                metadata = value; 
            }
        }
    }
}
