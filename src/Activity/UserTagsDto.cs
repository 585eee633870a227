/*
 * Holds a user's tags and tag ids; each setter records its name in the JSON-ignored
 * InitialisedFields list, which starts empty because, unlike the activity attrs, the constructor
 * adds nothing.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Tag;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class UserTagsDto : HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public UserTagsDto()
		{
		}

		private IList<TagDto> tags;
		public IList<TagDto> Tags
		{
			get { return tags; }
			set { InitialisedFields.Add("tags"); tags = value; }
		}

		private IList<String> tagIds;
		public IList<String> TagIds
		{
			get { return tagIds; }
			set { InitialisedFields.Add("tagIds"); tagIds = value; }
		}
	}
}
