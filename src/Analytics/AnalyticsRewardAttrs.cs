/*
 * Reward analytics attrs whose Type is always "reward", with daily totals keyed by id and a
 * NameById map.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Analytics
{
	public class AnalyticsRewardAttrs : AnalyticsAttrs, HasTypeAttribute
	{
		public AnalyticsRewardAttrs()
		{
		}

		public string Type {
			get {
				return "reward";
			}
		}

		public string ReportType { get; set; }

		public IdListDataPoint Daily { get; set; }

		public Dictionary<string, string> NameById { get; set; }
	}
}
