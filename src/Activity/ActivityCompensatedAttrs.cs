/*
 * Holds the attributes of a compensated activity, which carry only the rejected activity's id;
 * assigning it records "rejectedActivityId" in the JSON-ignored InitialisedFields list, which
 * starts with "type" because Type is fixed.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityCompensatedAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityCompensatedAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "compensated"; } }

		private string rejectedActivityId;
		public string RejectedActivityId
		{
			get { return rejectedActivityId; }
			set { InitialisedFields.Add("rejectedActivityId"); rejectedActivityId = value; }
		}
	}
}
