/*
 * Carries the options for listing one user's activities: a site and a user identifier, both
 * checked when assigned, plus paging values, tag and type filters, a date range and id lists.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.Activity
{
	public class ActivityGetListByUserOptions : ServiceOptions
	{
		public ActivityGetListByUserOptions()
		{
		}

		private string siteUrl;
		public string SiteUrl
		{
			get { return siteUrl; }
			set
			{
				// IsNullOrEmpty rejects empty strings as well as null; the check runs only on
				// assignment, so a SiteUrl that was never set stays null.
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("siteUrl must not be null");
				}
				siteUrl = value;
			}
		}

		private string uuid;
		public string Uuid
		{
			get { return uuid; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("uuid must not be null");
				}
				uuid = value;
			}
		}

		/// <summary>
		/// Unset numeric and bool options default to 0 and false; Populated alone is nullable, so
		/// leaving it unset keeps null rather than false.
		/// </summary>
		public int Page { get; set; }
		public int Count { get; set; }
		public IList<string> Tags { get; set; }
		public string TagsJoin { get; set; }
		public string TagUuid { get; set; }
		public bool WithBehavioursOnly { get; set; }
		public bool WithRewardsOnly { get; set; }
		public bool WithMissionsOnly { get; set; }
		public bool WithLevelsOnly { get; set; }
		public bool WithAchievementsOnly { get; set; }
		public bool WithGiftsOnly { get; set; }
		public bool WithKPIsOnly { get; set; }
		public bool WithCompensatedOnly { get; set; }
		public bool WithRejectedOnly { get; set; }
		public bool WithExceptions { get; set; }
		public bool WithTargetUser { get; set; }
		public bool? Populated { get; set; }
		public string StartDate { get; set; }
		public string EndDate { get; set; }
		[Obsolete]
		public IList<string> PointIds { get; set; }
		public IList<string> RewardIds { get; set; }
		public IList<string> BehaviourIds { get; set; }
		public IList<string> KpiIds { get; set; }
	}
}
