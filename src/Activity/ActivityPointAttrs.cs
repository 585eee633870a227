/*
 * Holds the attributes of a point activity: an action and a list of point entries. Each assignment
 * records its name in the JSON-ignored InitialisedFields list, which begins with "type".
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityPointAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityPointAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "point"; } }

		private string action;
		public string Action
		{
			get { return action; }
			set { InitialisedFields.Add("action"); action = value; }
		}

		private IList<PointStoreDto> points = new List<PointStoreDto>();
		public IList<PointStoreDto> Points
		{
			get { return points; }
			set { InitialisedFields.Add("points"); points = value; }
		}

		public void AddPoint(PointStoreDto point)
		{
			// "points" is recorded even when the list already exists, so three AddPoint calls
			// leave three "points" entries.
			InitialisedFields.Add("points");
			if (Points == null)
			{
				Points = new List<PointStoreDto>();
			}

			Points.Add(point);
		}
	}
}
