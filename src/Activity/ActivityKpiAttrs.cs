/*
 * Holds the attributes of a KPI activity, carrying only its KPI id; assigning it records "kpiId"
 * in the JSON-ignored InitialisedFields list, which begins with "type".
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityKpiAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityKpiAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "kpi"; } }

		private string kpiId;
		public string KpiId
		{
			get { return kpiId; }
			set { InitialisedFields.Add("kpiId"); kpiId = value; }
		}
	}
}
