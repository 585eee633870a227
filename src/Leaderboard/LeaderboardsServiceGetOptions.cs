using Quanevio.Common.Option;
using System;
using System.Collections.Generic;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Get List Options
    /// </summary>
    public class LeaderboardGetListOptions : ServiceOptions
    {
        /// <summary>
        /// Required.
        /// </summary>
        private string siteUrl;
        public string SiteUrl
        {
            get { return siteUrl; }
            // Rejects null and empty; whitespace is accepted. Unset stays null.
            set { if (string.IsNullOrEmpty(value)) { throw new ArgumentException("siteUrl must not be null"); } else { this.siteUrl = value; } }
        }

        /// <summary>
        /// Optional. List of tag names to filter by. Prefix ! to exclude, multiple tags order will match join semantics specified in `tagsJoin`
        /// </summary>
        public IList<String> Tags { get; set; }

        /// <summary>
        /// Optional.
        /// Join logic to apply to tags. Can be 'and' or 'or' (defaults to 'or').
        /// </summary>
        public String TagsJoin { get; set; }

        /// <summary>
        /// Optional.
        /// Filter versions of the leaderboard identified by tag unique name. This is intended to be used to support multiple versions of the same leaderboard (e.g. language variants).
        /// </summary>
        public String TagUuid { get; set; }
    }

    /// <summary>
    /// Get Options
    /// </summary>
    public class LeaderboardGetOptions : ServiceOptions
    {
        /// <summary>
        /// Required. Leaderboard id
        /// </summary>
        private string leaderboardId;
        public string LeaderboardId
        {
            get { return leaderboardId; }
            // Same rule as SiteUrl: null or empty throws, whitespace passes.
            set { if (string.IsNullOrEmpty(value)) { throw new ArgumentException("leaderboardId must not be null"); } else { this.leaderboardId = value; } }
        }

        /// <summary>
        /// Optional. Rank page number. Defaults to 0
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// Optional. Count of users in page to be retrieved. Default is 10
        /// </summary>
        public int? Count { get; set; }

        /// <summary>
        /// Optional. Filter versions of the leaderboard identified by tag unique name. This is intended to be used to support multiple versions of the same leaderboard (e.g. language variants).
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Optional. Rank period (custom, day, week, month, all)
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Optional. Include user details for all leaderboard participants
        /// </summary>
        public bool? WithUsers { get; set; }

        /// <summary>
        /// Optional. List of user properties to include when with users is true. Possible values: tags, extAttrs,user.attrs, user.extAttrs, user.lastActionOn, user.createdOn, user.userName, user.firstName, user.lastName
        /// </summary>
        public IList<String> UserProperties { get; set; }
    }
}
