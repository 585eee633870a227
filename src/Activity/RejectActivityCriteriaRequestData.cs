/*
 * Criteria body for the bulk reject call: a reason plus filters on date range, verb, user, target
 * user, tags, and point, reward, KPI and behaviour ids. Every setter records its JSON field name
 * in InitialisedFields, which is kept out of JSON, so the list shows which criteria were assigned,
 * including ones assigned null.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Tag;
using Quanevio.Util;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
    public class RejectActivityCriteriaRequestData : RequestData, HasInitialisedData, HasTagsRequestData
    {
        private string reason;

        private string startDate;

        private string endDate;

        private string verb;

        private string uuid;

        private string targetUserUuid;

        private string tagsJoin;

        private IList<TagDto> tagDtos;

        private IList<string> tagIds;

        private IList<string> tagTags;

        private IList<string> pointIds;

        private IList<string> rewardIds;

        private IList<string> kpiIds;

        private IList<string> behaviourIds;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public RejectActivityCriteriaRequestData()
        {
        }

        public string Reason
        {
            get
            {
                return reason;
            }
            set
            {
                // Each assignment appends, so a property set twice appears twice in
                // InitialisedFields.
                InitialisedFields.Add("reason");
                reason = value;
            }
        }

        /// <summary>
        /// Dates are plain strings, and no format is checked here.
        /// </summary>
        public string StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                InitialisedFields.Add("startDate");
                startDate = value;
            }
        }

        public string EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                InitialisedFields.Add("endDate");
                endDate = value;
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

        public string Uuid
		{
			get
			{
				return uuid;
			}
			set
			{
				InitialisedFields.Add("uuid");
				uuid = value;
			}
		}

		public string TargetUserUuid
		{
			get
			{
				return targetUserUuid;
			}
			set
			{
				InitialisedFields.Add("targetUserUuid");
				targetUserUuid = value;
			}
		}

		public IList<string> TagIds
		{
			get
			{
				return tagIds;
			}
			set
			{
				InitialisedFields.Add("tagIds");
				tagIds = value;
			}
		}

		public IList<TagDto> TagDtos
		{
			get
			{
				return tagDtos;
			}
			set
			{
				// Assigning TagDtos goes through the TagIds setter, so "tagIds" is recorded and
				// filled from TagUtils.ExtractTagIds(value), while "tagDtos" never is.
				TagIds = TagUtils.ExtractTagIds(value);
				tagDtos = value;
			}
		}

		public IList<string> TagTags
		{
			get
			{
				return tagTags;
			}
			set
			{
				InitialisedFields.Add("tagTags");
				tagTags = value;
			}
		}

        /// <summary>
        /// TagsJoin is a free string, and nothing here checks its value.
        /// </summary>
        public string TagsJoin
        {
            get
            {
                return tagsJoin;
            }
            set
            {
                InitialisedFields.Add("tagsJoin");
                tagsJoin = value;
            }
        }

		/// <summary>
		/// The id lists are stored as given, not copied, so later changes to the caller's list show
		/// up in the request.
		/// </summary>
		public IList<string> PointIds
		{
			get
			{
				return pointIds;
			}
			set
			{
				InitialisedFields.Add("pointIds");
				pointIds = value;
			}
		}

		public IList<string> RewardIds
		{
			get
			{
				return rewardIds;
			}
			set
			{
				InitialisedFields.Add("rewardIds");
				rewardIds = value;
			}
		}

		public IList<string> KpiIds
		{
			get
			{
				return kpiIds;
			}
			set
			{
				InitialisedFields.Add("kpiIds");
				kpiIds = value;
			}
		}

		public IList<string> BehaviourIds
		{
			get
			{
				return behaviourIds;
			}
			set
			{
				InitialisedFields.Add("behaviourIds");
				behaviourIds = value;
			}
		}
	}
}
