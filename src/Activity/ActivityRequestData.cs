/*
 * Payload for creating an activity. It adds a user uuid, a created-on override and tag fields to
 * the base activity, and each setter records its field in InitialisedFields.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Tag;
using Quanevio.Util;

namespace Quanevio.Activity
{
    public class ActivityRequestData : AbstractActivity, HasTagsRequestData
    {
        private string uuid;

        private string createdOnOverride;

        private IList<TagDto> tagDtos;

        private IList<string> tagIds;

        private IList<string> tagTags;

        public ActivityRequestData()
        {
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

		public string CreatedOnOverride
		{
			get
			{
				return createdOnOverride;
			}
			set
			{
				InitialisedFields.Add("createdOnOverride");
				createdOnOverride = value;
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
				// Setting TagDtos also sets TagIds, from TagUtils.ExtractTagIds(value), so
				// "tagIds" is listed while "tagDtos" itself never is.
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
	}
}
