/*
 * Behaviour-type attrs for an activity, which record assigned field names in InitialisedFields as
 * the activity classes do. Type is the constant "behaviour" and has no setter to record it, so the
 * constructor lists "type" up front. The Add* helpers create their list on first use and then
 * append to it.
 */
using System.Collections.Generic;
using Quanevio.Behaviour;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
    public class ActivityBehaviourAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
    {
        private string verb;

        private string behaviourId;

        private IList<PointStoreDto> adhocPoints;

        private IList<AwardedBehaviourDto> behaviours;

        private IList<MetadataDto> metadata;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public ActivityBehaviourAttrs()
        {
            InitialisedFields.Add("type");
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

        public string BehaviourId
		{
			get
			{
				return behaviourId;
			}
			set
			{
				InitialisedFields.Add("behaviourId");
				behaviourId = value;
			}
		}

        public IList<MetadataDto> Metadata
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
		/// On the first call, while Metadata is null, "metadata" is listed twice: once here and
		/// once by the Metadata setter. Each later call lists it once more.
		/// </summary>
		public void AddMetadata(MetadataDto metadata)
		{
			InitialisedFields.Add("metadata");
			if (Metadata == null)
			{
				Metadata = new List<MetadataDto>();
			}
			Metadata.Add(metadata);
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

		/// <summary>
		/// Follows the AddMetadata pattern: it creates AdhocPoints through its setter when it is
		/// null, then appends adhocPoint.
		/// </summary>
		public void AddAdhocPoint(PointStoreDto adhocPoint)
		{
			InitialisedFields.Add("adhocPoints");
			if (AdhocPoints == null)
			{
				AdhocPoints = new List<PointStoreDto>();
			}
			AdhocPoints.Add(adhocPoint);
		}

		public IList<AwardedBehaviourDto> Behaviours
		{
			get
			{
				return behaviours;
			}
			set
			{
				InitialisedFields.Add("behaviours");
				behaviours = value;
			}
		}
	}
}
