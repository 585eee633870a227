/*
 * User analytics attrs whose Type is always "user"; Daily is an IdListDataPoint, the same shape
 * the behaviour and reward attrs use.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;

namespace Quanevio.Analytics
{
	public class AnalyticsUserAttrs : AnalyticsAttrs, HasTypeAttribute
	{
		public AnalyticsUserAttrs()
		{
		}

		public string Type {
			get {
				return "user";
			}
		}

		public string ReportType { get; set; }

		public IdListDataPoint Daily { get; set; }

		public Dictionary<string, string> NameById { get; set; }
	}
}
