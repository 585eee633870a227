/*
 * Options for listing analytics for a site; SiteUrl is the only field that is validated.
 */
using System;
using Quanevio.Common.Option;

namespace Quanevio.Analytics
{
	public class AnalyticsGetListOptions : ServiceOptions
    {
		private string siteUrl;

        public string SiteUrl
        {
			get
			{
				return this.siteUrl;
			}
			set
			{
				// Both null and empty values throw: for example, SiteUrl = "" raises
				// ArgumentException. A new instance still holds null, because the check runs only
				// in the setter.
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("siteUrl must not be null");
				}
				this.siteUrl = value;
			}
		}

		public int? Page { get; set; }

		public int? Count { get; set; }

		public string DataType { get; set; }

		public string ReportType { get; set; }

		public string StartDate { get; set; }

		public string EndDate { get; set; }

		public string Tag { get; set; }

		public AnalyticsGetListOptions()
		{
		}
	}
}
