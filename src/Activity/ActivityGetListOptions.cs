/*
 * Carries the options for listing activities across a site: a site identifier checked on
 * assignment, plus paging, tag, type, date and id filters. The members match the per-user list
 * options, except that there is no Uuid and no WithTargetUser.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.Activity
{
	public class ActivityGetListOptions : ServiceOptions
	{
		public ActivityGetListOptions()
		{
		}

		private string siteUrl;
		public string SiteUrl
		{
			get { return siteUrl; }
			set
			{
				// Null and empty values both throw and leave the previous siteUrl in place; the
				// field stays null until a valid value is set.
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
		/// <summary>
		/// Nullable, so leaving it unset stays distinct from false.
		/// </summary>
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
