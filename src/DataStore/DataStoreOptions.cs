/*
 * Holds the query options for the data-store delete-by-criteria, list and single-get calls. Each
 * class has one required value whose setter throws ArgumentException for null or empty input. If
 * it is never assigned it stays null, because the check runs only on assignment. The other members
 * are nullable value types or references, so any filter left unset reads as null.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.DataStore
{
	public class DataStoreDeleteByCriteriaOptions : ServiceOptions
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
				// The message mentions only null, but an empty string is rejected as well.
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("siteUrl must not be null");
				}
				siteUrl = value;
			}
		}
		public string Type { get; set; }
		public IList<string> OwnedByIds { get; set; }
		public IList<string> OwnedByUuids { get; set; }
		public string StartDate { get; set; }
		public string EndDate { get; set; }
		public bool? IncludeSystemDataStores { get; set; }
	}

	public class DataStoreGetListOptions : ServiceOptions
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
		/// <summary>
		/// Page and Count are nullable here, unlike in the KPI options, so either one can be left
		/// unset instead of reading 0.
		/// </summary>
		public int? Page { get; set; }
		public int? Count { get; set; }
		public string Type { get; set; }
		public IList<string> OwnedByIds { get; set; }
		public IList<string> OwnedByUuids { get; set; }
		public IList<string> UserIds { get; set; }
		public IList<string> UserUuids { get; set; }
		public string StartDate { get; set; }
		public string EndDate { get; set; }
		public Order Order { get; set; }
		public bool? IncludeSystemDataStores { get; set; }
		public bool? WithUsers { get; set; }
		public IList<string> UserProperties { get; set; }
	}

	public class DataStoreGetOptions : ServiceOptions
	{
		private string dataStoreId;
		public string DataStoreId 
		{
			get
			{
				return dataStoreId;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("dataStoreId must not be null");
				}
				dataStoreId = value;
			}
		}
		public bool? WithUsers { get; set; }
		public IList<string> UserProperties { get; set; }
	}

}
