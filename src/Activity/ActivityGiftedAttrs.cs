/*
 * Holds the attributes of a gifted activity and records each assigned field in the JSON-ignored
 * InitialisedFields list, which starts with "type".
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityGiftedAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityGiftedAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "gifted"; } }
	
		private string targetUuid;
		public string TargetUuid
		{
			get { return targetUuid; }
			set { InitialisedFields.Add("targetUuid"); targetUuid = value; }
		}

		/// <summary>
		/// Alias of TargetUuid: both read and write the same targetUuid field and record
		/// "targetUuid", so setting either changes both.
		/// </summary>
		public string TargetUserId
		{
			get { return targetUuid; }
			set { InitialisedFields.Add("targetUuid"); targetUuid = value; }
		}

		/// <summary>
		/// Starts null, unlike the bounty and point attrs, so the first AddPoint creates the list
		/// through the setter.
		/// </summary>
		private IList<PointStoreDto> points;
		public IList<PointStoreDto> Points
		{
			get { return points; }
			set { InitialisedFields.Add("points"); points = value; }
		}

		public void AddPoint(PointStoreDto point)
		{
			InitialisedFields.Add("points");
			if (Points == null)
			{
				Points = new List<PointStoreDto>();
			}

			Points.Add(point);
		}
	}
}
