using Quanevio.Common.Model;
using Quanevio.Tag;
using Quanevio.User;
using System.Collections.Generic;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Leaderboard state
    /// </summary>
    public class LeaderboardStateDto : HasTags
    {
        /// <summary>
        /// Needed for JSON deserialisation of responses.
        /// </summary>
        public LeaderboardStateDto() { }

        /// <summary>
        /// Id of the user
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Data and time when user last scored any points in this leaderboard. UTC zoned string with format: yyyy-MM-dd'T'HH:mm:ss.SSS'Z'
        /// </summary>
        public string PointsLastUpdatedOn { get; set; }

        /// <summary>
        /// Leaderboard points Total
        /// </summary>
        public string Points { get; set; }

        /// <summary>
        /// Leaderboard rank
        /// </summary>
        public long? Rank { get; set; }

        /// <summary>
        /// Leaderboard prev rank
        /// </summary>
        public long? PrevRank { get; set; }

        /// <summary>
        /// Leaderboard points
        /// </summary>
        public string RankPoints { get; set; }

        /// <summary>
        /// Leaderboard points at the moment of the previous rank calculation
        /// </summary>
        public string PrevRankPoints { get; set; }

        /// <summary>
        /// Data and time of the previous rank calculation. UTC zoned string with format: yyyy-MM-dd'T'HH:mm:ss.SSS'Z'
        /// </summary>
        public string PrevRankOn { get; set; }

        /// <summary>
        /// Info about the user who is part of this leaderboard
        /// </summary>
        public UserDto User { get; set; }

        /// <summary>
        /// Recipient tag ids
        /// </summary>
        public IList<string> TagIds { get; set; }

        /// <summary>
        /// Recipient tags
        /// </summary>
        public IList<TagDto> Tags { get; set; }
    }
}
