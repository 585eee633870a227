/*
 * Behaviour analytics attrs whose Type is always "behaviour", holding a report type, daily totals
 * keyed by id and a NameById map.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Analytics
{
	public class AnalyticsBehaviourAttrs : AnalyticsAttrs, HasTypeAttribute
	{
		public AnalyticsBehaviourAttrs()
		{
		}

		public string Type {
			get {
				return "behaviour";
			}
		}

		public string ReportType { get; set; }

		public IdListDataPoint Daily { get; set; }

		public Dictionary<string, string> NameById { get; set; }
	}
}
