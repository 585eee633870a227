/*
 * Holds the attributes of a bounty activity and records which of them have been assigned. Each
 * setter and AddPoint appends its field name to InitialisedFields, which JSON serialization skips,
 * and the constructor records "type" up front because Type is a constant.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityBountyAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityBountyAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "bounty"; } }

		private string targetUserId;
		public string TargetUserId
		{
			get { return targetUserId; }
			set { InitialisedFields.Add("targetUserId"); targetUserId = value; }
		}

		private string state;
		public string State
		{
			get { return state; }
			set { InitialisedFields.Add("state"); state = value; }
		}

		private string completedOn;
		public string CompletedOn
		{
			get { return completedOn; }
			set { InitialisedFields.Add("completedOn"); completedOn = value; }
		}

		/// <summary>
		/// Points starts as an empty list, so AddPoint creates a new list only after Points was
		/// assigned null.
		/// </summary>
		private IList<PointStoreDto> points = new List<PointStoreDto>();
		public IList<PointStoreDto> Points
		{
			get { return points; }
			set { InitialisedFields.Add("points"); points = value; }
		}

		public void AddPoint(PointStoreDto point)
		{
			// Names are appended with no duplicate check, so after Points was set to null the next
			// AddPoint records "points" here and again through the setter below.
			InitialisedFields.Add("points");
			if (Points == null)
			{
				Points = new List<PointStoreDto>();
			}

			Points.Add(point);
		}
	}
}
