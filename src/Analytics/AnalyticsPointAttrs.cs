/*
 * Point analytics attrs whose Type is always "point"; Daily holds per-point figures as strings,
 * alongside a NameById map.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Analytics
{
	public class AnalyticsPointAttrs : AnalyticsAttrs, HasTypeAttribute
	{
		public AnalyticsPointAttrs()
		{
		}

		public string Type {
			get {
				return "point";
			}
		}

		public string ReportType { get; set; }

		public PointDataPoint Daily { get; set; }

		public Dictionary<string, string> NameById { get; set; }
	}
}
