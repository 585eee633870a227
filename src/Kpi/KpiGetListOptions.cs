/*
 * Holds the query options for listing KPIs, listing KPI states by user or by KPI, and listing KPI
 * targets. Each required identifier has a setter that throws ArgumentException on null or empty
 * input, but it stays null if never assigned. Page and Count are plain ints, so an unset value
 * reads as 0 rather than null, unlike in the data-store options.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.Kpi
{
	public class KpiGetListOptions : ServiceOptions
	{
		private string siteUrl;
		public string SiteUrl 
		{
			get
			{
				return siteUrl;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("siteUrl must not be null");
				}
				siteUrl = value;
			}
		}
		public int Page { get; set; }
		public int Count { get; set; }

		public IList<string> Tags { get; set; }
		
		/// <summary>
		/// TagsJoin and TagUuid are free strings that are not checked here, so any value, including
		/// null, is accepted.
		/// </summary>
		public string TagsJoin { get; set; }
		
		public string TagUuid { get; set; }
	}

	/// <summary>
	/// This is the only class here with two required values. Each setter checks only its own input,
	/// so Uuid and SiteUrl must both be assigned.
	/// </summary>
	public class KpiGetStatesByUserOptions : ServiceOptions
	{
		private string uuid;
		public string Uuid {
			get
			{
				return uuid;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("uuid must not be null");
				}
				uuid = value;
			}
		}
		private string siteUrl;
		public string SiteUrl 
		{
			get
			{
				return siteUrl;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("siteUrl must not be null");
				}
				siteUrl = value;
			}
		}
		public int Page { get; set; }
		public int Count { get; set; }
		public IList<string> Tags { get; set; }
		public string TagsJoin { get; set; }
		public string TagUuid { get; set; }
		/// <summary>
		/// Period and Year are unchecked strings. Year is a string here, while KpiStateDto.Year is
		/// an int?.
		/// </summary>
		public string Period { get; set; }
		public string Year { get; set; }
	}

	/// <summary>
	/// The states are selected by KPI id rather than by user and site, and the tag and period
	/// filters match the by-user options.
	/// </summary>
	public class KpiGetStatesOptions : ServiceOptions
	{
		private string kpiId;
		public string KpiId 
		{
			get
			{
				return kpiId;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("kpiId must not be null");
				}
				kpiId = value;
			}
		}

		public int Page { get; set; }
		public int Count { get; set; }
		public IList<string> Tags { get; set; }
		public string TagsJoin { get; set; }
		public string TagUuid { get; set; }
		public string Period { get; set; }
		public string Year { get; set; }
	}

	/// <summary>
	/// Carries only the KPI id and paging, with no tag or period filters.
	/// </summary>
	public class KpiTargetGetListOptions : ServiceOptions
	{
		private string kpiId;
		public string KpiId 
		{
			get
			{
				return kpiId;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("kpiId must not be null");
				}
				kpiId = value;
			}
		}

		public int Page { get; set; }
		public int Count { get; set; }
	}

}
